/*
 * Builds a point-of-sale report form on top of FinalReport, scoped to one account key passed to
 * the constructor. The constructor reads that account's record, turns up to two of its stored
 * values into a bills filter and stores it in LoadBillsCondition. When the report loads,
 * OnReportLoad2 adds the ribbon buttons and the bill-type check boxes, fetches bounds for the
 * amount spinners, and pre-fills the two search fields from the account's source table.
 * BuildBillsCondition later joins the checked boxes into one condition string, and PrepareReport
 * clears the grid before a new report is drawn.
 */
using System;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class POSReports : FinalReport
    {
        /// <summary>
        /// Text placed into every clause that BuildBillsCondition produces; it starts empty.
        /// </summary>
        public string WithBillType;
        /// <summary>
        /// Account key from the constructor, appended into every lookup query that OnReportLoad2
        /// runs.
        /// </summary>
        private string AccountFilter;
        private string placeTerm;
        /// <summary>
        /// Kept in step with placeTerm by the PlaceTerm setter, so it should not be set on its own.
        /// </summary>
        private bool ShowPlaceColumn;
        private string billTypeList;
        // The option keys the report reads through FinalReport's indexer (this[LoginPanel.WH_NO]); the code does not show
        // their values, so each holds its own name.
        static class LoginPanel { public const string WH_NO = "WH_NO"; public const string FRWH = "FRWH"; }

        /// <summary>
        /// Running totals, all set to zero in the constructor.
        /// </summary>
        private double FirstColumnTotal, GrandTotal, OpeningBalance, ReceiptsNet, PaymentsNet, ClosingAdjustment;

        private string CurrentSection, PeriodText, PeriodCache;
        private double OpeningBalance2;
        private IContainer components;
        private EnterBySearch FirstSearch;
        private EnterBySearch SecondSearch;
        private XtrNumeric MinAmount;
        private XtrNumeric MaxAmount;
        private XtrSearchData ExtraSearch;
        private XtrSearchData CostCenterSearch;
        private ObdavoLabel statusLabel;

        public string PlaceTerm
        {
            get { return placeTerm; }
            // Any text counts as a place filter unless Functions.NoText rejects it; assigning
            // empty text turns the flag off again.
            set { placeTerm = value; ShowPlaceColumn = !Functions.NoText(placeTerm); }
        }

        public POSReports(string ForPOS)
        {
            StringTable.StringTable.InitializeStrings();
            
            WithBillType = "";
            AccountFilter = "";
            placeTerm = "";
            ShowPlaceColumn = false;
            billTypeList = "";
            FirstColumnTotal = GrandTotal = OpeningBalance = ReceiptsNet = PaymentsNet = ClosingAdjustment = 0;

            CurrentSection = StringTable.StringTable.GetString2(13880);
            PeriodText = StringTable.StringTable.GetString2(30734);
            OpeningBalance2 = 0;

            components = null;
            // Controls are built before the account key is stored and before the view flags and
            // footer height are changed, so those settings are applied to controls that already
            // exist.
            InitializeControls();

            AccountFilter = ForPOS;

            ViewFieldsTab = false;
            ViewRefreshButton = false;
            ReportGrid.FooterHeight = 100;

            string condition = "";
            // Reads the account's row; if no row comes back, the condition stays empty and the
            // report loads without that filter.
            var reader = Functions.GetTBReader(StringTable.StringTable.GetString2(1169620) + ForPOS + StringTable.StringTable.GetString2(1378), DataAccessingType.Sql);
            if (reader.Read())
            {
                // A stored value of five characters or fewer is treated as absent and adds nothing
                // to the condition.
                if (reader.GetString(StringTable.StringTable.GetString2(24060)).Length > 5)
                    condition += StringTable.StringTable.GetString2(1169734) + reader.GetString(StringTable.StringTable.GetString2(24060)) + StringTable.StringTable.GetString2(1378);

                if (reader.GetString(StringTable.StringTable.GetString2(24080)).Length > 5)
                {
                    // The joining text is inserted only when the first value already produced a
                    // clause, so a lone second clause has no leading separator.
                    if (condition.Length > 5) condition += StringTable.StringTable.GetString2(130158);
                    condition += StringTable.StringTable.GetString2(1169734) + reader.GetString(StringTable.StringTable.GetString2(24080)) + StringTable.StringTable.GetString2(1378);
                }
            }

            LoadBillsCondition = condition;
            TbConsts.Expand = true;
        }

        private string FormatAmount(double c)
        {
            // The amount is formatted with a stored pattern, and the last two characters of the
            // result are then dropped; the callers place that text into lookup queries.
            string result = c.ToString(StringTable.StringTable.GetString2(166756));

            result = result.Substring(0, result.Length - 2);
            return result;
        }

        private void LoadBillTypeChoices()
        {
            // The third argument is each box's starting checked state; the first two boxes start
            // as on and off.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), Translator.Term(StringTable.StringTable.GetString2(382268)), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), Translator.Term(StringTable.StringTable.GetString2(382306)), false);

            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1169298), StringTable.StringTable.GetString2(1169316), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1169336), StringTable.StringTable.GetString2(1169392), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(534450), StringTable.StringTable.GetString2(1169454), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1169492), StringTable.StringTable.GetString2(1169522), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(1169566), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130946), StringTable.StringTable.GetString2(381502), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130980), StringTable.StringTable.GetString2(381538), true);

            // Adds one more box for each bill type row in the local store, each checked by default
            // and built from that row's value.
            var typeReader = Functions.GetTBReader(StringTable.StringTable.GetString2(24292), DataAccessingType.Local);
            while (typeReader.Read())
            {
                CheckBoxes.AddChoice(typeReader.GetString(StringTable.StringTable.GetString2(24382)) + StringTable.StringTable.GetString2(8186),
                                     StringTable.StringTable.GetString2(285268) + typeReader.GetString(StringTable.StringTable.GetString2(24382)) + StringTable.StringTable.GetString2(285282), true);
            }

            // Once the boxes are filled they are shown, and ribbon group 5 is hidden.
            CheckBoxes.Visible = true;
            obdavoRibbonGroup5.Visible = false;
        }

        private string BuildBillsCondition()
        {
            string condition = "";
            // Each checked box adds one clause built from ReadPeriod(), WithBillType and that
            // box's own ending. With the first and third boxes checked, the result is clause1,
            // separator, clause3.
            if (CheckBoxes[StringTable.StringTable.GetString2(131018)].Checked)
                condition = ReadPeriod() + StringTable.StringTable.GetString2(8414) + WithBillType + StringTable.StringTable.GetString2(130016);

            if (CheckBoxes[StringTable.StringTable.GetString2(131030)].Checked)
            {
                // A separator is added only when a clause already exists, so no box order leaves a
                // leading separator.
                if (condition.Length > 1) condition += StringTable.StringTable.GetString2(130158);
                condition += ReadPeriod() + StringTable.StringTable.GetString2(8414) + WithBillType +
                               StringTable.StringTable.GetString2(1169596);
            }

            if (CheckBoxes[StringTable.StringTable.GetString2(131050)].Checked)
            {
                if (condition.Length > 1) condition += StringTable.StringTable.GetString2(130158);
                condition += ReadPeriod() + StringTable.StringTable.GetString2(8414) + WithBillType +
                               StringTable.StringTable.GetString2(1169604);
            }

            if (CheckBoxes[StringTable.StringTable.GetString2(131070)].Checked)
            {
                if (condition.Length > 1) condition += StringTable.StringTable.GetString2(130158);
                condition += ReadPeriod() + StringTable.StringTable.GetString2(8414) + WithBillType +
                               StringTable.StringTable.GetString2(1169612);
            }

            // The whole set is wrapped only when at least one box was checked; with none checked
            // an empty string is returned.
            if (condition.Length > 1)
                condition = StringTable.StringTable.GetString2(1402) + condition + StringTable.StringTable.GetString2(8254);

            return condition;
        }

        private void PrepareReport(string c)
        {
            // Detail columns, detail rows and footer rows are all cleared before the new text is
            // applied, so no row or column from an earlier report remains.
            ControlInitializer.Run(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ControlInitializer.ClearCall);
            ControlInitializer.Run(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), ControlInitializer.ClearCall);

            ControlInitializer.Run(InstanceHolder59.GetRows(ReportGrid.Footer, InstanceHolder59.Rows), ControlInitializer.ClearCall);
            CommandHolder.Apply(this, c, CommandHolder.TextProperty);
        }

        private void OnReportLoad2(object c, EventArgs e)
        {
            // Each button opens a different report view; the last one is wired to OnReportLoad.
            AddRpButton(StringTable.StringTable.GetString2(1169774)).Click += mnSI_Click;
            AddRpButton(StringTable.StringTable.GetString2(1169816)).Click += mnSI2_Click;
            AddRpButton(StringTable.StringTable.GetString2(434072)).Click += PosSalesReportButton_Click;
            AddRpButton(StringTable.StringTable.GetString2(763166)).Click += OnGenerateSummaryReport;
            AddRpButton(StringTable.StringTable.GetString2(1169856)).Click += OnGenerateBillReport;
            AddRpButton(StringTable.StringTable.GetString2(1169908)).Click += BuildAccountReport;
            AddRpButton(StringTable.StringTable.GetString2(1169946)).Click += OnReportLoad;
            LoadBillTypeChoices();

            // When the database uses a date type, both search fields search and return the same
            // alternate field list.
            if (DatabaseProperties.DateType > 0)
            {
                FirstSearch.ReturnFields = SecondSearch.ReturnFields = FirstSearch.SearchinFields = SecondSearch.SearchinFields = StringTable.StringTable.GetString2(1169984);
            }

            // A positive result becomes the floor for both spinners and the starting value of
            // MinAmount. For example, 10 sets MinAmount.Value, MinAmount.Minimum and
            // MaxAmount.Minimum all to 10, while zero or a negative result keeps the designer
            // defaults.
            decimal UNDefined = Convert.ToDecimal(Functions.GetNumber(StringTable.StringTable.GetString2(1170016) + AccountFilter + StringTable.StringTable.GetString2(1378), DataAccessingType.Server));
            if (UNDefined > 0)
            {
                MinAmount.Value = MinAmount.Minimum = MaxAmount.Minimum = UNDefined;
            }

            // The same rule applies to the upper bound: a positive result sets MaxAmount.Value and
            // the maximum of both spinners.
            UNDefined = Convert.ToDecimal(Functions.GetNumber(StringTable.StringTable.GetString2(1170120) + AccountFilter + StringTable.StringTable.GetString2(1378), DataAccessingType.Server));
            if (UNDefined > 0)
            {
                MaxAmount.Value = MaxAmount.Maximum = MinAmount.Maximum = UNDefined;
            }

            string sourceTable = Functions.GetString(StringTable.StringTable.GetString2(448902) + AccountFilter + StringTable.StringTable.GetString2(1378), DataAccessingType.Sql);
            // With no source table found for the account, the search sources and default values
            // are left as they are.
            if (sourceTable.Length > 0)
            {
                string searchSource = StringTable.StringTable.GetString2(1170224) + sourceTable + StringTable.StringTable.GetString2(3056) + AccountFilter + StringTable.StringTable.GetString2(2094);
                
                // Both search fields draw from the same account-scoped source, which the number
                // lookups below query again.
                FirstSearch.SearchSource = SecondSearch.SearchSource = searchSource;

                // lastNumber is the result of the first numeric query on the source. Its formatted
                // form is used to fetch the matching value for SecondSearch.
                double lastNumber = Functions.GetNumber(StringTable.StringTable.GetString2(1170252) + searchSource, DataAccessingType.Server);
                double previousNumber = 0;

                string foundValue = Functions.GetString(StringTable.StringTable.GetString2(469764) + searchSource + StringTable.StringTable.GetString2(1170322) + FormatAmount(lastNumber), DataAccessingType.Server);
                // Text of three characters or fewer counts as not found, and both search fields
                // keep their defaults.
                if (foundValue.Length > 3)
                {
                    SecondSearch.Value = foundValue;
                    // previousNumber comes from a second query that combines the source with
                    // lastNumber's formatted text. It then selects the value for FirstSearch.
                    previousNumber = Functions.GetNumber(StringTable.StringTable.GetString2(1170252) + searchSource + StringTable.StringTable.GetString2(1170374) + searchSource +
                                                      StringTable.StringTable.GetString2(1170494) + FormatAmount(lastNumber) + StringTable.StringTable.GetString2(1170544) + FormatAmount(lastNumber), DataAccessingType.Server);

                    // The first field is filled only when lastNumber is above 3; otherwise the
                    // first field keeps its default.
                    if (lastNumber > 3)
                    {
                        foundValue = Functions.GetString(StringTable.StringTable.GetString2(469764) + searchSource + StringTable.StringTable.GetString2(1170322) + FormatAmount(previousNumber) + StringTable.StringTable.GetString2(1170590) + 
                                                          lastNumber.ToString(),
                                                          DataAccessingType.Server);
                        FirstSearch.Value = foundValue;
                    }
                }
            }

            // This sets FirstSearch.AlwaysSearch to true.
            FirstSearch.AlwaysSearch = FirstSearch.AlwaysSearch = true;
        }
    }
}
