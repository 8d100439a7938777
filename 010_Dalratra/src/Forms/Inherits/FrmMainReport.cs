/*
 * A report form that builds SQL filter fragments from its option controls and then previews and
 * prints the loaded grid. PrepareThis runs from the Load handler once the program is loaded. It
 * sets the default currency, which looks up the exchange rate, and clears both date bounds. The
 * View button raises ReportWillLoad so that a subclass can query with DataSourceCondition,
 * DateCondition, AppendCondition and the option lists, and then restyles reportGrid. Selecting the
 * View tab raises ReportWillBeView and pushes the watermark and border style into reportView,
 * which previews the same grid; the page controls then move through reportView's pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Elegant.Ui;

using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.VSControls;

using Dalratra.Classes;

namespace Dalratra.Forms.Inherits
{
    public partial class FrmMainReport : Dalratra.Controls.Forms.ObdavoRibbonForm
    {
        /// <summary>
        /// Builds the designer controls first, so that the grid and the events exist before the
        /// rest of the constructor touches them.
        /// </summary>
        public FrmMainReport()
        {
            InitializeComponent();

            // The field names start empty rather than null, because GetSourceAndBranchConditions
            // tests their Length to decide which security clauses to emit.
            securityLevelFieldForBills = "";
            securityLevelFieldForBonds = "";
            securityLevelFieldForEntries = "";
            postedFieldForEntries = "";
            postedFieldForBills = "";
            postedFieldForBonds = "";
            defaultCurrency = "";

            reportGrid.Details.EnableHdrHoverStyle = false;

            // Subscribing the empty handlers keeps both events non-null, so btn_Click and
            // PnlRibbon_Click can invoke them without a null check.
            ReportWillLoad += new EventHandler(FrmMainReport_ReportWillLoad);
            ReportWillBeView += new EventHandler(FrmMainReport_ReportWillBeView);
        }

        /// <summary>
        /// Column names used by the per-source security clauses; an empty name means that clause is
        /// left out.
        /// </summary>
        string securityLevelFieldForBills;
        string securityLevelFieldForBonds;
        string securityLevelFieldForEntries;
        string postedFieldForEntries;
        string postedFieldForBills;
        string postedFieldForBonds;
        string defaultCurrency;
        public string SecurityLevelFieldForBills { get { return securityLevelFieldForBills; } set { securityLevelFieldForBills = value; } }
        public string SecurityLevelFieldForBonds { get { return securityLevelFieldForBonds; } set { securityLevelFieldForBonds = value; } }
        public string SecurityLevelFieldForEntries { get { return securityLevelFieldForEntries; } set { securityLevelFieldForEntries = value; } }

        public string PostedFieldForEntries { get { return postedFieldForEntries; } set { postedFieldForEntries = value; } }
        public string PostedFieldForBills { get { return postedFieldForBills; } set { postedFieldForBills = value; } }
        public string PostedFieldForBonds { get { return postedFieldForBonds; } set { postedFieldForBonds = value; } }

        /// <summary>
        /// Column compared with each checked source name by LocalSourceCondition and
        /// ReportSourcesText.
        /// </summary>
        string dataSourceField;
        public string DataSourceField { get { return dataSourceField; } set { dataSourceField = value; } }

        /// <summary>
        /// Column compared with the from and to dates by DateCondition.
        /// </summary>
        string dateField;
        public string DateField { get { return dateField; } set { dateField = value; } }

        /// <summary>
        /// Source filter on DataSourceField, with the per-source security clauses added for users
        /// outside the admin group.
        /// </summary>
        public string DataSourceCondition
        {
            get
            {
                return LocalSourceCondition(dataSourceField);
            }
        }

        /// <summary>
        /// Wraps a non-empty condition in the And prefix and AndTabsString suffix, and leaves an
        /// empty one as "", so callers can concatenate it without checking.
        /// </summary>
        public string AndDataSourceCondition
        {
            get
            {
                String s = DataSourceCondition;
                if (s.Length > 0)
                    s = DatabaseProperties.AndString + s + DatabaseProperties.AndTabsString;
                return s;
            }
        }

        /// <summary>
        /// Same wrapping as AndDataSourceCondition, applied to the date range.
        /// </summary>
        public string AndDateCondition
        {
            get
            {
                String s = DateCondition;
                if (s.Length > 0)
                    s = DatabaseProperties.AndString + s + DatabaseProperties.AndTabsString;
                return s;
            }
        }

        public double NumberValue(object Nmb)
        {
            if(Nmb==null)
                return 0;
            else
                return Convert.ToDouble(Nmb);
        }

        /// <summary>
        /// A row already in the selected currency shows Vlue unchanged; any other row converts
        /// RtValue by the current rate, e.g. RtValue 300 with rate 1.5 shows 200 in nFormate. A
        /// zero rate gives a non-finite double, not an exception.
        /// </summary>
        public string NumberValue(string Curr, double RtValue , double Vlue , string nFormate )
        {
            if (Curr == SrhCurrency.Value)
                return ShowNumber(Vlue, nFormate);
            else
                return ShowNumber(RtValue/NmbRate.Number, nFormate);
        }

        /// <summary>
        /// Only option "1" checked, or only option "2" checked, gives a list; both or neither
        /// checked gives "". The option "2" list extends the option "1" list.
        /// </summary>
        internal string OptionsCriteria()
        {
            string valueTypes = "";

            if (!ChkOptions["1"].Checked && ChkOptions["2"].Checked)
            {
                valueTypes = "0,1,2,3,4,5,6,7,8,17,18,19,20,30,31,32,33,34,35,36,37,38,39,40,41";
            }
            else if (ChkOptions["1"].Checked && !ChkOptions["2"].Checked)
            {
                valueTypes = "0,1,2,3,4,5,6,7,8,17,18,19,20";
            }
            return valueTypes;
        }

        /// <summary>
        /// Same selection rule as OptionsCriteria, with a different value list for each case.
        /// </summary>
        internal string OptionsFilter()
        {
            string valueTypes = "";

            if (!ChkOptions["1"].Checked && ChkOptions["2"].Checked)
            {
                valueTypes = "0,2,4,6,10,12,14,16,20,22,24,26,30,32,34,36,40,41";
            }
            else if (ChkOptions["1"].Checked && !ChkOptions["2"].Checked)
            {
                valueTypes = "0,2,4,6,10,12,14,16,20,22,24,26,30,32,34,36";
            }
            return valueTypes;
        }


        /// <summary>
        /// Joins one equality per checked source with " Or ", e.g. sources 10 and 11 give "F=10 Or
        /// F=11". No checked source gives "". For non-admin users, each equality is followed by
        /// that source's security clause and a closing " ) " whenever GetSourceAndBranchConditions
        /// returns text.
        /// </summary>
        public string LocalSourceCondition(string SrceField)
        {
            string tmp = "";
            if (DatabaseValues.IsAdminGroup)
            {
                for (int i = 0; i < ChkReportSources.MyView.CheckedItems.Count; i++)
                {
                    if (i > 0)
                        tmp = tmp + " Or ";
                    tmp = tmp + SrceField + "=" + ChkReportSources.MyView.CheckedItems[i].Name + "";
                }
            }
            else
            {
                String tmp1;
                for (int i = 0; i < ChkReportSources.MyView.CheckedItems.Count; i++)
                {
                    if (i > 0)
                        tmp = tmp + " Or ";
                   
                    tmp1 = GetSourceAndBranchConditions(ChkReportSources.MyView.CheckedItems[i].Name);
                    if (tmp1.Length > 0)
                        tmp = tmp + SrceField + "=" + ChkReportSources.MyView.CheckedItems[i].Name + " " + tmp1 + " ) ";
                    else
                        tmp = tmp + SrceField + "=" + ChkReportSources.MyView.CheckedItems[i].Name + "";
                }
            }
            return tmp;
        }

        /// <summary>
        /// Get string that check the conditions, 
        /// that the values in bill or bond is correct.
        /// </summary>
        /// <returns>match SQL Text</returns>
        private String GetSourceAndBranchConditions(String EntryName)
        {
            // Starts from an always-false term, so that each appended " ) Or (" clause widens the
            // match. qry is never empty at these checks, so the separator is always added.
            String qry = " And ( ( 2 < 1 ) ";
            IntAndInt BRow;
            if (securityLevelFieldForBills.Length > 0)
            {
                BRow = DatabaseValues.BrowseLevelForBill(EntryName);
                if (qry.Length > 0)
                    qry += " ) Or (";
                qry += securityLevelFieldForBills + " IS NULL And " + securityLevelFieldForBills + " >= " + BRow.IntKey + " And " + postedFieldForBills + "="
                    + securityLevelFieldForBills + " >= " + BRow.IntValue + " And " + postedFieldForBills + ")";
            }

            // The bonds clause is added only for entry names that start with "1".
            if (securityLevelFieldForBonds.Length > 0 && EntryName.StartsWith("1"))
            {
                BRow = DatabaseValues.BrowseLevelForBonds(EntryName);
                if (qry.Length > 0)
                    qry += " ) Or (";
                qry += securityLevelFieldForBonds + " IS NULL And " + securityLevelFieldForBonds + " >= " + BRow.IntKey + " And " + postedFieldForBonds + "="
                    + securityLevelFieldForBonds + " >= " + BRow.IntValue + " And " + postedFieldForBonds + ")";
            }

            if (securityLevelFieldForEntries.Length > 0)
            {
                // The entries clause takes its levels from the same bonds lookup.
                BRow = DatabaseValues.BrowseLevelForBonds(EntryName);
                if (qry.Length > 0)
                    qry += " ) Or (";
                qry += securityLevelFieldForEntries + " IS NULL And " + securityLevelFieldForEntries + " >= " + BRow.IntKey + " And " + postedFieldForEntries + "="
                    + securityLevelFieldForEntries + " >= " + BRow.IntValue + " And " + postedFieldForEntries + ")";
            }
            qry += " ) ";
            // If no clause was appended, qry equals the bare sentinel, and "" is returned so
            // callers add nothing.
            if (qry != " And ( ( 2 < 1 )  ) ")
                return qry;
            else
                return "";
        }

        /// <summary>
        /// Like the admin branch of LocalSourceCondition, always on dataSourceField and never with
        /// security clauses.
        /// </summary>
        internal String ReportSourcesText()
        {
            string tmp = "";
            foreach (ListViewItem item in ChkReportSources.MyView.CheckedItems)
            {
                if (tmp.Length > 0)
                    tmp = tmp + " Or ";
                tmp += dataSourceField + "=" + item.Name + "";
            }
            return tmp;
        }

        /// <summary>
        /// Zero returns "" so zero amounts show as blank cells; other values use nFormate.
        /// </summary>
        public string ShowNumber(double Nmb , string nFormate )
        {
            if (Nmb == 0)
                return "";
            else
                return Nmb.ToString(nFormate);
        }
        
        private void FrmMainReport_ReportWillLoad(object sender, EventArgs e)
        {
        }

        private void FrmMainReport_ReportWillBeView(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlike ShowNumber, zero is formatted too, using the database values format.
        /// </summary>
        public string NumberToShow(double Nmb)
        {
            return Nmb.ToString(DatabaseProperties.ValuesFormat);
        }
        
        /// <summary>
        /// The default currency must be set before FillInitialControls, because assigning
        /// SrhCurrency.Value fires the rate lookup. Both dates are set to 0 so DateCondition adds
        /// no bound until the user picks one.
        /// </summary>
        public void PrepareThis()
        {
            if (defaultCurrency.Length == 0)
                defaultCurrency = DatabaseProperties.DefaultCurrency;
            SrhCurrency.ValueChanged += new EventHandler(SrhCurrency_ValueChanged);
            FillInitialControls();
            EDFDate.DateValue = 0;
            EDToDate.DateValue = 0;
            DatabaseVoids.AddTabViewItem(this);
        }
        
        /// <summary>
        /// Attached to btnToggleOptions.Click. Collapses or restores the options pane and switches
        /// the button caption between the two translated terms with their arrows.
        /// </summary>
        void PnlButtons_DoubleClick(object sender, EventArgs e)
        {
            if (!reportSplitter.Panel1Collapsed)
            {
                reportSplitter.Panel1Collapsed = true;
                btnToggleOptions.Text = Translator.Term(774662) + MainClass.DoubleArrowDown;
            }
            else
            {
                reportSplitter.Panel1Collapsed = false;
                btnToggleOptions.Text = Translator.Term(774710) + MainClass.DoubleArrowUp;
            }
        }

        /// <summary>
        /// Admin users get every session row with ID 30. Other users get only the rows linked to
        /// their current group through the view from GetViewName(25). Each row is added as a
        /// checked choice and labelled by EntryName.
        /// </summary>
        internal void LoadEntriesSources()
        {
            DataTable TmpTbl;
            if (DatabaseValues.IsAdminGroup)
            {
                TmpTbl = Functions.GetTable("SELECT MySession,MyName FROM UsrSessions WHERE ID =30;", DataAccessingType.Local);
            }
            else
                TmpTbl = Functions.GetTable("Select UsrSessions.MySession, UsrSessions.MyName FROM " + DatabaseValues.GroupOperations.GetViewName(25)
                    + " UsrStands INNER JOIN UsrSessions ON UsrStands.StSession = UsrSessions.MySession WHERE UsrSessions.ID = 30 And StGroup = " + Dalratra.Classes.Statics.CurrentGroup + " ;", DataAccessingType.Local);
                
            foreach (DataRow Dr in TmpTbl.Rows){
                ChkReportSources.AddChoice(Dr[0].ToString(), true, DatabaseValues.EntryName(Dr[0].ToString()));
            }
        }
        
        /// <summary>
        /// Same pattern as LoadEntriesSources, for rows with ID 31, joined directly on UsrStands
        /// and labelled by BillName.
        /// </summary>
        internal void LoadBillsSources()
        {
            DataTable TmpTbl;
            if (DatabaseValues.IsAdminGroup ) {
                TmpTbl = Functions.GetTable("SELECT MySession,MyName FROM UsrSessions WHERE  ID =31;", DataAccessingType.Local);
            }
            else
                TmpTbl = Functions.GetTable("Select UsrSessions.MySession, UsrSessions.MyName FROM UsrStands  INNER JOIN UsrSessions ON UsrStands.StSession = UsrSessions.MySession WHERE UsrSessions.ID = 31 And StGroup = " +
                    Dalratra.Classes.Statics.CurrentGroup + " ;", DataAccessingType.Local);

            foreach (DataRow Dr in TmpTbl.Rows)
            {
                ChkReportSources.AddChoice(Dr[0].ToString(), true, DatabaseValues.BillName(Dr[0].ToString()));
            }
        }

        /// <summary>
        /// Entries are loaded before bills, and both go into the same ChkReportSources list.
        /// </summary>
        internal void LoadSources()
        {
            LoadEntriesSources();
            LoadBillsSources(); 
        }
        
        private void FillInitialControls()
        {
            SrhCurrency.Value = defaultCurrency;
        }
        
        /// <summary>
        /// An empty currency leaves the previous rate in NmbRate.
        /// </summary>
        void SrhCurrency_ValueChanged(object sender, EventArgs e)
        {
            if (SrhCurrency.Value.Length > 0)
                NmbRate.Number = DatabaseValues.CurrencyRate(SrhCurrency.Value);
        }
        
        /// <summary>
        /// Attached to Load. Nothing is prepared until ProgramProperties.ProgramLoaded is true.
        /// </summary>
        void FrmMainReport_FormReadyAfterMySessionChanged(object sender, EventArgs e)
        {
            if (ProgramProperties.ProgramLoaded)
            {
                PrepareThis();
                
                reportGrid.Details.UseXPStyles = false;
                reportGrid.Header.Visible = false;
                reportGrid.Footer.Visible = true;
                reportGrid.Details.DrawXPGridLines = true;
            }

        }
        
        /// <summary>
        /// "new" hides the inherited member of the same name, so handlers added through this form
        /// go to this event.
        /// </summary>
        new public event EventHandler ReportWillLoad = null;
        
        private bool HaveData
        {
            get
            {
                return !DataNotReady();
            }
        }
        
        /// <summary>
        /// Attached to btnLoad, and reached through the F5 Refresh menu item. The grid style is
        /// reloaded only after the ReportWillLoad subscribers have run.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            if (DataNotReady())
                return;
            
            if (HaveData)
            {
                ReportWillLoad(sender, e);
                reportGrid.Details.LoadStyle();
            }
        }

        /// <summary>
        /// The first condition gets the Where prefix and later ones the And prefix, e.g. "" then
        /// "A=1" gives Where+"A=1", and "B=2" then appends And+"B=2".
        /// </summary>
        internal void AppendCondition(ref string Qry , string SQLgrd )
        {
            if (Qry.Length > 0)
                Qry = Qry + DatabaseProperties.AndString + SQLgrd;
            else
                Qry = Qry + DatabaseProperties.WhereString + SQLgrd;
        }

       
        /// <summary>
        /// Clears the grid's columns before adding the checked fields, so repeated loads do not
        /// stack columns.
        /// </summary>
        public void LoadCols(ObdavoReportGrid Grd)
        {
            Grd.ClearCols();
            LocalLoacCols(Grd);
        }
        
        /// <summary>
        /// Each checked field with a non-empty Name becomes a 150-wide column keyed by Name and
        /// captioned with its Text.
        /// </summary>
        public void LocalLoacCols(ObdavoReportGrid Grd)
        {
            foreach(ListViewItem item in ChkFields.MyView.CheckedItems){
                if (item.Name != "")
                    Grd.AddCol(item.Name, item.Text, 150);
            }
        }
        
        /// <summary>
        /// Only positive DateValues count, e.g. from 40000 alone gives
        /// dateField+BiggerString+"40000". When both bounds are set, they are joined with
        /// AndString.
        /// </summary>
        public string DateCondition
        {
            get
            {
                String tmp = "";
                if (EDFDate.DateValue > 0)
                    tmp = dateField + DatabaseProperties.BiggerString + EDFDate.DateValue.ToString();
                if (EDToDate.DateValue > 0)
                {
                    if (tmp.Length > 0)
                        tmp = tmp + DatabaseProperties.AndString + dateField + DatabaseProperties.SmallerString + EDToDate.DateValue.ToString();
                    else
                        tmp = dateField + DatabaseProperties.SmallerString + EDToDate.DateValue.ToString();
                }
                return tmp;
            }
        }
        public event EventHandler ReportWillBeView;
        
        /// <summary>
        /// Attached to tabView.Click. Border index 0, 1 and 2 map to Solid, Dot and DashDot; any
        /// other index keeps the current style. The preview is invalidated last, so it redraws with
        /// the new settings.
        /// </summary>
        void PnlRibbon_Click(object sender, EventArgs e)
        {
            ReportWillBeView.Invoke(sender, e);
            reportView.WootermarkText = Translator.GetCase(txtWatermark.Word);
            switch (cboBorders.SelectedIndex)
            {
                case 0:
                    reportView.TableLines.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case 1:
                    reportView.TableLines.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case 2:
                    reportView.TableLines.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
            }
            reportView.InvalidatePreview();
        }
        
        /// <summary>
        /// Printing always starts from the first page.
        /// </summary>
        void BnPrint_Click(object sender, EventArgs e)
        {
            reportView.StartPage = 0;
            reportView.PrintReport(true);
        }

        /// <summary>
        /// Attached to reportView.PrintingFinished. Refreshes the navigation buttons and resets the
        /// pages-per-view control against the new page count.
        /// </summary>
        void Tv_PrintingFinished(object sender, EventArgs e)
        {
            IWitWhPgNo();
            FillNudPgNo();
        }
        
        /// <summary>
        /// The maximum follows reportView.PagesCount, so the pages-per-view choice cannot exceed
        /// the pages produced.
        /// </summary>
        private void FillNudPgNo()
        {
            nudPages.Value = 1;
            nudPages.Maximum = reportView.PagesCount;
        }
        
        /// <summary>
        /// Previous is enabled above page 1, and Next while pages remain, e.g. page 3 of 3 disables
        /// Next.
        /// </summary>
        private void IWitWhPgNo()
        {
            int NmbPg = (int)EnCoding.Val(txtPageNumber.Text);
            btnPreviousPage.Enabled = ( NmbPg > 1);
            btnNextPage.Enabled = ( reportView.PagesCount > NmbPg );
        }
        
        /// <summary>
        /// The setter writes the 1-based page number, refreshes the buttons and sets
        /// reportView.StartPage to the 0-based index.
        /// </summary>
        private int NmbPg {
            get {return  (int)EnCoding.Val(txtPageNumber.Text);}
            set { txtPageNumber.Text = value + ""; IWitWhPgNo(); reportView.StartPage = value - 1; }
        }
        
        /// <summary>
        /// Attached to txtPageNumber.TextChanged.
        /// </summary>
        void Button2_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// No clamping here; the range is kept by IWitWhPgNo disabling the buttons at either end.
        /// </summary>
        void BnPageUp_Click(object sender, EventArgs e)
        {
            NmbPg = NmbPg + 1;
        }
        
        void BnPageDown_Click(object sender, EventArgs e)
        {
            NmbPg = NmbPg - 1;
        }
        
        void NudPages_ValueChanged(object sender, EventArgs e)
        {
            ShowPages();
        }
        
        /// <summary>
        /// One to three pages sit in one row. Four to six use two rows with (pages - 1) / 2 + 1
        /// columns, e.g. 4 gives 2 columns and 5 or 6 give 3.
        /// </summary>
        private void ShowPages()
        {
            int pages = (int)nudPages.Value;
            switch (pages)
            {
                case 1:
                case 2:
                case 3:
                    reportView.Rows = 1;
                    reportView.Columns = pages;
                    break;
                default:
                    reportView.Rows = 2;
                    reportView.Columns = (pages - 1) / 2 + 1;
                    break;
            }
        }
        
        void BnSetup_Click(object sender, EventArgs e)
        {
            reportView.ShowSetup();
        }
        
        void b_Excel_Click(object sender, EventArgs e)
        {
            btn_Click(sender, e);
        }
        
        void LblPages_Click(object sender, EventArgs e)
        {
        }
        
        void b_Word_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Attached to nudZoom. The 25–300 percent value becomes a 0.25–3.0 factor, e.g. 150 gives
        /// 1.5.
        /// </summary>
        void CbxSize_ValueChanged(object sender, EventArgs e)
        {
            double ZoomVal = (double)nudZoom.Value;
            ZoomVal = ZoomVal / 100;
            reportView.Zoom = ZoomVal;
        }
        
        void Explorer_Command(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// The components container holds reportContextMenu, so disposing it releases the menu
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Elegant.Ui.FormFrameSkinner formFrameSkinner;
        private Dalratra.Controls.VSControls.TabStrip tabStrip;
        private Dalratra.Controls.VSControls.TabStripButton tabReport;
        private Dalratra.Controls.VSControls.TabStripButton tabView;
        public Dalratra.Controls.Ribbon.ObdavoPanel PnlReport;
        public Dalratra.Controls.Ribbon.ObdavoPanel PnlView;
        public Dalratra.Controls.VSControls.ObdavoSplitContainer optionsSplitter;
        public Dalratra.Controls.Ribbon.ObdavoPanel PnlOptions;
        public Dalratra.Controls.EnterData.EnterBySearch SrhCurrency;
        public Dalratra.Controls.EnterData.EnterNumberData NmbRate;
        public Dalratra.Controls.EnterData.EnterDateData EDToDate;
        public Dalratra.Controls.EnterData.EnterDateData EDFDate;
        private Dalratra.Controls.Explorer.ObdavoUnderControl underControl;
        public Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls ChkFields;
        public Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls ChkOptions;
        public Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls ChkReportSources;
        public Dalratra.Controls.Ribbon.ObdavoPanel PnlButtons;
        private Dalratra.Controls.Ribbon.ObdavoButton btnLoad;
        private Dalratra.Controls.Ribbon.ObdavoButton btnToggleOptions;
        public Elegant.Ui.ProgressBar progressBar;
        protected Dalratra.Controls.ViewData.ObdavoPrintReportView reportView;
        private Dalratra.Controls.Ribbon.ObdavoPanel pnlViewTools;
        private Elegant.Ui.Button btnSetup;
        private Dalratra.Controls.EnterData.EnterComboData cboBorders;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblZoom;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblPages;
        private System.Windows.Forms.NumericUpDown nudPages;
        private Elegant.Ui.Button btnPrint;
        private Dalratra.Controls.VSControls.ObdavoToolStrip pageToolStrip;
        private System.Windows.Forms.ToolStripButton btnPreviousPage;
        private System.Windows.Forms.ToolStripTextBox txtPageNumber;
        private System.Windows.Forms.ToolStripButton btnNextPage;
        private Dalratra.Controls.EnterData.EnterTextData txtWatermark;
        private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridRowTextCellStyle;
        public Dalratra.Controls.ViewData.ObdavoReportGrid reportGrid;
        public Dalratra.Controls.VSControls.ObdavoSplitContainer reportSplitter;
        private System.Windows.Forms.ContextMenuStrip reportContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;

        /// <summary>
        /// Designer layout. It links reportView.MyReportGrid to reportGrid, which is why the
        /// preview shows the loaded grid. It attaches the Load, button, tab, page and zoom handlers
        /// and starts both date pickers at DateValue -2. It also maps F5 on the hidden Refresh item
        /// to b_Excel_Click, which reruns btn_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dalratra.Controls.ViewData.ObdavoReportSetup reportSetup = new Dalratra.Controls.ViewData.ObdavoReportSetup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainReport));
            this.formFrameSkinner = new Elegant.Ui.FormFrameSkinner();
            this.tabStrip = new Dalratra.Controls.VSControls.TabStrip();
            this.tabReport = new Dalratra.Controls.VSControls.TabStripButton();
            this.PnlReport = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.reportSplitter = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.optionsSplitter = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.PnlOptions = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.SrhCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
            this.NmbRate = new Dalratra.Controls.EnterData.EnterNumberData();
            this.EDToDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.EDFDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.underControl = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.ChkFields = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.ChkOptions = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.ChkReportSources = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.reportGrid = new Dalratra.Controls.ViewData.ObdavoReportGrid();
            this.PnlButtons = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.btnLoad = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.btnToggleOptions = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.tabView = new Dalratra.Controls.VSControls.TabStripButton();
            this.PnlView = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.reportView = new Dalratra.Controls.ViewData.ObdavoPrintReportView();
            this.pnlViewTools = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.btnSetup = new Elegant.Ui.Button();
            this.cboBorders = new Dalratra.Controls.EnterData.EnterComboData();
            this.lblZoom = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.lblPages = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.nudPages = new System.Windows.Forms.NumericUpDown();
            this.btnPrint = new Elegant.Ui.Button();
            this.pageToolStrip = new Dalratra.Controls.VSControls.ObdavoToolStrip();
            this.btnPreviousPage = new System.Windows.Forms.ToolStripButton();
            this.txtPageNumber = new System.Windows.Forms.ToolStripTextBox();
            this.btnNextPage = new System.Windows.Forms.ToolStripButton();
            this.txtWatermark = new Dalratra.Controls.EnterData.EnterTextData();
            this.progressBar = new Elegant.Ui.ProgressBar();
            this.gridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRowTextCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.reportContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.tabStrip.SuspendLayout();
            this.PnlReport.SuspendLayout();
            this.reportSplitter.Panel1.SuspendLayout();
            this.reportSplitter.Panel2.SuspendLayout();
            this.reportSplitter.SuspendLayout();
            this.optionsSplitter.Panel1.SuspendLayout();
            this.optionsSplitter.Panel2.SuspendLayout();
            this.optionsSplitter.SuspendLayout();
            this.PnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.underControl)).BeginInit();
            this.underControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).BeginInit();
            this.PnlButtons.SuspendLayout();
            this.PnlView.SuspendLayout();
            this.pnlViewTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPages)).BeginInit();
            this.pageToolStrip.SuspendLayout();
            this.reportContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.PnlReport);
            this.obdavoPanel1.Controls.Add(this.tabStrip);
            this.obdavoPanel1.Controls.Add(this.PnlView);
            this.obdavoPanel1.Size = new System.Drawing.Size(884, 637);
            // 
            // formFrameSkinner
            // 
            this.formFrameSkinner.Form = this;
            // 
            // tabStrip
            // 
            this.tabStrip.AutoSize = false;
            this.tabStrip.BackColor = System.Drawing.Color.Transparent;
            this.tabStrip.FlipButtons = true;
            this.tabStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabReport,
            this.tabView});
            this.tabStrip.Location = new System.Drawing.Point(0, 0);
            this.tabStrip.Name = "tabStrip";
            this.tabStrip.RenderStyle = System.Windows.Forms.ToolStripRenderMode.Custom;
            this.tabStrip.SelectedTab = this.tabReport;
            this.tabStrip.Size = new System.Drawing.Size(884, 33);
            this.tabStrip.TabIndex = 2;
            this.tabStrip.Text = "tabStrip";
            this.tabStrip.UseVisualStyles = true;
            // 
            // tabReport
            // 
            this.tabReport.AutoSize = false;
            this.tabReport.Checked = true;
            this.tabReport.HotTextColor = System.Drawing.Color.Black;
            this.tabReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tabReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tabReport.IsSelected = true;
            this.tabReport.Margin = new System.Windows.Forms.Padding(0);
            this.tabReport.MyPanel = this.PnlReport;
            this.tabReport.Name = "tabReport";
            this.tabReport.Padding = new System.Windows.Forms.Padding(0);
            this.tabReport.SelectedFont = new System.Drawing.Font("Tahoma", 9F);
            this.tabReport.SelectedTextColor = System.Drawing.Color.Black;
            this.tabReport.Size = new System.Drawing.Size(135, 25);
            this.tabReport.Text = "tabReport";
            this.tabReport.Word = "Report";
            // 
            // PnlReport
            // 
            this.PnlReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlReport.Controls.Add(this.reportSplitter);
            this.PnlReport.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f501";
            this.PnlReport.Location = new System.Drawing.Point(6, 46);
            this.PnlReport.Name = "PnlReport";
            this.PnlReport.Size = new System.Drawing.Size(872, 585);
            this.PnlReport.TabIndex = 3;
            this.PnlReport.Text = "pnlViewTools";
            // 
            // reportSplitter
            // 
            this.reportSplitter.BackColor = System.Drawing.Color.Transparent;
            this.reportSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.reportSplitter.IsSplitterFixed = true;
            this.reportSplitter.Location = new System.Drawing.Point(0, 0);
            this.reportSplitter.Name = "reportSplitter";
            // 
            // reportSplitter.Panel1
            // 
            this.reportSplitter.Panel1.Controls.Add(this.optionsSplitter);
            this.reportSplitter.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reportSplitter.Panel1Word = "";
            // 
            // reportSplitter.Panel2
            // 
            this.reportSplitter.Panel2.Controls.Add(this.reportGrid);
            this.reportSplitter.Panel2.Controls.Add(this.PnlButtons);
            this.reportSplitter.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reportSplitter.Panel2Word = "";
            this.reportSplitter.Size = new System.Drawing.Size(872, 585);
            this.reportSplitter.SplitterDistance = 224;
            this.reportSplitter.TabIndex = 1;
            // 
            // optionsSplitter
            // 
            this.optionsSplitter.BackColor = System.Drawing.Color.Transparent;
            this.optionsSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsSplitter.Location = new System.Drawing.Point(0, 0);
            this.optionsSplitter.Name = "optionsSplitter";
            this.optionsSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // optionsSplitter.Panel1
            // 
            this.optionsSplitter.Panel1.Controls.Add(this.PnlOptions);
            this.optionsSplitter.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optionsSplitter.Panel1Word = "";
            // 
            // optionsSplitter.Panel2
            // 
            this.optionsSplitter.Panel2.Controls.Add(this.underControl);
            this.optionsSplitter.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optionsSplitter.Panel2Word = "";
            this.optionsSplitter.Size = new System.Drawing.Size(224, 585);
            this.optionsSplitter.SplitterDistance = 210;
            this.optionsSplitter.TabIndex = 1;
            // 
            // PnlOptions
            // 
            this.PnlOptions.Controls.Add(this.SrhCurrency);
            this.PnlOptions.Controls.Add(this.NmbRate);
            this.PnlOptions.Controls.Add(this.EDToDate);
            this.PnlOptions.Controls.Add(this.EDFDate);
            this.PnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlOptions.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f502";
            this.PnlOptions.Location = new System.Drawing.Point(0, 0);
            this.PnlOptions.Name = "PnlOptions";
            this.PnlOptions.Size = new System.Drawing.Size(224, 210);
            this.PnlOptions.TabIndex = 24;
            this.PnlOptions.Text = "obdavoPanel";
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.AlwaysSearch = false;
            this.SrhCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhCurrency.AutoSave = true;
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.DefaultKey = "";
            this.SrhCurrency.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f503";
            this.SrhCurrency.IsNeeded = true;
            this.SrhCurrency.Location = new System.Drawing.Point(12, 155);
            this.SrhCurrency.Name = "SrhCurrency";
            this.SrhCurrency.OrderByColumn = "";
            this.SrhCurrency.ReturnFields = "Name";
            this.SrhCurrency.SaveInField = "Currency";
            this.SrhCurrency.SearchFor = SearchControlType.Currencies;
            this.SrhCurrency.SearchIDField = "ID";
            this.SrhCurrency.SearchinFields = "Name";
            this.SrhCurrency.SearchSource = "Currencies";
            this.SrhCurrency.Size = new System.Drawing.Size(165, 21);
            this.SrhCurrency.TabIndex = 22;
            this.SrhCurrency.TextWidth = 159;
            this.SrhCurrency.Value = "";
            this.SrhCurrency.Word = "Currency";
            this.SrhCurrency.ValueChanged += new System.EventHandler(this.SrhCurrency_ValueChanged);
            // 
            // NmbRate
            // 
            this.NmbRate.AllowPart = true;
            this.NmbRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NmbRate.AutoNumber = false;
            this.NmbRate.CaptionLenght = 18;
            this.NmbRate.CaptionWidth = 125;
            this.NmbRate.ClearOnNew = false;
            this.NmbRate.Formatetype = IFormatetype.Rate;
            this.NmbRate.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f504";
            this.NmbRate.IsNeeded = true;
            this.NmbRate.IsUnique = false;
            this.NmbRate.Location = new System.Drawing.Point(10, 181);
            this.NmbRate.MaximumSize = new System.Drawing.Size(206, 21);
            this.NmbRate.MinimumSize = new System.Drawing.Size(100, 21);
            this.NmbRate.Name = "NmbRate";
            this.NmbRate.Number = 0D;
            this.NmbRate.NumberCustomFormat = "0.####";
            this.NmbRate.PassChar = '\0';
            this.NmbRate.ReserveWord = "";
            this.NmbRate.SaveInField = "Rate";
            this.NmbRate.Size = new System.Drawing.Size(206, 21);
            this.NmbRate.TabIndex = 21;
            this.NmbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbRate.TextWidth = 89;
            this.NmbRate.Value = "";
            this.NmbRate.Word = "Rate";
            // 
            // EDToDate
            // 
            this.EDToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDToDate.ClearOnNew = false;
            this.EDToDate.CustomFormat = "dd/MM/yyyy";
            this.EDToDate.DateValue = -2D;
            this.EDToDate.DefaultDate = new System.DateTime(2011, 10, 25, 19, 7, 10, 414);
            this.EDToDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            this.EDToDate.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f505";
            this.EDToDate.Location = new System.Drawing.Point(12, 128);
            this.EDToDate.Name = "EDToDate";
            this.EDToDate.ReadOnly = false;
            this.EDToDate.SaveInField = "";
            this.EDToDate.SaveLoadTime = false;
            this.EDToDate.Size = new System.Drawing.Size(200, 21);
            this.EDToDate.TabIndex = 20;
            this.EDToDate.TextWidth = 181;
            this.EDToDate.UseDefaultDate = false;
            this.EDToDate.Value = new System.DateTime(1899, 12, 30, 0, 0, 0, 0);
            this.EDToDate.Word = "ToDate";
            // 
            // EDFDate
            // 
            this.EDFDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDFDate.ClearOnNew = false;
            this.EDFDate.CustomFormat = "dd/MM/yyyy";
            this.EDFDate.DateValue = -2D;
            this.EDFDate.DefaultDate = new System.DateTime(2011, 10, 25, 19, 7, 10, 447);
            this.EDFDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            this.EDFDate.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f506";
            this.EDFDate.Location = new System.Drawing.Point(12, 100);
            this.EDFDate.Name = "EDFDate";
            this.EDFDate.ReadOnly = false;
            this.EDFDate.SaveInField = "";
            this.EDFDate.SaveLoadTime = false;
            this.EDFDate.Size = new System.Drawing.Size(200, 21);
            this.EDFDate.TabIndex = 19;
            this.EDFDate.TextWidth = 181;
            this.EDFDate.UseDefaultDate = false;
            this.EDFDate.Value = new System.DateTime(1899, 12, 30, 0, 0, 0, 0);
            this.EDFDate.Word = "FromDate";
            // 
            // underControl
            // 
            this.underControl.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.underControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.underControl.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.ChkFields,
            this.ChkOptions,
            this.ChkReportSources});
            this.underControl.Location = new System.Drawing.Point(0, 0);
            this.underControl.Name = "underControl";
            this.underControl.Size = new System.Drawing.Size(224, 371);
            this.underControl.TabIndex = 1;
            this.underControl.Text = "underControl";
            // 
            // ChkFields
            // 
            this.ChkFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkFields.Animate = true;
            this.ChkFields.AutoLayout = true;
            this.ChkFields.DefaultValue = new string[0];
            this.ChkFields.ExpandedHeight = 275;
            this.ChkFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ChkFields.Location = new System.Drawing.Point(12, 12);
            this.ChkFields.Name = "ChkFields";
            this.ChkFields.SaveInField = "";
            this.ChkFields.Size = new System.Drawing.Size(200, 23);
            this.ChkFields.TabIndex = 0;
            this.ChkFields.Text = "Expando";
            this.ChkFields.Value = "";
            this.ChkFields.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ChkFields.Visible = false;
            this.ChkFields.Word = "Fields";
            // 
            // ChkOptions
            // 
            this.ChkOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkOptions.Animate = true;
            this.ChkOptions.AutoLayout = true;
            this.ChkOptions.DefaultValue = new string[0];
            this.ChkOptions.ExpandedHeight = 275;
            this.ChkOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ChkOptions.Location = new System.Drawing.Point(12, 47);
            this.ChkOptions.Name = "ChkOptions";
            this.ChkOptions.SaveInField = "";
            this.ChkOptions.Size = new System.Drawing.Size(200, 23);
            this.ChkOptions.TabIndex = 1;
            this.ChkOptions.Text = "Expando";
            this.ChkOptions.Value = "";
            this.ChkOptions.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ChkOptions.Word = "Options";
            // 
            // ChkReportSources
            // 
            this.ChkReportSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkReportSources.Animate = true;
            this.ChkReportSources.AutoLayout = true;
            this.ChkReportSources.DefaultValue = new string[0];
            this.ChkReportSources.ExpandedHeight = 275;
            this.ChkReportSources.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ChkReportSources.Location = new System.Drawing.Point(12, 82);
            this.ChkReportSources.Name = "ChkReportSources";
            this.ChkReportSources.SaveInField = "";
            this.ChkReportSources.Size = new System.Drawing.Size(200, 23);
            this.ChkReportSources.TabIndex = 2;
            this.ChkReportSources.Text = "ReportSources";
            this.ChkReportSources.Value = "";
            this.ChkReportSources.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ChkReportSources.Word = "ReportSources";
            // 
            // reportGrid
            // 
            this.reportGrid.CountField = "";
            this.reportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGrid.FooterHeight = 40;
            this.reportGrid.FooterValuesType = ReportGridFooterValues.None;
            this.reportGrid.HeaderVisible = true;
            this.reportGrid.Location = new System.Drawing.Point(0, 80);
            this.reportGrid.Name = "reportGrid";
            this.reportGrid.Size = new System.Drawing.Size(644, 505);
            this.reportGrid.TabIndex = 1;
            this.reportGrid.Text = "ReportGrid";
            this.reportGrid.TotalField1 = "";
            this.reportGrid.WithBalance = false;
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.btnLoad);
            this.PnlButtons.Controls.Add(this.btnToggleOptions);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlButtons.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f507";
            this.PnlButtons.Location = new System.Drawing.Point(0, 0);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(644, 80);
            this.PnlButtons.TabIndex = 0;
            this.PnlButtons.Text = "pnlViewTools";
            // 
            // btnLoad
            // 
            this.btnLoad.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnLoad.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f508";
            this.btnLoad.Location = new System.Drawing.Point(1, 28);
            this.btnLoad.MyCommand = "";
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(76, 50);
            this.btnLoad.StartLocation = new System.Drawing.Point(0, 0);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "View";
            this.btnLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLoad.Word = "View";
            this.btnLoad.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnToggleOptions
            // 
            this.btnToggleOptions.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnToggleOptions.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f509";
            this.btnToggleOptions.Location = new System.Drawing.Point(1, 2);
            this.btnToggleOptions.MyCommand = "";
            this.btnToggleOptions.Name = "btnToggleOptions";
            this.btnToggleOptions.Size = new System.Drawing.Size(76, 24);
            this.btnToggleOptions.StartLocation = new System.Drawing.Point(0, 0);
            this.btnToggleOptions.TabIndex = 0;
            this.btnToggleOptions.Text = "Options";
            this.btnToggleOptions.Word = "Options";
            this.btnToggleOptions.Click += new System.EventHandler(this.PnlButtons_DoubleClick);
            // 
            // tabView
            // 
            this.tabView.AutoSize = false;
            this.tabView.HotTextColor = System.Drawing.Color.Black;
            this.tabView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tabView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tabView.IsSelected = false;
            this.tabView.Margin = new System.Windows.Forms.Padding(0);
            this.tabView.MyPanel = this.PnlView;
            this.tabView.Name = "tabView";
            this.tabView.Padding = new System.Windows.Forms.Padding(0);
            this.tabView.SelectedFont = new System.Drawing.Font("Tahoma", 9F);
            this.tabView.SelectedTextColor = System.Drawing.Color.Black;
            this.tabView.Size = new System.Drawing.Size(135, 25);
            this.tabView.Text = "tabReport";
            this.tabView.Word = "View";
            this.tabView.Click += new System.EventHandler(this.PnlRibbon_Click);
            // 
            // PnlView
            // 
            this.PnlView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlView.Controls.Add(this.reportView);
            this.PnlView.Controls.Add(this.pnlViewTools);
            this.PnlView.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f510";
            this.PnlView.Location = new System.Drawing.Point(6, 33);
            this.PnlView.Name = "PnlView";
            this.PnlView.Size = new System.Drawing.Size(872, 598);
            this.PnlView.TabIndex = 4;
            this.PnlView.Text = "obdavoPanel";
            this.PnlView.Visible = false;
            // 
            // reportView
            // 
            this.reportView.AutoZoom = false;
            this.reportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportView.Location = new System.Drawing.Point(0, 89);
            this.reportView.MyReportGrid = this.reportGrid;
            this.reportView.Name = "reportView";
            this.reportView.PrintColored = false;
            this.reportView.ReportSetup = reportSetup;
            this.reportView.Size = new System.Drawing.Size(872, 509);
            this.reportView.TabIndex = 1;
            this.reportView.WootermarkText = "";
            this.reportView.Zoom = 1D;
            this.reportView.PrintingFinished += new System.EventHandler(this.Tv_PrintingFinished);
            // 
            // pnlViewTools
            // 
            this.pnlViewTools.Controls.Add(this.btnSetup);
            this.pnlViewTools.Controls.Add(this.cboBorders);
            this.pnlViewTools.Controls.Add(this.lblZoom);
            this.pnlViewTools.Controls.Add(this.nudZoom);
            this.pnlViewTools.Controls.Add(this.lblPages);
            this.pnlViewTools.Controls.Add(this.nudPages);
            this.pnlViewTools.Controls.Add(this.btnPrint);
            this.pnlViewTools.Controls.Add(this.pageToolStrip);
            this.pnlViewTools.Controls.Add(this.txtWatermark);
            this.pnlViewTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlViewTools.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f511";
            this.pnlViewTools.Location = new System.Drawing.Point(0, 0);
            this.pnlViewTools.Name = "pnlViewTools";
            this.pnlViewTools.Size = new System.Drawing.Size(872, 89);
            this.pnlViewTools.TabIndex = 0;
            this.pnlViewTools.Text = "pnlViewTools";
            // 
            // btnSetup
            // 
            this.btnSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetup.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f512";
            this.btnSetup.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSetup.LargeImages.Images"))))});
            this.btnSetup.Location = new System.Drawing.Point(482, 0);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(82, 82);
            this.btnSetup.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSetup.SmallImages.Images"))))});
            this.btnSetup.TabIndex = 14;
            this.btnSetup.Click += new System.EventHandler(this.BnSetup_Click);
            // 
            // cboBorders
            // 
            this.cboBorders.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboBorders.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f513";
            this.cboBorders.IsNeeded = false;
            this.cboBorders.Items.AddRange(new object[] {
            "Grid",
            "Dotted",
            "Dashed"});
            this.cboBorders.LoadFromTable = "";
            this.cboBorders.Location = new System.Drawing.Point(1, 38);
            this.cboBorders.MinimumSize = new System.Drawing.Size(150, 21);
            this.cboBorders.Name = "cboBorders";
            this.cboBorders.SaveInField = "";
            this.cboBorders.Size = new System.Drawing.Size(277, 21);
            this.cboBorders.TabIndex = 13;
            this.cboBorders.TermValueMember = "";
            this.cboBorders.Text = "Grid";
            this.cboBorders.TextWidth = 147;
            this.cboBorders.ValueText = "Grid";
            this.cboBorders.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            this.cboBorders.Word = "Borders";
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoom.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f514";
            this.lblZoom.Location = new System.Drawing.Point(581, 64);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(109, 19);
            this.lblZoom.TabIndex = 12;
            this.lblZoom.Text = "Zoom";
            this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblZoom.Word = "Zoom";
            this.lblZoom.Click += new System.EventHandler(this.b_Word_Click);
            // 
            // nudZoom
            // 
            this.nudZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudZoom.Location = new System.Drawing.Point(693, 63);
            this.nudZoom.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudZoom.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(54, 20);
            this.nudZoom.TabIndex = 11;
            this.nudZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudZoom.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudZoom.ValueChanged += new System.EventHandler(this.CbxSize_ValueChanged);
            // 
            // lblPages
            // 
            this.lblPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPages.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f515";
            this.lblPages.Location = new System.Drawing.Point(581, 38);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(109, 19);
            this.lblPages.TabIndex = 10;
            this.lblPages.Text = "Pages";
            this.lblPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPages.Word = "Pages";
            this.lblPages.Click += new System.EventHandler(this.LblPages_Click);
            // 
            // nudPages
            // 
            this.nudPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPages.Location = new System.Drawing.Point(693, 37);
            this.nudPages.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudPages.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPages.Name = "nudPages";
            this.nudPages.Size = new System.Drawing.Size(54, 20);
            this.nudPages.TabIndex = 9;
            this.nudPages.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPages.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPages.ValueChanged += new System.EventHandler(this.NudPages_ValueChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f516";
            this.btnPrint.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnPrint.LargeImages.Images"))))});
            this.btnPrint.Location = new System.Drawing.Point(750, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(82, 82);
            this.btnPrint.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnPrint.SmallImages.Images"))))});
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Click += new System.EventHandler(this.BnPrint_Click);
            // 
            // pageToolStrip
            // 
            this.pageToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageToolStrip.AutoSize = false;
            this.pageToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.pageToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.pageToolStrip.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.pageToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPreviousPage,
            this.txtPageNumber,
            this.btnNextPage});
            this.pageToolStrip.Location = new System.Drawing.Point(641, 5);
            this.pageToolStrip.Name = "pageToolStrip";
            this.pageToolStrip.Size = new System.Drawing.Size(125, 29);
            this.pageToolStrip.TabIndex = 5;
            this.pageToolStrip.Text = "toolStrip";
            this.pageToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Explorer_Command);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.AutoSize = false;
            this.btnPreviousPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviousPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPreviousPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousPage.Image")));
            this.btnPreviousPage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.RightToLeftAutoMirrorImage = true;
            this.btnPreviousPage.Size = new System.Drawing.Size(26, 26);
            this.btnPreviousPage.Text = "Previous";
            this.btnPreviousPage.Click += new System.EventHandler(this.BnPageDown_Click);
            // 
            // txtPageNumber
            // 
            this.txtPageNumber.AccessibleName = "PageNumber";
            this.txtPageNumber.AutoSize = false;
            this.txtPageNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPageNumber.Name = "txtPageNumber";
            this.txtPageNumber.ReadOnly = true;
            this.txtPageNumber.Size = new System.Drawing.Size(50, 21);
            this.txtPageNumber.Text = "1";
            this.txtPageNumber.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPageNumber.ToolTipText = "Page";
            this.txtPageNumber.TextChanged += new System.EventHandler(this.Button2_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.AutoSize = false;
            this.btnNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPage.Image")));
            this.btnNextPage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.RightToLeftAutoMirrorImage = true;
            this.btnNextPage.Size = new System.Drawing.Size(26, 26);
            this.btnNextPage.Text = "Next";
            this.btnNextPage.Click += new System.EventHandler(this.BnPageUp_Click);
            // 
            // txtWatermark
            // 
            this.txtWatermark.CaptionLenght = 18;
            this.txtWatermark.CaptionWidth = 125;
            this.txtWatermark.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f517";
            this.txtWatermark.IsNeeded = false;
            this.txtWatermark.IsUnique = false;
            this.txtWatermark.Location = new System.Drawing.Point(1, 5);
            this.txtWatermark.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtWatermark.Name = "txtWatermark";
            this.txtWatermark.PassChar = '\0';
            this.txtWatermark.SaveInField = "";
            this.txtWatermark.Size = new System.Drawing.Size(277, 21);
            this.txtWatermark.TabIndex = 0;
            this.txtWatermark.TextWidth = 271;
            this.txtWatermark.Value = "";
            this.txtWatermark.Word = "Watermark";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Id = "3f1c2a10-5b6d-4e7f-8a90-b1c2d3e4f518";
            this.progressBar.Location = new System.Drawing.Point(681, 10);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(185, 36);
            this.progressBar.TabIndex = 2;
            this.progressBar.Text = "Progress";
            this.progressBar.Visible = false;
            // 
            // reportContextMenu
            // 
            this.reportContextMenu.Font = new System.Drawing.Font("Tahoma", 9F);
            this.reportContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefresh});
            this.reportContextMenu.Name = "reportContextMenu";
            this.reportContextMenu.Size = new System.Drawing.Size(139, 26);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Size = new System.Drawing.Size(138, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Visible = false;
            this.mnuRefresh.Click += new System.EventHandler(this.b_Excel_Click);
            // 
            // FrmMainReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 637);
            this.ContextMenuStrip = this.reportContextMenu;
            this.Controls.Add(this.progressBar);
            this.Name = "FrmMainReport";
            this.Text = "FrmMainReport";
            this.Load += new System.EventHandler(this.FrmMainReport_FormReadyAfterMySessionChanged);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.tabStrip.ResumeLayout(false);
            this.tabStrip.PerformLayout();
            this.PnlReport.ResumeLayout(false);
            this.reportSplitter.Panel1.ResumeLayout(false);
            this.reportSplitter.Panel2.ResumeLayout(false);
            this.reportSplitter.ResumeLayout(false);
            this.optionsSplitter.Panel1.ResumeLayout(false);
            this.optionsSplitter.Panel2.ResumeLayout(false);
            this.optionsSplitter.ResumeLayout(false);
            this.PnlOptions.ResumeLayout(false);
            this.PnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.underControl)).EndInit();
            this.underControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).EndInit();
            this.PnlButtons.ResumeLayout(false);
            this.PnlView.ResumeLayout(false);
            this.pnlViewTools.ResumeLayout(false);
            this.pnlViewTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPages)).EndInit();
            this.pageToolStrip.ResumeLayout(false);
            this.pageToolStrip.PerformLayout();
            this.reportContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
