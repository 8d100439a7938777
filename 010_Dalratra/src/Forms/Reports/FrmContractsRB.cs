/*
 * Builds a report of Contras rows, filtered by trader, account and cost center pickers and by
 * paired check box choices, with one grid row per record. On FormReady, SetupReport defines the
 * columns, the choices and two context menu items. On Load, the grid becomes editable, a check
 * column is added and the data is loaded; the threaded load event calls the same loader. The menu
 * items open forms through DatabaseVoids.RunCommand. A bond form opened in temp mode is prefilled
 * from the selected contract, and after it saves, the Bond and Contras rows for that kind are
 * relinked. bondKinds carries the selected row key from the prefill step to the save step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using System.Data;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Final Report
    /// </summary>
    public class FrmContractsRB : FinalReport
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Maps each open bond form to the grid row key (the Contras Ser) it was prefilled from.
        /// Entries are removed when the form saves or closes, so only forms still open stay in the
        /// map.
        /// </summary>
        private readonly Dictionary<object, string> bondKinds = new Dictionary<object, string>();
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch2;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch3;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch1;
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The constructor sets components to null after InitializeComponent, so in practice
            // only the base dispose does any work here.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.enterBySearch2 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch3 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch1 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.TbConsts.SuspendLayout();
            this.TbReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.enterBySearch1);
            this.TbConsts.Controls.Add(this.enterBySearch2);
            this.TbConsts.Controls.Add(this.enterBySearch3);
            this.TbConsts.CustomColors.BackColor = System.Drawing.Color.Transparent;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Size = new System.Drawing.Size(286, 394);
            this.TbConsts.Controls.SetChildIndex(this.enterBySearch3, 0);
            this.TbConsts.Controls.SetChildIndex(this.enterBySearch2, 0);
            this.TbConsts.Controls.SetChildIndex(this.enterBySearch1, 0);
            // 
            // PrintView
            // 
            this.PrintView.Size = new System.Drawing.Size(868, 501);
            // 
            // enterBySearch2
            // 
            this.enterBySearch2.AlwaysSearch = false;
            this.enterBySearch2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.enterBySearch2.AutoSave = true;
            this.enterBySearch2.ClearOnNew = true;
            this.enterBySearch2.DefaultKey = "";
            this.enterBySearch2.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enterBySearch2.HintText = null;
            this.enterBySearch2.IsNeeded = false;
            this.enterBySearch2.Location = new System.Drawing.Point(16, 67);
            this.enterBySearch2.MTitle = "";
            this.enterBySearch2.OrderByColumn = "";
            this.enterBySearch2.RelatedLabel = null;
            this.enterBySearch2.ReturnFields = "Name";
            this.enterBySearch2.SaveInField = "AC";
            this.enterBySearch2.SearchFor = SearchControlType.Accounts;
            this.enterBySearch2.SearchIDField = "ID";
            this.enterBySearch2.SearchinFields = "Name";
            this.enterBySearch2.SearchSource = "Accounts";
            this.enterBySearch2.Size = new System.Drawing.Size(222, 21);
            this.enterBySearch2.SplitterDistance = 81;
            this.enterBySearch2.TabIndex = 216;
            this.enterBySearch2.Value = "";
            this.enterBySearch2.Word = "Related Account";
            // 
            // enterBySearch3
            // 
            this.enterBySearch3.AlwaysSearch = false;
            this.enterBySearch3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.enterBySearch3.AutoSave = true;
            this.enterBySearch3.ClearOnNew = false;
            this.enterBySearch3.DefaultKey = "";
            this.enterBySearch3.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enterBySearch3.HintText = null;
            this.enterBySearch3.IsNeeded = false;
            this.enterBySearch3.Location = new System.Drawing.Point(16, 101);
            this.enterBySearch3.MTitle = "";
            this.enterBySearch3.OrderByColumn = "";
            this.enterBySearch3.RelatedLabel = null;
            this.enterBySearch3.ReturnFields = "Title";
            this.enterBySearch3.SaveInField = "AX";
            this.enterBySearch3.SearchFor = SearchControlType.CostCenters;
            this.enterBySearch3.SearchIDField = "ID";
            this.enterBySearch3.SearchinFields = "Title";
            this.enterBySearch3.SearchSource = "CostCenters";
            this.enterBySearch3.Size = new System.Drawing.Size(222, 21);
            this.enterBySearch3.SplitterDistance = 80;
            this.enterBySearch3.TabIndex = 165;
            this.enterBySearch3.Value = "";
            this.enterBySearch3.Word = "Cost Center";
            // 
            // enterBySearch1
            // 
            this.enterBySearch1.AlwaysSearch = false;
            this.enterBySearch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.enterBySearch1.AutoSave = true;
            this.enterBySearch1.ClearOnNew = true;
            this.enterBySearch1.DefaultKey = "";
            this.enterBySearch1.HintText = null;
            this.enterBySearch1.IsNeeded = false;
            this.enterBySearch1.Location = new System.Drawing.Point(16, 35);
            this.enterBySearch1.MaximumSize = new System.Drawing.Size(289, 21);
            this.enterBySearch1.MTitle = "";
            this.enterBySearch1.OrderByColumn = "";
            this.enterBySearch1.RelatedLabel = null;
            this.enterBySearch1.ReturnFields = "Title";
            this.enterBySearch1.SaveInField = "AS";
            this.enterBySearch1.SearchFor = SearchControlType.Agents;
            this.enterBySearch1.SearchIDField = "ID";
            this.enterBySearch1.SearchinFields = "Title";
            this.enterBySearch1.SearchSource = "Agents";
            this.enterBySearch1.Size = new System.Drawing.Size(222, 21);
            this.enterBySearch1.SplitterDistance = 82;
            this.enterBySearch1.TabIndex = 123;
            this.enterBySearch1.Value = "";
            this.enterBySearch1.Word = "Trader";
            // 
            // FrmContractsRB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 812);
            this.LoadBills = false;
            this.LoadEntriesCondition = "ContraType = 8 AND ISNULL(Delivered, 0) = 0";
            this.PrimaryIndex = "Contras.Ser, Contras.CurrencyValue, Contras.PriceType, Contras.TaxStatus";
            this.SecondaryIndex = "Contras.ContraClosed, Contras.Serial";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = "Contracts Balance for Release";
            this.FormReady += new System.EventHandler(this.FrmContractsRB_FormReady);
            this.ReportWillBeLoadInThread += new System.EventHandler(this.FrmContractsRB_ReportWillBeLoadInThread);
            this.Load += new System.EventHandler(this.FrmContractsRB_Load);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            this.TbReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region Constructors & Destructor

        /// <summary>
        /// <para>Class Constructor</para>
        /// </summary>
        public FrmContractsRB()
        {
            //
            // This call is required by the Windows Form Designer.
            //
            InitializeComponent();

            components = null;
        }

        #endregion




        #region Methods
        /// <summary>
        /// Rows are cleared before columns and choices are added. The first argument of each
        /// AddField is the cell key that LoadReportData writes to, so the two lists must match.
        /// </summary>
        private void SetupReport()
        {
            ReportGrid.Details.Rows.Clear();

            AddField("Contras.AC", "Contras.AC", true);
            AddField("Contras.Ser", "Contras.Ser", false);
            AddField("Contras.Date", "Date", true);
            AddField("Contras.AS", "Trader", true);
            AddField("Contras.Store", "Contras.Store", false);
            AddField("Contras.BalanceQTY", "Contras.BalanceQTY", false);
            AddField("Contras.AX", "Cost Center", false);
            AddField("Contras.Value", "Price", true);
            AddField("Contras.Total", "Contras.Total", true, DatabaseProperties.ValuesFormat);
            AddField("Contras.PriceType", "Price Type", false, DatabaseProperties.ValuesFormat);
            AddField("Contras.Basket", "Contras.Basket", false);
            AddField("Contras.Note", "Description", true);
            AddField("Contras.User1", "Special Feild 1", true);
            AddField("Contras.User2", "Special Feild 2", true);

            // The choices work in pairs, read by BuildWhereCondition: Calc/Pay filter Flag1 and
            // Discounts/Allowness filter Flag2. With the defaults (Calc on, Pay off, Discounts
            // off, Allowness on), the report starts with rows whose Flag1 and Flag2 are both
            // empty.
            CheckBoxes.AddChoice("Calc", "Calculation", true);
            CheckBoxes.AddChoice("Pay", "Paid Standards", false);
            CheckBoxes.AddChoice("Discounts", "Discounts", false);
            CheckBoxes.AddChoice("Allowness", "Allowness", true);

            ReportGrid.Details.GroupBox.Visible = true;

            // Both menu handlers act on ReportGrid.Details.CurRow, whose Key is set by
            // LoadReportData to the Contras Ser.
            ReportGrid.AddMenu("Look Into Details", "Look Into Details").Click += new EventHandler(LookIntoDetails_Click);
            ReportGrid.AddMenu("Show This Contract", "Show This Contract").Click += new EventHandler(ShowThisContract_Click);
        }

        void ShowThisContract_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected. Otherwise the Kinds.Ser whose Code equals
            // the row key is passed as the third argument.
            if (ReportGrid.Details.CurRow != null)
                DatabaseVoids.RunCommand("Contras.Kind", 0, Functions.GetString("SELECT Ser from Kinds Where Code='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "'", DataAccessingType.ExecuteScaler), "");
        }

        void LookIntoDetails_Click(object sender, EventArgs e)
        {
            if (ReportGrid.Details.CurRow != null)
            {
                // SelectCmd holds a looked-up value, not a command: the Kinds.Ser for the selected
                // key. Ser is the Bond.Serial whose KindSerial equals the key, passed through
                // BondRelatedBond.
                string SelectCmd = Functions.GetString("SELECT Ser from Kinds Where Code='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "'", DataAccessingType.ExecuteScaler);
                string Ser = DatabaseValues.BondRelatedBond(Functions.GetString("SELECT Serial from Bond Where KindSerial = '" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "'", DataAccessingType.ExecuteScaler));
                                
                // When the Kinds lookup gives a positive number, the bond opens with that kind.
                // Otherwise a positive bond serial opens the bond form in temp mode, so that
                // Bond_DataRecordNew prefills it.
                if (Functions.CLng(SelectCmd) > 0)
                    DatabaseVoids.RunCommand("Contras.BondID", 0, Ser, SelectCmd);
                else
                {
                    if (Functions.CLng(Ser) > 0)
                    {
                        // RunCommand returns the opened form as an object, which is cast to
                        // FrmBond here. Removing the form's bondKinds entry on close means a form
                        // closed without saving leaves nothing behind in the map.
                        object f = DatabaseVoids.RunCommand("Contras.BondID", 0, Ser, "");
                        if (f != null)
                        {
                            ((Dalratra.Forms.DataEntry.Warehouses.FrmBond)f).TempOption = true;
                            ((Dalratra.Forms.DataEntry.Warehouses.FrmBond)f).DataRecordNew+=new EventHandler(Bond_DataRecordNew);
                            ((Dalratra.Forms.DataEntry.Warehouses.FrmBond)f).FormClosed += delegate { bondKinds.Remove(f); };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every new record in a bond form, but fills the first entry row only while
        /// TempOption is true. The values come from the type 8 Contras row whose Kind equals the
        /// selected grid key, each fetched by its own scalar query. Store and Factor are read
        /// through Stores.Code, and both Quantity and QuantityBasic take BalanceQTY.
        /// </summary>
        private void Bond_DataRecordNew(object sender, EventArgs e)
        {
            Dalratra.Forms.DataEntry.Warehouses.FrmBond __Frm = (Dalratra.Forms.DataEntry.Warehouses.FrmBond)sender;
            if (__Frm.TempOption == true)
            {
                __Frm.EntryGrid["Notes", 0] = Functions.GetString("Select Ser from Contras Where ContraType = 8 AND Contras.Kind='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "'", DataAccessingType.ExecuteScaler);
                __Frm.EntryGrid["Store", 0] = Functions.GetString("Select Ser from Stores Where Code in (Select Store from Contras Where ContraType = 8 AND Contras.Kind='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "')", DataAccessingType.ExecuteScaler);
                __Frm.EntryGrid["Measure", 0] = Functions.GetNumber("Select Measurements from Contras Where ContraType = 8 AND Contras.Kind='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "'", DataAccessingType.ExecuteScaler);
                __Frm.EntryGrid["Factor", 0] = Functions.GetNumber("SELECT Stores.InternalFactor from Stores Where Stores.Code in (Select Store from Contras WHere ContraType = 8 AND Contras.Kind='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "')", DataAccessingType.ExecuteScaler);
                __Frm.EntryGrid["QuantityBasic", 0] = Functions.GetNumber("Select BalanceQTY from Contras Where ContraType = 8 AND Contras.Kind='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "'", DataAccessingType.ExecuteScaler);
                __Frm.EntryGrid["Quantity", 0] = Functions.GetNumber("Select BalanceQTY from Contras Where ContraType = 8 AND Contras.Kind='" + SqlQuote(Functions.CString(ReportGrid.Details.CurRow.Key)) + "'", DataAccessingType.ExecuteScaler);
                // The key is saved now because CurRow may change before the user saves.
                // Bond_DataInsertedSuccessfully reads it back from this entry.
                bondKinds[__Frm] = Functions.CString(ReportGrid.Details.CurRow.Key);
                __Frm.DataInsertedSuccessfully+=new EventHandler(Bond_DataInsertedSuccessfully);
            }
        }

        /// <summary>
        /// Takes the new bond serial from CurrentGuide, and falls back to the current row key if
        /// the form has no map entry. Only a temp-mode form with a serial whose CLng is positive
        /// triggers the updates. For example, serial "1523" with kind "77" sets KindSerial = 1523
        /// on SL bonds of kind '77' that have no KindSerial, and clears Kind on Contras rows of
        /// that kind. The serial goes into the SQL unquoted.
        /// </summary>
        private void Bond_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            Dalratra.Forms.DataEntry.Warehouses.FrmBond frm = (Dalratra.Forms.DataEntry.Warehouses.FrmBond)sender;
            string newBondSerial = frm.CurrentGuide;
            string kind;
            if (!bondKinds.TryGetValue(frm, out kind))
                kind = Functions.CString(ReportGrid.Details.CurRow.Key);
            if (frm.TempOption == true && Functions.CLng(newBondSerial) > 0)
            {
                Functions.ExcuteThis("UPDATE Bond SET KindSerial = " + newBondSerial + " WHERE BondType = 'SL' and KindSerial Is Null AND Kind = '" + SqlQuote(kind) + "'");

                Functions.ExcuteThis("UPDATE Contras SET Kind=Null WHERE Kind = '" + SqlQuote(kind) + "'");
                Functions.ExcuteThis("UPDATE Bond SET KindSerial = " + newBondSerial + " WHERE BondType= 'SL' and KindSerial Is Null AND Kind = '" + SqlQuote(kind) + "'");
            }
            // Resetting TempOption and dropping the map entry means later inserts in the same form
            // leave Bond and Contras untouched.
            frm.TempOption = false;
            bondKinds.Remove(frm);
        }

        private void FrmContractsRB_FormReady(object sender, EventArgs e)
        {
            SetupReport();
        }

        /// <summary>
        /// Makes each detail row editable so the added check column can be ticked. The loop only
        /// covers rows that exist at this point. The footer is emptied before loading.
        /// </summary>
        private void FrmContractsRB_Load(object sender, EventArgs e)
        {
            ReportGrid.Details.ReadOnly = false;

            for (int i = 0; i < ReportGrid.Details.Rows.Count; i++)
                ReportGrid.Details.Rows[i].CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;

            Dalratra.Controls.ControlsLibraries.AddCheckBokToeGrid(ReportGrid.Details, "Contras.Check", "Contras.Check");

            ClosingDate.Value = DateTime.Now.Date;

            ReportGrid.Footer.Rows.Clear();

            LoadReportData();
        }

        string BuildSelectCommand()
        {
            // CAST(NULL AS BIT) adds an always-null Contras.Check field to every row, which
            // LoadReportData turns into the check box value. When no filter applies, the condition
            // is empty and every Contras row is returned.
            return
                "SELECT *, CAST(NULL AS BIT) AS [Contras.Check] FROM Contras" + BuildWhereCondition();
        }

        string BuildWhereCondition()
        {
            // Clauses are appended one at a time, and AddWhereOrAnd is called before each to
            // supply the joining keyword. For example, trader 12 and cost center 5 with the
            // default choices give four clauses: [AS] = '12', AX = '5', Flag1 empty and Flag2
            // empty.
            string SelectCmd = "";

            string TempStr = FieldsValues("Contras.Value");
            if (Functions.CLng(TempStr) > 0)
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " AC = " + Functions.CLng(TempStr).ToString() + " AND ContraType = " + Functions.CLng(FieldsValues("ExpireDate")).ToString() + " ";
            }
            // A picker filters only when CLng of its value is positive, so an empty or zero value
            // adds nothing. AS is bracketed because it is a SQL keyword.
            if (Functions.CLng(enterBySearch1.Value) > 0)
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " [AS] = '" + SqlQuote(enterBySearch1.Value) + "'";
            }
            if (Functions.CLng(enterBySearch2.Value) > 0)
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " AC = '" + SqlQuote(enterBySearch2.Value) + "'";
            }
            if (Functions.CLng(enterBySearch3.Value) > 0)
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " AX = '" + SqlQuote(enterBySearch3.Value) + "'";
            }

            // A pair filters only when exactly one of its two boxes is ticked; with both ticked or
            // both clear, no clause is added for that flag. ISNULL treats a null flag the same as
            // an empty one.
            if (Functions.CBoolean(CheckBoxes["Calc"]) && !Functions.CBoolean(CheckBoxes["Pay"]))
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " (ISNULL(Flag1, '') = '')";
            }
            if (!Functions.CBoolean(CheckBoxes["Calc"]) && Functions.CBoolean(CheckBoxes["Pay"]))
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " (ISNULL(Flag1, '') <> '')";
            }
            if (!Functions.CBoolean(CheckBoxes["Discounts"]) && Functions.CBoolean(CheckBoxes["Allowness"]))
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " (ISNULL(Flag2, '') = '')";
            }
            if (Functions.CBoolean(CheckBoxes["Discounts"]) && !Functions.CBoolean(CheckBoxes["Allowness"]))
            {
                Functions.AddWhereOrAnd(ref SelectCmd);
                SelectCmd += " (ISNULL(Flag2, '') <> '')";
            }

            return SelectCmd;
        }

        private void LoadReportData()
        {
            // Whole OLE date days, so subtracting this from the expiry day gives days left. An
            // expiry 10 days ahead shows 10 in User1, and a past expiry shows a negative number.
            int Today = Convert.ToInt32(DateTime.Now.Date.ToOADate());

            System.Data.DataTable DT = Functions.GetTable(BuildSelectCommand(), DataAccessingType.LocalReport);

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                TenTec.Windows.iGridLib.iGRow Rw = ReportGrid.Details.Rows.Add();

                // The key is the Contras Ser, which the menu handlers and the bond prefill use as
                // the kind code.
                Rw.Key = Functions.CString(DT.Rows[i]["Ser"]);

                // Rows that are not closed show in gray. The red colour set further down for
                // expired rows is applied later, so it overrides the gray.
                if (!Functions.CBoolean(DT.Rows[i]["ContraClosed"]))
                    Rw.ForeColor = Color.Gray;

                Rw.Cells["Contras.AC"].Value = Functions.CString(DT.Rows[i]["Title"]);
                Rw.Cells["Contras.Ser"].Value = Functions.CString(DT.Rows[i]["Ser"]);
                Rw.Cells["Contras.Date"].Value = Functions.CDate(DT.Rows[i]["Date"]).ToString(DatabaseProperties.DateFormat);
                if (!Functions.NoText(DT.Rows[i]["Value"]))
                    Rw.Cells["Contras.Value"].Value = Functions.CDate(DT.Rows[i]["Value"]).ToString(DatabaseProperties.DateFormat);
                if (!Functions.NoText(DT.Rows[i]["ExpireDate"]))
                    Rw.Cells["Contras.AS"].Value = Functions.CDate(DT.Rows[i]["ExpireDate"]).ToString(DatabaseProperties.DateFormat);
                if (!Functions.NoText(DT.Rows[i]["Note"]))
                    Rw.Cells["Contras.Note"].Value = Functions.CDate(DT.Rows[i]["Note"]).ToString(DatabaseProperties.DateFormat);

                Rw.Cells["Contras.Basket"].Value = Functions.CString(DT.Rows[i]["CurrencyValue"]);
                // If the row's CurrencyValue equals CurrencySearch2's value, PriceType is shown as
                // it is. Otherwise it is multiplied by AmountField.Value, so 200 with an amount of
                // 1.5 shows 300.
                if (Functions.CString(DT.Rows[i]["CurrencyValue"]) == CurrencySearch2.Value)
                    Rw.Cells["Contras.Total"].Value = Functions.CNumber(DT.Rows[i]["PriceType"]);
                else
                    Rw.Cells["Contras.Total"].Value = Functions.CNumber(DT.Rows[i]["PriceType"]) * AmountField.Value;
                Rw.Cells["Contras.PriceType"].Value = Functions.CNumber(DT.Rows[i]["Total"]);

                Rw.Cells["Contras.Check"].Value = Functions.CBoolean(DT.Rows[i]["Contras.Check"]);
                Rw.Cells["Contras.BalanceQTY"].Value = Functions.CString(DT.Rows[i]["Measurements"]);
                Rw.Cells["Contras.Store"].Value = Functions.CString(DT.Rows[i]["BasketSerial"]);
                Rw.Cells["Contras.User1"].Value = Convert.ToInt32(Functions.CDate(DT.Rows[i]["ExpireDate"]).ToOADate()) - Today;
                Rw.Cells["Contras.User2"].Value = DT.Rows[i]["User2"];
                if (!Functions.NoText(DT.Rows[i]["AX"]))
                    Rw.Cells["Contras.AX"].Value = Functions.CString(DT.Rows[i]["Flag"]);

                DateTime ExpireDate = Functions.CDate(DT.Rows[i]["ExpireDate"]);
                if (ExpireDate < DateTime.Now.Date)
                    Rw.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Shares LoadReportData with the Load handler.
        /// </summary>
        private void FrmContractsRB_ReportWillBeLoadInThread(object sender, EventArgs e)
        {
            LoadReportData();
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its SQL string literal; for example
        /// a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        // The filter value entered for a report field; nothing shows where one is entered, so none (the condition is left out).
        private string FieldsValues(string field)
        {
            return "";
        }
        #endregion
    }
}
