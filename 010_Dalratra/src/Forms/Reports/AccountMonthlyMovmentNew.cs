/*
 * Builds a grid report of account movements, with one row per account, one column per period or
 * detail key, a Sum column and a closing total row. Any trigger (base ReportWillLoad, a view
 * choice, a date or source filter change, or Shown with a preselected account) runs FillComboBox.
 * FillComboBox rebuilds the shared mWhere filter, then loads the columns, then the rows. All three
 * queries wrap mWhere between fixed string-table fragments, so mWhere must be current before they
 * run. Separately, Controls_Positions moves the filter boxes whenever the form's size, location or
 * reading direction changes, and ReportWillBeView builds the printed header.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class AccountMonthlyMovmentNew : FrmMainReport
    {
        #region VARIABLES
        /// <summary>
        /// Captured from obdavoPanel1 on Load; used to tint the Sum column and the total row.
        /// </summary>
        private Color ReportColumnsColor;
        /// <summary>
        /// Filter fragment shared by GetColumns, GetRowData and GetAccounts; it is stale until
        /// SetCondition rebuilds it.
        /// </summary>
        private string  mWhere = "";

        #endregion VARIABLES
        public AccountMonthlyMovmentNew()
        {
            InitializeComponent();
        }

        private void AccountMonthlyMovmentNew_Shown(object sender, EventArgs e)
        {
            // Runs only when the form was opened for an account: that account is added with its
            // guide as key, and the report is built at once.
            if (LoadCurrentGuide.Length > 0)
            {
                TcbAccount.AddItem(DatabaseValues.AccountCode(LoadCurrentGuide) + " " + DatabaseValues.AccountName(LoadCurrentGuide), LoadCurrentGuide);

                FillComboBox();
            }
        }

        private void FrmBaseStaticReport_SizeChanged(object sender, EventArgs e)
        {
            Controls_Positions();
        }

        private void AccountMonthlyMovmentNew_LocationChanged(object sender, EventArgs e)
        {
            Controls_Positions();
        }

        /// <summary>
        /// CustomLeft values are offset by the form's own Left. In right-to-left mode each box is
        /// aligned from the right edge with a 50-pixel margin; for example, Width 884 and
        /// TcbAccount.Width 164 give Left + 670. The four boxes on PnlButtons also subtract their
        /// own Left and the PnlOptions width. Left-to-right mode uses fixed offsets of 25, 412 and
        /// 661.
        /// </summary>
        private void Controls_Positions()
        {
            if (RightToLeft == RightToLeft.Yes)
            {
                TcbAccount.CustomLeft = Left + (Width - TcbAccount.Width - 50);
                TcbGroup.CustomLeft = Left + (Width - TcbGroup.Width - 50);
                TcbProject.CustomLeft = Left + (Width - TcbProject.Width - TcbProject.Left - 50 - PnlOptions.Width);
                TcbStore.CustomLeft = Left + (Width - TcbStore.Width - TcbStore.Left - 50 - PnlOptions.Width);
                TcbBranch.CustomLeft = Left + (Width - TcbBranch.Width - TcbBranch.Left - 50 - PnlOptions.Width);
                TcbCostCenter.CustomLeft = Left + (Width - TcbCostCenter.Width - TcbCostCenter.Left - 50 - PnlOptions.Width);
            }
            else
            {
                TcbAccount.CustomLeft = Left + 25;
                TcbGroup.CustomLeft = Left + 25;
                TcbProject.CustomLeft = Left + 412;
                TcbStore.CustomLeft = Left + 412;
                TcbBranch.CustomLeft = Left + 661;
                TcbCostCenter.CustomLeft = Left + 661;
            }
        }

        private void AccountMonthlyMovmentNew_RightToLeftChanged(object sender, EventArgs e)
        {
            Controls_Positions();
        }

        #region Methods

        /// <summary>
        /// Returns mWhere as last built; it does not call SetCondition.
        /// </summary>
        private string GetCondition()
        {
            return mWhere;
        }

        /// <summary>
        /// "Details" picks one query pair, and any other DdbView value uses the second pair.
        /// FillColumns reads column 1 of the result as the column key and column 0 as its caption.
        /// </summary>
        private DataTable GetColumns()
        {
            string sProc = "";

            if (DdbView.Value == "Details")
            {
                sProc = StringTable.StringTable.GetString2(904132) + mWhere + StringTable.StringTable.GetString2(904258);
            }
            else
            {
                sProc = StringTable.StringTable.GetString2(904368) + mWhere + StringTable.StringTable.GetString2(904510);
            }

            DataTable table = Dalratra.Classes.Functions.GetTable(sProc);
            return table;
        }

        /// <summary>
        /// Uses the same view switch as GetColumns, so the row data matches the columns just built;
        /// ReportView filters this table by account and column key.
        /// </summary>
        private DataTable GetRowData()
        {
            string sProc = "";

            if (DdbView.Value == "Details")
            {
                sProc = StringTable.StringTable.GetString2(1391140) + mWhere + StringTable.StringTable.GetString2(1391522);
            }
            else
            {
                sProc = StringTable.StringTable.GetString2(1391594) + mWhere + StringTable.StringTable.GetString2(1391984);
            }

            DataTable table = Dalratra.Classes.Functions.GetTable(sProc);
            return table;
        }

        /// <summary>
        /// The colour is read before any fill so the first report already uses it. Both view
        /// choices route to Choice_Change, which rebuilds the whole report.
        /// </summary>
        private void AccountMonthlyMovmentNew_Load(object sender, EventArgs e)
        {
            ReportColumnsColor = obdavoPanel1.StateCommon.Back.Color1;

            LoadSources();

            ChkOptions.Hide();

            DdbView.AddChoice("Details", "Details").Click += new EventHandler(Choice_Change);

            DdbView.AddChoice("Periodical", "Periodical").Click += new EventHandler(Choice_Change);
        }

        private void Choice_Change(object sender, EventArgs e)
        {
            FillComboBox();
        }

        private void DateCondition_CheckStateChanged(object sender, EventArgs e)
        {
            FillComboBox();
        }

        private void DataSourceCondition_CheckStateChanged(object sender, EventArgs e)
        {
            FillComboBox();
        }

        /// <summary>
        /// Starts from an empty mWhere and appends each non-empty part, wrapped in the same prefix
        /// and suffix, through the inherited AppendCondition. Empty date, source or box conditions
        /// add nothing, so with no filters only the security part below can remain.
        /// </summary>
        private void SetCondition()
        {
            mWhere = "";

            string w = DateCondition.Trim();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            w = DataSourceCondition.Trim();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            w = TcbAccount.LoadCondition();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            w = TcbBranch.LoadCondition();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            w = TcbCostCenter.LoadCondition();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            w = TcbGroup.LoadCondition();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            w = TcbProject.LoadCondition();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            w = TcbStore.LoadCondition();
            if (w.Length > 0) AppendCondition(ref mWhere, StringTable.StringTable.GetString2(1402) + w + StringTable.StringTable.GetString2(8254));

            int level;
            // Users outside the admin group get an extra condition built from their accounts
            // security level.
            if (!DatabaseValues.IsAdminGroup)
            {
                level = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
                AppendCondition(ref mWhere, StringTable.StringTable.GetString2(903340) + level.ToString() + StringTable.StringTable.GetString2(8254));
            }

            if (!DatabaseValues.IsAdminGroup)
            {
                level = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
                AppendCondition(ref mWhere, StringTable.StringTable.GetString2(903340) + level.ToString() + StringTable.StringTable.GetString2(8254));
            }
        }

        /// <summary>
        /// Supplies the grid rows; each row needs an AccountId column and a column named like the
        /// grid's first column key.
        /// </summary>
        private DataTable GetAccounts()
        {
            string sProc = StringTable.StringTable.GetString2(1390804) + mWhere + StringTable.StringTable.GetString2(1390978);
            DataTable table = Dalratra.Classes.Functions.GetTable(sProc);
            return table;
        }

        /// <summary>
        /// Clears the rows and adds one row per account, keyed by its AccountId. Each cell is found
        /// by filtering the row data on that key and the column key.
        /// </summary>
        private void ReportView(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid)
        {
            DataView view = new DataView(GetRowData());
            grid.Rows.Clear();

            double rowSum = 0d;
            double value = 0d;

            foreach (DataRow account in GetAccounts().Rows)
            {
                rowSum = 0d;

                iGRow row = grid.Rows.Add();
                row.Key = account["AccountId"].ToString();
                row.Cells[StringTable.StringTable.GetString2(12554)].Value = account[StringTable.StringTable.GetString2(12554)];

                // Covers column indexes 2 up to the last column, which is left out because the
                // last column is Sum.
                for (int a = 2; a < grid.Cols.Count - 1; a++)
                {
                    if (DdbView.Value == "Details")
                        view.RowFilter = StringTable.StringTable.GetString2(779550) + row.Key + StringTable.StringTable.GetString2(1392064) + grid.Cols[a].Key;
                    else
                        view.RowFilter = StringTable.StringTable.GetString2(779550) + row.Key + StringTable.StringTable.GetString2(907454) + grid.Cols[a].Key;

                    // With no matching row the cell stays empty and adds nothing to rowSum.
                    if (view.ToTable().Rows.Count > 0)
                    {
                        // Takes the first match's first amount minus its second, divided by the
                        // rate; for example, 500 and 200 at rate 2 give 150.
                        value = (Convert.ToDouble(view.ToTable().Rows[0][StringTable.StringTable.GetString2(12478)]) - Convert.ToDouble(view.ToTable().Rows[0][StringTable.StringTable.GetString2(12514)])) / NmbRate.Number;

                        rowSum += value;

                        row.Cells[grid.Cols[a].Key].Value = value.ToString(DatabaseProperties.ValuesFormat);
                    }
                }

                row.Cells["Sum"].Value = rowSum.ToString(DatabaseProperties.ValuesFormat);
            }

            iGRow totalRow = grid.Rows.Add();
            totalRow.Cells[StringTable.StringTable.GetString2(12554)].Value = Translator.Term("Sum");

            // This loop includes the Sum column. The row loop stops before the total row itself,
            // and the values are parsed back from the formatted cell text by EnCoding.Val.
            for (int a = 2; a < grid.Cols.Count; a++)
            {
                double columnSum = 0d;

                for (int r = 0; r < grid.Rows.Count - 1; r++)
                {
                    columnSum += EnCoding.Val(grid.Cells[r, a].Value);
                }

                totalRow.Cells[a].Value = columnSum.ToString(DatabaseProperties.ValuesFormat);
            }

            // The total row is excluded from sorting and tinted with the report colour.
            totalRow.Sortable = false;
            totalRow.BackColor = ReportColumnsColor;
        }

        /// <summary>
        /// The order matters: the condition must be built before either query runs, and the columns
        /// must exist before ReportView writes cells by column key.
        /// </summary>
        private void FillComboBox()
        {
            SetCondition();

            FillColumns(reportGrid.Details);

            ReportView(reportGrid.Details);
        }

        /// <summary>
        /// The base report raises this event when it wants its data refreshed.
        /// </summary>
        private void FrmBaseReport_ReportWillLoad(object sender, EventArgs e)
        {
            FillComboBox();
        }

        /// <summary>
        /// Clears the columns through reportGrid, not through grid. It adds the 150-wide account
        /// column, then one 100-wide column per GetColumns row, then the tinted Sum column last.
        /// </summary>
        private void FillColumns(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid)
        {
            reportGrid.ClearCols();
            grid.Cols.Add(StringTable.StringTable.GetString2(12554), Translator.Term(StringTable.StringTable.GetString2(12554)), 150);

            foreach (DataRow dr in GetColumns().Rows)
            {
                grid.Cols.Add(dr[1].ToString(), dr[0].ToString(), 100);
            }

            grid.Cols.Add("Sum", Translator.Term("Sum"), 100).CellStyle.BackColor = ReportColumnsColor;
        }

        /// <summary>
        /// Builds the report header: the title in the middle, then the account and currency on the
        /// near side when they hold text, then each date that has a value on the far side in
        /// DatabaseProperties.DateFormat.
        /// </summary>
        private void FrmBaseReport_ReportWillBeView(object sender, EventArgs e)
        {
            reportView.ClearMyControls();

            var headerFont = new Font(Font.Name, 12f, FontStyle.Bold);

            reportView.AddHeaderText(Text, SideControl.Middle, headerFont, Color.Black);

            if (TcbAccount.Text.Length > 0)
                reportView.AddHeaderText(LblAccount.Text + StringTable.StringTable.GetString2(12032) + TcbAccount.Text, SideControl.Near, TcbAccount.Font, TcbAccount.ForeColor);

            if (SrhCurrency.Text.Length > 0)
                reportView.AddHeaderText(SrhCurrency.LabelText + StringTable.StringTable.GetString2(12032) + SrhCurrency.Text, SideControl.Near, SrhCurrency.Font, SrhCurrency.ForeColor);

            DateTime date;
            if (EDFDate.Value.HasValue)
            {
                date = EDFDate.Value.Value;
                reportView.AddHeaderText(EDFDate.LabelText + StringTable.StringTable.GetString2(12032) + date.ToString(DatabaseProperties.DateFormat), SideControl.Far, EDFDate.Font, EDFDate.ForeColor);
            }

            if (EDToDate.Value.HasValue)
            {
                date = EDToDate.Value.Value;
                reportView.AddHeaderText(EDToDate.LabelText + StringTable.StringTable.GetString2(12032) + date.ToString(DatabaseProperties.DateFormat), SideControl.Far, EDToDate.Font, EDToDate.ForeColor);
            }
        }
        #endregion Methods
    }
}
