/*
 * Sets up a report form that shows balances in a grid. The constructor resets the report state,
 * adds three right-click commands to the grid, sets up footer totals and balance display, and
 * listens for selection changes. When a row without a visible tree button is selected, its cell
 * values are stored as temporary values for an external report. The three commands open a record
 * using the key of the selected row. SetGrid writes the active search filters into the header
 * grid, loads the rows, and shows the header only if it has rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;

using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
using Dalratra.Classes.Database;
using Functions = Dalratra.Classes.Functions;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Reports
{
    using StringTable = global::StringTable.StringTable;
    public partial class TrialBalanceXtr : FinalReport
    {
        public TrialBalanceXtr()
        {
            reportLabel = "";
            readerData = new DataTable();
            ExchangeRate = 1d;
            extraFieldsStatement = "";
            SelectedCodes = new List<string>();
            PositiveBalanceText = "";
            NegativeBalanceText = "";
            DefaultLabel = "";
            ExchangeRate = 1d;
            footerTemplate = "";
            InitializeControls();

            // Create Custom Button on Right Menu
            ReportGrid.AddMenu(StringTable.GetString2(234662), StringTable.GetString2(343724)).Click += new EventHandler(RunDrillDownCommand);
            ReportGrid.AddMenu(StringTable.GetString2(486850), StringTable.GetString2(300878)).Click += new EventHandler(RunAccountCommand);
            ReportGrid.AddMenu(StringTable.GetString2(700848), StringTable.GetString2(145542)).Click += new EventHandler(RunAllAccountsCommand);

            // Runs after the three custom commands, so any menu items it adds appear after them.
            AddMenuItems();

            ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
            // Each footer calculation column pairs a string-table entry with the database values
            // format.
            ReportGrid.CalcCol1 = Functions.GetTowStringsValues(StringTable.GetString2(12478), DatabaseProperties.ValuesFormat);
            ReportGrid.CalcCol2 = Functions.GetTowStringsValues(StringTable.GetString2(12514), DatabaseProperties.ValuesFormat);
            ReportGrid.WithBalance = true;
            ReportGrid.FooterHeight = 100;

            // Group rows are not totalled in this report.
            GroupOptions.CalculateGoupRow = false;
            ReportGrid.Details.SelectionChanged += new EventHandler(OnDetailsSelectionChanged);

            // Only users whose group keeps financial reports separate get group rules applied to
            // the cost center, category and branch searches.
            if (UserProperties.Group.SeparateFinancialReports)
                ReportsTools.PrepareReportWithGroupRules(this, CostCenterSearch, CategorySearch, BranchSearch);
        }

        void OnDetailsSelectionChanged(object sender, EventArgs e)
        {
            // With no current cell, for example in an empty grid, nothing is passed on.
            if (ReportGrid.Details.CurCell == null) return;

            int LineX = ReportGrid.Details.CurCell.RowIndex;

            // Rows with a visible tree button are skipped, so only rows without one pass their
            // values on.
            if (ReportGrid.Details.CurCell.Row.TreeButton != iGTreeButtonState.Visible)
            {
                AddTempValueForExternalReport(StringTable.GetString2(89806), ReportGrid.Details.CurCell.Text);
                // In these three calls, the row's cell value is given to Functions.IsNull together
                // with the matching search box value.
                AddTempValueForExternalReport(StringTable.GetString2(236400), Functions.IsNull(ReportGrid.Details.Cells[LineX, StringTable.GetString2(30210)].Value, CostCenterSearch.Value));
                AddTempValueForExternalReport(StringTable.GetString2(48308), Functions.IsNull(ReportGrid.Details.Cells[LineX, StringTable.GetString2(36596)].Value, CategorySearch.Value));
                AddTempValueForExternalReport(StringTable.GetString2(48210), Functions.IsNull(ReportGrid.Details.Cells[LineX, StringTable.GetString2(36484)].Value, BranchSearch.Value));

                AddTempValueForExternalReport(StringTable.GetString2(33536), ReportGrid.Details.Cells[LineX, StringTable.GetString2(33522)].Value);
                AddTempValueForExternalReport(StringTable.GetString2(781548), ReportGrid.Details.Cells[LineX, StringTable.GetString2(11760)].Value);
                AddTempValueForExternalReport(StringTable.GetString2(781796), ReportGrid.Details.Cells[LineX, StringTable.GetString2(30010)].Value);
                AddTempValueForExternalReport(StringTable.GetString2(781968), ReportGrid.Details.Cells[LineX, StringTable.GetString2(30060)].Value);
                AddTempValueForExternalReport(StringTable.GetString2(782140), ReportGrid.Details.Cells[LineX, StringTable.GetString2(30110)].Value);
                AddTempValueForExternalReport(StringTable.GetString2(782312), ReportGrid.Details.Cells[LineX, StringTable.GetString2(30160)].Value);
            }
        }

        void RunAllAccountsCommand(object sender, EventArgs e)
        {
            // These checks require a selection, at least one column, and a non-empty key on the
            // row of the first selected cell.
            if (ReportGrid.Details.SelectedCells.Count <= 0) return;

            if (ReportGrid.Details.Cols.Count <= 0) return;
            if (Functions.NoText(ReportGrid.Details.Rows[ReportGrid.Details.SelectedCells[0].RowIndex].Key)) return;

            // Opens the selected row's key, as a string, with the AllAccounts card type.
            DatabaseVoids.RunCommand(ICardType.AllAccounts, Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.SelectedCells[0].RowIndex].Key));
        }

        void RunAccountCommand(object sender, EventArgs e)
        {
            if (ReportGrid.Details.SelectedCells.Count <= 0) return;

            if (ReportGrid.Details.Cols.Count <= 0) return;
            if (Functions.NoText(ReportGrid.Details.Rows[ReportGrid.Details.SelectedCells[0].RowIndex].Key)) return;

            // Passes the selected row's key, as a string, between a zero and an empty string.
            DatabaseVoids.RunCommand(StringTable.GetString2(486850), 0, Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.SelectedCells[0].RowIndex].Key), "");
        }

        void RunDrillDownCommand(object sender, EventArgs e)
        {
            if (ReportGrid.Details.SelectedCells.Count <= 0) return;

            if (ReportGrid.Details.Cols.Count <= 0) return;
            if (Functions.NoText(ReportGrid.Details.Rows[ReportGrid.Details.SelectedCells[0].RowIndex].Key)) return;

            DatabaseVoids.RunCommand(StringTable.GetString2(486882), 0, "", "");
        }

        /// <summary>
        /// Refresh only rebuilds the field layout.
        /// </summary>
        void OnRefreshClicked(object sender, EventArgs e)
        {
            BuildFieldLayout();
        }

        private List<TowStringsValue> BuildPeriodOptions()
        {
            // Returns three pairs; the second carries FromDate2's date as text and the third
            // carries ClosingDate's date as text.
            return new List<TowStringsValue>() { new TowStringsValue(StringTable.GetString2(286226), StringTable.GetString2(286274)),
                                                 new TowStringsValue(StringTable.GetString2(380542), FromDate2.DateValue.ToString()),
                                                 new TowStringsValue(StringTable.GetString2(380558), ClosingDate.DateValue.ToString())};
        }

        #region AddSearchFilters

        void AddSearchFilters()
        {
            // Only filters with a non-empty value get a line. All lines go to header column 0, in
            // this order.
            if (FirstSearch.Value.Length > 0) AddHeaderText(0, FirstLabel.Text + StringTable.GetString2(236232) + FirstSearch.Text);
            if (CostCenterSearch.Value.Length > 0) AddHeaderText(0, SecondLabel.Text + StringTable.GetString2(236232) + CostCenterSearch.Text);
            if (CategorySearch.Value.Length > 0) AddHeaderText(0, CategorySearch.Caption + StringTable.GetString2(236232) + CategorySearch.Text);
            if (BranchSearch.Value.Length > 0) AddHeaderText(0, BranchSearch.Caption + StringTable.GetString2(236232) + BranchSearch.Text);
        }

        internal void AddHeaderText(int Level, string X)
        {
            EnsureColumnCount(Level);
            // The column's Tag counts the lines already written to it. With Tag 2, Last is 3, so
            // the text goes to row index 2 and Tag becomes 3.
            int Last = (int)Functions.CNumber(ReportGrid.Header.Cols[Level].Tag) + 1;
            // Header rows are shared by all columns. A row is added only when this column needs
            // more rows than exist, and each call needs at most one more.
            if (Last > ReportGrid.Header.Rows.Count) ReportGrid.Header.Rows.Add();
            ReportGrid.Header.Cells[Last - 1, Level].Value = X;
            ReportGrid.Header.Cols[Level].Tag = Last;
        }

        private void EnsureColumnCount(int Level)
        {
            // Adds columns until index Level exists, resetting widths after each one. For example,
            // Level 2 on a one-column header adds two columns.
            while (ReportGrid.Header.Cols.Count < Level + 1)
            {
                ReportGrid.Header.Cols.Add();
                ReportGrid.Header.SetColsWidth();
            }
        }
        #endregion

        private void SetGrid(ObdavoReportGrid grid)
        {
            // Filter lines are written before the rows load. Visibility is checked last, so the
            // header shows only if some header row exists.
            AddSearchFilters();
            LoadBalanceRows();
            ReportGrid.Header.Visible = ReportGrid.Header.Rows.Count > 0;
        }
    }
}
