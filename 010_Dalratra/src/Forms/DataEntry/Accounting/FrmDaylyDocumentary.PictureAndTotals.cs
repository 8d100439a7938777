/*
 * Keeps a grid's Picture flag, linked cash-type cells and the form's four totals in step with the
 * rows. Each cell change reruns SetTotals over the whole grid. UpdatePicture marks a row when an
 * image for its key exists, either as a file in the attached image folder or through a data-layer
 * file check. Validating a filled Person cell writes the agent account and the ReferenceSearch
 * value into that row. SetTotals reads CurrencyRate, lcDelegate and ValuesFormat and writes
 * FirstNumber, SecondNumber, ThirdNumber and netDifference.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using System;
using System.IO;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDaylyDocumentary : DataForm
    {
        /// <summary>
        /// Every edited cell triggers a full pass over all rows, so the totals never lag behind an
        /// edit.
        /// </summary>
        private void AutoSaveGrid_CellChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            SetTotals();
        }

        private void UpdatePicture(int row)
        {
            string url = Functions.CString(AutoSaveGrid.Rows[row].Key);
            // Keys shorter than 10 characters return early and leave the row's Picture cell
            // unchanged.
            if (url.Length < 10) return;
            // A set ImageLocation is joined directly to the key, and .jpg, .jpeg and .png are
            // checked in turn. Any match sets defaultText; no match sets null.
            if (AttachedImage.ImageLocation.Length > 0)
            {
                if (File.Exists(AttachedImage.ImageLocation + url + ".jpg") ||
                File.Exists(AttachedImage.ImageLocation + url + ".jpeg") || File.Exists(AttachedImage.ImageLocation + url + ".png"))
                    AutoSaveGrid["Picture", row] = defaultText;
                else AutoSaveGrid["Picture", row] = null;
            }
            else
            {
                // Without a local folder, a file-existence query is built from two looked-up
                // strings around the key. A count above zero marks the row.
                if (Functions.GetNumber(StringTable.StringTable.GetString2(1139960) + url +
                StringTable.StringTable.GetString2(1140054), DataAccessingType.FileExists) > 0)
                    AutoSaveGrid["Picture", row] = defaultText;
                else AutoSaveGrid["Picture", row] = null;
            }
        }

        private void AutoSaveGrid_CellValidated(XtrEnterDataGrid c,
            CellEventArgs e)
        {
            // Only non-empty cells are handled, so clearing a cell leaves the dependent cells as
            // they were.
            if (!Functions.NoText(AutoSaveGrid[e.ColIndex, e.RowIndex]))
            {
                string colName = AutoSaveGrid.Cols[e.ColIndex].Key;
                if (colName != null)
                {
                    // For the Person column, the agent account for that person goes into a
                    // looked-up column and CashType takes ReferenceSearch. A column whose key
                    // contains that looked-up name only refreshes CashType.
                    if (colName.Contains("Person"))
                    {
                        AutoSaveGrid[StringTable.StringTable.GetString2(242686), e.RowIndex] =
                        DatabaseValues.
                        AgentAccount(Functions.CString(AutoSaveGrid["Person", e.RowIndex]));
                        AutoSaveGrid["CashType", e.RowIndex] = ReferenceSearch.Value;
                    }
                    else if (colName.Contains(StringTable.StringTable.GetString2(242686)))
                        AutoSaveGrid["CashType", e.RowIndex] = ReferenceSearch.Value;
                }
            }
        }

        public void SetTotals()
        {
            // Decimal places are the characters after the first dot of the format; for example,
            // "#,0.00" gives 2. A format without a dot gives 0, so amounts round to whole numbers.
            string[] numberOfDecimals = DatabaseProperties.ValuesFormat.Split(new char[] { '.' });
            int decimals = 0;
            if (numberOfDecimals.Length > 1) decimals = numberOfDecimals[1].Length;
            double quantity = CurrencyRate.Value;
            double sumAmountLocal = 0;
            double sumAmountDollar = 0;
            double sumAmountDiffLocal = 0;
            double sumAmountDiffDollar = 0;
            string TransDirection = lcDelegate.Value;
            string secondQuantityColumn = StringTable.StringTable.GetString2(12478);
            string secondFreeQuantityColumn = StringTable.StringTable.GetString2(12514);
            string directionColumn = StringTable.StringTable.GetString2(11784);
            // A rate of zero or below skips the loop, and all four totals come out as 0.
            if (quantity > 0)
            {
                for (int i = 0; i < AutoSaveGrid.Rows.Count; i++)
                {
                    // A row counts only when Quantity plus FreeQuantity is above zero and CashType
                    // has text.
                    if (Functions.CNumber(AutoSaveGrid.Cells[i, "Quantity"].Value) +
                    Functions.CNumber(AutoSaveGrid.Cells[i, "FreeQuantity"].Value) > 0 &&
                    !Functions.NoText(AutoSaveGrid.Cells[i, "CashType"].Text))
                    {
                        // With no Currency, the difference sums use the quantities times the rate;
                        // for example, 10 × 1.5 gives 15.00. Otherwise they take the second
                        // columns as they stand.
                        if (Functions.NoText(AutoSaveGrid.Cells[i, "Currency"].Value))
                        {
                            sumAmountDiffLocal += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, "Quantity"].Value)
                            * quantity, decimals);
                            sumAmountDiffDollar += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, "FreeQuantity"].Value)
                            * quantity, decimals);
                        }
                        else
                        {
                            sumAmountDiffLocal += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, secondQuantityColumn].Value),
                            decimals);
                            sumAmountDiffDollar += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, secondFreeQuantityColumn].Value),
                            decimals);
                        }

                        // When the row's direction equals lcDelegate, the second columns are
                        // divided by the rate; for example, 15 / 1.5 gives 10. Otherwise the
                        // quantities are added as they stand. Each term is rounded before it is
                        // added.
                        if (!Functions.NoText(AutoSaveGrid.Cells[i, directionColumn].Value) &&
                        Functions.CString(AutoSaveGrid.Cells[i, directionColumn].Value) == TransDirection)
                        {
                            sumAmountLocal += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, secondQuantityColumn].Value)
                            / quantity, decimals);
                            sumAmountDollar += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, secondFreeQuantityColumn].Value) /
                            quantity, decimals);
                        }
                        else
                        {
                            sumAmountLocal += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, "Quantity"].Value),
                            decimals);
                            sumAmountDollar += Math.Round(Functions.CNumber(AutoSaveGrid.Cells[i, "FreeQuantity"].Value),
                             decimals);
                        }
                    }
                }
            }

            // ThirdNumber is the local sum minus the dollar sum, and netDifference does the same
            // for the difference sums.
            SecondNumber.Value = sumAmountDollar;
            FirstNumber.Value = sumAmountLocal;
            ThirdNumber.Value = sumAmountLocal - sumAmountDollar;
            netDifference.Value = sumAmountDiffLocal - sumAmountDiffDollar;
        }
    }
}
