/*
 * Fills the POS day-end report grid and its footer. BuildReportRows queries POSDayEndView for a
 * day-end range plus the user filter, writes one grid row per record, sums two running totals and
 * then calls FillFooter. LoadReportTotals reads per-type amounts into the four balance fields that
 * BuildReportRows zeroes, then rebuilds the footer from a second query. Each query is built
 * between SetPeriod("POSGrid") and SetPeriod("QueryTime") calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls.ViewData.ObdavoReportView;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class POSReports : FinalReport
    {
        void BuildReportRows(ReportGrid c)
        {
            string where = "", sql;
            // When the currency is the default or rates are not by date, the upper bound of the
            // range comes from GetAmount(); otherwise both bounds are built from
            // CurrencySearch2.Value.
            if (IsDefaultCurrency() || !RateByDate)
                where = "WHERE DayEnd BETWEEN " + CurrencySearch2.Value + " AND " + GetAmount().ToString(StringTable.StringTable.GetString2(166756)) + " ";
            else
                where = "WHERE DayEnd BETWEEN " + CurrencySearch2.Value + StringTable.StringTable.GetString2(298542) + CurrencySearch2.Value + StringTable.StringTable.GetString2(503140);
            SetPeriod("POSGrid");
            sql = "SELECT *,dbo.fnc_get_FirstPosDayEndPayMeth(DayEnd) as FirstPayMeth FROM POSDayEndView " + where + StringTable.StringTable.GetString2(1185094) + GetFormattedFilter() + StringTable.StringTable.GetString2(1185130);
            SetPeriod("QueryTime");
            DataTable dt = Functions.GetTable(sql, DataAccessingType.Report);
            // The grid is sized to the result first so row index i matches the data row; an empty
            // result leaves no rows and all totals at zero.
            c.Rows.Count = dt.Rows.Count;
            // Totals are reset on every call, so rebuilding the report does not add onto the
            // previous run.
            FirstColumnTotal = 0;
            GrandTotal = 0;
            OpeningBalance = ReceiptsNet = PaymentsNet = ClosingAdjustment = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows whose value in this column is above zero are shaded light gray.
                if (Functions.CInt(dt.Rows[i][StringTable.StringTable.GetString2(24814)]) > 0) c.Rows[i].BackColor = Color.LightGray;

                c.Cells[i, StringTable.StringTable.GetString2(90058)].Value = dt.Rows[i][StringTable.StringTable.GetString2(414852)];
                c.Cells[i, StringTable.StringTable.GetString2(380986)].Value = dt.Rows[i][StringTable.StringTable.GetString2(380986)];
                c.Cells[i, StringTable.StringTable.GetString2(45230)].Value = dt.Rows[i][StringTable.StringTable.GetString2(45230)];
                c.Cells[i, StringTable.StringTable.GetString2(19232)].Value = dt.Rows[i][StringTable.StringTable.GetString2(561464)];
                c.Rows[i].Key = dt.Rows[i][StringTable.StringTable.GetString2(173672)].ToString();
                c.Cells[i, StringTable.StringTable.GetString2(22378)].Value = dt.Rows[i][StringTable.StringTable.GetString2(22378)];
                // Accumulates the first value column for the footer; for example, values 10 and 15
                // give 25.
                FirstColumnTotal += Functions.CNumber(dt.Rows[i][StringTable.StringTable.GetString2(22378)]);
                c.Cells[i, StringTable.StringTable.GetString2(12134)].Value = dt.Rows[i]["Amount"];
                GrandTotal += Functions.CNumber(dt.Rows[i]["Amount"]);
            }
            // Runs only after both totals are complete, so the footer sees the final sums.
            FillFooter();
        }
        void LoadReportTotals()
        {
            SetPeriod("POSGrid");
            string sql = StringTable.StringTable.GetString2(1185316) + GetFormattedFilter() + StringTable.StringTable.GetString2(1185644);
            SetPeriod("QueryTime");
            // Each row carries a Type code from 1 to 4. Any other code is ignored, and a type with
            // no row keeps the zero set here.
            OpeningBalance = ReceiptsNet = PaymentsNet = ClosingAdjustment = 0;
            TBReader tbr = Functions.GetTBReader(sql, DataAccessingType.Report);
            while (tbr.Read())
            {
                // A row with a repeated Type code overwrites the earlier value for that code.
                switch (tbr.GetInt("Type"))
                {
                    case 1:
                        OpeningBalance = tbr.GetDouble("Amount");
                        break;
                    case 2:
                        // Net value is Amount minus a second column; for example, 500 and 40 give
                        // 460.
                        ReceiptsNet = tbr.GetDouble("Amount") - tbr.GetDouble(StringTable.StringTable.GetString2(35348));
                        break;
                    case 3:
                        PaymentsNet = tbr.GetDouble("Amount") - tbr.GetDouble(StringTable.StringTable.GetString2(35348));
                        break;
                    case 4:
                        ClosingAdjustment = tbr.GetDouble("Amount") - tbr.GetDouble(StringTable.StringTable.GetString2(35348));
                        break;
                }
            }
            
            // Footer rows and columns are cleared so lines from an earlier load do not remain.
            ReportGrid.Footer.Rows.Clear();
            ReportGrid.Footer.Cols.Clear();
            ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
            string sql2 = StringTable.StringTable.GetString2(1185752);
            SetPeriod(StringTable.StringTable.GetString2(638646));
            string filter = GetFormattedFilter();
            sql2 = sql2 + filter + StringTable.StringTable.GetString2(1186254);
            TBReader tbr2 = Functions.GetTBReader(sql2, DataAccessingType.Report);
            double sum = 0, amount = 0;
            while (tbr2.Read())
            {
                // Each footer line adds two columns and subtracts a third; for example, 100 + 20 -
                // 30 gives 90.
                amount = tbr2.GetDouble(StringTable.StringTable.GetString2(1186382)) + tbr2.GetDouble(StringTable.StringTable.GetString2(1182254)) - tbr2.GetDouble(StringTable.StringTable.GetString2(1186420));
                ReportGrid.AddFooterValue(amount, tbr2.GetString("Title"), DatabaseProperties.ValuesFormat);
                sum += amount;
            }
            // The closing footer line holds the sum of all lines above it, or zero when the query
            // returns no rows.
            ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(12134), sum, DatabaseProperties.ValuesFormat);
        }
    }
}
