/*
 * Walks the item table one row per call and writes recalculated prices into the selected price
 * columns through built SQL update statements. ProcessItemRow picks a price source from the radio
 * buttons and combo box, then hands a price, or a function that yields one, to
 * UpdateSelectedColumns, which calls UpdateItemColumn once for each column flagged through the
 * form's indexer. UpdateFromItemPrice instead joins every flagged column into one SET clause and
 * runs a single statement. The fields lastSelectedIndex, newPrice and setClause carry state
 * between these calls, and the progress bar advances with the index.
 */
#region Using Directives

using System;

using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;

#endregion

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagement : XtrCloseForm
    {
        /// <summary>
        /// Handles the row at lastSelectedIndex and then moves the index on by one, so repeated
        /// calls go through the table in order.
        /// </summary>
        private void ProcessItemRow()
        {
            // Once the index has passed the last row, OnTimerElapsed is called instead and nothing
            // is updated.
            if (lastSelectedIndex >= itemTable.Rows.Count)
                OnTimerElapsed();
            else
            {
                // The count shown is one-based, so index 0 displays as "1 of" the pageIndex total,
                // followed by the text in the row's second column.
                labelLinked.Text = (lastSelectedIndex + 1) + " of " + pageIndex + " Items.\r\n" +
                                     Functions.CString(itemTable.Rows[lastSelectedIndex][1]);
                // The cast makes the division floating point, so index 25 with a total of 100
                // gives 0.25 × 100 = 25 rather than an integer quotient of 0.
                statusLabel.Text = ((double) lastSelectedIndex/pageIndex*100).ToString(StringTable.StringTable.GetString2(30906)) +
                                   "% Completed. Please Wait.";
                string ItemCode = Functions.CString(itemTable.Rows[lastSelectedIndex]["Code"]);
                // Single quotes are doubled so the code can sit inside a quoted SQL literal, for
                // example O'Neil becomes O''Neil; a null code stays null.
                string SqlItemCode = ItemCode == null ? null : ItemCode.Replace("'", "''");
                // In counter mode the chosen combo text is matched against string-table entries to
                // pick where the base price comes from.
                if (radioCounters.Checked)
                {
                    string Source = Functions.CString(comboCounterType.SelectedItem);
                    if (Source == StringTable.StringTable.GetString2(12122))
                    {
                        // Here the typed text alone is evaluated and rounded, and the result is
                        // stored once in newPrice, so every selected column gets the same value.
                        newPrice = RoundPrice(Functions.Calculate(textCounterName.Text));
                        UpdateSelectedColumns(() => newPrice,
                                              StringTable.StringTable.GetString2(1523276),
                                              StringTable.StringTable.GetString2(1523344), SqlItemCode);
                    }
                    else if (Source == StringTable.StringTable.GetString2(385880))
                        UpdateFromItemPrice(ItemCode, SqlItemCode, PriceType.Invoice);
                    else if (Source == StringTable.StringTable.GetString2(385918))
                        UpdateFromItemPrice(ItemCode, SqlItemCode, PriceType.CreditMemo);
                    else if (Source == StringTable.StringTable.GetString2(191494))
                        UpdateFromItemPrice(ItemCode, SqlItemCode, PriceType.InvoicePayment);
                    else if (Source == StringTable.StringTable.GetString2(191072))
                        UpdateFromItemPrice(ItemCode, SqlItemCode, PriceType.PurchaseOrderPayment);
                    else if (Source == StringTable.StringTable.GetString2(217860))
                        UpdateFromCost("SELECT CurrentCost FROM CompanyLine WHERE (ItemCode = '", SqlItemCode);
                    else if (Source == StringTable.StringTable.GetString2(217896))
                        UpdateFromCost(StringTable.StringTable.GetString2(1523546), SqlItemCode);
                    else if (Source == StringTable.StringTable.GetString2(1522486))
                    {
                        // Reads a single lookup price using the item code, the chosen lookup entry
                        // and the numeric price value.
                        double LookupPrice = Functions.GetNumber(
                            string.Concat(StringTable.StringTable.GetString2(1523736), SqlItemCode,
                                          StringTable.StringTable.GetString2(1523854),
                                          Functions.CString(comboLookup.SelectedItem),
                                          StringTable.StringTable.GetString2(1523900), numericPrice.Value),
                            DataAccessingType.Full);
                        // A double plus a string concatenates, so a lookup price of 12.5 with the
                        // text "*1.1" passes "12.5*1.1" to Functions.Calculate.
                        UpdateSelectedColumns(() => RoundPrice(Functions.Calculate(LookupPrice + textCounterName.Text)),
                                              StringTable.StringTable.GetString2(1523936),
                                              StringTable.StringTable.GetString2(1523996), SqlItemCode);
                    }
                    else
                    {
                        // Any other source text goes straight into the query as the selected
                        // expression, with the escaped code placed in the condition.
                        string Query = StringTable.StringTable.GetString2(6482) + Source +
                                       StringTable.StringTable.GetString2(1101064) + SqlItemCode +
                                       StringTable.StringTable.GetString2(1378);
                        // The query runs inside the lambda, so it is executed again for each
                        // selected column.
                        UpdateSelectedColumns(
                            () => RoundPrice(Functions.Calculate(Functions.GetNumber(Query, DataAccessingType.Full) +
                                                                 textCounterName.Text)),
                            StringTable.StringTable.GetString2(150032),
                            StringTable.StringTable.GetString2(150032), SqlItemCode);
                    }
                }
                else if (radioInvoices.Checked)
                {
                    // In invoice mode the query text comes from viewFunction, and a fixed prefix
                    // is added unless it already starts with the expected keyword, compared in
                    // upper case.
                    string Query = viewFunction.Value.ToString();
                    if (!Query.ToUpper().StartsWith(StringTable.StringTable.GetString2(10288)))
                        Query = StringTable.StringTable.GetString2(6482) + Query;
                    Query = StringTable.StringTable.GetString2(1524056) + Query + StringTable.StringTable.GetString2(8254);
                    // FormulaPrice is worked out once, before the lambda, so all selected columns
                    // receive the same number.
                    double FormulaPrice = Functions.GetNumber(Query + StringTable.StringTable.GetString2(1101064) +
                                                              SqlItemCode + StringTable.StringTable.GetString2(1378),
                                                              DataAccessingType.Full);
                    UpdateSelectedColumns(() => FormulaPrice,
                                          StringTable.StringTable.GetString2(1523936),
                                          StringTable.StringTable.GetString2(1523996), SqlItemCode);
                }
                // The index and the progress bar move on only after this row's updates have been
                // issued.
                lastSelectedIndex++;
                progressBar.Value = progressBar.Value + 1;
            }
        }

        /// <summary>
        /// Builds one combined SET clause for every flagged column, based on the item's price for
        /// the given price type, so a single statement updates the row.
        /// </summary>
        private void UpdateFromItemPrice(string ItemCode, string SqlItemCode, PriceType SourceType)
        {
            // setClause is a field shared between calls, so it is cleared first to stop the
            // previous item's assignments from carrying over.
            setClause = "";
            double Price = DatabaseValues.ItemPrice(ItemCode, "", 1, SourceType,
                                                    DatabaseProperties.DefaultCurrency, 1, searchCostCenter.Value,
                                                    searchProject.Value, searchBranch.Value, "");
            // As in the lookup case, the price and the typed text are joined into one expression
            // string before it is evaluated and rounded.
            newPrice = RoundPrice(Functions.Calculate(Price + textCounterName.Text));
            if (this[StringTable.StringTable.GetString2(1521992)])
                setClause = StringTable.StringTable.GetString2(208586) + Functions.CString(comboReports.SelectedItem) +
                            StringTable.StringTable.GetString2(210238) + newPrice;
            if (this[StringTable.StringTable.GetString2(1522068)])
            {
                // A comma is added only when an earlier part exists, so if only the second column
                // is flagged the clause has no leading separator.
                if (setClause.Length > 0) setClause = setClause + ", ";
                setClause = string.Concat(setClause, StringTable.StringTable.GetString2(208586),
                                          Functions.CString(comboReports.SelectedItem),
                                          StringTable.StringTable.GetString2(1523266), newPrice,
                                          StringTable.StringTable.GetString2(1523402));
            }
            if (this[StringTable.StringTable.GetString2(1522146)])
            {
                if (setClause.Length > 0) setClause = setClause + ", ";
                setClause = string.Concat(setClause, StringTable.StringTable.GetString2(208586),
                                          Functions.CString(comboReports.SelectedItem),
                                          StringTable.StringTable.GetString2(1523334), newPrice,
                                          StringTable.StringTable.GetString2(1523426));
            }
            // No statement runs when no column is flagged and the clause stays empty.
            if (setClause.Length > 0)
                Functions.ExcuteThis(StringTable.StringTable.GetString2(1523450) + setClause +
                                     StringTable.StringTable.GetString2(150032) + SqlItemCode +
                                     StringTable.StringTable.GetString2(1378));
        }

        /// <summary>
        /// QueryStart must end inside an open quote, because the code is followed by "')" to close
        /// the literal and a condition that the default vendor code is null.
        /// </summary>
        private void UpdateFromCost(string QueryStart, string SqlItemCode)
        {
            UpdateSelectedColumns(
                () => RoundPrice(Functions.Calculate(
                    Functions.GetNumber(QueryStart + SqlItemCode + "') AND (DefaultVendorCode IS NULL)",
                                        DataAccessingType.Full) + textCounterName.Text)),
                StringTable.StringTable.GetString2(1523276),
                StringTable.StringTable.GetString2(1523344), SqlItemCode);
        }

        /// <summary>
        /// GetPrice is called once for each flagged column, so a query-based lambda reaches the
        /// database up to three times per item. The first column always uses a fixed tail, while
        /// the other two use the tails the caller passes in.
        /// </summary>
        private void UpdateSelectedColumns(Func<double> GetPrice, string SecondTail, string ThirdTail, string SqlItemCode)
        {
            if (this[StringTable.StringTable.GetString2(1521992)])
                UpdateItemColumn(StringTable.StringTable.GetString2(210238), GetPrice(),
                                 StringTable.StringTable.GetString2(150032), SqlItemCode);
            if (this[StringTable.StringTable.GetString2(1522068)])
                UpdateItemColumn(StringTable.StringTable.GetString2(1523266), GetPrice(), SecondTail, SqlItemCode);
            if (this[StringTable.StringTable.GetString2(1522146)])
                UpdateItemColumn(StringTable.StringTable.GetString2(1523334), GetPrice(), ThirdTail, SqlItemCode);
        }

        /// <summary>
        /// Builds the update from a string-table prefix, the report chosen in comboReports, the
        /// column-specific middle, the price, the tail, the escaped item code and a closing string,
        /// and then runs it.
        /// </summary>
        private void UpdateItemColumn(string Middle, double Price, string Tail, string SqlItemCode)
        {
            Functions.ExcuteThis(StringTable.StringTable.GetString2(1523226) +
                                 Functions.CString(comboReports.SelectedItem) + Middle + Price.ToString() + Tail +
                                 SqlItemCode + StringTable.StringTable.GetString2(1378));
        }
    }
}
