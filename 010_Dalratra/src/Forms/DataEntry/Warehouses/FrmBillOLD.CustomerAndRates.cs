/*
 * Handles the customer, rates, validation and load-time setup for a bill-entry form, working on
 * two grids (GridItems and GridExtras) and a payments editor. Choosing an account fills the agent,
 * currency and cost-center fields through SetCustomer. Editing a GridExtras row recomputes that
 * row's converted amounts. Both validating handlers check the payments against the form's totals
 * and then call CanSave, which runs the discount and extras check and then the per-row checks in
 * ValidateRows. OnFormLoad wires the grid events and sets the save button's state from the bill's
 * posting mode and the user's access levels.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBillOLD:Dalratra.Forms.Inherits.FormDataEntry
    {
        /// <summary>
        /// Does nothing while a record is being shown. The agent is filled from the account only
        /// when an account is chosen and CmbPayTerm is on index 1. The currency is replaced only
        /// when the account returns a value longer than two characters and it differs from the
        /// current one.
        /// </summary>
        public void SetCustomer()
        {
            if ( InShowRecord) return;
            // customerUpdating is raised around the agent assignment, so a call that comes back
            // into SetCustomer during that assignment returns at once instead of recursing.
            if (customerUpdating) return;
            customerUpdating = true;
            if (SrhAccount.Value.Length > 0 && CmbPayTerm.SelectedIndex == 1) SrhAgent.Value = Dalratra.Classes.DatabaseValues.FirstAccountCustomer(this.SrhAccount.Value);
            customerUpdating = false;
            if (SrhAccount.Value.Length > 0)
            {
                string SS = Dalratra.Classes.DatabaseValues.AccountCurrency(this.SrhAccount.Value);
                if (SS.Length > 2)
                {
                    if (SS != this.SrhCurrency.Value) SrhCurrency.Value = SS;
                }
                SS = Dalratra.Classes.DatabaseValues.AccountDefaultCostCenter(SrhAccount.Value);
                if (SS.Length > 0) this.SrhCurrency.Value = SS; else SrhCurrency.Value = "";

            }
        }


        void OnCustomerChanged(object sender, EventArgs e)
        {
            // Skipped while the form is loading, so filling the controls from stored data does not
            // re-run the account lookups.
            if (!isLoading) SetCustomer();
        }
        void OnRibbonCommand(object sender, EventArgs e)
        {
            string SS = "";
            // BtnAction works as a two-step control: in Case2 it saves and builds the entry, and
            // once that succeeds it switches to Case1, where the same button runs a command on
            // that entry.
            switch (BtnAction.CommandState)
            {
                case CommandState.Case1:
                    // The lookup string is built around CurrentGuide; an empty result means
                    // nothing was found, and the command is skipped.
                    SS = Dalratra.Classes.Functions.GetString(Localization.StringTable.GetString2(449462) + CurrentGuide + Localization.StringTable.GetString2(1378), DataAccessingType.Open);
                    if (SS.Length > 0) Dalratra.Classes.DatabaseVoids.RunCommand(Localization.StringTable.GetString2(235102), 0, SS, "");
                    break;
                case CommandState.Case2:
                    // The entry is built only after Record_Update reports a successful save.
                    // IsChanging is cleared after any successful save, even when the build returns
                    // nothing.
                    if (Record_Update())
                    {
                        SS = Dalratra.Classes.DatabaseValues.BuildBillEntry(this.CurrentGuide, false);
                        if (SS.Length > 0)
                        {
                            // The button caption becomes a translated term followed by a number
                            // read from the database for the built entry, formatted with a fixed
                            // format string.
                            BtnAction.Text = Translator.Term(Localization.StringTable.GetString2(165392)) + Localization.StringTable.GetString2(8186) + Dalratra.Classes.Functions.GetNumber(Localization.StringTable.GetString2(449570) + SS + Localization.StringTable.GetString2(1378), DataAccessingType.Open).ToString(Localization.StringTable.GetString2(10162));
                            BtnAction.CommandState = CommandState.Case1;
                        }
                        IsChanging = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// Parameter e is the row to refresh from its code cell when fromCode is true. The
        /// converted amounts themselves are computed from the grid's current row.
        /// </summary>
        void UpdateRowRates(int e, bool fromCode)
        {
            string ItemCode;
            if (fromCode)
            {
                ItemCode = Dalratra.Classes.Functions.CString(GridExtras[Localization.StringTable.GetString2(11784), e]);
                if (ItemCode.Length > 0)
                {
                    // The code cell's rate is written with RateFormat; an empty code leaves the
                    // existing rate untouched.
                    GridExtras[Localization.StringTable.GetString2(31012), e] = Dalratra.Classes.DatabaseValues.CurrencyRate(ItemCode).ToString(DatabaseProperties.RateFormat);
                }
            }
            double value = Convert.ToDouble(GridExtras[Localization.StringTable.GetString2(31012), GridExtras.CurRow.Index]);
            // Each converted amount is the source column times the rate, formatted with
            // ValuesFormat; for example, a rate of 3.5 and a value of 10 give 35.
            GridExtras[Localization.StringTable.GetString2(168728), GridExtras.CurRow.Index] = (Dalratra.Classes.EnCoding.Val(GridExtras[Localization.StringTable.GetString2(29788), GridExtras.CurRow.Index]) * value).ToString(DatabaseProperties.ValuesFormat);
            GridExtras[Localization.StringTable.GetString2(168760), GridExtras.CurRow.Index] = (Dalratra.Classes.EnCoding.Val(GridExtras[Localization.StringTable.GetString2(83554), GridExtras.CurRow.Index]) * value).ToString(DatabaseProperties.ValuesFormat); 
        }
        void OnAfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // Only a commit in the code column refreshes the rates; edits in other columns leave
            // the converted amounts alone.
            if (GridExtras.Cols[e.ColIndex].Key == Localization.StringTable.GetString2(11784))
            {
                UpdateRowRates(e.RowIndex, true);
                
            }
        }
        void OnPaymentsValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double totalPays = EditPayments.MyGrid.Total(Localization.StringTable.GetString2(11838));
            double netGifts = NmbDiscount.Number;
            // When NmbDiscount is hidden, the net gifts are taken from the grid: the total of
            // one column minus the total of the other.
            if (!NmbDiscount.Visible) netGifts = GridExtras.Total(Localization.StringTable.GetString2(29788)) - GridExtras.Total(Localization.StringTable.GetString2(83554));
            if (totalPays > 0)
            {
                // Payments must equal the tax total less the first payment and the net gifts. For
                // example, a tax total of 1000, a first payment of 200 and net gifts of 50 require
                // payments of exactly 750. When no payments are entered, this check is skipped.
                if (totalPays != NmvTax.Number - (NmbFirstPay.Number + netGifts))
                {
                    Dalratra.Classes.Functions.MsgBox(Localization.StringTable.GetString2(449670));
                    e.Cancel = true;
                    return;
                }
            }
            // Runs only when the payment check passed, so the payment message and the CanSave
            // messages never appear together.
            e.Cancel = !CanSave();
        }

        /// <summary>
        /// Applies the same payment and CanSave checks as OnPaymentsValidating, here for the save
        /// step.
        /// </summary>
        void OnSaveValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double totalPays = EditPayments.MyGrid.Total(Localization.StringTable.GetString2(11838));
            double netGifts = NmbDiscount.Number;
            if (!NmbDiscount.Visible) netGifts = GridExtras.Total(Localization.StringTable.GetString2(29788)) - GridExtras.Total(Localization.StringTable.GetString2(83554));
            if (totalPays > 0)
            {
                if (totalPays != NmvTax.Number - (NmbFirstPay.Number + netGifts))
                {
                    Dalratra.Classes.Functions.MsgBox(Localization.StringTable.GetString2(449670));
                    e.Cancel = true;
                    return;
                }
            }
            e.Cancel = !CanSave();
        }
        void OnExecuteGuide(object sender, EventArgs e)
        {
            // Runs a statement built around CurrentGuide.
            Dalratra.Classes.Functions.ExcuteThis(Localization.StringTable.GetString2(449750) + CurrentGuide + Localization.StringTable.GetString2(1378));
        }
        /// <summary>
        /// Stops at the first failing row, shows that row's item code in the message, and moves the
        /// cursor to the cell that exceeds its limit. Rows whose limit column is 0 or less are
        /// never checked. Rows that fail RowIsOKWithData are not reported.
        /// </summary>
        bool ValidateRows()
        {
            for (int i = 0; i < GridItems.Rows.Count; i++)
            {
                if (Dalratra.Classes.Functions.CNumber(GridItems[Localization.StringTable.GetString2(22378), i]) > 0)
                {
                    // A row fails when its second value is larger than its positive limit, for
                    // example a limit of 5 with a value of 7; a value of 5 passes.
                    if (Dalratra.Classes.Functions.CNumber(GridItems[Localization.StringTable.GetString2(62152), i]) > Dalratra.Classes.Functions.CNumber(GridItems[Localization.StringTable.GetString2(22378), i]))
                    {
                        if (GridItems.RowIsOKWithData(i))
                        {
                            Dalratra.Classes.Functions.MsgBox(Translator.Term(Localization.StringTable.GetString2(449826))
                                + Localization.StringTable.GetString2(392176)
                                + Convert.ToString(GridItems.Cells[i, Localization.StringTable.GetString2(21854)].Value));
                            GridItems.CurCell = GridItems.Cells[i, Localization.StringTable.GetString2(62152)];
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        bool CanSave()
        {
            // The discounts and extras check runs first, so ValidateRows runs only when it passes.
            if (!Dalratra.Classes.DatabaseValues.AllowDescountsAndExtras(NmvTax.Number, NmvTotal.Number, this.Name, IsSecuredCard)) return false;
            else if (!ValidateRows()) return false;
            else
                return true;
        }
        /// <summary>
        /// Both price-related cells are locked or unlocked together. A row with an empty item code
        /// keeps whatever read-only state its cells already had.
        /// </summary>
        void SetPriceCellsReadOnly(iGRow row)
        {

            string cods = Dalratra.Classes.Functions.CString(GridItems[Localization.StringTable.GetString2(21854), row.Index]);
            if (cods.Length > 0)
            {
                if (!Dalratra.Classes.DatabaseValues.CanChangeItemPrice(cods, this.Name))
                {
                    row.Cells[Localization.StringTable.GetString2(27558)].ReadOnly = iGBool.True;
                    row.Cells[Localization.StringTable.GetString2(22354)].ReadOnly = iGBool.True;
                }
                else
                {
                    row.Cells[Localization.StringTable.GetString2(27558)].ReadOnly = iGBool.False;
                    row.Cells[Localization.StringTable.GetString2(22354)].ReadOnly = iGBool.False;
                }
            }
        }

        void OnRowEnter(object sender, EventArgs e)
        {
            // Admin-group users skip this call, so their price cells are never locked here.
            if (GridItems.CurRow != null && !Dalratra.Classes.DatabaseValues.IsAdminGroup) SetPriceCellsReadOnly(GridItems.Rows[GridItems.CurRow.Index]);
        }

        void OnFormLoad(object sender, EventArgs e)
        {
            // The grid wiring, default store and save-button state are set only after the program
            // has finished loading. Focusing the grid and the special values happen in every case.
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
            {
                LoadBillDetails();
                SrhStore.DefaultKey = Dalratra.Classes.DatabaseValues.BillDefaultStore(this.Name);
                SrhNumber.Value = this.Name;
                SplitGrids.SplitterDistance = 862;
                SplitGrids.Panel2MinSize = 271;
                GridItems.NeedToRecalc += new EventHandler(OnTotalsChanged);
                // Reduces to: enable saving when the bill posts dynamically and Inserting is above
                // 0, or when it does not post dynamically and InsertingUnPosted is above 0.
                SetSaveEnabled(!(!Dalratra.Classes.DatabaseValues.BillDynamicPost(this.Name) || MyAccessLevel.Inserting <= 0) || !Dalratra.Classes.DatabaseValues.BillDynamicPost(this.Name) && MyAccessLevel.InsertingUnPosted > 0);
                GridItems.KeyDown += new KeyEventHandler(OnGridKeyDown);
            }
            GridItems.Focus();
            // Places the cursor on column 1 of the first row, so the grid needs at least one row
            // at this point.
            GridItems.CurCell = GridItems.Cells[0, 1];
            if (IsCompact) LayoutControls();
            AddSpecialValue(Localization.StringTable.GetString2(449906), Localization.StringTable.GetString2(449964));
            AddSpecialValue(Localization.StringTable.GetString2(449980), Localization.StringTable.GetString2(450014));
            // These special values take the agent's text as it is when the form loads.
            AddSpecialValue(Localization.StringTable.GetString2(147120), Localization.StringTable.GetString2(450030), SrhAgent.Text, ValueColType.Bigest);
            AddSpecialValue(Localization.StringTable.GetString2(147186), Localization.StringTable.GetString2(450046), SrhAgent.Text, ValueColType.Bigest);
            AddSpecialValue(Localization.StringTable.GetString2(146286), Localization.StringTable.GetString2(450062), SrhAgent.Text, ValueColType.Bigest);
            AddSpecialValue(Localization.StringTable.GetString2(146304), Localization.StringTable.GetString2(450078), SrhAgent.Text, ValueColType.Bigest);
            AddSpecialValue(Localization.StringTable.GetString2(146352), Localization.StringTable.GetString2(450094), SrhAgent.Text, ValueColType.Bigest);
            AddSpecialValue(Localization.StringTable.GetString2(146392), Localization.StringTable.GetString2(450110), SrhAgent.Text, ValueColType.Bigest);
            AddSpecialValue(Localization.StringTable.GetString2(147366), Localization.StringTable.GetString2(450126), SrhAgent.Text, ValueColType.Bigest);
            AddSpecialValue(Localization.StringTable.GetString2(147354), Localization.StringTable.GetString2(450142), SrhAgent.Text, ValueColType.Bigest);
            NeedToRecalc += new EventHandler(OnTotalsRefresh);
        }
        void OnGridRecalc(object sender, EventArgs e)
        {
            SetTotals();
        }
        void OnGridKeyUp(object sender, KeyEventArgs e)
        {            
            // Totals are recomputed on Return only, not on every key release.
            if (e.KeyCode ==Keys.Return ) {
                SetTotals();
            }
        }
        void OnAfterCellKeyDown(object sender, Dalratra.Controls.EnterData.RowEventArgs e)
        {
            // The list is fetched only when the row's limit column is positive; otherwise the
            // row's Tag is left as it was.
            if (Dalratra.Classes.Functions.CNumber(GridItems.Rows[e.RowIndex].Cells[Localization.StringTable.GetString2(62152)].Value) > 0)
            {
                GridItems.Rows[e.RowIndex].Tag = Dalratra.Classes.Functions.GetList(Localization.StringTable.GetString2(450158) + e.Key + Localization.StringTable.GetString2(7206));
            }
        }
        void OnRateChanged(object sender, EventArgs e)
        {
            // Keeps the last rate entered in NmbRate in LastRate whenever it changes.
            LastRate = NmbRate.Number;
        }
    }
}
