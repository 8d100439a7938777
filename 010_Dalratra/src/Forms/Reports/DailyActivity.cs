/*
 * A report form built on FinalReport. The constructor gives the fields their starting values,
 * builds the controls and menu items, sets up the grid and fast-report footers, and adds a grid
 * context menu entry. Clicking that entry takes the current cell and, on a child row, climbs to
 * its top-level parent row. It then passes the resulting value to DatabaseVoids.OpenBill.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Tools;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Report.ForFastReport;

namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : FinalReport
    {
        /// <summary>
        /// Stays null until the last step of the constructor creates a GeneralReportFields.
        /// </summary>
        GeneralReportFields reportFields = null;
        bool isDetailsEnabled = false;

        Dalratra.Classes.TBReader primaryReader = null;
        Dalratra.Classes.TBReader activityReader = null;

        bool hasExtraFields = false;



        System.Data.DataView activityView;

        TowStringsValueCollection ValuePairs;
        StringAndDouble6Collection RowData;
        yDataTable dataTable;

        bool showSubtotals = true;
        byte savedLanguageIndex = 0;
        double total = 0;
        string reportTitle = "";

        byte languageIndex = 0;

        System.Drawing.Color headerColor;

        bool isSecondLang = false;
        string filterText = "";
        string TableAlias = "";
        bool isExportEnabled = false;
        bool hasCount = false;

        int selectedCount = 1;

        StringAndDoubleCollection values = new StringAndDoubleCollection();




        Double7Values activityTotals = new Double7Values();

        bool isRunning = false;
        System.Windows.Forms.Timer refreshTimer = null;
        System.ComponentModel.IContainer components = null;

        EnterComboData typeCombo;
        XtrSearchData ReferenceSearch;
        XtrSearchData GroupSearch;
        XtrSearchData DepartmentSearch;
        XtrSearchData FromCodeSearch;
        XtrSearchData AccountSearch;
        XtrSearchData ToCodeSearch;
        XtrSearchData MultiSearchFive;
        XtrSearchData MultiSearchFour;
        XtrSearchData MultiSearchThree;
        XtrSearchData MultiSearchTwo;
        XtrSearchData MultiSearchOne;
        ObdavoLabel categoryLabel;
        ObdavoLabel costCenterLabel;
        XtrSearchData projectSearch;
        XtrSearchData branchSearch;
        XtrSearchData CostCenterSearch;
        ObdavoGroupBox amountGroup;
        XtrDataNumeric SecondAmount;
        XtrDataNumeric FirstAmount;
        EnterComboData countCombo;
        // Members the other pieces read and set; declared nowhere.
        double priceFactor;
        string currentTitle = "";
        string PosName = "";
        System.Drawing.Color iColor;
        System.Drawing.Color OtherUnion;
        // The space and the comparison that BuildReportFilter closes each condition with; the code does not show the
        // comparison, so it holds its own name.
        const string EqualString = "EqualString";
        static class General { public const string SpaceChar = " "; }



        /// <summary>
        /// The body repeats the starting values the field initializers already give, then does the
        /// setup steps in a fixed order.
        /// </summary>
        public DailyActivity()
        {
            this.reportFields = null;
            this.isDetailsEnabled = false;

            this.primaryReader = null;
            this.activityReader = null;

            this.hasExtraFields = false;



            this.ValuePairs = new TowStringsValueCollection();
            this.RowData = new StringAndDouble6Collection();
            this.dataTable = new yDataTable();

            this.showSubtotals = true;
            this.savedLanguageIndex = 0;
            this.total = 0;
            this.reportTitle = "";

            this.languageIndex = 0;

            // Unlike the other fields, the header color has no initializer; it is read from a
            // stored setting keyed by ColorResolver.HeaderColorKey.
            this.headerColor = ColorResolver.LookupSetting(ColorResolver.HeaderColorKey);

            this.isSecondLang = false;
            this.filterText = "";
            this.TableAlias = "";
            this.isExportEnabled = false;
            this.hasCount = false;

            this.selectedCount = 1;

            this.values = new StringAndDoubleCollection();




            this.activityTotals = new Double7Values();

            this.isRunning = false;
            this.refreshTimer = null;
            this.components = null;

            InitializeControls();

            AddMenuItems();

            base.ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;

            // Adds a grid menu entry with a fixed key and a caption taken from the string table.
            // OnAddMenuClicked handles its Click.
            base.ReportGrid.AddMenu("Calcular Hora", StringTable.StringTable.GetString2(234682)).Click += new EventHandler(OnAddMenuClicked);

            base.FastFooter = Dalratra.Controls.Report.ForFastReport.FastFooterType.CrossData;

            // Runs after InitializeControls and AddMenuItems, so the cost center, project and
            // branch search fields it receives hold whatever those calls left in them.
            ReportsTools.PrepareReportWithGroupRules(this,CostCenterSearch,projectSearch,branchSearch);

            // Because this comes last, reportFields is still null while the calls above run.
            this.reportFields = new GeneralReportFields();
        }

        /// <summary>
        /// Opens the bill behind the grid's current cell, or behind that cell's top-level parent
        /// row when the cell sits in a child row.
        /// </summary>
        private void OnAddMenuClicked(object sender,EventArgs e)
        {
            if (base.ReportGrid.Details.CurCell != null)
            {
                // On a top-level row (Level 0) the cell's own value is the bill number and no walk
                // is done.
                string billNumber = Functions.CString(base.ReportGrid.Details.CurCell.Value);
                if (base.ReportGrid.Details.CurCell.Row.Level > 0)
                {
                    int rowIndex = base.ReportGrid.Details.SelectedRows[0].Index;

                    // Walks up from the first selected row to the nearest Level 0 row. For
                    // example, selected row 7 at level 1 under row 4 at level 0 stops at index 4.
                    // If no such row lies above, rowIndex ends at -1.
                    while (rowIndex > -1 && base.ReportGrid.Details.Rows[rowIndex].Level > 0)
                        rowIndex--;

                    // When the walk ran past the top, the cell value is kept as the bill number.
                    if (rowIndex > -1)
                        billNumber = Functions.CString(base.ReportGrid.Details.Rows[rowIndex].Key);
                }

                // Reached only when a current cell exists; with no current cell the click does
                // nothing.
                DatabaseVoids.OpenBill(billNumber);
            }
            
        }
    }
}
