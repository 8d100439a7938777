/*
 * Shows the print templates stored in Documents with Type 82 for the given data form's FormID,
 * with their order and copy counts, in a grid. Print writes each row's copy count back to
 * Documents and prints that row's template once per copy. Edit closes the dialog and runs the
 * form's record-print command for the selected row. The form passed to the constructor is kept in
 * dataForm, and loading and both buttons depend on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// Quick Print
    /// </summary>
    public class FrmQuickPrint : XtrForm
    {
        #region Constractor

        /// <summary>
        /// Daxili məlumat özəllikləri yaradır.
        /// </summary>
        public FrmQuickPrint(DataForm ForForm)
            : base()
        {
            // Left null, so Dispose finds no container to dispose.
            components = null;
            this.InitializeComponent();
            Functions.MakeThiseEnable(btnCancel, ProgramResource.BtCancel);
            Functions.MakeThiseEnable(btnPrint, ProgramResource.PrintDoc);
            // These two lines override the designer's AllowAddRows = true, so the grid only ever
            // holds the rows loaded from the query.
            this.grid.AllowAddRows = false;
            this.grid.AllowDeleteRows = false;
            this.dataForm = ForForm;
        }

        #endregion

        #region Events
        private void FrmQuickPrint_FormLoaded(object c, EventArgs e)
        {
            // Columns are added in the order Name, Order, CopyCount, which is what the indexes 0,
            // 1 and 2 used below and in btnPrint_Click refer to.
            this.grid.AddTextColumn("Name").CellStyle.ReadOnly = iGBool.True;
            this.grid.AddNumber("Order", "Order", false, "", "", "0").Width = 100;
            this.grid.AddNumber("CopyCount", "CopyCount", false, "", "", "0").Width = 100;
            // FormID is concatenated straight into the SQL text. Rows come back sorted by Order,
            // so grid rows follow that order.
            Dalratra.Classes.TBReader f = Dalratra.Classes.Functions.GetTBReader(
                "Select * from  Documents where [Type]=82 and [FormID]=" + this.dataForm.FormID.ToString() + " order by [Order]", 
                Dalratra.Classes.DataAccessingType.SqlData);
            while (f.Read())
            {
                iGRow g = this.grid.Rows.Add();
                // The row Key keeps the template name, which btnPrint_Click uses both to find the
                // Documents row to update and to choose the template to print.
                g.Key = f["Name"].ToString();
                this.grid[0, g.Index] = f["Name"].ToString();
                this.grid[1, g.Index] = Dalratra.Classes.Functions.CString(f["Order"]);
                this.grid[2, g.Index] = Dalratra.Classes.Functions.CString(f["CopyCount"]);
            }
        }

        private void btnPrint_Click(object c, EventArgs e)
        {
            // Each row is handled on its own: an exception in one row is swallowed and the loop
            // goes on with the next.
            for (int i = 0; (i < this.grid.Rows.Count); i++)
            {
                try
                {
                    // Apostrophes in the name are doubled so the value stays inside its SQL string
                    // literal. The update matches on Name only.
                    Dalratra.Classes.Functions.ExcuteThis(string.Concat(
                        new string[] { 
                            "update Documents set [CopyCount]=", 
                            Dalratra.Classes.Functions.CInt(this.grid[2, i]).ToString(), 
                            " where [Name] ='", 
                            Dalratra.Classes.Functions.CString((object)this.grid.Rows[i].Key).Replace("'", "''"), 
                            "'" }));
                    // The loop passes copy numbers starting at 1, so a count of 3 prints copies 1,
                    // 2 and 3. A count of 0 prints nothing, but that count has still been saved.
                    for (int g = 0; (g < Dalratra.Classes.Functions.CInt(this.grid[2, i])); g++)
                        Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.QuickPrint(this.dataForm, Dalratra.Classes.Functions.CString((object)this.grid.Rows[i].Key), "", (g + 1));
                }
                catch
                {
                }
            }
            // The dialog closes after all rows are handled, whether or not any print failed.
            this.Close();
        }

        private void btnEdit_Click(object c, EventArgs e)
        {
            this.Close();
            // TempID takes the current cell's row index if there is one, otherwise the current
            // row's index. If there is neither, TempID is left as it was.
            if (this.grid.CurCell != null)
                Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.TempID = this.grid.CurCell.RowIndex;
            else if (this.grid.CurRow != null)
                Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.TempID = this.grid.CurRow.Index;
            Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.RunFormCommand(this.dataForm, FormCommand.RecordPrint);
        }

        #endregion

        #region Diger metodlar

        /// <summary>Materialın təmizlənməsı.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Proqamın yarandıldığı methoddu.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPrint = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btnCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.grid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.defaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.defaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.rowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.btnEdit = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // btnPrint
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new Point(247, 249);
            this.btnPrint.MyCommand = FormCommand.None;
            this.btnPrint.Name = "_OkBtn";
            this.btnPrint.Size = new Size(207, 30);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "çap";
            this.btnPrint.Word = "çap";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(13, 249);
            this.btnCancel.MyCommand = FormCommand.CloseForm;
            this.btnCancel.Name = "_CancelBtn";
            this.btnCancel.Size = new Size(207, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Bağla";
            this.btnCancel.Word = "Bağla";
            // grid
            this.grid.AfectRowSaveEvent = false;
            this.grid.AllowAddRows = true;
            this.grid.AllowDeleteRows = false;
            this.grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.grid.AutoLoadData = true;
            this.grid.AutoSaveData = true;
            this.grid.BackColor = SystemColors.Window;
            this.grid.BorderStyle = iGBorderStyle.Standard;
            this.grid.ClearOnNew = true;
            this.grid.CurrencyField = "";
            this.grid.DefaultCol.CellStyle = this.defaultCellStyle;
            this.grid.DefaultCol.ColHdrStyle = this.defaultColHdrStyle;
            this.grid.ForeColor = SystemColors.WindowText;
            this.grid.Header.Height = 19;
            this.grid.IsNeeded = true;
            this.grid.Location = new Point(12, 12);
            this.grid.MainField = "";
            this.grid.MinRowsCount = 0;
            this.grid.Name = "_EntryDataGrid";
            this.grid.RecordGuideField = "";
            this.grid.RowTextCol.CellStyle = this.rowTextColCellStyle;
            this.grid.SaveinTable = "";
            this.grid.SelectionMode = iGSelectionMode.MultiExtended;
            this.grid.ShowNumbers = true;
            this.grid.Size = new Size(442, 195);
            this.grid.TabIndex = 10;
            this.grid.TreeCol = null;
            this.grid.TreeLines.Color = SystemColors.WindowText;
            this.grid.UseProgramStyle = true;
            this.grid.Word = "";
            // btnEdit
            this.btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEdit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new Point(13, 214);
            this.btnEdit.MyCommand = FormCommand.None;
            this.btnEdit.Name = "EdtBtn";
            this.btnEdit.Size = new Size(207, 30);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Text = "Düzəliş";
            this.btnEdit.Word = "Düzəliş";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // FrmQuickPrint
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(466, 288);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmQuickPrint";
            this.Text = "FrmQuickPrint";
            this.Word = "çap";
            this.FormLoaded += new System.EventHandler(this.FrmQuickPrint_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }



        #endregion

        #region Variables

        /// <summary>
        /// Set once in the constructor. Its FormID chooses which templates load, and the same
        /// object is passed to every print and command call.
        /// </summary>
        private Dalratra.Forms.InheritsDalratra.DataForm dataForm;

        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnPrint;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnCancel;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid grid;
        private TenTec.Windows.iGridLib.iGCellStyle defaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle defaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle rowTextColCellStyle;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnEdit;

        #endregion


    } // Class...

} // Namespace...
