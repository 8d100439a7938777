/*
 * Fills one grid row of a report from one data row and returns that row's totals for the caller to
 * add up. CalculateAggregation reads four totals from the data row. When the row has children, it
 * adds in their totals from AccumulateAccountTotals. It then either removes the grid row or writes
 * raw values, net splits and optional columns into its cells. Extra figures come from the shared
 * totalsReader, currentReader and previousReader fields, each used only when LoadDetailTable,
 * hasSecondaryColumns or hasTertiaryColumns is set.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using System.Data;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : Dalratra.Forms.Inherits.FinalReport
    {
        
        /// <summary>
        /// Takes the tree depth c, the grid row e to fill and the data row f. It returns a leading
        /// zero followed by the four totals, the secondary and tertiary sums and a count of rows
        /// kept, so a parent can add these up.
        /// </summary>
        private Double10Values CalculateAggregation(int c, TenTec.Windows.iGridLib.iGRow e, System.Data.DataRow f)
        {
            string accountKey = Functions.CString(f[StringTable.StringTable.GetString2(6330)]);
            string currencyCode = Functions.CString(f[StringTable.StringTable.GetString2(11784)]);

            // Key and level place the grid row in the tree; the children below are requested at
            // level c + 1.
            e.Key = accountKey;
            e.Level = c;
            double totalA = Functions.CNumber(f[StringTable.StringTable.GetString2(12514)]);
            double totalB = Functions.CNumber(f[StringTable.StringTable.GetString2(12478)]);
            double totalC = Functions.CNumber(f[StringTable.StringTable.GetString2(12530)]);
            double totalD = Functions.CNumber(f[StringTable.StringTable.GetString2(12492)]);
            double secondaryCredit = 0;
            double secondaryDebit = 0;
            double tertiaryCredit = 0;
            double tertiaryDebit = 0;
            double visibleCount = 0;
            // A positive value in this column marks a row with children, whose totals are folded
            // in before any cell is written.
            if (Functions.CInt(f[StringTable.StringTable.GetString2(1274200)]) > 0)
            {
                Double10Values result = AccumulateAccountTotals(c + 1, Functions.CString(f[StringTable.StringTable.GetString2(6330)]), f, true);
                // In hierarchical or sorted mode the child's first two values feed both total
                // pairs, so totalC and totalD get the same additions as totalA and totalB.
                // Otherwise each pair takes its own child values.
                if (IsHierarchical || isSorted)
                {
                    totalA += result.Value1;
                    totalB += result.Value2;
                    totalC += result.Value1;
                    totalD += result.Value2;
                }
                else
                {
                    totalA += result.Value1;
                    totalB += result.Value2;
                    totalC += result.Value3;
                    totalD += result.Value4;
                }
                // Secondary, tertiary and count values start from the children's sums, so the
                // loops further down add this row's own figures on top of them.
                secondaryDebit += result.Value5;
                secondaryCredit += result.Value6;
                tertiaryDebit += result.Value7;
                tertiaryCredit += result.Value8;
                visibleCount += result.Value9;
                // A parent row gets a visible, expanded tree button and the hover theme colour. A
                // leaf is coloured by comparing totalA with totalB.
                e.TreeButton = iGTreeButtonState.Visible;
                e.Expanded = true;
                e.ForeColor = ThemeSlotRegistry.Resolve(ThemeSlotRegistry.Hover);
            }
            else
                e.ForeColor = (totalA > totalB) ? ColorResolver.Resolve(ColorResolver.DebitColor) : ColorResolver.Resolve(ColorResolver.CreditColor);
            // With zero balances hidden, a row is dropped before any cell is written when its four
            // totals plus the child count sum to zero. Example: 0+0+0+0+0 removes the row, while
            // one kept child (count 1) keeps it.
            if (!ShowZeroBalances && (totalA + totalB + totalC + totalD + visibleCount == 0))
            {
                ReportGrid.Details.Rows.RemoveAt(e.Index);
            }
            else
            {
                // This row now counts as kept, on top of the kept children.
                visibleCount = visibleCount + 1;
                e.Cells[StringTable.StringTable.GetString2(12554)].Value = f[StringTable.StringTable.GetString2(12554)];
                e.Cells[StringTable.StringTable.GetString2(12572)].Value = f[StringTable.StringTable.GetString2(49420)];
                e.Cells[StringTable.StringTable.GetString2(12598)].Value = f[StringTable.StringTable.GetString2(12598)];
                // The totals are written crosswise: totalB goes to the cell whose id was read into
                // totalD, totalA to the one read into totalC, and the reverse for the other pair.
                e.Cells[StringTable.StringTable.GetString2(12492)].Value = totalB;
                e.Cells[StringTable.StringTable.GetString2(12530)].Value = totalA;
                e.Cells[StringTable.StringTable.GetString2(12478)].Value = totalD;
                e.Cells[StringTable.StringTable.GetString2(12514)].Value = totalC;
                if (LoadDetailTable)
                {
                    // Doubling single quotes lets the key sit inside a quoted SQL literal; a null
                    // key becomes empty.
                    string sqlKey = (accountKey ?? string.Empty).Replace("'", "''");
                    totalsReader = Functions.GetTBReader(string.Concat(new string[] { StringTable.StringTable.GetString2(1275168), sqlKey, StringTable.StringTable.GetString2(1378), BuildSelectedCodeClause, StringTable.StringTable.GetString2(1275628), sqlKey, StringTable.StringTable.GetString2(1378), BuildSelectedCodeClause, StringTable.StringTable.GetString2(8254) }), DataAccessingType.QueryString);
                    // Only the first record of the query is used; with no record the two detail
                    // cells stay as they were.
                    if (totalsReader.Read())
                    {
                        e.Cells[StringTable.StringTable.GetString2(189714)].Value = totalsReader[StringTable.StringTable.GetString2(12650)];
                        // When the reader's currency equals the row's currency, two columns are
                        // added as they are. Otherwise two other columns are added and divided by
                        // AmountField.Value. Example: (200 + 100) / 4 = 75.
                        e.Cells[StringTable.StringTable.GetString2(189748)].Value = (totalsReader.GetString(StringTable.StringTable.GetString2(11784)) == currencyCode)
                            ? totalsReader.GetDouble(StringTable.StringTable.GetString2(12492)) + totalsReader.GetDouble(StringTable.StringTable.GetString2(12530))
                            : (totalsReader.GetDouble(StringTable.StringTable.GetString2(12478)) + totalsReader.GetDouble(StringTable.StringTable.GetString2(12514))) / AmountField.Value;
                    }
                }

                // Only the larger side of each pair gets the difference and the other cell gets 0.
                // Example: totalB 150, totalA 100 gives 50 and 0.
                e.Cells[StringTable.StringTable.GetString2(1256764)].Value = (totalB > totalA) ? (totalB - totalA) : 0d;
                e.Cells[StringTable.StringTable.GetString2(1256840)].Value = (totalA > totalB) ? (totalA - totalB) : 0d;
                e.Cells[StringTable.StringTable.GetString2(899734)].Value = (totalD > totalC) ? (totalD - totalC) : 0d;
                e.Cells[StringTable.StringTable.GetString2(899792)].Value = (totalC > totalD) ? (totalC - totalD) : 0d;
                // A signed difference, unlike the split cells above, so it can be negative.
                e.Cells[StringTable.StringTable.GetString2(33276)].Value = (totalD - totalC);
                e.Cells[StringTable.StringTable.GetString2(30210)].Value = f[StringTable.StringTable.GetString2(493806)];
                e.Cells[StringTable.StringTable.GetString2(36596)].Value = f[StringTable.StringTable.GetString2(493838)];
                e.Cells[StringTable.StringTable.GetString2(36484)].Value = f[StringTable.StringTable.GetString2(493864)];
                e.Cells[StringTable.StringTable.GetString2(33522)].Value = f[StringTable.StringTable.GetString2(145942)];
                e.Cells[StringTable.StringTable.GetString2(11760)].Value = f[StringTable.StringTable.GetString2(301098)];
                e.Cells[StringTable.StringTable.GetString2(30010)].Value = f[StringTable.StringTable.GetString2(301178)];
                e.Cells[StringTable.StringTable.GetString2(30060)].Value = f[StringTable.StringTable.GetString2(303094)];
                e.Cells[StringTable.StringTable.GetString2(30110)].Value = f[StringTable.StringTable.GetString2(303174)];
                e.Cells[StringTable.StringTable.GetString2(30160)].Value = f[StringTable.StringTable.GetString2(303254)];
                e.Cells[StringTable.StringTable.GetString2(169074)].Value = f[StringTable.StringTable.GetString2(169074)];
                e.Cells[StringTable.StringTable.GetString2(302520)].Value = f[StringTable.StringTable.GetString2(302520)];
                e.Cells[StringTable.StringTable.GetString2(302600)].Value = f[StringTable.StringTable.GetString2(302600)];
                e.Cells[StringTable.StringTable.GetString2(30860)].Value = f[StringTable.StringTable.GetString2(12672)];
                e.Cells[StringTable.StringTable.GetString2(899854)].Value = (totalA > totalB) ? NegativeBalanceText : PositiveBalanceText;
                e.Cells[StringTable.StringTable.GetString2(19232)].Value = f[StringTable.StringTable.GetString2(19232)];
                e.Cells[StringTable.StringTable.GetString2(180420)].Value = f[StringTable.StringTable.GetString2(762468)];
                // Aux values for ten cells are filled from other data row columns only while
                // hasChanges is false.
                if (!hasChanges)
                {
                    e.Cells[StringTable.StringTable.GetString2(30210)].AuxValue = f[StringTable.StringTable.GetString2(527918)];
                    e.Cells[StringTable.StringTable.GetString2(36596)].AuxValue = f[StringTable.StringTable.GetString2(527798)];
                    e.Cells[StringTable.StringTable.GetString2(36484)].AuxValue = f[StringTable.StringTable.GetString2(527674)];
                    e.Cells[StringTable.StringTable.GetString2(33522)].AuxValue = f[StringTable.StringTable.GetString2(1058758)];
                    e.Cells[StringTable.StringTable.GetString2(11760)].AuxValue = f[StringTable.StringTable.GetString2(1275670)];
                    e.Cells[StringTable.StringTable.GetString2(30010)].AuxValue = f[StringTable.StringTable.GetString2(1275698)];
                    e.Cells[StringTable.StringTable.GetString2(30060)].AuxValue = f[StringTable.StringTable.GetString2(1275726)];
                    e.Cells[StringTable.StringTable.GetString2(30110)].AuxValue = f[StringTable.StringTable.GetString2(1275754)];
                    e.Cells[StringTable.StringTable.GetString2(30160)].AuxValue = f[StringTable.StringTable.GetString2(1275782)];
                    e.Cells[StringTable.StringTable.GetString2(169074)].AuxValue = f[StringTable.StringTable.GetString2(65942)];
                }

                if (hasExtraFields)
                    FillRowFromDataRow(e, f);

                if (hasSecondaryColumns)
                {
                    // The table is looked up by the key placed between two fixed strings; a null
                    // table adds nothing, but the cells below are still written.
                    System.Data.DataTable currentTable = currentReader.GetTable(StringTable.StringTable.GetString2(779550) + accountKey + StringTable.StringTable.GetString2(1378));
                    if (currentTable != null)
                    {
                        foreach (System.Data.DataRow row in currentTable.Rows)
                        {
                            // The currency comparison ignores case. Rows in CurrencySearch2's
                            // currency use the first pair of columns, and all other rows use the
                            // second pair.
                            if (Functions.CString(row[StringTable.StringTable.GetString2(11784)]).ToUpper() == CurrencySearch2.Value.ToUpper())
                            {
                                secondaryDebit += Functions.CNumber(row[StringTable.StringTable.GetString2(12492)]);
                                secondaryCredit += Functions.CNumber(row[StringTable.StringTable.GetString2(12530)]);
                            }
                            else
                            {
                                secondaryDebit += Functions.CNumber(row[StringTable.StringTable.GetString2(1275810)]);
                                secondaryCredit += Functions.CNumber(row[StringTable.StringTable.GetString2(1275828)]);
                            }
                        }
                    }
                    e.Cells[StringTable.StringTable.GetString2(1256448)].Value = secondaryDebit;
                    e.Cells[StringTable.StringTable.GetString2(1256510)].Value = secondaryCredit;
                    // As with the main totals, only the larger of the two sums gets the net
                    // amount. On a tie both cells get 0.
                    if (secondaryDebit > secondaryCredit)
                    {
                        e.Cells[StringTable.StringTable.GetString2(1256576)].Value = secondaryDebit - secondaryCredit;
                        e.Cells[StringTable.StringTable.GetString2(1256668)].Value = 0;
                    }
                    else
                    {
                        e.Cells[StringTable.StringTable.GetString2(1256576)].Value = 0;
                        e.Cells[StringTable.StringTable.GetString2(1256668)].Value = secondaryCredit - secondaryDebit;
                    }
                }

                if (hasTertiaryColumns)
                {
                    System.Data.DataTable previousTable = null;
                    // In hierarchical mode, only rows whose upper-cased currency equals
                    // currencyCode as read are added, and other rows are skipped. The other mode
                    // splits rows by CurrencySearch2 like the secondary loop.
                    if (IsHierarchical)
                    {
                        previousTable = previousReader.GetTable(StringTable.StringTable.GetString2(779550) + accountKey + StringTable.StringTable.GetString2(1378));
                        if (previousTable != null)
                        foreach (System.Data.DataRow row in previousTable.Rows)
                        {
                            if (Functions.CString(row[StringTable.StringTable.GetString2(11784)]).ToUpper() == currencyCode)
                            {
                                tertiaryDebit += Functions.CNumber(row[StringTable.StringTable.GetString2(12492)]);
                                tertiaryCredit += Functions.CNumber(row[StringTable.StringTable.GetString2(12530)]);
                            }
                        }
                    }
                    else
                    {
                        previousTable = previousReader.GetTable(StringTable.StringTable.GetString2(779550) + accountKey + StringTable.StringTable.GetString2(1378));
                        if (previousTable != null)
                        foreach (System.Data.DataRow row in previousTable.Rows)
                        {
                            if (Functions.CString(row[StringTable.StringTable.GetString2(11784)]).ToUpper() == CurrencySearch2.Value.ToUpper())
                            {
                                tertiaryDebit += Functions.CNumber(row[StringTable.StringTable.GetString2(12492)]);
                                tertiaryCredit += Functions.CNumber(row[StringTable.StringTable.GetString2(12530)]);
                            }
                            else
                            {
                                tertiaryDebit += Functions.CNumber(row[StringTable.StringTable.GetString2(1275810)]);
                                tertiaryCredit += Functions.CNumber(row[StringTable.StringTable.GetString2(1275828)]);
                            }
                        }
                    }
                    if (tertiaryDebit > tertiaryCredit)
                    {
                        e.Cells[StringTable.StringTable.GetString2(1256920)].Value = tertiaryDebit - tertiaryCredit;
                        e.Cells[StringTable.StringTable.GetString2(1257008)].Value = 0;
                    }
                    else
                    {
                        e.Cells[StringTable.StringTable.GetString2(1256920)].Value = 0;
                        e.Cells[StringTable.StringTable.GetString2(1257008)].Value = tertiaryCredit - tertiaryDebit;
                    }
                }

                // A balance counts as zero when both net differences are under 0.005. Example:
                // totalA 10.003 and totalB 10 differ by 0.003, so that pair counts as zero.
                bool isZeroBalance = !((totalD > totalC) ? totalD - totalC >= 0.005 : totalC - totalD >= 0.005)
                    && !((totalB > totalA) ? totalB - totalA >= 0.005 : totalA - totalB >= 0.005);
                // A second removal, using the 0.005 tolerance, applies to rows with no kept
                // children (count at most 1). The row is removed after its cells have been filled.
                if (!ShowZeroBalances && visibleCount <= 1 && isZeroBalance)
                    ReportGrid.Details.Rows.RemoveAt(e.Index);
            }
            // The totals are returned even when the row was removed, so the parent's sums still
            // include them.
            return new Double10Values(0, totalA, totalB, totalC, totalD, secondaryDebit, secondaryCredit, tertiaryDebit, tertiaryCredit, visibleCount);
        }
    }
}
