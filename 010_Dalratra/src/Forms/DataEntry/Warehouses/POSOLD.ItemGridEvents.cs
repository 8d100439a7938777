/*
 * Handles the sale grid of a point-of-sale form, where item buttons add or remove lines and cell
 * edits recompute each line. A click finds the line whose key column matches the button's Name,
 * changes its count and refreshes its price, tax and the form totals. Edits committed in the grid
 * run the same steps, and can also apply a pending quantity or a scale weight. Closing the form
 * runs several checks that can cancel it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POSOLD : FormDataEntry
    {
        /// <summary>
        /// A right click takes one unit off the matching line, or removes the line once its count
        /// is 1 or less. Any other click adds one unit, or fills the first empty line with a count
        /// of 1. Only the first matching line is touched, because every loop breaks on a match.
        /// </summary>
        private void OnItemGridMouseDown(object sender, MouseEventArgs e)
        {
            string itemCode = ((Control)sender).Name;
            int rowIndex = -1;
            if (e.Button == MouseButtons.Right)
            {
                for (int a = 0; a < this.itemGrid.Rows.Count; a++)
                {
                    if (Functions.CString(itemGrid[Localization.StringTable.GetString2(21854), a]) == itemCode)
                    {
                        if (Functions.CNumber(itemGrid[Localization.StringTable.GetString2(22378), a]) > 1)
                        {
                            itemGrid[Localization.StringTable.GetString2(22378), a] = Functions.CNumber(itemGrid[Localization.StringTable.GetString2(22378), a]) - 1;
                            SetItemsCost(a);
                            CalculateItemTax(a);
                            ValidateItemCode(a);
                            rowIndex = a;
                        }
                        else
                            this.itemGrid.Rows.RemoveAt(a);
                        // The break also stops the loop after RemoveAt, so it never reads rows
                        // that have shifted down. rowIndex stays -1 after a removal, so the column
                        // 26258 lookup below is skipped.
                        break;
                    }
                }
            }

            else
            {
                for (int a = 0; a < this.itemGrid.Rows.Count; a++)
                {
                    if (Functions.CString(itemGrid[Localization.StringTable.GetString2(21854), a]) == itemCode)
                    {
                        itemGrid[Localization.StringTable.GetString2(22378), a] = Functions.CNumber(itemGrid[Localization.StringTable.GetString2(22378), a]) + 1;
                        SetItemsCost(a);
                        rowIndex = a;
                        CalculateItemTax(a);
                        ValidateItemCode(a);
                        break;
                    }
                }
                // No line held this item, so it goes on the first line with an empty key column.
                // AddRowIfNeeded then keeps a free line available for the next click.
                if (rowIndex == -1)
                {
                    int itemIndex = FindEmptyRow();
                    rowIndex = itemIndex;
                    itemGrid[Localization.StringTable.GetString2(21854), itemIndex] = itemCode;
                    itemGrid[Localization.StringTable.GetString2(22378), itemIndex] = 1;
                    SetItemsCost(itemIndex);
                    CalculateItemTax(itemIndex);
                    ValidateItemCode(itemIndex);
                    itemGrid.AddRowIfNeeded();
                }
            }
            if (rowIndex > -1)
            {
                // Column 26258 is filled only while it is still empty, so a value already typed or
                // fetched for the line is kept.
                if (Functions.NoText(itemGrid[Localization.StringTable.GetString2(26258), rowIndex]))
                {
                    int itemPalletUnit = DatabaseValues.ItemDefaultUint(itemCode);
                    string itemFormula = Localization.StringTable.GetString2(26258);
                    // A default unit above 1 is appended to the formula text, formatted with table
                    // entry 10162. A unit of 1 or less leaves the formula as the bare table entry.
                    if (itemPalletUnit > 1)
                        itemFormula = string.Concat(itemFormula, itemPalletUnit.ToString(Localization.StringTable.GetString2(10162)));
                    string mySQL
            = string.Concat(new string[] { Localization.StringTable.GetString2(6482), itemFormula, Localization.StringTable.GetString2(1101064), EscapeLiteral(itemCode), Localization.StringTable.GetString2(1378) });
                    itemGrid.Cells[rowIndex, Localization.StringTable.GetString2(26258)].Value = Functions.GetString(mySQL, DataAccessingType.DefaultFormat);
                    // The cell's Tag keeps the numeric unit next to the text value fetched for the
                    // cell.
                    itemGrid.Cells[rowIndex, Localization.StringTable.GetString2(26258)].Tag = itemPalletUnit;
                }
            }

            SetTotals();
        }

        /// <summary>
        /// Doubles each single quote, the usual escape inside a quoted literal, so the value cannot
        /// end the literal early. A null value comes back as null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the index of the first row whose key column is blank, and 0 when no row is
        /// blank.
        /// </summary>
        private int FindEmptyRow()
        {
            for (int a = 0; a < this.itemGrid.Rows.Count; a++)
                if (Functions.NoText(itemGrid[Localization.StringTable.GetString2(21854), a]))
                    return a;
            return 0;
        }

        /// <summary>
        /// Looks up the unit price from the key column, the integer part of column 26258 and
        /// myPriceType, then stores price times count in column 22354. For example, a price of 2.5
        /// and a count of 4 give 10.
        /// </summary>
        public void SetItemsCost(int Rx)
        {
            itemGrid[Localization.StringTable.GetString2(27558), Rx] = DatabaseValues.ItemPrice(Convert.ToString(itemGrid[Localization.StringTable.GetString2(21854), Rx]), (int)EnCoding.Val(itemGrid[Localization.StringTable.GetString2(26258), Rx]), myPriceType);
            itemGrid[Localization.StringTable.GetString2(22354), Rx] = EnCoding.Val(itemGrid[Localization.StringTable.GetString2(27558), Rx]) * EnCoding.Val(itemGrid[Localization.StringTable.GetString2(22378), Rx]);
        }

        private void OnItemGridAfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            double oldCost;
            // A row whose key was cleared has every cell set to null, and the price, tax and
            // totals steps below are skipped for it.
            if (Functions.NoText(itemGrid[Localization.StringTable.GetString2(21854), e.RowIndex]))
            {
                foreach (iGCell cell in this.itemGrid.Rows[e.RowIndex].Cells)
                    cell.Value = null;
                return;
            }
            if (itemGrid.Cols[e.ColIndex].Key == Localization.StringTable.GetString2(21854) || itemGrid.Cols[e.ColIndex].Key == Localization.StringTable.GetString2(26258))
            {
                // A pending quantity is written into column 26258 once and then reset to 0, so it
                // does not carry over to later edits.
                if (PendingQuantity > 0)
                {
                    itemGrid[Localization.StringTable.GetString2(26258), e.RowIndex] = PendingQuantity;
                    PendingQuantity = 0;
                }
                SetItemsCost(e.RowIndex);
                if (scaleWeight > 0)
                {
                    // oldCost is read after SetItemsCost, so it holds the price just looked up,
                    // not the value from before the edit.
                    oldCost = EnCoding.Val(itemGrid[Localization.StringTable.GetString2(27558), e.RowIndex]);
                    itemGrid[Localization.StringTable.GetString2(22354), e.RowIndex] = scaleWeight;
                    // When isDirty is set, the count is worked back from the weight, so 7.5 at a
                    // price of 2.5 gives a count of 3; a price of 0 leaves the count as it is.
                    // Otherwise the weight also replaces the price.
                    if (isDirty)
                    {
                        if (oldCost > 0)
                            itemGrid[Localization.StringTable.GetString2(22378), e.RowIndex] = scaleWeight / oldCost;
                    }
                    else
                        itemGrid[Localization.StringTable.GetString2(27558), e.RowIndex] = scaleWeight;
                    // The weight is reset to 0 so that it applies to this one commit only.
                    scaleWeight = 0;
                }
            }

            if (itemGrid.Cols[e.ColIndex].Key == Localization.StringTable.GetString2(21854) || itemGrid.Cols[e.ColIndex].Key == Localization.StringTable.GetString2(26258) || itemGrid.Cols[e.ColIndex].Key == Localization.StringTable.GetString2(22378))
            {
                ValidateItemCode(e.RowIndex);
            }

            // A count of 0 is set to 1, and the line value is made equal to the price, so a line
            // is never left at a value of 0.
            if (EnCoding.Val(itemGrid[Localization.StringTable.GetString2(22378), e.RowIndex]) == 0)
            {
                itemGrid[Localization.StringTable.GetString2(22378), e.RowIndex] = 1;
                itemGrid[Localization.StringTable.GetString2(22354), e.RowIndex] = itemGrid[Localization.StringTable.GetString2(27558), e.RowIndex];

            }

            CalculateItemTax(e.RowIndex);

            SetTotals();

            // Passes the line value as text, together with the text shown in amountView, to
            // SendScaleLines.
            SendScaleLines(Functions.CString(itemGrid[Localization.StringTable.GetString2(22354), e.RowIndex]), amountView.Text);
        }

        /// <summary>
        /// Runs only for rows with a key and only when the agent allows tax, or when no agent is
        /// chosen and the first pay term is selected. The fetched rate goes into column 22024 and
        /// the amount into column 22098, as rate times line value / 100. For example, a rate of 15
        /// on 200 gives 30.
        /// </summary>
        private void CalculateItemTax(int c)
        {
            if (!Functions.NoText(itemGrid[Localization.StringTable.GetString2(21854), c]))
            {
                if (DatabaseValues.AllowTaxForAgent(AgentSearch.Value) || (CmbPayTerm.SelectedIndex == 0 && AgentSearch.Value.Length == 0))
                {
                    double itemCost
            = Functions.GetNumber(string.Concat(Localization.StringTable.GetString2(449118), Convert.ToString(itemGrid[Localization.StringTable.GetString2(21854), c]).Replace("'", "''"), Localization.StringTable.GetString2(1378)), DataAccessingType.DefaultFormat);
                    itemGrid[Localization.StringTable.GetString2(22024), c] = itemCost;
                    itemGrid[Localization.StringTable.GetString2(22098), c] = itemCost * Functions.CNumber(itemGrid[Localization.StringTable.GetString2(22354), c]) / 100;
                }
            }
        }

        private void ValidateItemCode(int c)
        {
            string itemCode = Functions.CString(itemGrid[Localization.StringTable.GetString2(21854), c]);
            if (itemCode.Length > 0)
            {
            }
        }

        /// <summary>
        /// The sender's Name is the value that was picked. Type buttons are reloaded only when the
        /// lookup returns a number above 0, but the item buttons are always reloaded using the
        /// sender's BackColor.
        /// </summary>
        private void OnPosTypeChanged(object sender, EventArgs e)
        {
            string newValue = ((Control)sender).Name;
            if (Functions.GetNumber(string.Concat(new string[] { Localization.StringTable.GetString2(205604), EscapeLiteral(SrhPOSType.Value), Localization.StringTable.GetString2(45894), EscapeLiteral(newValue), Localization.StringTable.GetString2(1378) }), DataAccessingType.DefaultFormat) > 0)
                LoadPosTypeButtons(newValue);
            LoadItemButtons(newValue, ((Control)sender).BackColor);
            GroupButtonsPanel.Text = ((Control)sender).Text;
        }

        /// <summary>
        /// Totals are not recalculated while InShowRecord is set.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        { if (!InShowRecord) SetTotals(); }

        private void OnShowRestaurantClick(object sender, EventArgs e)
        {
            Forms.ViewData.Restaurant.RestaurantView view = new Forms.ViewData.Restaurant.RestaurantView();
            view.ShowME(SrhPOSType.Value, false);
        }

        /// <summary>
        /// Discounts are applied before CheckBill so the check includes them; the print variant
        /// differs only in passing true as the third argument.
        /// </summary>
        private void OnCheckBillClick(object sender, System.EventArgs e)
        { ApplyBillDiscounts(); DatabaseValues.CheckBill(CurrentGuide, false, false, 0); RefreshButtons(); }

        private void OnCheckBillWithPrintClick(object sender, System.EventArgs e)
        { ApplyBillDiscounts(); DatabaseValues.CheckBill(CurrentGuide, false, true, 0); RefreshButtons(); }

        /// <summary>
        /// Discounts are recorded only when partInput holds a number above 0, together with the
        /// rate and the selected currency.
        /// </summary>
        private void ApplyBillDiscounts()
        {
            if (partInput.Number > 0)
                DatabaseValues.CheckBillDiscounts(CurrentGuide, partInput.Number, NmbRate.Number, SrhCurrency.Value);
        }

        /// <summary>
        /// BillDate is set to the current time before the checks run. Each check runs only if the
        /// ones before it did not cancel the close.
        /// </summary>
        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            BillDate.Value = DateTime.Now;
            e.Cancel = !AllowDiscounts();
            if (!e.Cancel) e.Cancel = CanSaveWithoutItems;
            if (!e.Cancel) e.Cancel = !ValidateSelectedItems();
        }

        /// <summary>
        /// Counts rows that have a count above 0 but no positive value in column 27558. For a
        /// single such row the user is asked to confirm; a refusal moves the current cell to that
        /// row's column 27558 cell and returns false. With more than one such row a message gives
        /// the count, and true is still returned.
        /// </summary>
        private bool ValidateSelectedItems()
        {
            int lineCheckTax = -1;
            int checkes = 0;
            for (int i = 0; i < itemGrid.Rows.Count; i++)
            {
                if (Functions.CNumber(itemGrid[Localization.StringTable.GetString2(22378), i]) > 0 && !(Functions.CNumber(itemGrid.Cells[i, Localization.StringTable.GetString2(27558)].Value) > 0))
                {
                    lineCheckTax = i;
                    checkes++;
                }
            }
            if (checkes == 1)
            {
                string controlString = string.Concat(new string[] { Translator.Term(Localization.StringTable.GetString2(25644)), Localization.StringTable.GetString2(8186), Convert.ToString(itemGrid.Cells[lineCheckTax, Localization.StringTable.GetString2(21854)].Value), Localization.StringTable.GetString2(8186), Translator.Term(Localization.StringTable.GetString2(1320630)) });
                if (!Functions.BooleanMessege(controlString))
                {
                    itemGrid.CurCell = itemGrid.Cells[lineCheckTax, Localization.StringTable.GetString2(27558)];
                    return false;
                }
            }

            else if (checkes > 1)
            {
                string controlString = string.Concat(new string[] { Translator.Term(Localization.StringTable.GetString2(1114132)), Localization.StringTable.GetString2(8186), checkes.ToString(), Localization.StringTable.GetString2(8186), Translator.Term(Localization.StringTable.GetString2(1114154)) });
                Functions.MsgBox(controlString);
            }
            return true;
        }

        /// <summary>
        /// Sets the pay-term combo back to DefaultPayType and clears IsChanging.
        /// </summary>
        private void RestorePayTerm()
        {
            CmbPayTerm.SelectedValue = DefaultPayType;
            IsChanging = false;
        }
    }
}
