/*
 * Handles the service bill's price, tax and payment events. Grid edits go through
 * OnItemCellChanged, which picks a check by column key: stock check, RecalcRowTax, CanChangePrices
 * or ValidateDiscountLimits. It then calls CalculateTotals unless InShowData is set. A rejected
 * edit puts back BillGrid.LastCellValue and re-runs XtrGridTools.RecalcRow, so the cells that
 * depend on it match again. The payment method controls the agent-account helper and which balance
 * controls show. LoadAgentAccountsIntoGrid keeps the detail grid's account column filled for the
 * chosen agent.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Service;

public partial class ServiceBill : FormDataEntryDalratra
{
    /// <summary>
    /// On hover over any of four detail columns, shows the row's share of GrossTotal as a
    /// percentage. The sum of the first pair of columns decides whether a tip appears at all. If
    /// the row's account matches AccountSearch, that sum is used as is. Otherwise the second pair
    /// is summed and passed through Ratio with ExchangeRate. Example: a share of 50 on a gross
    /// total of 200 gives 0.25 * 100 = 25 before formatting.
    /// </summary>
    private void ShowPriceTipOnHover(object c, iGCellMouseEnterLeaveEventArgs e)
    {
        double num = default(double);
        string key = DetailGrid.Cols[e.ColIndex].Key;
        if (key == StringTable.StringTable.GetString2(29788) || key == StringTable.StringTable.GetString2(168728) || key == StringTable.StringTable.GetString2(83554) || key == StringTable.StringTable.GetString2(168760))
        {
            num = Dalratra.Classes.Functions.CNumber(DetailGrid[StringTable.StringTable.GetString2(29788), e.RowIndex]) + Dalratra.Classes.Functions.CNumber(DetailGrid[StringTable.StringTable.GetString2(83554), e.RowIndex]);
            // Rows whose first pair sums to zero or less get no tooltip, so empty rows stay
            // silent.
            if (!(num > 0.0))
            {
                return;
            }
            if (Dalratra.Classes.Functions.CString(DetailGrid[StringTable.StringTable.GetString2(11784), e.RowIndex]).ToUpper() == AccountSearch.Value.ToUpper())
            {
                ShowTip(DetailGrid, e.Bounds.Location, StringTable.StringTable.GetString2(72798) + (Dalratra.Classes.Functions.Ratio(num, GrossTotal.Value) * 100.0).ToString(StringTable.StringTable.GetString2(1114626)));
                return;
            }
            // The row belongs to another account, so its other pair of amounts is used, adjusted
            // by ExchangeRate.
            num = Dalratra.Classes.Functions.Ratio(Dalratra.Classes.Functions.CNumber(DetailGrid[StringTable.StringTable.GetString2(168728), e.RowIndex]) + Dalratra.Classes.Functions.CNumber(DetailGrid[StringTable.StringTable.GetString2(168760), e.RowIndex]), ExchangeRate.Value);
            ShowTip(DetailGrid, e.Bounds.Location, StringTable.StringTable.GetString2(72798) + (Dalratra.Classes.Functions.Ratio(num, GrossTotal.Value) * 100.0).ToString(StringTable.StringTable.GetString2(1114626)));
        }
    }
    /// <summary>
    /// Raised by the prices menu attached in OnFormLoad, so picking a price updates the totals.
    /// </summary>
    private void OnPriceChanged(object c, EventArgs e)
    {
        CalculateTotals();
    }
    private void OnInitializeEmpty()
    {
    }
    private void OnInitCompleted(object c, EventArgs e)
    {
    }
    private void OnDisposePlaceholder()
    {
    }
    private void OnKeyDownEnterConfirm(object c, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            OnConfirmEntry();
        }
    }
    /// <summary>
    /// Confirms only while isEnabled is false.
    /// </summary>
    private void OnAfterEditConfirm(object c, EventArgs e)
    {
        if (!isEnabled)
        {
            OnConfirmEntry();
        }
    }
    private void OnConfirmEntry()
    {
    }
    /// <summary>
    /// LoadBillData must set BillReader. If it is still null, CancelOpenForm is set and nothing
    /// else is built. actionButton is shown only when IsPrintRequired is true, and btnShowEntry
    /// only when it is false.
    /// </summary>
    private void OnFormLoad(object c, EventArgs e)
    {
        LoadBillData();
        if (BillReader == null)
        {
            base.CancelOpenForm = true;
            return;
        }
        BuildBillColumns();
        actionButton.Visible = IsPrintRequired;
        // The prices menu works on BillGrid with the current rate, agent, account, warehouse and
        // currency controls. Its PriceChanged event feeds OnPriceChanged.
        Dalratra.Controls.ControlsLibraries.AddPricesMenu(BillGrid, ExchangeRate, ItemSearch, AccountSearch, searchWarehouse, currencySearch, null, null, null).PriceChanged += new EventHandler(OnPriceChanged);
        if (!IsPrintRequired)
        {
            Dalratra.Controls.ControlsLibraries.PrepareButtonForShowEntry(btnShowEntry, this, true);
        }
        btnShowEntry.Visible = !IsPrintRequired;
    }
    /// <summary>
    /// First hides the cost center and Balance and resets actionButton, then each case shows only
    /// what it needs. Indices 1 and 3 turn on the agent-account helper and show Balance. Indices 0
    /// and 2 fill SrhAgAccount with a default, except while InShowData is set, so a saved bill
    /// keeps its stored account.
    /// </summary>
    private void OnPayMethodChanged(object c, EventArgs e)
    {
        addAgentAccount.Active = CmbPayMethod.SelectedIndex == 1;
        ItemSearch.IsNeeded = addAgentAccount.Active;
        searchCostCenter.Visible = false;
        Balance.Visible = false;
        actionButton.Visible = IsPrintRequired;
        switch (CmbPayMethod.SelectedIndex)
        {
            case 0:
                if (!InShowData)
                {
                    SrhAgAccount.Value = ReferenceDefault;
                }
                break;
            case 1:
                addAgentAccount.RecalcForAgent();
                // The action button is offered only when an agent code is known.
                actionButton.Visible = agentCode.Length > 0;
                Balance.Visible = true;
                break;
            case 2:
                if (!InShowData)
                {
                    SrhAgAccount.Value = accountCode;
                }
                break;
            case 3:
                {
                    Balance.Visible = true;
                    addAgentAccount.Active = true;
                    addAgentAccount.RecalcForAgent();
                    // The note dialog opens only on a live change and only when a form code is
                    // configured.
                    if (InShowData || !(chequeFormCode.Length > 0))
                    {
                        break;
                    }
                    // RunCommand returns the form to show. When it is the note form, it is first
                    // given the agent's account (or an empty text when no agent is chosen) and the
                    // amount still due. Example: NetTotal 1000 and Balance 300 give 700.
                    Form val = (Form)DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(27440), 0, chequeFormCode, "");
                    if (val.GetType().Name == StringTable.StringTable.GetString2(27460))
                    {
                        StringAndDouble noteValue = default(StringAndDouble);
                        noteValue.Txt = (ItemSearch.Value.Length > 0) ? Dalratra.Classes.DatabaseValues.AgentAccount(ItemSearch.Value) : "";
                        noteValue.Value = NetTotal.Value - Balance.Value;
                        ((SingleNotePaper)val).TempValue = noteValue;
                    }
                    val.ShowDialog(this);
                    break;
                }
        }
        // The cost center is required exactly when it is visible.
        searchCostCenter.IsNeeded = searchCostCenter.Visible;
    }
    /// <summary>
    /// Sets a row's tax from a per-item setting. It does this only when the agent allows tax, or
    /// the payment method is index 0 with no agent chosen. When amountPair.IntKey is positive, the
    /// setting is a percent of an amount column. It is rounded with amountPair.Value and the
    /// RoundType taken from IntKey. Example: 200 * 15 / 100 = 30 before rounding. Otherwise the raw
    /// setting goes into a different column. Each branch then recalculates the row from the column
    /// it wrote.
    /// </summary>
    private void RecalcRowTax(int c)
    {
        if (DatabaseValues.AllowTaxForAgent(ItemSearch.Value) || (CmbPayMethod.SelectedIndex == 0 && ItemSearch.Value.Length == 0))
        {
            double num = Functions.GetNumber(StringTable.StringTable.GetString2(449118) + BillGrid[StringTable.StringTable.GetString2(21854), c].ToString() + StringTable.StringTable.GetString2(1378), DataAccessingType.Setting);
            if (amountPair.IntKey > 0)
            {
                num = BillGrid.GetNumber(c, StringTable.StringTable.GetString2(22354)) * num / 100.0;
                num = Functions.GetRound(num, amountPair.Value, (RoundType)amountPair.IntKey);
                BillGrid[StringTable.StringTable.GetString2(22098), c] = num;
                XtrGridTools.RecalcRow(c, (XtrColInformations)BillGrid.Cols[StringTable.StringTable.GetString2(22098)].Tag, BillGrid);
            }
            else
            {
                BillGrid[StringTable.StringTable.GetString2(22024), c] = num;
                XtrGridTools.RecalcRow(c, (XtrColInformations)BillGrid.Cols[StringTable.StringTable.GetString2(22024)].Tag, BillGrid);
            }
        }
    }
    /// <summary>
    /// Rows with no item code skip all checks but still refresh totals. Stock checks run only when
    /// billStatus is negative.
    /// </summary>
    private void OnItemCellChanged(XtrEditableGrid c, CellEventArgs e)
    {
        if (!Functions.NoText(BillGrid[StringTable.StringTable.GetString2(21854), e.RowIndex]))
        {
            string key = BillGrid.Cols[e.ColIndex].Key;
            if (key == StringTable.StringTable.GetString2(21854))
            {
                if (billStatus < 0)
                {
                    if (DatabaseVoids.CheckItmQuantity(billStatus, Dalratra.Classes.Functions.CString(BillGrid[StringTable.StringTable.GetString2(21854), e.RowIndex]), Dalratra.Classes.Functions.CNumber(BillGrid[StringTable.StringTable.GetString2(22378), e.RowIndex]), allowEdit, allowDelete, currencySearch.Value, Dalratra.Classes.Functions.CInt(BillGrid[StringTable.StringTable.GetString2(26258), e.RowIndex])))
                    {
                        RecalcRowTax(e.RowIndex);
                    }
                    else
                    {
                        if (AccessLevel.MinusOut < 1)
                        {
                            BillGrid.RemoveRow(e.RowIndex);
                        }
                        // A removed row returns before CalculateTotals. If MinusOut allows
                        // negative stock, the row is kept but untaxed.
                        return;
                    }
                }
            }
            else if (key == StringTable.StringTable.GetString2(22378) || key == StringTable.StringTable.GetString2(26228))
            {
                if (billStatus < 0 && !DatabaseVoids.CheckItmQuantity(billStatus, Dalratra.Classes.Functions.CString(BillGrid[StringTable.StringTable.GetString2(21854), e.RowIndex]), Dalratra.Classes.Functions.CNumber(BillGrid[StringTable.StringTable.GetString2(22378), e.RowIndex]), allowEdit, allowDelete, currencySearch.Value, Dalratra.Classes.Functions.CInt(BillGrid[StringTable.StringTable.GetString2(26258), e.RowIndex])))
                {
                    if (AccessLevel.MinusOut < 1)
                    {
                        // A quantity that fails the stock check is zeroed, unless negative stock
                        // is allowed.
                        BillGrid[e.ColIndex, e.RowIndex] = 0;
                    }
                    return;
                }
                RecalcRowTax(e.RowIndex);
            }
            else if (key == StringTable.StringTable.GetString2(27558) || key == StringTable.StringTable.GetString2(22354))
            {
                if (!CanChangePrices(e.RowIndex))
                {
                    BillGrid[e.ColIndex, e.RowIndex] = BillGrid.LastCellValue;
                    XtrGridTools.RecalcRow(e.RowIndex, (XtrColInformations)BillGrid.Cols[e.ColIndex].Tag, BillGrid);
                }
                // Runs even after a revert, so the tax follows the restored price.
                RecalcRowTax(e.RowIndex);
            }
            else if (key == StringTable.StringTable.GetString2(22098) || key == StringTable.StringTable.GetString2(22024) || key == StringTable.StringTable.GetString2(22044) || key == StringTable.StringTable.GetString2(22074) || key == StringTable.StringTable.GetString2(21970) || key == StringTable.StringTable.GetString2(22000))
            {
                // Discount-type edits are limited by the same markup and discount bounds as
                // prices.
                if (!ValidateDiscountLimits(e.RowIndex))
                {
                    BillGrid[e.ColIndex, e.RowIndex] = BillGrid.LastCellValue;
                    XtrGridTools.RecalcRow(e.RowIndex, (XtrColInformations)BillGrid.Cols[e.ColIndex].Tag, BillGrid);
                }
            }
        }
        if (!InShowData)
        {
            CalculateTotals();
        }
    }
    /// <summary>
    /// Admins and users with the permission matching the item's stock kind may set any price.
    /// Everyone else falls back to ValidateDiscountLimits, so a price within the allowed band is
    /// still accepted.
    /// </summary>
    private bool CanChangePrices(int c)
    {
        if (Statics.IsAdminGroup)
        {
            return true;
        }
        // The store-item permission only counts for stock items; the service-item permission below
        // only counts for items that are not stock items.
        bool isStockItem = DatabaseValues.ItemIsStockItem(BillGrid[StringTable.StringTable.GetString2(21854), c].ToString());
        if (isStockItem && AccessLevel.ChangePricesStoreItems > 0)
        {
            return true;
        }
        if (!isStockItem && AccessLevel.ChangePricesServiceItems > 0)
        {
            return true;
        }
        return ValidateDiscountLimits(c);
    }
    /// <summary>
    /// Compares the row's entered value with a reference: the item's list price for its unit column
    /// times the quantity. The entered value, less one column, may exceed the reference by at most
    /// ExtraRatio percent and fall below it by at most DiscountRatio percent. Posted and unposted
    /// bills use separate ratios. Example: reference 100, ExtraRatio 10 and DiscountRatio 5 allow
    /// 95 to 110. A zero or negative reference skips both checks, and admins always pass.
    /// </summary>
    private bool ValidateDiscountLimits(int c)
    {
        if (Statics.IsAdminGroup)
        {
            return true;
        }
        double num = Dalratra.Classes.Functions.CNumber(BillGrid[StringTable.StringTable.GetString2(22378), c]);
        double num2 = GetItemPrice(BillGrid[StringTable.StringTable.GetString2(21854), c].ToString(), (int)Dalratra.Classes.EnCoding.Val(BillGrid[StringTable.StringTable.GetString2(26258), c])) * num;
        if (num2 > 0.0)
        {
            // The row's value net of the discount column, compared below against the reference
            // num2.
            double num3 = BillGrid.GetNumber(c, string.Format(StringTable.StringTable.GetString2(1111100), num, StringTable.StringTable.GetString2(1111124))) - BillGrid.GetNumber(c, StringTable.StringTable.GetString2(22044));
            double num4 = (IsPosted ? (AccessLevel.ExtraRatio * num2) : (AccessLevel.UnPostedExtraRatio * num2)) / 100.0;
            if (num3 - num2 > num4)
            {
                Functions.MsgBox(StringTable.StringTable.GetString2(27580));
                return false;
            }
            num4 = (IsPosted ? (AccessLevel.DiscountRatio * num2) : (AccessLevel.UnPostedDiscountRatio * num2)) / 100.0;
            if (num2 - num3 > num4)
            {
                Functions.MsgBox(StringTable.StringTable.GetString2(27704));
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Totals and agent accounts are refreshed before the new rate is cached in exchangeRate.
    /// </summary>
    private void OnBaseAmountChanged(object c, EventArgs e)
    {
        CalculateTotals();
        LoadAgentAccountsIntoGrid();
        exchangeRate = ExchangeRate.Value;
    }
    private void OnAgentSelectionChanged(object c, EventArgs e)
    {
        LoadAgentAccountsIntoGrid();
    }
    /// <summary>
    /// agentDiscount is reset first, so clearing the agent also clears its discount. The agent's
    /// accounts are used when it has any; otherwise alertTexts is used. Each entry is added at the
    /// first free row only if the column does not already hold it. Entries are never removed, so
    /// accounts from an earlier agent stay in the grid.
    /// </summary>
    private void LoadAgentAccountsIntoGrid()
    {
        agentDiscount = 0.0;
        List<string> list;
        if (ItemSearch.Value.Length > 0)
        {
            list = DatabaseValues.GetAgentAccounts(ItemSearch.Value);
            agentDiscount = DatabaseValues.AgentItemsDiscount(ItemSearch.Value);
            if (list.Count <= 0)
            {
                list = alertTexts;
            }
        }
        else
        {
            list = alertTexts;
        }
        foreach (string item in list)
        {
            if (DetailGrid.IndexOfValue(StringTable.StringTable.GetString2(147080), item) < 0)
            {
                DetailGrid[StringTable.StringTable.GetString2(147080), XtrGridTools.FirstAvaiableRow(DetailGrid)] = item;
            }
        }
    }
}
