/*
 * Builds closing-inventory rows for a closing-account statement table. CalculateClosingAmounts
 * asks DatabaseValues for inventory totals under the form's current filters, divides each by
 * AmountField.Value, and passes each result to AddCAAmountsToAccountingStatement. That method
 * finds the matching accountingLinks row and adds one tinted row to the shared DataTable. At most
 * two rows are added per call: an opening one keyed by q, then a net one keyed by CAIPP.
 */
using System;
using System.Data;
using System.Drawing;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class ClosingAccountReport : FinalReport
    {
        private void AddCAAmountsToAccountingStatement(DataTable st, string col, double amount, string fiYear)
        {
            // The column to match is chosen by the caller through col, and only type-1 links are
            // read.
            TBReader TRa =
                Functions.GetTBReader("SELECT * FROM accountingLinks WHERE " + col + "=@cat AND type=1", DataAccessingType.Read);
            // Only the first matching link is used; with no match the table gets no row.
            if (!TRa.Read()) return;

            // NewRow gives the row st's schema, so every column looped over below exists on it.
            var r = st.NewRow();
            DataColumn c;

            foreach (DataColumn item in st.Columns)
            {
                c = item;
                var cat = c.ColumnName;
                if (cat != null)
                {
                    switch (cat)
                    {
                        case "debitDesc":
                            r[c.ColumnName] = 0;
                            // Each continue skips the copy from the reader further down, so a
                            // same-named link column cannot overwrite the value set here.
                            continue;
                        case "debitCode":
                            r[c.ColumnName] = fiYear;
                            continue;
                        case "debitAmount":
                            r[c.ColumnName] = TRa["debitCode"];
                            continue;
                        case "debitIngAmount":
                        case "debitTaxAmount":
                            // Only positive amounts land here: 120 gives 120, and -30 gives 0.
                            r[c.ColumnName] = amount > 0 ? amount : 0;
                            continue;
                        case "creditDesc":
                        case "creditCode":
                            // Negative amounts are stored as positive: -30 gives 30, and 120 gives
                            // 0.
                            r[c.ColumnName] = amount < 0 ? amount * -1 : 0;
                            continue;
                        case "creditAmount":
                            // Unlike the cases above, this keeps the signed amount.
                            r[c.ColumnName] = amount;
                            continue;
                    }
                }

                // Columns not named in the switch and absent from the reader keep the new row's
                // default value.
                if (TRa.ColumnExsits(c.ColumnName))
                    r[c.ColumnName] = TRa[c.ColumnName];
            }

            // The row tint needs st to have a "color" column; the DataRow indexer throws if it is
            // missing.
            r["color"] = Color.FromArgb(200, 200, 250);
            st.Rows.Add(r);
        }

        private void CalculateClosingAmounts(DataTable st, string place, string q, string CAIPP, string CAIBS)
        {
            // Stays 0 when the opening block below is skipped.
            var done = 0.0;
            // The opening row needs text in q and FromDate2's value above 10. Its range ends one
            // below FromDate2's value, so the start date itself is left out. For example, a value
            // of 45000 sums 0 to 44999, and a total of 800 with AmountField 4 gives 200.
            if (!Functions.NoText(q) && FromDate2.DateValue > 10)
            {
                done =
                    DatabaseValues.ClosingAccountInventoryTotal(0, FromDate2.DateValue - 1, place, PriceMode,
                        ClosingInventoryType.Trading, DepartmentSearch.Value,
                        CheckBoxes["Db_txtUsrCode"].Checked, ProjectSearch.Value, CategorySearch.Value,
                        this["tbAdmUnit"], ReportOptions["IngPercentAccountCol"], ReportOptions["TaxAccountCol"],
                        ReportOptions["ExpensesAccountCol"], CurrencySearch2.Value, ReportOptions["IncomeAccountCol"],
                        ReportOptions["VatAccountCol"],
                        ReportOptions["equityAccountCol"], ReportOptions["investmentAccountCol"],
                        ReportOptions["SalesAccountCol"], GetFilterValue(1),
                        GetFilterValue(2), GetFilterValue(3), GetFilterValue(4), GetFilterValue(5)) / AmountField.Value;
                // The place value is passed as the method's fiYear argument.
                AddCAAmountsToAccountingStatement(st, q, done, place);
            }

            // Without CAIPP, only the opening row, if any, is added.
            if (Functions.NoText(CAIPP)) return;
            var date = ClosingDate.DateValue;
            // The net is the balance sheet total minus the trading total, both taken at
            // ClosingDate's date and each divided by the exchange rate. For example, 1200 / 4 -
            // 800 / 4 = 100. The result can be negative when the trading total is larger.
            done =
                DatabaseValues.ClosingAccountInventoryTotal(0, date, place, PriceMode,
                        ClosingInventoryType.BalanceSheet, DepartmentSearch.Value,
                        CheckBoxes["Db_txtUsrCode"].Checked, ProjectSearch.Value, CategorySearch.Value,
                        this["tbAdmUnit"], ReportOptions["IngPercentAccountCol"], ReportOptions["TaxAccountCol"],
                        ReportOptions["ExpensesAccountCol"], CurrencySearch2.Value, ReportOptions["IncomeAccountCol"],
                        ReportOptions["VatAccountCol"],
                        ReportOptions["equityAccountCol"], ReportOptions["investmentAccountCol"],
                        ReportOptions["SalesAccountCol"], GetFilterValue(1),
                        GetFilterValue(2), GetFilterValue(3), GetFilterValue(4),
                        GetFilterValue(5)) /
                AmountField.Value -
                DatabaseValues.ClosingAccountInventoryTotal(0, date, place, PriceMode, ClosingInventoryType.Trading,
                        DepartmentSearch.Value, CheckBoxes["Db_txtUsrCode"].Checked,
                        ProjectSearch.Value, CategorySearch.Value,
                        this["tbAdmUnit"], ReportOptions["IngPercentAccountCol"], ReportOptions["TaxAccountCol"],
                        ReportOptions["ExpensesAccountCol"], CurrencySearch2.Value, ReportOptions["IncomeAccountCol"],
                        ReportOptions["VatAccountCol"],
                        ReportOptions["equityAccountCol"], ReportOptions["investmentAccountCol"],
                        ReportOptions["SalesAccountCol"], GetFilterValue(1),
                        GetFilterValue(2), GetFilterValue(3), GetFilterValue(4),
                        GetFilterValue(5)) /
                AmountField.Value;
            // A negative net from the line above goes to the credit-side cases of the row.
            AddCAAmountsToAccountingStatement(st, CAIPP, done, place);
        }
    }
}
