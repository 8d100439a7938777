/*
 * Fills one report grid row from a detail data row and an optional companion row, and builds the
 * SQL filter text for currency selection. FillRowBalances takes a running set of four amounts,
 * folds in the companion row's amounts, and writes debit/credit balances to the grid. When the
 * source flags are set, it also reads previous and current balances from two readers. It returns
 * the running amounts so the next call can continue from them. BuildFilterClause picks a
 * rate-based or currency-only condition depending on the selected currency and the RateByDate
 * setting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class CardsBalances : FinalReport
    {
        /// <summary>
        /// Returns the four running amounts after this row; the result can be passed back as totals
        /// on the next call. When totals is null and drcn is null, the result starts at zero.
        /// </summary>
        private Double4Values FillRowBalances(iGRow grow, DataRow drow, DataRow drcn, int index, Double4Values? totals)
        {
            Double4Values d4vTotals;
            if (totals.HasValue)
            {
                // With a previous total, the companion row's four amounts are combined with it
                // through AddTotals; without drcn, the previous total is carried over unchanged.
                if (drcn != null)
                    d4vTotals = AddTotals(totals.Value, new Double4Values(Functions.CNumber(drcn["MtrlBalDeb"]), Functions.CNumber(drcn["MtrlBalCre"]),
                        Functions.CNumber(drcn["MtrlCalcBalDeb"]), Functions.CNumber(drcn["MtrlCalcBalCre"])));
                else
                    d4vTotals = totals.Value;
            }
            else
            {
                if (drcn != null)
                    d4vTotals = new Double4Values(Functions.CNumber(drcn["MtrlBalDeb"]), Functions.CNumber(drcn["MtrlBalCre"]),
                        Functions.CNumber(drcn["MtrlCalcBalDeb"]), Functions.CNumber(drcn["MtrlCalcBalCre"]));
                else
                    d4vTotals = new Double4Values(0);
            }

            // A null grow means a new detail row is appended; otherwise the given row is
            // overwritten in place.
            if (grow == null) grow = ReportGrid.Details.Rows.Add();

            grow.Level = index;

            // Values from drow take precedence over drcn when both tables have the column.
            // MtrlTrdrRef is never copied, and WHERE is stored as the row key instead of a cell.
            foreach(string str in columnNames)
            {
                if (str != null)
                {
                    if (str == "MtrlTrdrRef")
                        continue;
                    if (str == "WHERE")
                    {
                        grow.Key = Functions.CString(drow["WHERE"]);//Γιατί την άνθρωπέ του να την DBNull-άρω ?
                        continue;
                    }
                }
                if (drow.Table.Columns.IndexOf(str) > -1)
                    grow.Cells[str].Value = drow[str];
                else if (drcn != null && drcn.Table.Columns.IndexOf(str) > -1)
                    grow.Cells[str].Value = drcn[str];
            }

            grow.Cells["MtrlBalDeb"].Value = d4vTotals.Value1;
            grow.Cells["MtrlBalCre"].Value = d4vTotals.Value2;
            grow.Cells["MtrlCalcBalDeb"].Value = d4vTotals.Value3;
            grow.Cells["MtrlCalcBalCre"].Value = d4vTotals.Value4;
            // Only one side of each balance pair is written. Debit 150 with credit 100 gives
            // BalDebit 50. Debit 80 with credit 100 gives BalCredit 20. Equal amounts write
            // BalDebit 0.
            if (d4vTotals.Value1 >= d4vTotals.Value2)
                grow.Cells["BalDebit"].Value = d4vTotals.Value1 - d4vTotals.Value2;
            else
                grow.Cells["BalCredit"].Value = d4vTotals.Value2 - d4vTotals.Value1;
            if (d4vTotals.Value3 >= d4vTotals.Value4)
                grow.Cells["CalcBalDebit"].Value = d4vTotals.Value3 - d4vTotals.Value4;
            else
                grow.Cells["CalcBalCredit"].Value = d4vTotals.Value4 - d4vTotals.Value3;
            // Unlike the balance pair, the difference keeps its sign: 80 against 100 gives -20.
            grow.Cells["Difference"].Value = d4vTotals.Value1 - d4vTotals.Value2;
            grow.Cells["CalcDifference"].Value = d4vTotals.Value3 - d4vTotals.Value4;

            if (UseSourceOne)
            {
                // SourceTable and Totals are shared fields, so each call overwrites them. Only the
                // first returned row is used, and equal debit and credit leave both
                // previous-balance cells untouched.
                SourceTable = ReaderOne.GetTable("SELECT * FROM vwDetails WITH(NOLOCK) WHERE " + Functions.CString(drow["WHERE"]) + " ");
                if (SourceTable.Rows.Count > 0)
                {
                    Totals = new Double4Values(Functions.CNumber(SourceTable.Rows[0]["MtrlBalDeb"]), Functions.CNumber(SourceTable.Rows[0]["MtrlBalCre"]), Functions.CNumber(SourceTable.Rows[0]["MtrlCalcBalDeb"]), Functions.CNumber(SourceTable.Rows[0]["MtrlCalcBalCre"]));
                    if (Totals.Value1 > Totals.Value2)
                        grow.Cells["PrevBalDeb"].Value = Totals.Value1 - Totals.Value2;
                    if (Totals.Value2 > Totals.Value1)
                        grow.Cells["PrevBalCre"].Value = Totals.Value2 - Totals.Value1;
                }
            }

            if (UseSourceTwo)
            {
                // Same lookup against the second reader, filling the current-balance cells
                // instead.
                SourceTable = ReaderTwo.GetTable("SELECT * FROM vwDetails WITH(NOLOCK) WHERE " + Functions.CString(drow["WHERE"]) + " ");
                if (SourceTable.Rows.Count > 0)
                {
                    Totals = new Double4Values(Functions.CNumber(SourceTable.Rows[0]["MtrlBalDeb"]), Functions.CNumber(SourceTable.Rows[0]["MtrlBalCre"]), Functions.CNumber(SourceTable.Rows[0]["MtrlCalcBalDeb"]), Functions.CNumber(SourceTable.Rows[0]["MtrlCalcBalCre"]));
                    if (Totals.Value1 > Totals.Value2)
                        grow.Cells["CurBalDeb"].Value = Totals.Value1 - Totals.Value2;
                    if (Totals.Value2 > Totals.Value1)
                        grow.Cells["CurBalCre"].Value = Totals.Value2 - Totals.Value1;
                }
            }

            // The summary fill runs last, after every balance cell is set.
            if (ShowSummary) FillRowFromDataRow(grow, drow);

            return d4vTotals;
        }

        /// <summary>
        /// For currency 5 at rate 1.25, the rate branch yields "(1 = 1 AND (CurrencyId = 5 AND Rate
        /// = 1.25))".
        /// </summary>
        private string BuildFilterClause()
        {
            string currency = " " + CurrencySearch2.Value + " ";
            string rateText, clause;
            double rate = GetAmount();
            // The invariant culture keeps a dot as the decimal separator in the SQL text, whatever
            // the UI culture.
            rateText = rate.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string head = "1 = 1";
            string joiner = " AND ";
            string[] parts;
            string tail;
            // When rates follow the date and the currency is not the default, the rate is dropped
            // and either currency column may match.
            if (IsDefaultCurrency() || !RateByDate)
            {
                parts = new string[5];
                parts[0] = "(CurrencyId =";
                parts[1] = currency;
                parts[2] = "AND Rate = ";
                parts[3] = rateText;
                parts[4] = ")";
                tail = string.Concat(parts);
            }
            else
            {
                parts = new string[5];
                parts[0] = "(CurrencyId =";
                parts[1] = currency;
                parts[2] = "OR RateCurrencyId =";
                parts[3] = currency;
                parts[4] = ")";
                tail = string.Concat(parts);
            }
            clause = head + joiner + tail;
            clause = "(" + clause + ")";
            return clause;
        }
    }
}
