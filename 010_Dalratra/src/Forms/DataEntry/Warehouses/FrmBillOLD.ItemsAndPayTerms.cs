/*
 * Handles the item grid, footer totals and payment-term logic of a bill entry form. When an item
 * cell edit commits, the row is either wiped or filled with unit, cost, price, description and
 * tax, and then the rounding field and a message line are refreshed. Footer totals are recomputed
 * in SetTotals, from the items-changed handler and on record load. Pay-term and agent changes
 * choose the posting account in SrhAccount; for an agent they also reapply tax, load extra
 * services and read its item discount. OnFormShown turns gridEditEnabled off and
 * StartAccountSearch turns it back on, so the pay-term and agent handlers do nothing until a new
 * record starts or the pay term is reset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBillOLD : FormDataEntry
    {
        #region Events

        /// <summary>
        /// The steps run in a fixed order: cost is set before a pending rate can override the
        /// price, and tax is computed from the price then in the row.
        /// </summary>
        private void OnItemsGridAfterCommit(object c, iGAfterCommitEditEventArgs e)
        {
            // A row with no item code is wiped cell by cell, and nothing else runs for it.
            if (Functions.NoText(GridItems[Cols.ItemCode, e.RowIndex]))
            {
                foreach (iGCell k in GridItems.Rows[e.RowIndex].Cells)
                {
                    k.Value = null;
                }
                return;
            }
            // A zero or empty base amount defaults to 1, so the row always counts at least one
            // unit.
            if (EnCoding.Val(GridItems[Cols.BaseAmount, e.RowIndex]) == 0)
            {
                GridItems[Cols.BaseAmount, e.RowIndex] = 1;
            }
            if (GridItems.Cols[e.ColIndex].Key == Cols.ItemCode || GridItems.Cols[e.ColIndex].Key == Cols.ItemUnitID)
            { // Change at code or unit
                // A positive RWWlctiSprY is written as the unit once and then reset to 0, so it
                // affects a single commit only.
                if (RWWlctiSprY > 0) 
                {
                    GridItems[Cols.ItemUnitID, e.RowIndex] = RWWlctiSprY;
                    RWWlctiSprY = 0;
                }
                // SetItemsCost runs before the pendingRate check, so a positive pendingRate
                // replaces whatever price the cost step left; it is also consumed once.
                SetItemsCost(e.RowIndex);
                if (pendingRate > 0)
                {
                    GridItems[Cols.Price, e.RowIndex] = pendingRate;
                    pendingRate = 0;
                }
            }
            if (GridItems.Cols[e.ColIndex].Key == Cols.ItemCode)
            { // change at code
                UpdateItemStatement(e.RowIndex);
                // Check for taxes
                if (DatabaseValues.AllowTaxForAgent(SrhAgent.Value) || CmbPayTerm.SelectedIndex == 0 && EnCoding.Val(SrhAgent.Value) == 0)
                {
                    // The && binds tighter than ||, so tax is filled when the agent allows tax, or
                    // when pay term 0 is chosen with no agent. Tax is percent × price / 100, so
                    // 15% on a price of 200 gives 30.
                    double tvTax = Functions.GetNumber(string.Concat(Tables.Catalogs.ItemStatement.Name, SqlText(GridItems[Cols.ItemCode, e.RowIndex]), Cols.CID), DataAccessingType._ExpertMode);
                    GridItems[Cols.TaxPercent, e.RowIndex] = tvTax;
                    GridItems[Cols.Tax, e.RowIndex] = tvTax * Functions.CNumber(GridItems[Cols.Price, e.RowIndex]) / 100;
                }
                PickRowDate(e.RowIndex);
            }
            GridItems.RecalcAll(Cols.Price, e.RowIndex, false, false);
            string vKey = GridItems.Cols[e.ColIndex].Key;
            if (vKey == Cols.BaseAmount || vKey == Cols.ItemCode)
            {
                ResetRowTotals(e.RowIndex);
            }
            // NmbRounding is the tax column total scaled by grossTotal as a percentage, and it is
            // refreshed on every commit, whichever column was edited.
            NmbRounding.Number = GridItems.Total(Cols.Tax) * grossTotal / 100;
            // Runs after all row changes, so the sent price and total text reflect this commit.
            SendMessageLines(Functions.CString(GridItems[Cols.Price, e.RowIndex]), NmvTotal.Text);
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and a null value
        /// becomes an empty string. The lookups in this form join a table name, this escaped text
        /// and Cols.CID.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// The description is filled only when its column is visible and the item code reads as a
        /// positive number; otherwise the cell keeps its value.
        /// </summary>
        private void UpdateItemStatement(int c)
        {
            if (!GridItems.Cols[Cols.ItemDescription].Visible) return;
            string vItem = Functions.CString(GridItems[Cols.ItemCode, c]);
            if (EnCoding.Val(vItem) > 0)
            {
                string vTitle = DatabaseValues.ItemStatementName(vItem);
                GridItems[Cols.ItemDescription, c] = vTitle;
            }
        }
        private void ResetRowTotals(int c)
        {
        }
        /// <summary>
        /// NmvTax sums UnitTotalPrice in compact mode and Price otherwise. With a discount, total =
        /// NmvTax + NmvItemsTotal − discount + rounding, so 100 + 15 − 5 + 0 gives 110. That branch
        /// ignores NmvNet and the compact flag.
        /// </summary>
        public void SetTotals()
        {
            if (IsCompact)
                NmvTax.Number = GridItems.Total(Cols.UnitTotalPrice);
            else
                NmvTax.Number = GridItems.Total(Cols.Price);
            NmvNet.Number = GridItems.Total(Cols.UnitTotalDiscount) + GridExtras.Total(Cols.Amount);
            NmvItemsTotal.Number = GridItems.Total(Cols.UnitTotalTax) + GridExtras.Total(Cols.TaxablePrice) + GridItems.Total(Cols.Tax);
            // Calculate footer
            if (NmbDiscount.Number > 0)
            {
                NmvTotal.Number = EnCoding.Val(NmvTax.Text) + EnCoding.Val(NmvItemsTotal.Number) - EnCoding.Val(NmbDiscount.Number) + EnCoding.Val(NmbRounding.Number);
            }
            else
            {
                // Without a discount, compact mode adds only the rounding; the full mode also
                // subtracts NmvNet and adds NmvItemsTotal.
                if (IsCompact)
                    NmvTotal.Number = EnCoding.Val(NmvTax.Number) + EnCoding.Val(NmbRounding.Number);
                else
                    NmvTotal.Number = EnCoding.Val(NmvTax.Number) - EnCoding.Val(NmvNet.Number) + EnCoding.Val(NmvItemsTotal.Number) + EnCoding.Val(NmbRounding.Number);
            }

        }
        /// <summary>
        /// ResetPayTerm runs before UpdatePayTermState and re-enables grid editing through
        /// StartAccountSearch.
        /// </summary>
        private void OnBeforeNew(object c, CancelEventArgs e)
        {
            // Clear all totals
            NmvTax.Number = 0;
            NmvNet.Number = 0;
            NmvTotal.Number = 0;
            SetDefaultAccounts();
            BtnAction.SetEnabled(false);
            ResetPayTerm();
            UpdatePayTermState();
            myPriceType = MnPrice;
            agentItemsDiscount = 0;
        }

        private void ResetPayTerm()
        {
            CmbPayTerm.SetValue(defaultPayType);
            IsChanging = false;
            StartAccountSearch();
        }

        /// <summary>
        /// This is the one place shown that sets gridEditEnabled to true. The agent search opens
        /// only when isRecalculating, which InitializeDefaults reads from BillShowSearchOnNew.
        /// </summary>
        private void StartAccountSearch()
        {
            gridEditEnabled = true;
            if (isRecalculating)
            {
                SrhAgent.StartSearch(SpBoolean.NotSet);
            }
        }

        /// <summary>
        /// GridExtras row 0 holds the discount account and row 1 the extra account. Each row is
        /// filled with a default only when it is empty, so accounts that are already set survive a
        /// reload.
        /// </summary>
        private void SetDefaultAccounts()
        {
            if (Functions.NoText(GridExtras[Cols.Services, 0]))
                GridExtras[Cols.Services, 0] = DatabaseValues.BillDefaultDiscountAccount(Name);
            if (Functions.NoText(GridExtras[Cols.Services, 1]))
                GridExtras[Cols.Services, 1] = DatabaseValues.BillDefaultExtraAccount(Name);
        }

        private void OnRecordLoaded(object c, EventArgs e)
        {
            SetTotals();
            SetDefaultAccounts();
            Member_Exist_Setting();
        }
        /// <summary>
        /// A positive CurrentGuide enables the button. A lookup then reads vx: a positive value
        /// switches the button to Case1 and puts vx in its text.
        /// </summary>
        private void Member_Exist_Setting()
        {
            int vx = 0;
            if (EnCoding.Val(CurrentGuide) > 0)
            {
                // Enable Collection menu:
                BtnAction.Enabled = true;
                vx = (int)Functions.GetNumber(string.Concat(TheTitle, SqlText(CurrentGuide), Cols.CID), DataAccessingType._ExpertMode);
                if (vx > 0)
                {
                    // set as collection
                    BtnAction.CommandState = CommandState.Case1;
                    BtnAction.SetEnabled(true);
                    BtnAction.Text = Translator.Term(Terms.ShowCollection) + "(" + vx.ToString();
                }
                else
                {
                    // Otherwise the button is enabled only when the access level exceeds MySec +
                    // 1; with MySec 2, a level of 4 or more is needed.
                    if (IsSecuredCard)
                        BtnAction.SetEnabled(MyAccessLevel.Updating > Convert.ToInt32(MySec) + 1);
                    else
                        BtnAction.SetEnabled(MyAccessLevel.UpdatingUnPosted > Convert.ToInt32(MySec) + 1);
                    BtnAction.CommandState = CommandState.Case2;
                    // This record has value so I am going to add a collection
                    BtnAction.Text = Translator.Term(Terms.AddCollection);
                }
                IsChanging = false;
            }
            else
            {
                BtnAction.Enabled = false; // Disable Collection menu:
            }
        }

        private void OnItemsChanged(object c, iGAfterCommitEditEventArgs e)
        {
            // Calculate footer
            SetTotals();
        }
        /// <summary>
        /// Only index 1 makes the agent required, keeps the payment rows and enables the
        /// first-payment field. Any other index clears the payment rows.
        /// </summary>
        private void OnPayTermChanged(object c, EventArgs e)
        {
            if (!gridEditEnabled) return;
            SrhAgent.IsNeeded = (CmbPayTerm.SelectedIndex == 1);
            UpdatePayTermState();
            if (CmbPayTerm.SelectedIndex != 1)
                EditPayments.MyGrid.Rows.Clear();
            NmbFirstPay.Enabled = false;

            switch (CmbPayTerm.SelectedIndex)
            {
                case 0:
                    // Cases 0 and 2 leave the account alone while a stored record is shown. A
                    // failing default lookup marks SrhAccount with ShowError instead of
                    // propagating.
                    if (InShowRecord) break;
                    try
                    {
                        SrhAccount.Value = DatabaseValues.BillCachAccount(Name);
                    }
                    catch
                    {
                        ShowError(SrhAccount);
                    }
                    break;
                case 1:
                    if (!InShowRecord)
                    {
                        if (EnCoding.Val(SrhAgent.Value) > 0)
                        {
                            // isLoading stays true while the account is assigned; OnAgentChanged
                            // returns at once while it is set.
                            isLoading = true;
                            if (!customerUpdating)
                                SrhAccount.Value = DatabaseValues.AgentAccount(SrhAgent.Value);
                            isLoading = false;
                        }
                        else
                        {
                            // With no agent, case 1 clears the account and flags the agent field.
                            SrhAccount.Value = "";
                            ShowError(SrhAgent);
                        }
                    }
                    NmbFirstPay.Enabled = true;
                    break;
                case 2:
                    if (InShowRecord) break;
                    try
                    {
                        SrhAccount.Value = DatabaseValues.BillBankAccount(Name);
                    }
                    catch
                    {
                        ShowError(SrhAccount);
                    }
                    break;
                // Case 3 sets the agent account only for a positive agent; otherwise the account
                // is left as it was.
                case 3:
                    if (!customerUpdating && !InShowRecord)
                        if (EnCoding.Val(SrhAgent.Value) > 0)
                            SrhAccount.Value = DatabaseValues.AgentAccount(SrhAgent.Value);
                    break;
            }
        }
        /// <summary>
        /// For an agent not subject to tax, each filled row gets a percent of 0, so switching to
        /// such an agent zeroes tax. Values are stored as strings in
        /// DatabaseProperties.ValuesFormat.
        /// </summary>
        private void ApplyAgentTax()
        {
            if (InShowRecord) return;
            bool tvTax = DatabaseValues.AgentSubjectToTax(SrhAgent.Value);
            // Verify all details items for adding services
            for (int p0 = 0; p0 < GridItems.Rows.Count; p0++)
            {
                if (Functions.NoText(GridItems[Cols.ItemCode, p0])) continue;

                double tv = 0; // Tax Percent
                if (tvTax)
                {
                    tv = DatabaseValues.ItemTax(Functions.CString(GridItems[Cols.ItemCode, p0]));
                }
                GridItems[Cols.TaxPercent, p0] = tv.ToString(DatabaseProperties.ValuesFormat);
                // Tax equal price * tax / 100 ... Percent ofcourse
                GridItems[Cols.Tax, p0] = (EnCoding.Val(GridItems[Cols.Price, p0]) * tv / 100).ToString(DatabaseProperties.ValuesFormat);
            }
        }
        /// <summary>
        /// Clearing GridExtras first also removes the default accounts from SetDefaultAccounts.
        /// Rows are refilled only when the agent lookup returns a positive value.
        /// </summary>
        private void LoadAgentDiscounts()
        {
            GridExtras.Clear();
            // Verify agent has service extra
            string vU = Functions.GetString(string.Concat(FTables.AgentServices.Product.Name, SqlText(SrhAgent.Value), Cols.CID), DataAccessingType._ExpertMode);
            if (EnCoding.Val(vU) > 0)
            {
                DataTable vC = Functions.GetTable(string.Concat(FTables.AgentServices.ExtraServices.Name, SqlText(vU), Cols.CID), DataAccessingType._ManyToMany);
                // Each result row fills GridExtras row p0 from its first column.
                for (int p0 = 0; p0 < vC.Rows.Count; p0++)
                {
                    // Result fetch into totals table as rows
                    GridExtras[Cols.Services, p0] = vC.Rows[p0].ItemArray[0];
                }
            }
        }

        private void OnAgentChanged(object c, System.EventArgs e)
        {
            // The isLoading flag blocks re-entry while this handler or the pay-term handler
            // assigns values.
            if (!gridEditEnabled || isLoading) return;
            isLoading = true;
            if (CmbPayTerm.SelectedIndex == 1
                || CmbPayTerm.SelectedIndex == 3)
            {
                if (EnCoding.Val(SrhAgent.Value) > 0)
                    SrhAccount.Value = DatabaseValues.AgentAccount(SrhAgent.Value);
                else SrhAccount.Value = "";
            }
            // A non-positive agent only resets agentItemsDiscount to 0 and leaves the row taxes as
            // they are.
            if (EnCoding.Val(SrhAgent.Value) > 0)
            {
                ApplyAgentTax(); // Check and apply
                LoadAgentDiscounts();
                // Add agent Paying percentage here
                agentItemsDiscount = DatabaseValues.AgentItemsDiscount(SrhAgent.Value);
            }
            else agentItemsDiscount = 0;
            isLoading = false;
        }
        /// <summary>
        /// Grid editing is disabled during setup. GridItems.Loaded is false while the current cell
        /// moves to row 0, column 1.
        /// </summary>
        private void OnFormShown(object c, System.EventArgs e)
        {
            gridEditEnabled = false;
            SetDefaultAccounts();
            if (EnCoding.Val(CurrentGuide) == 0) SetCustomer(); // While new document need to set Customer Default
            GridItems.Loaded = false;

            GridItems.CurCell = GridItems.Cells[0, 1];
            GridItems.Loaded = true;
            // Verify that new action will make the SrhAccount to start new search :
            InitializeDefaults();
        }
        /// <summary>
        /// The pay type and cash account defaults apply only to a new record, where CurrentGuide is
        /// 0. The currency field is cleared on new only when currencyCode is positive.
        /// </summary>
        private void InitializeDefaults()
        {
            if (EnCoding.Val(CurrentGuide) == 0)
            {
                defaultPayType = DatabaseValues.BillDefaultPayType(Name);
                CmbPayTerm.SetValue(defaultPayType);
                // Pay type 0 with an empty account is given the cash account.
                if (defaultPayType == 0)
                    if (EnCoding.Val(SrhAccount.Value) == 0) SrhAccount.Value = DatabaseValues.BillCachAccount(Name);
            }
            SrhCurrency.ClearOnNew = EnCoding.Val(currencyCode) > 0;
            SrhCurrency.DefaultKey = currencyCode;
            SrhCurrency.Value = currencyCode;
            UpdatePayTermState();
            // isRecalculating is read before StartAccountSearch, so whether the agent search opens
            // follows this setting.
            isRecalculating = DatabaseValues.BillShowSearchOnNew(Name);
            if (EnCoding.Val(CurrentGuide) == 0) StartAccountSearch();
        }
        #endregion
    }
}
