/*
 * Builds a closing-account report form on top of FinalReport. The constructor resets its state,
 * sets up the designer controls, turns off grid sorting, picks the footer layout and wires two
 * handlers. OnOptionLoaded runs each time options are loaded: it switches the quantity field on or
 * off from one option flag, then reconfigures the grid columns. OnAddMenuClick is hooked to a menu
 * entry added to the grid. It reads an account text from the selected row and passes it to a
 * database command when that text is not empty.
 */
using System;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class ClosingAccountReport : FinalReport
    {
        private StringAndBoolCollection ReportOptions;
        private bool showTotals;
        private bool GroupByCostCenter;
        private bool HideFooter;
        private bool isCheckedOption;
        private int columnIndex;
        private int rowIndex;
        private bool HasEntries;
        private double creditTotal;
        private double debitTotal;
        /// <summary>
        /// Nullable, so having no colour chosen stays distinct from every real colour; the
        /// constructor starts it at null.
        /// </summary>
        private Color? highlightColor;
        private System.Data.DataTable accountTable;
        private string SearchText;
        private double rateValue;
        private bool isExport;
        private bool showSecondaryAmount;
        private int DecimalPlaces;
        private bool keepSignedSections;
        private System.ComponentModel.IContainer Components;
        private XtrSearchData primarySearch;
        private ObdavoLabel closingIdLabel;
        private ObdavoLabel closingDateLabel;
        private XtrNumeric quantityBox;
        private EnterComboData priceCombo;
        private ObdavoLabel depreciationTypeLabel;
        private XtrCheckBox optionCheckBox;
        private XtrDataColor colorPicker;
        private XtrSearchData ProjectSearch;
        private XtrSearchData DepartmentSearch;
        private ObdavoLabel costCenterLabel;
        // The column, term and option keys of the report; the code does not show their values, so each holds its own name.
        private const string F_VALUE = "F_VALUE";
        private const string F_NOTES = "F_NOTES";
        private const string F_ATTACHEDFILES = "F_ATTACHEDFILES";
        private const string F_CREATEDBY = "F_CREATEDBY";
        private const string F_CREATEDON = "F_CREATEDON";
        private const string F_SAVEDVALUES = "F_SAVEDVALUES";
        private const string F_SAVEDNOTES = "F_SAVEDNOTES";
        private const string F_SAVEDATTACHEDFILES = "F_SAVEDATTACHEDFILES";
        private const string F_SAVEDCREATEDBY = "F_SAVEDCREATEDBY";
        private const string F_SAVEDCREATEDON = "F_SAVEDCREATEDON";
        private const string F_DIFFERENCE = "F_DIFFERENCE";
        private const string F_DIFFNOTES = "F_DIFFNOTES";
        private const string F_DIFFATTACHEDFILES = "F_DIFFATTACHEDFILES";
        private const string F_DIFFCREATEDBY = "F_DIFFCREATEDBY";
        private const string F_DIFFCREATEDON = "F_DIFFCREATEDON";
        private const string T_ATTACHEDFILES = "T_ATTACHEDFILES";
        private const string T_CREATEDBY = "T_CREATEDBY";
        private const string T_CREATEDON = "T_CREATEDON";
        private const string T_SAVEDVALUES = "T_SAVEDVALUES";
        private const string T_SAVEDNOTES = "T_SAVEDNOTES";
        private const string T_DIFFERENCE = "T_DIFFERENCE";
        private const string T_DIFFNOTES = "T_DIFFNOTES";
        private const string OPT_SUMMARY = "OPT_SUMMARY";
        private const string OPT_VALUEMETHOD = "OPT_VALUEMETHOD";
        private const string NUMBER_SEPARATOR = "NUMBER_SEPARATOR";
        // Members the other pieces read and set; declared nowhere.
        private bool PrintZeroRows;
        private bool ValueMethod;
        private bool chkIncludeInventory;
        private bool IsInventInPeriod;
        private int ResultClosingAccountsRootLevel;
        private XtrSearchData CategorySearch;
        private XtrSearchData costCentreFilter;
        private XtrSearchData departmentFilter;
        private XtrSearchData regionFilter;
        private XtrSearchData branchFilter;
        private XtrSearchData periodFilter;

        public ClosingAccountReport()
        {
            ReportOptions = null;
            showTotals = false;
            GroupByCostCenter = false;
            HideFooter = false;
            isCheckedOption = false;
            columnIndex = 0;
            rowIndex = 0;
            HasEntries = false;
            creditTotal = 0;
            debitTotal = 0;
            highlightColor = null;
            accountTable = new System.Data.DataTable();
            SearchText = "";
            // Unlike the other numbers here, rateValue starts at 1 rather than 0. Likewise
            // showSecondaryAmount and keepSignedSections start true, while the remaining flags
            // start false.
            rateValue = 1;
            isExport = false;
            showSecondaryAmount = true;
            DecimalPlaces = 0;
            keepSignedSections = true;
            Components = null;
            // Every step after this works on ReportGrid and the date controls, so it must follow
            // the designer setup.
            InitializeComponent();
            // Sets the detail grid's sort type to None, so rows keep the order they were added in
            // rather than being re-sorted.
            StateHolder01.SetSortType(SharedStateAw.Read(ReportGrid.Details, SharedStateAw.Value01), iGSortType.None, StateHolder01.SortType);
            // Selects the footer layout named Row0TermRow1Value for the report grid.
            ReportGrid.FooterValuesType = (ReportGridFooterValues.Row0TermRow1Value);

            // Adds a grid menu entry whose two texts come from the string table; clicking it runs
            // OnAddMenuClick.
            SlotHolderAM.AttachHandler(ReportGrid.AddMenu(StringTable.StringTable.GetString2(234662), StringTable.StringTable.GetString2(343724)), new EventHandler(OnAddMenuClick), SlotHolderAM.Click);
            // The chained assignment sets both date controls to date-only in one statement.
            FromDate2.OnlyDate = ClosingDate.OnlyDate = true;
            OptionLoaded += OnOptionLoaded;
            // Last step: ReportOptions becomes a fresh empty collection once the handlers are
            // wired.
            ReportOptions = new StringAndBoolCollection();
        }

        private void OnOptionLoaded(object c, EventArgs e)
        {
            // Both branches make the same call and differ only in the boolean. That boolean is the
            // form's indexer value for a key taken from the string table, so the option flag alone
            // decides the quantity field's state.
            if (this[StringTable.StringTable.GetString2(1307040)])
                ProductFields.Apply(quantityBox, true, ProductFields.Enabled);
            else
                ProductFields.Apply(quantityBox, false, ProductFields.Enabled);
            // Runs after the quantity field is set, so the columns are rebuilt on every options
            // load.
            ConfigureColumns(ReportGrid.Details);
        }

        private void OnAddMenuClick(object c, EventArgs e)
        {
            // Without a current cell the handler does nothing.
            if (StateHolder28.Get(ReportGrid.Details, StateHolder28.CurCell) != null)
            {
                // Second guard: the handler goes on only when this comparison result is above
                // zero.
                if (ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), ProductCategories.Count) > 0)
                {
                    // The row comes from the first selected cell (index 0 of SelectedCells), and
                    // the account text read from that row is upper-cased.
                    string theAccount = Functions.CString(TextHolder.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), ProductCategories.Compare(StateHolder78.Read(BillingPlan.Read(ReportGrid.Details, BillingPlan.SelectedCells), 0, StateHolder78.Item), ProductCategories.RowIndex), StateHolder72.Item), TextHolder.Value01));
                    string rowKey = Functions.CString(InstanceHolder20.Read(StateHolder28.Get(ReportGrid.Details, StateHolder28.CurCell), InstanceHolder20.Slot11));
                    // When the current cell's key starts with the string-table text, the account
                    // is replaced by the tag of the same row's item. The upper-cased text is then
                    // dropped.
                    if (ShapeLibrary.HasFlag(rowKey, StringTable.StringTable.GetString2(12514), ShapeLibrary.StartsWith))
                        theAccount = Functions.CString(SlotHolderA.ReadCurrent(StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), ProductCategories.Compare(StateHolder78.Read(BillingPlan.Read(ReportGrid.Details, BillingPlan.SelectedCells), 0, StateHolder78.Item), ProductCategories.RowIndex), StateHolder72.Item), SlotHolderA.Tag));
                    // An empty account, from either source, skips the database call.
                    if (!Functions.NoText(theAccount))
                    {
                        // Passes the account with a fixed 0 and an empty string as the other
                        // arguments.
                        DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(486882), 0, theAccount, "");
                    }
                }
            }
        }
    }
}
