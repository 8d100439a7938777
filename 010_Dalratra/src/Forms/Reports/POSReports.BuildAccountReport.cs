/*
 * Builds an account statement in the report grid for one account. It first shows per-currency
 * opening balances up to a start time, then rows grouped by each type listed in a system table,
 * then summary rows up to an end time, and finally a closing balance per currency. The start time
 * comes from the first searched bill's submit date or from a date field. The end time comes from
 * the second bill's date or from the closing date. The CurValues collection carries each
 * currency's running balance through every section to feed the closing rows.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;

namespace Dalratra.Forms.Reports
{
    public partial class POSReports : FinalReport
    {
        /// <summary>
        /// Converts any value to text with the invariant culture and parses it as a plain integer,
        /// so null, empty, non-numeric or out-of-range input returns false instead of throwing.
        /// </summary>
        private static bool TryGetBillId(object value, out long billId)
        {
            return long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out billId);
        }
        /// <summary>
        /// The sender is cast to Control, so this handler must be raised by a control, whose Name
        /// selects the child controls to load.
        /// </summary>
        private void BuildAccountReport(object sender, EventArgs e)
        {
            Functions.ExcuteThis("الرجاء التريث ... جاري تنفيذ البحث المطلوب");

            Functions.ExcuteThis("SELECT ReportName from MSGroups WHERE ID=" + AccountFilter + "", 60 * 60);
            LoadChildControls(((Control)sender).Name);

            // With no first bill and a date value below 3, it reveals the search section and
            // returns before any grid column is added.
            if (Functions.NoText(FirstSearch.Value) && FromDate2.DateValue < 3)
            {
                ExpandParentSection(FirstSearch);
                return;
            }
            else
            {
                string voucherTableName = Functions.GetString("select VoucherTable from Vouchers where Voucher =(select Voucher from POSInvoicesBills where InvoiceID=" + AccountFilter + "", Dalratra.Classes.DataAccessingType.DBLibrary);
                double endTime;
                if (Functions.NoText(FirstSearch.Value))
                {
                    endTime = FromDate2.DateValue;
                }
                else
                {
                    long firstBillId;
                    // Bill text that is not an integer stops the report here, and nothing is added
                    // to the grid.
                    if (!TryGetBillId(FirstSearch.Value, out firstBillId))
                    {
                        ExpandParentSection(FirstSearch);
                        return;
                    }
                    endTime = Functions.GetNumber("select submitDate(certC) from POSInvoices where BillID=" + firstBillId.ToString(CultureInfo.InvariantCulture) + "", Dalratra.Classes.DataAccessingType.DBLibrary);
                }
                // Moves the start cutoff just past the chosen moment, so 45000.5 becomes
                // 45000.50001.
                endTime += 0.00001;

                double rate = AmountField.Value;
                // A zero rate falls back to 1 to avoid dividing by zero below. A balance of 200
                // stays 200 at rate 0 and becomes 50 at rate 4.
                if (rate == 0) rate = 1;
                double value = DatabaseValues.AccountBalance(voucherTableName, CurrencySearch2.Value, AmountField.Value, 0, endTime, false);

                // Every amount follows one sign rule: a positive value goes to the credit column,
                // otherwise its negation goes to debit, so zero shows as a debit of 0.
                ReportGrid.Details.AddColumn("No", ProgramLanguage.Term("No"));
                ReportGrid.Details.AddColumn("AccountName", ProgramLanguage.Term("AccountName"));
                ReportGrid.Details.AddColumn("creditValue", ProgramLanguage.Term("creditValue"), 125, DatabaseProperties.ValuesFormat);
                ReportGrid.Details.AddColumn("debitValue", ProgramLanguage.Term("debitValue"), 125, DatabaseProperties.ValuesFormat);
                ReportGrid.Details.AddColumn("rateval", ProgramLanguage.Term("rateval"), 125, DatabaseProperties.ValuesFormat);
                ReportGrid.Details.AddColumn("Notes", ProgramLanguage.Term("Notes"));

                iGRow row;
                string MainCurName = ProgramLanguage.Term("العملة الرئيسية");

                TBReader tb2 = DatabaseValues.AccountCurrenciesBalance(voucherTableName, 0, endTime, this[StringTable.StringTable.GetString2(129650)]);
                // Keyed by currency code, this holds each currency's running balance that later
                // sections add to.
                StringAndDoubleCollection CurValues = new StringAndDoubleCollection();
                // Opening rows: one per currency balance, scaled by the rate, which also seeds
                // CurValues.
                while (tb2.Read())
                {
                    row = ReportGrid.Details.Rows.Add();
                    row.Cells["No"].Value = MainCurName;
                    row.Cells["AccountName"].Value = tb2.GetString("CurrencyName");

                    value = tb2.GetDouble("AccountBalance") / rate;
                    CurValues[tb2.GetString("AccountCurrency")] = value;
                    if (value > 0)
                        row.Cells["creditValue"].Value = value;
                    else
                        row.Cells["debitValue"].Value = -value;
                }
                // Called after each section once its rows are added.
                ScanRowCells();

                // Without a second bill, the end time is taken from the closing date.
                double lastTime = 0;
                if (!Functions.NoText(SecondSearch.Value))
                {
                    long lastBillId;
                    // As with the first bill, an unparsable second bill expands its section and
                    // returns, but the opening rows are already in the grid.
                    if (!TryGetBillId(SecondSearch.Value, out lastBillId))
                    {
                        ExpandParentSection(SecondSearch);
                        return;
                    }
                    lastTime = Functions.GetNumber("select submitDate(certC) from POSInvoices where BillID=" + lastBillId.ToString(CultureInfo.InvariantCulture) + "", Dalratra.Classes.DataAccessingType.DBLibrary);
                }
                else if (ClosingDate.DateValue < 3)
                    lastTime = ClosingDate.DateValue;
                else
                    lastTime = ClosingDate.DateValue;
                // The end time is only nudged when above 1, so 45001.25 becomes 45001.25002 and a
                // value of 0 stays 0.
                if (lastTime > 1) lastTime += 0.00002;

                string currency;
                // Each row of this system table supplies a type id and a display term, and a
                // grouped reader is built for every type between the two times.
                foreach (DataRow typeRow in Functions.GetTable(StringTable.StringTable.GetString2(24292), Dalratra.Classes.DataAccessingType.DBSystem).Rows)
                {
                    int typeId = Functions.CInt(typeRow[StringTable.StringTable.GetString2(5704)]);
                    MainCurName = ProgramLanguage.Term(Functions.CString(typeRow[StringTable.StringTable.GetString2(24382)]));
                    tb2 = BuildGroupedReader(typeId, endTime, lastTime);
                    while (tb2.Read())
                    {
                        value = tb2.GetDouble("CreditTotal");
                        row = ReportGrid.Details.Rows.Add();
                        row.Cells["No"].Value = string.Concat(new string[]
                        {
                            Functions.IsSecondLanguage(tb2["CAccountSecondName"], tb2["CAccountName"]),
                            "\t",
                            MainCurName,
                            StringTable.StringTable.GetString2(129678),
                            DatabaseValues.AccountName(tb2.GetString(StringTable.StringTable.GetString2(1177138))),
                            StringTable.StringTable.GetString2(8254)
                        });
                        row.Cells["AccountName"].Value = tb2.GetString("CurrencyName");

                        // Only type 1 fills the credit or debit columns and adds to CurValues.
                        // Other types fill only the rate column, so they never change the closing
                        // totals.
                        if (typeId == 1)
                        {
                            if (value > 0) row.Cells["creditValue"].Value = value;
                            else row.Cells["debitValue"].Value = -value;

                            currency = tb2.GetString("AccountCurrency");
                            CurValues[currency] = CurValues[currency] + value;
                        }
                        else
                        {
                            row.Cells["rateval"].Value = tb2[StringTable.StringTable.GetString2(1177178)];
                        }
                    }
                }
                ScanRowCells();

                // Summary rows count toward the closing totals the same way as type 1 rows and
                // also carry a note.
                tb2 = BuildSummaryReader(voucherTableName, endTime, lastTime);
                while (tb2.Read())
                {
                    row = ReportGrid.Details.Rows.Add();
                    row.Cells["No"].Value = string.Concat(new string[]
                    {
                        Functions.IsSecondLanguage(tb2[StringTable.StringTable.GetString2(133820)], tb2[StringTable.StringTable.GetString2(133788)]),
                        StringTable.StringTable.GetString2(129678),
                        tb2.GetString(StringTable.StringTable.GetString2(242868)),
                        StringTable.StringTable.GetString2(858094),
                        tb2.GetDate(StringTable.StringTable.GetString2(242566)).ToString(DatabaseProperties.TimeFormat)
                    });
                    row.Cells["AccountName"].Value = Functions.IsSecondLanguage(tb2["CurrencyName"], tb2[StringTable.StringTable.GetString2(284940)]);

                    value = tb2.GetDouble(StringTable.StringTable.GetString2(11838));
                    if (value > 0) row.Cells["creditValue"].Value = value;
                    else row.Cells["debitValue"].Value = -value;

                    currency = tb2.GetString("AccountCurrency");
                    CurValues[currency] = CurValues[currency] + value;

                    row.Cells["Notes"].Value = tb2[StringTable.StringTable.GetString2(13206)];
                }
                ScanRowCells();

                MainCurName = ProgramLanguage.Term("AccountBalance");
                // One closing row is written per non-empty currency code. For example, an opening
                // 100, a type 1 row of 50 and a summary row of -30 give a credit of 120.
                foreach (StringAndDouble total in CurValues.Items)
                {
                    if (!Functions.NoText(total.Txt))
                    {
                        row = ReportGrid.Details.Rows.Add();
                        row.Cells["No"].Value = MainCurName;
                        row.Cells["AccountName"].Value = DatabaseValues.CurrencyName(total.Txt);
                        if (total.Value > 0) row.Cells["creditValue"].Value = total.Value;
                        else row.Cells["debitValue"].Value = -total.Value;
                    }
                }
            }
        }
    }
}
