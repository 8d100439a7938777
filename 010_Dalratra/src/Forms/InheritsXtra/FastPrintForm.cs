/*
 * Shows the print templates for a data form in a grid and prints the selected ones when the dialog
 * is accepted. PrintForm stores the source form and form type, then shows the dialog.
 * FormWillBeLoad builds the grid columns, and Load fills the rows from CsTemp_Reports. The query
 * runs again each time the checkbox changes. Accepting walks the grid and calls QuickPrintFast
 * once per copy for each ticked row; the other buttons open separate print or customization
 * windows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using FastReport;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra;


namespace Dalratra.Forms.InheritsXtra
{
    #region "FastPrintForm"
    public class FastPrintForm : Dalratra.Controls.Forms.FormOKCancel
    {
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid1;
        private TenTec.Windows.iGridLib.iGCellStyle iGDefaultCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGDefaultColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGDefaultCellStyle2;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnQuickPrintAll;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnSingleQuickPrint;
        private Dalratra.Controls.Ribbon.XtrCheckBox chkDontOpenResult;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnCustomize;
        /// <summary>
        /// Set only by PrintForm; FormWillBeLoad and the template query read its Tag and Name, so
        /// it must be set before the form loads.
        /// </summary>
        private DataForm DataFormSH;
        private string formTp;
        private string printID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.xtrEnterDataGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGDefaultCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGDefaultColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGDefaultCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.btnQuickPrintAll = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btnSingleQuickPrint = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.chkDontOpenResult = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.btnCustomize = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtrEnterDataGrid1
            // 
            this.xtrEnterDataGrid1.AfectRowSaveEvent = false;
            this.xtrEnterDataGrid1.AllowAddRows = true;
            this.xtrEnterDataGrid1.AllowDeleteRows = true;
            this.xtrEnterDataGrid1.AllowUserToSortData = true;
            this.xtrEnterDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrEnterDataGrid1.AutoLoadData = true;
            this.xtrEnterDataGrid1.AutoSaveData = true;
            this.xtrEnterDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.xtrEnterDataGrid1.BorderStyle = ((TenTec.Windows.iGridLib.iGBorderStyle)(2));
            this.xtrEnterDataGrid1.ClearOnNew = true;
            this.xtrEnterDataGrid1.CurrencyField = "";
            this.xtrEnterDataGrid1.CustomShowSource = "";
            this.xtrEnterDataGrid1.DefaultCol.CellStyle = this.iGDefaultCellStyle1;
            this.xtrEnterDataGrid1.DefaultCol.ColHdrStyle = this.iGDefaultColHdrStyle1;
            this.xtrEnterDataGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid1.Header.Height = 19;
            this.xtrEnterDataGrid1.IsNeeded = true;
            this.xtrEnterDataGrid1.Location = new System.Drawing.Point(4, 4);
            this.xtrEnterDataGrid1.MainField = "";
            this.xtrEnterDataGrid1.MinRowsCount = 20;
            this.xtrEnterDataGrid1.Name = "xtrEnterDataGrid1";
            this.xtrEnterDataGrid1.NeedToSetChange = true;
            this.xtrEnterDataGrid1.NewRowEvaluationEnabled = false;
            this.xtrEnterDataGrid1.NewRowEvaluationLocked = false;
            this.xtrEnterDataGrid1.RecordGuideField = "";
            this.xtrEnterDataGrid1.RowTextCol.CellStyle = this.iGDefaultCellStyle2;
            this.xtrEnterDataGrid1.SaveinTable = "";
            this.xtrEnterDataGrid1.ShowControlsInAllCells = false;
            this.xtrEnterDataGrid1.ShowNumbers = true;
            this.xtrEnterDataGrid1.Size = new System.Drawing.Size(536, 254);
            this.xtrEnterDataGrid1.TabIndex = 3;
            this.xtrEnterDataGrid1.TreeCol = null;
            this.xtrEnterDataGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid1.UseProgramStyle = true;
            this.xtrEnterDataGrid1.WindowKey = "";
            this.xtrEnterDataGrid1.Word = "Imprimir";
            // 
            // btnQuickPrintAll
            // 
            this.btnQuickPrintAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuickPrintAll.Id = "00000000-0000-0000-0000-000000000001";
            this.btnQuickPrintAll.Location = new System.Drawing.Point(9, 261);
            this.btnQuickPrintAll.MyCommand = FormCommand.None;
            this.btnQuickPrintAll.Name = "btnQuickPrintAll";
            this.btnQuickPrintAll.Size = new System.Drawing.Size(123, 30);
            this.btnQuickPrintAll.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("BTPrint", global::Dalratra.Properties.Resources.BTPrint)});
            this.btnQuickPrintAll.TabIndex = 4;
            this.btnQuickPrintAll.Text = "OMAIZEBZimpriragrupa";
            this.btnQuickPrintAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuickPrintAll.Word = "OMAIZEBZimpriragrupa";
            this.btnQuickPrintAll.Click += new System.EventHandler(this.xBCardPrint_Click);
            // 
            // btnSingleQuickPrint
            // 
            this.btnSingleQuickPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSingleQuickPrint.Id = "00000000-0000-0000-0000-000000000002";
            this.btnSingleQuickPrint.Location = new System.Drawing.Point(9, 302);
            this.btnSingleQuickPrint.MyCommand = FormCommand.None;
            this.btnSingleQuickPrint.Name = "btnSingleQuickPrint";
            this.btnSingleQuickPrint.Size = new System.Drawing.Size(160, 30);
            this.btnSingleQuickPrint.TabIndex = 4;
            this.btnSingleQuickPrint.Text = "OMAZEBZimprimaseleccionado";
            this.btnSingleQuickPrint.Word = "OMAZEBZimprimaseleccionado";
            this.btnSingleQuickPrint.Click += new System.EventHandler(this.xBFastCardPrint_Click);
            // 
            // chkDontOpenResult
            // 
            this.chkDontOpenResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDontOpenResult.Id = "00000000-0000-0000-0000-000000000003";
            this.chkDontOpenResult.Location = new System.Drawing.Point(143, 265);
            this.chkDontOpenResult.Name = "chkDontOpenResult";
            this.chkDontOpenResult.Size = new System.Drawing.Size(140, 23);
            this.chkDontOpenResult.TabIndex = 5;
            this.chkDontOpenResult.Text = "NoAbrirResultado";
            this.chkDontOpenResult.Word = "NoAbrirResultado";
            this.chkDontOpenResult.CheckedChanged += new System.EventHandler(this.xBCardSearch_Click);
            // 
            // btnCustomize
            // 
            this.btnCustomize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCustomize.Id = "00000000-0000-0000-0000-000000000004";
            this.btnCustomize.Location = new System.Drawing.Point(179, 302);
            this.btnCustomize.MyCommand = FormCommand.None;
            this.btnCustomize.Name = "btnCustomize";
            this.btnCustomize.Size = new System.Drawing.Size(160, 30);
            this.btnCustomize.TabIndex = 4;
            this.btnCustomize.Text = "Customize";
            this.btnCustomize.Word = "Customize";
            this.btnCustomize.Click += new System.EventHandler(this.xBCardCustomize_Click);
            // 
            // FastPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 341);
            this.Controls.Add(this.chkDontOpenResult);
            this.Controls.Add(this.btnCustomize);
            this.Controls.Add(this.btnSingleQuickPrint);
            this.Controls.Add(this.btnQuickPrintAll);
            this.Controls.Add(this.xtrEnterDataGrid1);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FastPrintForm";
            this.Text = "Imprimir";
            this.Word = "Imprimir";
            this.FormWillBeLoad += new System.EventHandler(this.FastPrintForm_FormWillBeLoad);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.FastPrintForm_Accepted);
            this.Load += new System.EventHandler(this.FastPrintForm_Load);
            this.Controls.SetChildIndex(this.xtrEnterDataGrid1, 0);
            this.Controls.SetChildIndex(this.btnQuickPrintAll, 0);
            this.Controls.SetChildIndex(this.btnSingleQuickPrint, 0);
            this.Controls.SetChildIndex(this.btnCustomize, 0);
            this.Controls.SetChildIndex(this.chkDontOpenResult, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid1)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Fields start empty so the form can be built before PrintForm supplies real values.
        /// </summary>
        public FastPrintForm()
        {
            components = null;
            formTp = "";
            printID = "";
            InitializeComponent();
        }

        /// <summary>
        /// Use this instead of showing the form directly, because the load handlers dereference
        /// DataFormSH.
        /// </summary>
        public void PrintForm(DataForm PFrm, string _formTp, string _printID)
        {
            this.DataFormSH = PFrm;
            this.formTp = _formTp;
            this.printID = _printID;
            this.ShowMeAsDialog();
        }

        private void FastPrintForm_FormWillBeLoad(object c, EventArgs e)
        {
            // The checkbox is hidden when the source form's Tag text equals its Name.
            this.chkDontOpenResult.Visible = (DataFormSH.Tag.ToString() != DataFormSH.Name);
            AddColomns();
            // The customize button is visible only to members of the admin group.
            this.btnCustomize.Visible = (Statics.IsAdminGroup);
        }

        private void AddColomns()
        {
            this.xtrEnterDataGrid1.AddSearchColumn("Martbfc", "OMAZEBZMarcatemplete", true, ICardType.FastTemplate);
            this.xtrEnterDataGrid1.AddNumber("CantData", "CantData", false, "", "", "OMAZEBZCantidad");
            this.xtrEnterDataGrid1.AddBoolean("Select", "Select");
            List<TowStringsValue> myList = new List<TowStringsValue>();
            // One combo entry per installed printer, with the printer name as both text and value.
            foreach (string s in PrinterSettings.InstalledPrinters) myList.Add(new TowStringsValue(s, s));
            XtrGridTools.AddComo(this.xtrEnterDataGrid1, "BarID", "OMAZEBZImpresora", 100, myList, false);
        }

        /// <summary>
        /// Opens the FastCardPrint window for this form type and source form; any exception it
        /// throws is swallowed so this dialog stays open.
        /// </summary>
        private void xBFastCardPrint_Click(object c, EventArgs e)
        {	
            FastCardPrint prt = new FastCardPrint();
            try
            {
                prt.ShowMe(this.formTp, this.DataFormSH, null);
            }
            catch (Exception)
            {
            }
        }

        private void xBCardPrint_Click(object c, EventArgs e)
        {
            Dalratra.Forms.Reports.FrmPrintCard prt = new Dalratra.Forms.Reports.FrmPrintCard();
            try
            {
                prt.ShowMe(this.formTp, this.DataFormSH, null);
            }
            catch { }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside an SQL string literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void GetTemplatesBreports()
        {
            string Condition = "BTable = '" + SqlText(this.DataFormSH.Tag.ToString()) + "' AND Type=1";

            // Unless the checkbox is ticked, templates must also match the source form's name as
            // FormTp.
            if (!this.chkDontOpenResult.Checked)
            {
                Condition = Condition + " AND FormTp = '" + SqlText(this.DataFormSH.Name) + "'";
            }

            // Keeps templates owned by the current user and group together, or ones published to
            // both users and groups.
            Condition = "(" + Condition + ") AND ((ExecutionUser = '" + SqlText(Statics.CurrentUser) +
                "' AND ExecutionGroup = '" + SqlText(Statics.CurrentGroup) + "') OR (PubUser=1 AND PubGroup=1))";
            Condition = "SELECT * FROM CsTemp_Reports WHERE " + Condition;

            TBReader oRs = Functions.GetTBReader(Condition, DataAccessingType.ConnectionLess);
            // Adds ten spare rows beyond the result count, so 3 templates give 13 rows; each
            // record is written at its reader row index.
            XtrGridTools.SetRowsCount((int)oRs.Count + 10, this.xtrEnterDataGrid1);
            while (oRs.Read())
            {
                this.xtrEnterDataGrid1["Martbfc", oRs.CurrentRowIndex] = oRs["MainField"];
                this.xtrEnterDataGrid1["CantData", oRs.CurrentRowIndex] = oRs["TargetTable"];
                this.xtrEnterDataGrid1["Select", oRs.CurrentRowIndex] = true;
                this.xtrEnterDataGrid1["BarID", oRs.CurrentRowIndex] = oRs["BarID"];
            }
        }

        /// <summary>
        /// Handles the checkbox's CheckedChanged and reloads the grid so the FormTp filter follows
        /// the checkbox.
        /// </summary>
        private void xBCardSearch_Click(object c, EventArgs e)
        {
            GetTemplatesBreports();
        }

        private void FastPrintForm_Accepted(object c, System.ComponentModel.CancelEventArgs e)
        {
            DoPrint();
        }

        /// <summary>
        /// Stops and returns false at the first failed print, so later copies and rows are skipped.
        /// A count of 0 prints once, 3 prints three times, and a negative count prints nothing.
        /// </summary>
        private bool DoPrint()
        {
            for (int x = 0; x < this.xtrEnterDataGrid1.Rows.Count; x++)
            {
                if (Functions.CBoolean(this.xtrEnterDataGrid1["Select", x]))
                {
                    // Only the template value and count are read here; the printer column is not
                    // used by this loop.
                    string s = Functions.CString(this.xtrEnterDataGrid1["Martbfc", x]);
                    int cant = Functions.CInt(this.xtrEnterDataGrid1["CantData", x]);
                    if (cant == 0) cant = 1;
                    while(cant > 0)
                    {
                        if(Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.QuickPrintFast(this.DataFormSH, s) == false)
                        {
                            return false;
                        }
                        cant--;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the customization window for the source form.
        /// </summary>
        private void xBCardCustomize_Click(object sender, EventArgs e)
        {
            FrmFastCustomizations f = new FrmFastCustomizations();
            f.CustomizeForm(this.DataFormSH);
        }

        /// <summary>
        /// Fills the grid with the matching templates when the form loads.
        /// </summary>
        private void FastPrintForm_Load(object sender, EventArgs e)
        {
            GetTemplatesBreports();
        }
    }
    #endregion
}
