/*
 * Builds the query fragments and bill-source choices for a report form, and opens that form. The
 * filter builders read the form's check boxes and join pieces with placeholder markers such as
 * [$WHERE]. Every ShowMe overload ends in the three-argument ShowMe, which raises BeforePrepare,
 * lays out the panels and loads print or export sources before showing the form. AddRpButton adds
 * ribbon buttons to RgRefresh. LoadBillSources and LoadDynamicBondSources fill
 * BillSourceCheckBoxes from database queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;
using TenTec.Windows.iGridLib;
using FastReport;
using Dalratra.Classes;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport : Dalratra.Controls.Forms.XtraForm
    {
        /// <summary>
        /// The result starts as query plus BillNV when only CstInv is checked, or query plus
        /// BillNRV when only CstRls is checked. With both boxes or neither checked, the result
        /// stays "".
        /// </summary>
        internal string BuildAssetClause(string query)
        {
            string result = "";
            if (CheckBoxes[Names.CstInv].Checked && !CheckBoxes[Names.CstRls].Checked)
                result = query + Statics.BillNV;
            else if (!CheckBoxes[Names.CstInv].Checked && CheckBoxes[Names.CstRls].Checked)
                result = query + Statics.BillNRV;
            // The asset part needs three things: AssetsField must pass Functions.NoText, the
            // AssetsChecked flag must be set, and the bill fragment built above must also pass
            // Functions.NoText.
            if(!Functions.NoText(AssetsField) && this[Names.AssetsChecked] && !Functions.NoText(result)){
                if(result.Length > 0)
                    result = result + "[$WHERE]";
                // The asset clause reuses the BillNV suffix and sits after the [$WHERE] marker.
                result = result + " " + AssetsField + Statics.BillNV;
            }
            return result;
        }

        /// <summary>
        /// Returns true when each element equals the one before it, so an empty or one-element
        /// array gives true. For example, {true, false, true} returns false at index 1.
        /// </summary>
        private bool AllSame(bool[] values)
        {
            int index = 0;
            foreach (bool i in values)
            {
                if (index > 0 && i != values[index - 1])
                    return false;
                
                index++;
            }
            return true;
        }

        /// <summary>
        /// If all four boxes are checked, or none are, the method returns "" and no filter applies.
        /// Otherwise each checked box appends the query followed by its own marker.
        /// </summary>
        internal string BuildCheckFilter(string query)
        {
            string result = "";
            if (!AllSame(new bool[] { CheckBoxes[Names.EndDet].Checked, CheckBoxes[Names.StaID].Checked, CheckBoxes[Names.CardCS].Checked, CheckBoxes[Names.TpOcc].Checked }))
            {
                if (CheckBoxes[Names.EndDet].Checked)
                    result = query + "[$DateDif]";
                if (CheckBoxes[Names.StaID].Checked)
                {
                    // Once the result holds an earlier piece, [$WHERE] goes in before the next
                    // one. For example, with EndDet and CardCS checked and query "Q", the result
                    // is "Q[$DateDif][$WHERE]Q[$IdCs]".
                    if (result.Length > 2)
                        result = result + "[$WHERE]";
                    result = result + query + "[$IdSt]";
                }
                if (CheckBoxes[Names.CardCS].Checked)
                {
                    if (result.Length > 2)
                        result = result + "[$WHERE]";
                    result = result + query + "[$IdCs]";
                }
                if (CheckBoxes[Names.TpOcc].Checked)
                {
                    if (result.Length > 2)
                        result = result + "[$WHERE]";
                    result = result + query + "[$ToOrd]";
                }
            }
            return result;
        }

        /// <summary>
        /// Uses PrintTitle as the query prefix for the asset clause.
        /// </summary>
        internal string CurrentAssetFilter()
        {
            return BuildAssetClause(PrintTitle);
        }

        /// <summary>
        /// Runs FillReportDetails on the form's UI thread through Invoke and discards any exception
        /// that Invoke raises.
        /// </summary>
        private void InvokeOnUiThread(){
            try{
                Invoke(new MethodInvoker(FillReportDetails));
            }catch{}
        }


        /// <summary>
        /// Stores the id and key in LoadCurrenId and LoadCurrentGuide before the shared ShowMe path
        /// runs.
        /// </summary>
        public void ShowMe(int OnID, string OnKey, bool AsModal, string Cmd)
        {
            LoadCurrenId = OnID;
            LoadCurrentGuide = OnKey;
            ShowMe(AsModal, Cmd);
        }

        /// <summary>
        /// Opens the form modeless, owned by the program's main form.
        /// </summary>
        public void ShowMe(string Cmd)
        {
            ShowMe(false, null, Cmd);
        }

        public void ShowMe(bool AsModal, string Cmd)
        {
            ShowMe(AsModal, null, Cmd);
        }

        public void ShowMe(Form Frm, string Cmd)
        {
            ShowMe(false, Frm, Cmd);
        }

        /// <summary>
        /// The accessors add and remove handlers on ParameterChangedHandler.
        /// MethodImplOptions.Synchronized locks the instance while they run.
        /// </summary>
        public event EventHandler BeforePrepare
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ParameterChangedHandler = (EventHandler)Delegate.Combine(ParameterChangedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ParameterChangedHandler = (EventHandler)Delegate.Remove(ParameterChangedHandler, value); }
        }
        
        /// <summary>
        /// Saves the command, then prepares the ribbon, panels and data sources. The form is shown
        /// only after all of that is done.
        /// </summary>
        public void ShowMe(bool AsModal, Form Frm, string Cmd)
        {
            MyCommand = Cmd;
            // Runs BeforePrepare subscribers with null event args, before any styling or data
            // loading.
            ParameterChangedHandler(this, null);
            ApplyFormStyle();
            ReportGrid.Header.Visible = true;
            Voids.PrepareForLanguage(MainRibbon);
            MainRibbon.CurrentTabPage = TbReport;
            MainPanel.Dock = DockStyle.Fill;
            MainPanel.BringToFront();
            // Printing loads the selection list and exporting loads the bill sources. When the
            // form is neither printing, exporting nor dirty, the dynamic-bonds panel is removed
            // from ConditionList.
            if (IsPrinting)
                FillSelectionList();
            if (IsExporting)
                LoadBillSources();
            if (!IsExporting && !IsPrinting && !IsDirty)
                ConditionList.XPanderPanels.Remove(DynamicBondsExpander);
            // The handler is attached before the default currency is assigned. A change to that
            // value then fills AmountField with its rate.
            CurrencySearch2.ValueChanged += new EventHandler(OnCurrencyValueChanged);
            CurrencySearch2.Value = DatabaseProperties.DefaultCurrency;
            Dalratra.Forms.Reports.ReportExcelExportTools RlExExport =
                new Dalratra.Forms.Reports.ReportExcelExportTools(ArchiveButton,
                RestoreButton, DeleteButton, CreateButton,
                FifthExportButton, ImportButton, ExportListButton,
                ArchiveCombo, ArchiveTab, MainRibbon, 
                GrExlExport, ReportGrid);

            // For right-to-left languages, the main panel stays left-to-right while the tab and
            // left panels flip. The page arrow images swap direction to match.
            if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
            {
                ConditionList.SetAllCanSet(false);
                MainPanel.RightToLeft = RightToLeft.No;
                TabPanel.RightToLeft = RightToLeft.Yes;
                LeftPanel.RightToLeft = RightToLeft.Yes;
                NextPageButton.Image = Dalratra.Properties.Resources.ArrLeft;
                HiddenButton.Image = Dalratra.Properties.Resources.ArrRight;
            }
            
            // BottomPanel2 is placed relative to the fixed 884x660 size, at Left 689 and Top 643,
            // with zero width.
            Size = new System.Drawing.Size(884, 660);
            BottomPanel2.Left = this.Width - 195;
            BottomPanel2.Top = this.Height - 17;
            BottomPanel2.Width = 0;
            BottomPanel2.Height = 157;
            ReportGrid.ClearCols();
            TbConsts.IsExpand = true;
            // Raises the activation handler after the layout is done but before the form becomes
            // visible.
            ActivatedHandler(this, new EventArgs());
            // The owner is Frm when one is given, otherwise the main form. AsModal chooses
            // ShowDialog over Show.
            if (Frm != null)
            {
                if (AsModal) ShowDialog(Frm);
                else Show(Frm);
            }else{
                if(AsModal) ShowDialog(Launcher.ProgramEntry.MainForm);
                else Show(Launcher.ProgramEntry.MainForm);
            }
        }
        
        /// <summary>
        /// An empty currency value leaves AmountField unchanged.
        /// </summary>
        private void OnCurrencyValueChanged(object sender, EventArgs e)
        {
            if (CurrencySearch2.Value.Length > 0)
                AmountField.Value = Dalratra.Classes.DatabaseValues.CurrencyRate(CurrencySearch2.Value);
        }

        /// <summary>
        /// Spaces are removed from the term to form the button name. For example, "Sales Report"
        /// gives the name "SalesReport" and a translated title. The standard show images are used.
        /// </summary>
        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string Trm)
        {
            return AddRpButton(Trm.Replace(" ", ""), Trm, Dalratra.Properties.Resources.ReportsResource.RpShow, Dalratra.Properties.Resources.ReportsResource.ShowRpS);
        }

        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string BtName, string Trm)
        {
            return AddRpButton(BtName, Trm, Dalratra.Properties.Resources.ReportsResource.RpShow, Dalratra.Properties.Resources.ReportsResource.ShowRpS);
        }

        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string BtName, string Trm, System.Drawing.Image BtImg)
        {
            return AddRpButton(BtName, Trm, BtImg, BtImg);
        }
        
        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string BtName, string Trm, System.Drawing.Image BtImg, System.Drawing.Image BtImgS)
        {
            return AddRpButton(BtName, Trm, BtImg, BtImgS, true);
        }

        /// <summary>
        /// The other overloads reach this one with IsTerm true, so their titles go through
        /// Translator.Term. Passing false uses Trm as the title text directly.
        /// </summary>
        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string BtName, string Trm, System.Drawing.Image BtImg, System.Drawing.Image BtImgS, bool IsTerm)
        {
            Dalratra.Controls.Ribbon.ObdavoButton Btn = new Dalratra.Controls.Ribbon.ObdavoButton();
            Btn.Name = BtName;
            Btn.Title = IsTerm ? Translator.Term(Trm) : Trm;
            Btn.Image = BtImg;
            Btn.ImageSmall = BtImgS;
            RgRefresh.Controls.Add(Btn);
            return Btn;
        }
        
        
        /// <summary>
        /// Each bond row adds a checked choice with BondCol as its value and BondName as its text.
        /// The expander is made visible afterwards, even when no rows were read.
        /// </summary>
        public void LoadDynamicBondSources(int Tp)
        {
            Dalratra.Classes.TBReader Rdr = Dalratra.Classes.DatabaseValues.GetDynamicBonds(Tp);
            while (Rdr.Read())
                BillSourceCheckBoxes.AddChoice(Rdr.GetString("BondCol"), true, Rdr.GetString("BondName"));
            DynamicBondsExpander.Visible = true;
        }
        
        /// <summary>
        /// Fills BillSourceCheckBoxes from up to two tables. OTb stays null except for a non-admin
        /// user with movement type All.
        /// </summary>
        internal void LoadBillSources()
        {
            DataTable Tb = new DataTable();
            DataTable OTb = null;
            string Wh = CurrentFilter;
            // For admin users, CurrentFilter is wrapped so it applies only together with GrId=0.
            // Only the All query uses that filter; the input and output queries come from Statics
            // unchanged.
            if (Dalratra.Classes.DatabaseValues.IsAdminGroup)
            {
                if (Wh.Length > 0)
                    Wh = " AND (GrId=0 AND " + Wh + ")";
                if (MovementType == BillMovementType.All)
                    Tb = Functions.GetTable("SELECT GrName As TheText,GrID AS CellValue FROM Groups WHERE Selectable = 1" + Wh + " ORDER BY Diph", DataAccessingType.Read);
                else if (MovementType == BillMovementType.InPut)
                    Tb = Functions.GetTable(Statics.InputGroupsQuery, DataAccessingType.Read);
                else
                    Tb = Functions.GetTable(Statics.OutputGroupsQuery, DataAccessingType.Read);
            }
            else
            {
                // For non-admin users, rows are limited to group 0 and the current group. The
                // filter is added to both tables only when the movement type is All.
                if (Wh.Length > 0)
                    Wh = " AND " + Wh;
                if (MovementType == BillMovementType.All)
                {
                    Tb = Functions.GetTable("SELECT GrName As TheText,GrID AS CellValue FROM Groups WHERE Selectable = 1 And GrID In (0," +
                        Statics.CurrentGroup + ") " + Wh + " ORDER BY Diph", DataAccessingType.ReadByVice);
                    OTb = Functions.GetTable("SELECT TxName as TheText,Reis AS CellValue FROM Reises WHERE RiGr In (0," + Statics.CurrentGroup +
                        ") " + Wh + " ORDER BY Nda", DataAccessingType.ReadByVice);
                }else{
                    // Input uses the RiName column and output uses ReName, both from Reises.
                    // Neither query applies the filter.
                    if (MovementType == BillMovementType.InPut)
                        Tb = Functions.GetTable("SELECT RiName as TheText,Reis AS CellValue FROM Reises WHERE RiGr IN (0," +
                            Statics.CurrentGroup + ") ORDER BY Nda", DataAccessingType.ReadByVice);
                    else
                        Tb = Functions.GetTable("SELECT ReName as TheText,Reis AS CellValue FROM Reises WHERE RiGr IN (0," +
                            Statics.CurrentGroup + ") ORDER BY Nda", DataAccessingType.ReadByVice);
                }
            }
            // Dr[0] is the first selected column, TheText, so the display text also serves as the
            // choice key.
            foreach (DataTable Dt in new DataTable[] { Tb, OTb })
            {
                if (Dt != null)
                {
                    foreach (DataRow Dr in Dt.Rows)
                    {
                        // For a non-admin user, a row whose upper-cased text equals SharedBillCode
                        // first adds an extra checked EntryBills choice.
                        if (!Statics.IsAdminGroup && Dr[0].ToString().ToUpper().Equals(Names.SharedBillCode))
                            BillSourceCheckBoxes.AddChoice(Names.EntryBillsChoice, true, Dalratra.Classes.DatabaseValues.BillName(Names.EntryBillsChoice)).Tag = ICardType.EntryBills;
                        // Both language branches add the same choice. Its checked state comes from
                        // SourceChecked with 1, and its tag is EntryBills.
                        if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
                            BillSourceCheckBoxes.AddChoice(Dr[0].ToString(), SourceChecked(Dr[0].ToString(), 1),
                                Functions.CString(Dr["TheText"])).Tag = ICardType.EntryBills;
                        else
                            BillSourceCheckBoxes.AddChoice(Dr[0].ToString(), SourceChecked(Dr[0].ToString(), 1),
                                Functions.CString(Dr["TheText"])).Tag = ICardType.EntryBills;
                    }
                }
            }
        }
    }
}
