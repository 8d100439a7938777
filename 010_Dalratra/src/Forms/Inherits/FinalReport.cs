/*
 * Keeps the state and wiring of a report form: per-type lists of source codes left unchecked by
 * default, public events stored in private delegate fields, and properties that map onto those
 * fields. The constructor sets every field to a default, builds the designer controls, then
 * attaches the handlers, the icons and the helper objects only when
 * ProgramProperties.ProgramLoaded is true. Previous-year options are read from the database into
 * CheckBoxes as items whose names start with an apostrophe and whose Tag holds the data row.
 * PreviusYears later reads those items back. Grid hooks number the rows and refresh the totals
 * after filtering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Report;

using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsDalratra.HTMLPrint;
using Dalratra.Forms.Reports;


using Elegant.Ui;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport : XtraForm
    {
        /// <summary>
        /// Исключить источник из отмеченных по умолчанию
        /// </summary>
        public void AddExceptedSource(string Gd, int Tp)
        {
            // The code is stored in upper case, and SourceChecked upper-cases its argument too, so
            // the two match regardless of case. A null Gd throws here. Duplicate codes are simply
            // added again, and a Tp other than 1 or 2 is ignored.
            Gd = Gd.ToUpper();
            switch (Tp)
            {
                case 1:
                    // The constructor leaves both lists null, so each one is created on its first
                    // use.
                    if (this.DefaultNonCheckedBillsTypes == null) this.DefaultNonCheckedBillsTypes = new List<string>();
                    this.DefaultNonCheckedBillsTypes.Add(Gd);
                    break;
                case 2:
                    if (this.DefaultNonCheckedBondsTypes == null) this.DefaultNonCheckedBondsTypes = new List<string>();
                    this.DefaultNonCheckedBondsTypes.Add(Gd);
                    break;
            }
        }

        /// <summary>
        /// Отмечен ли источник по умолчанию
        /// </summary>
        public bool SourceChecked(string Gd, int Tp)
        {
            // Example: after AddExceptedSource("ab", 1), SourceChecked("Ab", 1) finds "AB" and
            // returns false, while SourceChecked("Ab", 2) returns true.
            Gd = Gd.ToUpper();
            switch (Tp)
            {
                case 1:
                    // A list that was never created means nothing of that type is excluded, so the
                    // source counts as checked.
                    if (this.DefaultNonCheckedBillsTypes == null) return true;
                    foreach (string S in this.DefaultNonCheckedBillsTypes)
                        if (S == Gd) return false;
                    return true;
                case 2:
                    if (this.DefaultNonCheckedBondsTypes == null) return true;
                    foreach (string S in this.DefaultNonCheckedBondsTypes)
                        if (S == Gd) return false;
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Reads and writes CurrentReportName, which is "" after construction.
        /// </summary>
        public string AssetsField
        {
            get { return this.CurrentReportName; }
            set { this.CurrentReportName = value; }
        }

        internal string Term(string Trm)
        {
            // Caches term lookups: an entry with no text is fetched from ProgramLanguage.Term and
            // stored, so later calls reuse it. StringValueList is created only in the
            // ProgramLoaded branch of the constructor, so this needs that branch to have run.
            string S = this.StringValueList[Trm];
            if (Functions.NoText(S)) this.StringValueList[Trm] = S = ProgramLanguage.Term(Trm);
            return S;
        }

        /// <summary>
        /// True when BooleanOption is True or at least one bill source is unchecked. Example: 3
        /// sources, all 3 checked, BooleanOption NotSet gives false.
        /// </summary>
        internal bool AllItemsAccounted()
            { return this.BooleanOption == SpBoolean.True || this.BillSourceCheckBoxes.CheckedItems.Count < this.BillSourceCheckBoxes.Items.Count; }

        /// <summary>
        /// True while the check box keyed "S129028" is unchecked.
        /// </summary>
        internal bool IsNotReady()
            { return !this.CheckBoxes["S129028"].Checked; }

        internal string TermIfEnabled(bool c)
        {
            // Returns the term's text when c is true and an empty string otherwise, without the
            // caching that Term does.
            if (c) return ProgramLanguage.Term("S129052"); else return "";
        }

        /// <summary>
        /// Subscribers go into FormReadyHandler, the same delegate to which the constructor also
        /// adds OnPlaceholderClick, so they run together. Synchronized accessors lock the instance
        /// during add and remove.
        /// </summary>
        public event EventHandler SaveSettings
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.FormReadyHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.FormReadyHandler -= value; }
        }

        /// <summary>
        /// Backed by RefreshHandler. The constructor subscribes OnIdleEvent to it.
        /// </summary>
        public event EventHandler ReportLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.RefreshHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.RefreshHandler -= value; }
        }

        /// <summary>
        /// Backed by ClearHandler, which is raised by AffectReportWillBeLoadInThread. The
        /// constructor subscribes OnReportClosed.
        /// </summary>
        public event EventHandler ReportWillBeLoadInThread
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.ClearHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.ClearHandler -= value; }
        }

        /// <summary>
        /// Backed by ActivatedHandler, which is raised by AffectFormReady. The constructor
        /// subscribes HandleFormLoad.
        /// </summary>
        public event EventHandler FormReady
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.ActivatedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.ActivatedHandler -= value; }
        }

        /// <summary>
        /// Backed by ClosingCancelHandler. The constructor subscribes OnFormClosing.
        /// </summary>
        public event CancelEventHandler ReportWillBeLoad
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.ClosingCancelHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.ClosingCancelHandler -= value; }
        }

        /// <summary>
        /// The null check skips the call when nothing is subscribed. The event arguments are passed
        /// as null, so handlers must not read e.
        /// </summary>
        public void AffectReportWillBeLoadInThread()
            { if (this.ClearHandler != null) this.ClearHandler(this, null); }

        public void AffectFormReady()
            { if (this.ActivatedHandler != null) this.ActivatedHandler(this, null); }

        /// <summary>
        /// A null CancelEventArgs is passed, so handlers cannot set Cancel, and nothing reads a
        /// result back.
        /// </summary>
        public void AffectReportWillBeLoad()
            { if (this.ClosingCancelHandler != null) this.ClosingCancelHandler(this, null); }

        /// <summary>
        /// Backed by SelectionChangedHandler. The constructor subscribes OnPrintOptionsChanged.
        /// </summary>
        public event EventHandler ReportWillBeView
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.SelectionChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.SelectionChangedHandler -= value; }
        }

        /// <summary>
        /// Условие отбора по отмеченным опциям
        /// </summary>
        public string GetCheckedCondition(string Fld)
        {
            string S = "";
            // A condition is built only when exactly one of the two check boxes is checked. Both
            // checked or both unchecked returns the empty S. The field name goes between a fixed
            // prefix and one of two suffixes, chosen by which box is checked.
            if (this.CheckBoxes["S129086"].Checked != this.CheckBoxes["S129112"].Checked)
            {
                if (this.CheckBoxes["S129086"].Checked) return "S129142" + Fld + "S129160"; else return "S129142" + Fld + "S129174";
            }
            else return S;
        }

        public bool ShowStartFromCombo
        {
            get { return this.IsFiltered; }
            // Showing SortCombo moves both date controls 24 pixels to the right (256 to 280 and
            // 287 to 311), which keeps their 31-pixel spacing.
            set
            {
                this.SortCombo.Visible = value;
                this.IsFiltered = value;
                if (value)
                {
                    this.FromDate2.Left = 280;
                    this.ClosingDate.Left = 311;
                }
                else
                {
                    this.FromDate2.Left = 256;
                    this.ClosingDate.Left = 287;
                }
            }
        }

        /// <summary>
        /// LoadEntriesCondition maps to PrintFooter, and LoadBillsCondition below maps to
        /// CurrentFilter. Both start as "".
        /// </summary>
        public string LoadEntriesCondition
        {
            get { return this.PrintFooter; }
            set { this.PrintFooter = value; }
        }

        public string LoadBillsCondition
        {
            get { return this.CurrentFilter; }
            set { this.CurrentFilter = value; }
        }

        /// <summary>
        /// Maps to IsInitialized, which starts false.
        /// </summary>
        public bool ShowSettings
        {
            get { return this.IsInitialized; }
            set { this.IsInitialized = value; }
        }

        public void AddTempValueForExternalReport(string PName, object Vlu)
        {
            // On the first add of a round, the form's currency and amount are recorded first, and
            // then each date whose DateValue exceeds 10. The constructor zeroes both dates, so
            // dates that were never set are skipped. The caller's pair is always added last.
            if (Dalratra.Forms.Reports.ReportsTools.FirstAddReportValue())
            {
                Dalratra.Forms.Reports.ReportsTools.AddReportValueInfo(this.CurrencySearch2.Name, this.CurrencySearch2.Value);
                Dalratra.Forms.Reports.ReportsTools.AddReportValueInfo(this.AmountField.Name, this.AmountField.Value);
                if (this.FromDate2.DateValue > 10) Dalratra.Forms.Reports.ReportsTools.AddReportValueInfo(this.FromDate2.Name, this.FromDate2.Value);
                if (this.ClosingDate.DateValue > 10) Dalratra.Forms.Reports.ReportsTools.AddReportValueInfo(this.ClosingDate.Name, this.ClosingDate.Value);
            }
            Dalratra.Forms.Reports.ReportsTools.AddReportValueInfo(PName, Vlu);
        }

        /// <summary>
        /// Создать миниформу
        /// </summary>
        public FinalReport()
        {
            // Defaults are set before InitializeComponent. ReportRows, ExtraStringItems,
            // ExtraFields and ColumnHeaders start empty rather than null, while the source lists
            // and SelectedColumns stay null until first used.
            this.components = null;
            this.DefaultNonCheckedBondsTypes = null;
            this.DefaultNonCheckedBillsTypes = null;
            this.CurrentReportName = "";
            this.BooleanOption = SpBoolean.NotSet;
            this.LoadCurrenId = 0;
            this.LoadCurrentGuide = "";
            this.LoadThread = null;
            this.IsLoading = false;
            this.IsPrinting = true;
            this.IsExporting = true;
            this.IsDirty = false;
            this.SelectedGuide = "66C65E00-377E-4CE3-8015-43576B14D8AC";
            this.PrintTitle = "69AF1DA2-CDA2-4299-AFA5-15D286AF2F96";
            this.PrintFooter = "";
            this.CurrentFilter = "";
            this.IsFiltered = false;
            this.MyCommand = "";
            this.IsInitialized = false;
            this.AllowOfflineFiles = false;
            this.SelectedColumns = null;
            this.ReportRows = new List<FieldDescriptor>();
            this.IsRefreshing = false;
            this.IsSaving = false;
            this.IsSearching = true;
            this.SearchText = "0";
            this.FromDate = "-1";
            this.ToDate = "";
            this.SortOrder = "";
            this.GroupName = "";
            this.CurrencyCode = "";
            this.CustomerName = "";
            this.BillNumber = "";
            this.MovementType = BillMovementType.All;
            this.OptionIndex = 0;
            this.ReportFileName = "";
            this.IsHtmlPreview = false;
            this.IsPreviewVisible = false;
            this.ExtraFields = new TowStringsValue[0];
            this.ColumnHeaders = new string[0];
            this.IsAllChecked = false;
            this.AccessRules = null;
            this.FormLoaded = false;
            this.ReportData = null;
            this.ExtraStringItems = new List<TowStringsValue>();
            this.GridSearcher = null;
            this.AutoRefreshTimer = null;
            this.StatusTimer = null;
            this.RetryCount = 0;
            this.IsBusy = true;
            this.FastReportLoader = null;
            this.FastFooter = Dalratra.Controls.Report.ForFastReport.FastFooterType.None;
            this.IsClosing = false;
            this.FocusedControl = null;
            // InitializeComponent:
            InitializeComponent();
            // Runs after InitializeComponent because ReportGrid must exist. This and the
            // ReportGrid link run whether or not the program is loaded.
            this.AllowOfflineFiles = DatabaseProperties.GeneralProperties.GetBoolean("CC83056B-4A97-497F-B510-07432D11BC6E");
            this.ReportGrid.MyReportForm = this;
            // When the program is not loaded, only the CheckBoxes handler below is attached, and
            // StringValueList, StringValues, GridTotals and PreviewButtons stay unset.
            if (ProgramProperties.ProgramLoaded)
            {
                this.ReportGrid.Details.RefereshCurrent += new EventHandler(this.OnDetailsChangedClearTemp);
                this.HtmlPreview.MyForm = this;
                this.StringValues = new List<TowStringsValue>();
                this.ReportLoaded += new EventHandler(this.OnIdleEvent);
                this.FromDate2.DateValue = 0;
                this.ClosingDate.DateValue = 0;
                this.ReportGrid.Details.DisplayFilter = false;
                this.FormReady += new EventHandler(this.HandleFormLoad);
                this.ChkFields.ItemChecked += new ItemCheckedEventHandler(this.OnFieldItemChecked);
                this.ReportGrid.Details.StyleLoaded += new EventHandler(this.RestoreFieldChecks);
                this.ReportGrid.PutSumIn = this.InfoLabel;
                this.ReportWillBeLoadInThread += new EventHandler(this.OnReportClosed);
                this.ReportWillBeLoad += new CancelEventHandler(this.OnFormClosing);
                this.mainTabPage.ItemClick += new EventHandler(this.OnReportLoaded);
                this.ReportWillBeView += new EventHandler(this.OnPrintOptionsChanged);
                this.PrintView.PrintStart += new EventHandler(this.OnPrintRequested);
                if (ProgramProperties.ProgramLoaded)
                {
                    this.Load += new EventHandler(this.FinalReport_ChanegconnectionClicked);
                    this.PageNumber.ValueChanged += new EventHandler(this.OnPageLayoutChanged);
                }
                // Hides SortCombo and puts the date controls at 256 and 287.
                this.ShowStartFromCombo = false;
                this.SortCombo.Checked = false;
                this.ApplyButton2.Image = Dalratra.Classes.ProgramIcons.ServiceReadyForDeliver;
                this.AddButton.Image = Dalratra.Classes.ProgramIcons.BtSaveN;
                this.RemoveButton.Image = Dalratra.Classes.ProgramIcons.BtSaveNAS;
                this.EditButton.Image = Dalratra.Classes.ProgramIcons.BtDelete;
                this.ApplyButton.Image = Properties.Resources.Pic021;
                this.ColumnsButton.Image = Dalratra.Classes.ProgramIcons.ReportProfitabilityOfBillsItems;
                this.PrintView.DocumentPrinted += new EventHandler(this.OnGeneralTabClick);
                this.FormReadyHandler += new EventHandler(this.OnPlaceholderClick);
                this.ParameterChangedHandler += new EventHandler(this.OnFormLoad);
                // Wraps the grid details. OnDataFilteredRefreshTotals uses it after every filter.
                this.GridTotals = new GridTotalsClass(this.ReportGrid.Details);
                this.ReportGrid.Details.AfterDataFiltered += new EventHandler(this.OnDataFilteredRefreshTotals);
                this.StringValueList = new TowStringsValueCollection();
                // Passes the preview, export and output buttons, the combo, the form and
                // HtmlPreview to PreparePreviewButtons.
                this.PreviewButtons = new PreparePreviewButtons(this.PreviewButton, this.ExportButton, this.OutputButton, this.ExcelButton, this.WordButton, this.PrintButton, this.MailButton, this.ShowButton, this.OutputCombo, this, this.HtmlPreview);
                this.ReportGrid.Details.RowStyleLoaded += new EventHandler(this.OnPreviewRequested);
            }
            // Attached outside the ProgramLoaded branch, so it is always wired.
            this.CheckBoxes.ItemChecked += new ItemCheckedEventHandler(this.OnItemChecked);
        }

        /// <summary>
        /// Only items whose name starts with an apostrophe, the previous-year entries added by
        /// LoadPreviousYearsOptions, trigger OnPreviousYearChecked. ToLower does not change the
        /// apostrophe.
        /// </summary>
        private void OnItemChecked(object c, ItemCheckedEventArgs e)
            { if (e.Item.Name.ToLower().StartsWith("'")) this.OnPreviousYearChecked(); }

        /// <summary>
        /// Загрузить опции прошлого года, профиля
        /// </summary>
        public void LoadPreviousYearsOptions()
        {
            // Rows are ordered by the second column, PreviousReportName. Each ID gets an
            // apostrophe prefix both in SelectedColumns and as the choice name. The choice starts
            // unchecked, shows Term("6") + ": " + the name, and keeps the row in Tag.
            TBReader T = Functions.GetTBReader("select ID,PreviousReportName from RepportOptions order by 2", DataAccessingType.AsNecessary);
            while (T.Read())
            {
                // SelectedColumns is created only when at least one row is read, so an empty table
                // leaves it null.
                if (this.SelectedColumns == null) this.SelectedColumns = new List<string>();
                this.SelectedColumns.Add("'" + T.GetString("ID"));
                this.CheckBoxes.AddChoice("'" + T.GetString("ID"), false, Term("6") + ": " + T.GetString("PreviousReportName")).Tag = T.CurrentRow;
            }
        }

        /// <summary>
        /// Свойство выбранных опций профиля и прошлого года
        /// </summary>
        public List<StringAndObject> PreviusYears
        {
            get
            {
                // The list is rebuilt on every read and holds only checked items tagged with a
                // DataRow. Substring(1) strips the apostrophe, so "'5" becomes "5".
                // LoadPreviusYears depends on this count.
                List<StringAndObject> L = new List<StringAndObject>();
                foreach (ListViewItem E in this.CheckBoxes.CheckedItems)
                    if (E.Tag is DataRow) L.Add(new StringAndObject(E.Name.Substring(1), E.Tag));
                return L;
            }
        }

        /// <summary>
        /// Свойство, указывающее загружать ли прошлые года
        /// </summary>
        public bool LoadPreviusYears { get { return this.PreviusYears.Count > 0; } }

        /// <summary>
        /// Calls ClearTempValues each time the grid details raise RefereshCurrent.
        /// </summary>
        private void OnDetailsChangedClearTemp(object c, EventArgs e)
            { Dalratra.Forms.Reports.ReportsTools.ClearTempValues(); }

        /// <summary>
        /// Runs after the grid's row style is loaded, so the numbers follow the rows as they are
        /// now.
        /// </summary>
        private void OnPreviewRequested(object c, EventArgs e)
            { this.SetRowNumbers(); }
        internal void SetRowNumbers()
        {
            // Writes 1-based numbers in the current row order, but only when the Production_Number
            // column exists and is visible. Example: 3 rows get 1, 2 and 3.
            if (this.ReportGrid.Details.Cols.KeyExists("Production_Number") && this.ReportGrid.Details.Cols["Production_Number"].Visible)
                for (int i = 0; i < this.ReportGrid.Details.Rows.Count; i++)
                    this.ReportGrid.Details.Cells[i, "Production_Number"].Value = i + 1;
        }

        private void OnDataFilteredRefreshTotals(object c, EventArgs e)
        {
            // While LandscapeCheckBox is unchecked, a filter leaves the totals untouched,
            // including their visibility.
            if (this.LandscapeCheckBox.Checked)
            {
                this.GridTotals.Visible = true;
                this.GridTotals.ReloadTotals();
            }
        }
    }
}
