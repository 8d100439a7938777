/*
 * Loads the ledger lines for one date into EntryGrid and shows the account balance for that date
 * in the main form's balance box. The balance is computed first, then a query is built from
 * string-table pieces with ForeignCurrency, StartupFilter and the date value put in as text. Each
 * result row becomes one grid row, either as a bill line or as an entry line, depending on whether
 * one column has text. The BillSelection built for the row is stored in its last cell's Tag.
 * SelectedDate is updated on each call, and totals and layout are refreshed once after all rows
 * are added.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms
{
    public partial class FrmMainPage : Dalratra.Controls.Forms.ObdavoRibbonForm
    {
        /// <summary>
        /// Rebuilds the grid for date c; every row from an earlier call is dropped, so calling it
        /// again with the same date reloads the same data.
        /// </summary>
        private void FillTransactionGrid(DateTime c)
        {
            // The balance box is updated before the query runs, so if the query or the loop
            // throws, the box already shows the new date while the grid may still hold the old
            // rows.
            double num = DatabaseValues.AccountBalance(ForeignCurrency, LocalCurrency, CurrencyRate, 0.0, Functions.GetDateValue(c), false);
            Launcher.ProgramEntry.MainForm.TxPrBalance.Text = num.ToString(DatabaseProperties.ValuesFormat);
            // The date goes through Functions.GetDateValue both here and in the balance call, so
            // the balance and the rows are asked for with the same date value.
            var dataTable = Functions.GetTable(string.Concat(new object[]
            {
                StringTable.StringTable.GetString2(4337008),
                ForeignCurrency,
                StringTable.StringTable.GetString2(4337098),
                StartupFilter,
                StringTable.StringTable.GetString2(4337208),
                Functions.GetDateValue(c),
                StringTable.StringTable.GetString2(4337272)
            }), DataAccessingType.Datatable);
            // Clearing comes first because the skip test below compares each result row with the
            // grid's last row; a leftover row from an earlier date could otherwise cause a wrong
            // skip.
            EntryGrid.Rows.Clear();
            SelectedDate = c;
            // num2 is declared outside the loop and is only set in the foreign-currency bill
            // branch.
            double num2 = 0.0;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // A result row is skipped only when the grid has rows, the last grid row's Key
                // equals this row's value in the same key column, and this row's bill column has
                // text. Only the row just before is compared, so two matching rows are caught only
                // if the query returns them next to each other. Example: last Key "17", this row's
                // column "17" with bill text gives skip; with an empty bill column it is added.
                if (EntryGrid.Rows.Count > 0
                    && Functions.CString(EntryGrid.Rows[EntryGrid.Rows.Count - 1].Key) == dataRow[StringTable.StringTable.GetString2(236654)].ToString()
                    && !Functions.NoText(dataRow[StringTable.StringTable.GetString2(380092)]))
                {
                    continue;
                }

                // Kind is set in the branches below (OpenBill, OpenLinkedEntry or OpenEntry), and
                // Text always holds the row's SourceType.
                var selection = default(BillSelection);
                selection.Text = dataRow["SourceType"].ToString();
                iGRow row = EntryGrid.Rows.Add();
                // Values above 2 unlock the row. For example 3 makes it editable, while 2 or less
                // leaves ReadOnly as the grid default.
                if (Functions.CInt(dataRow[StringTable.StringTable.GetString2(4337324)]) > 2)
                {
                    row.ReadOnly = iGBool.False;
                }
                row.Key = dataRow[StringTable.StringTable.GetString2(236654)].ToString();
                double amount;
                if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(380092)]))
                {
                    // Bill rows are always made editable further down, whatever the test above
                    // decided.
                    selection.Kind = BillAction.OpenBill;
                    row.Cells[StringTable.StringTable.GetString2(788772)].Value = DatabaseValues.BillName(dataRow["SourceType"].ToString());
                    // A foreign-currency bill shows its amount in one of two columns. A positive
                    // value in the sign column picks the first column, and zero or a negative
                    // value picks the second.
                    if (Functions.CString(dataRow[StringTable.StringTable.GetString2(32436)]) == ForeignCurrency)
                    {
                        num2 = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(427660)]);
                        if (Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(24814)]) > 0.0)
                        {
                            row.Cells[StringTable.StringTable.GetString2(12514)].Value = num2.ToString(DatabaseProperties.ValuesFormat);
                        }
                        else
                        {
                            row.Cells[StringTable.StringTable.GetString2(12478)].Value = num2.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }
                    else
                    {
                        // For other currencies the first amount is always shown, and a second
                        // amount goes into the debit-or-credit pair. When the integer column
                        // equals 1, that amount is the same column again; for any other value it
                        // comes from a different column.
                        amount = Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(427660)]);
                        row.Cells[StringTable.StringTable.GetString2(12134)].Value = amount.ToString(DatabaseProperties.ValuesFormat);
                        if (Functions.CInt(dataRow[StringTable.StringTable.GetString2(32882)]) != 1)
                        {
                            if (Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(24814)]) > 0.0)
                            {
                                amount = Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(35348)]);
                                row.Cells[StringTable.StringTable.GetString2(12514)].Value = amount.ToString(DatabaseProperties.ValuesFormat);
                            }
                            else
                            {
                                amount = Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(35348)]);
                                row.Cells[StringTable.StringTable.GetString2(12478)].Value = amount.ToString(DatabaseProperties.ValuesFormat);
                            }
                        }
                        else if (Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(24814)]) > 0.0)
                        {
                            amount = Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(427660)]);
                            row.Cells[StringTable.StringTable.GetString2(12514)].Value = amount.ToString(DatabaseProperties.ValuesFormat);
                        }
                        else
                        {
                            amount = Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(427660)]);
                            row.Cells[StringTable.StringTable.GetString2(12478)].Value = amount.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }
                    row.Cells[StringTable.StringTable.GetString2(788896)].Value = dataRow[StringTable.StringTable.GetString2(25270)];
                    row.ReadOnly = iGBool.False;
                    // The bill row's Key is replaced here, so the next result row's skip test
                    // compares against this value.
                    row.Key = dataRow[StringTable.StringTable.GetString2(66076)].ToString();
                    row.Cells[StringTable.StringTable.GetString2(32190)].Value = dataRow[StringTable.StringTable.GetString2(32190)];
                    row.Cells[StringTable.StringTable.GetString2(32044)].Value = dataRow[StringTable.StringTable.GetString2(32044)];
                }
                else
                {
                    row.Cells[StringTable.StringTable.GetString2(788772)].Value = DatabaseValues.EntryName(dataRow["SourceType"].ToString());
                    // A text value in the link column makes the row open the linked record, and
                    // the link column also becomes the row Key. Otherwise the row opens its own
                    // entry with its own key.
                    if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(651118)]))
                    {
                        selection.Kind = BillAction.OpenLinkedEntry;
                        row.Cells[StringTable.StringTable.GetString2(788896)].Value = dataRow[StringTable.StringTable.GetString2(242868)];
                        row.Key = dataRow[StringTable.StringTable.GetString2(651118)].ToString();
                    }
                    else
                    {
                        selection.Kind = BillAction.OpenEntry;
                        row.Cells[StringTable.StringTable.GetString2(788896)].Value = dataRow[StringTable.StringTable.GetString2(284362)];
                        row.Key = dataRow[StringTable.StringTable.GetString2(778328)].ToString();
                    }
                    // Only foreign-currency entries get amounts in this branch. The two tests are
                    // separate, so both cells can be filled. Example: a column value of 100 minus
                    // 15 from the CNumber column shows 85.
                    if (dataRow[StringTable.StringTable.GetString2(83526)].ToString() == ForeignCurrency)
                    {
                        if (Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(12478)]) > 0.0)
                        {
                            amount = Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(12492)]) - Functions.CNumber(dataRow[StringTable.StringTable.GetString2(4337352)]);
                            row.Cells[StringTable.StringTable.GetString2(12478)].Value = amount.ToString(DatabaseProperties.ValuesFormat);
                        }
                        if (Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(12514)]) > 0.0)
                        {
                            amount = Convert.ToDouble(dataRow[StringTable.StringTable.GetString2(12530)]) - Functions.CNumber(dataRow[StringTable.StringTable.GetString2(4337352)]);
                            row.Cells[StringTable.StringTable.GetString2(12514)].Value = amount.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }
                }
                // From here on every row, bill or entry, gets the same shared cells.
                row.Cells[StringTable.StringTable.GetString2(13206)].Value = dataRow[StringTable.StringTable.GetString2(12624)];
                row.Cells[StringTable.StringTable.GetString2(11784)].Value = dataRow[StringTable.StringTable.GetString2(12672)];
                DateTime entryDate = Functions.CDate(dataRow[StringTable.StringTable.GetString2(542392)]);
                // The date cell shows the value formatted with TimeFormat, not a full date.
                row.Cells[StringTable.StringTable.GetString2(542392)].Value = entryDate.ToString(DatabaseProperties.TimeFormat);
                row.Cells[StringTable.StringTable.GetString2(11784)].Tag = dataRow[StringTable.StringTable.GetString2(11784)];
                amount = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(31012)]);
                // The rate uses RateFormat, while amounts above use ValuesFormat, so the two can
                // show different precision.
                row.Cells[StringTable.StringTable.GetString2(31012)].Value = amount.ToString(DatabaseProperties.RateFormat);
                // Each of these paired cells is filled only when its test column has text, and the
                // two values are joined with the same separator string. Otherwise the cell stays
                // empty.
                if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(30210)]))
                {
                    row.Cells[StringTable.StringTable.GetString2(30210)].Value = string.Concat(dataRow[StringTable.StringTable.GetString2(302734)].ToString(), StringTable.StringTable.GetString2(11890), dataRow[StringTable.StringTable.GetString2(302802)].ToString());
                }
                if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(36596)]))
                {
                    row.Cells[StringTable.StringTable.GetString2(36596)].Value = string.Concat(dataRow[StringTable.StringTable.GetString2(302870)].ToString(), StringTable.StringTable.GetString2(11890), dataRow[StringTable.StringTable.GetString2(182958)].ToString());
                }
                if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(36484)]))
                {
                    row.Cells[StringTable.StringTable.GetString2(36484)].Value = string.Concat(dataRow[StringTable.StringTable.GetString2(4337382)].ToString(), StringTable.StringTable.GetString2(11890), dataRow[StringTable.StringTable.GetString2(183100)].ToString());
                }
                // Rows with the bill key column set show a joined pair, with the bill currency
                // column as the Tag. Other rows show a stored name and Tag, or a translated term
                // when the second column is empty. In that case the row is also unlocked.
                if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(66076)]))
                {
                    row.Cells[StringTable.StringTable.GetString2(12554)].Value = string.Concat(Functions.CString(dataRow[StringTable.StringTable.GetString2(4337406)]), StringTable.StringTable.GetString2(11890), Functions.CString(dataRow[StringTable.StringTable.GetString2(4337440)]));
                    row.Cells[StringTable.StringTable.GetString2(12554)].Tag = dataRow[StringTable.StringTable.GetString2(32436)];
                }
                else
                {
                    if (Functions.NoText(dataRow[StringTable.StringTable.GetString2(778352)]))
                    {
                        row.Cells[StringTable.StringTable.GetString2(12554)].Value = Translator.Term(StringTable.StringTable.GetString2(1077514));
                        row.ReadOnly = iGBool.False;
                    }
                    else
                    {
                        row.Cells[StringTable.StringTable.GetString2(12554)].Value = dataRow[StringTable.StringTable.GetString2(169074)];
                        row.Cells[StringTable.StringTable.GetString2(12554)].Tag = dataRow[StringTable.StringTable.GetString2(778352)];
                    }
                }
                row.Cells[StringTable.StringTable.GetString2(235398)].Value = StringTable.StringTable.GetString2(235398);
                // The selection read when the row is opened comes from this Tag, so Kind and Text
                // must be set before this point.
                row.Cells[StringTable.StringTable.GetString2(235398)].Tag = selection;
            }
            // Totals, layout and the extra blank row are handled once after the loop rather than
            // per row, so they see the finished set of rows.
            RefreshTotals();
            EntryGrid.RefreshLayout();
            EntryGrid.AddRowIfNeeded();
        }
    }
}
