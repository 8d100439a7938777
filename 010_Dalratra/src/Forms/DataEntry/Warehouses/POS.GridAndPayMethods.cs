/*
 * Handles the POS form's detail grid, payment-method switching and the related button states. When
 * a code is typed into the key column with auto-increment on, a matching row already holding that
 * code gets its numeric column increased instead of the new row taking the code; FindRowIndex does
 * a similar lookup for other callers. Changing the pay method enables or disables the agent,
 * credit-card and payment controls and then recalculates rent. UpdateButtonStates sets the close
 * and posted-browse buttons from the account balance and security levels, restoring the
 * pending-change flag afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;

using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POS : FormDataEntryDalratra
    {
        #region " Grid "

        /// <summary>
        /// Acts only on edits to the column keyed by string 21854 while AutoIncrementEnabled is on,
        /// and ignores blank keys. The match ignores case because both sides are upper-cased.
        /// </summary>
        private void HandleCellChanging(XtrEditableGrid sender, CancelCellEventArgs e)
        {
            string newKey; int row;
            string columnKey = EGDetails.Cols[e.ColIndex].Key; if (columnKey == null) return;
            if (columnKey != StringTable.StringTable.GetString2(21854)) return; if (!AutoIncrementEnabled) return;
            if (!Functions.NoText(e.NewKey))
            {
                newKey = e.NewKey.ToUpper();
                // In multi-POS mode with the card-type toggle pressed, repeated codes are not
                // merged, so each one keeps its own row.
                if (MultiPOS && CardTypeToggle.Pressed) return;
                for (row = 0; row < EGDetails.Rows.Count; ++row)
                {
                    // Rows flagged true in the column keyed by string 25892 never take the
                    // increment.
                    if (Functions.CString(EGDetails.Cells[row, e.ColIndex].Value).ToUpper() == newKey &&
                       !EGDetails.GetBoolean(row, StringTable.StringTable.GetString2(25892)))
                    {
                        // Adds IncrementAmount, or 1 when it is zero or negative; with a value of
                        // 2 and IncrementAmount 0 the result is 3. Cancelling the edit and
                        // pointing e.RowIndex at the matched row keeps the typed code out of the
                        // current row. The row and the totals are then recalculated.
                        EGDetails[StringTable.StringTable.GetString2(22378), row] = Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(22378), row]) + (IncrementAmount > 0 ? IncrementAmount : 1); XtrGridTools.CancelNextCell = true; e.Cancel = true; e.RowIndex = row; XtrGridTools.RecalcRow(row, (XtrColInformations)EGDetails.Cols[StringTable.StringTable.GetString2(22378)].Tag, EGDetails); CalculateTotals(); return;
                    }
                }
                // No matching row was found, so the edit stands and SetNewCurCell is called.
                SetNewCurCell();
            }
        }

        #endregion

        /// <summary>
        /// Passes 0 as the fifth argument of the full AddItem overload.
        /// </summary>
        public int AddItem(string Itm, int Ctn, bool AndGotoNextCell, int ItmDx) { return AddItem(Itm, Ctn, AndGotoNextCell, ItmDx, 0); }

        #region " Pay Methods "
        private void UpdateButtonStates()
        {
            // The pending-change flag is saved here and restored at the end, so these control
            // updates leave it as it was.
            bool state = GetPendingChange();
            TxBlnce.Value = DatabaseValues.AccountBalance(AccountCode, currencyCode, OpeningBalance, 0d, 0d, false);
            // The close button is shown only when the account balance is above zero.
            if (TxBlnce.Value > 0)
                BtnClose.Visible = true;
            else
                BtnClose.Visible = false;

            // Admin-group users get both buttons enabled with no further checks.
            if (DatabaseValues.IsAdminGroup)
            {
                BtnClose.Enabled = true;
                BrowsePostedControl.Enabled = true;
            }
            else
            {
                if (DatabaseValues.SecurityInsertLevel(SearchControlType.EntriesPosted, SecurityCategory) > 0)
                {
                    // Close is enabled only when the user's unfiltered cash security level is at
                    // least the level of both AccountCode and CardCode, and CanCloseCash allows
                    // the POS key.
                    BtnClose.Enabled = DatabaseValues.CardSecurityLevel(ICardType.NormalAccounts, string.Empty, CustomSecurityFilter.Cash) >= DatabaseValues.CardSecurityLevel(ICardType.NormalAccounts, AccountCode, CustomSecurityFilter.Cash)
                        && DatabaseValues.CardSecurityLevel(ICardType.NormalAccounts, string.Empty, CustomSecurityFilter.Cash) >= DatabaseValues.CardSecurityLevel(ICardType.NormalAccounts, CardCode, CustomSecurityFilter.Cash)
                        && DatabaseValues.CanCloseCash(KeysToSave[StringTable.StringTable.GetString2(23290)]);

                    // Browsing posted entries needs a posted account code, the BrowsePosted
                    // permission and CanPayExpense for the POS key.
                    if (PostedAccountCode.Length > 0)
                        BrowsePostedControl.Enabled = DatabaseValues.AllowAction(PermissionsCommand.BrowsePosted, PostedAccountCode, ICardType.NormalAccounts) && DatabaseValues.CanPayExpense(KeysToSave[StringTable.StringTable.GetString2(23290)]);
                    else
                        BrowsePostedControl.Enabled = false;
                }
                else
                {
                    // Without insert rights on posted entries, the posted button is hidden and
                    // browsing is disabled.
                    PostedButtonControl.Visible = false;
                    BrowsePostedControl.Enabled = false;
                }
            }
            SetPendingChange(state);
        }

        private void RefreshOrderNumber()
        {
            // A null key becomes empty, and single quotes are doubled because the key is placed
            // twice into the query text.
            string posId = (KeysToSave[StringTable.StringTable.GetString2(23290)] ?? string.Empty).Replace("'", "''");
            // The next order number is the query result plus one, so 41 gives 42.
            NmbOrderNumber.Value = Functions.GetNumber(string.Concat(new string[] { StringTable.StringTable.GetString2(27152), posId, StringTable.StringTable.GetString2(27258), posId, StringTable.StringTable.GetString2(27426) }), DataAccessingType.MainDatabase) + 1;
        }

        private void OnPayMethodChanged(object sender, EventArgs e)
        {
            // The agent locator is active only for index 1 here; case 3 turns it on again.
            AgentAccountLocator.Active = CmbPayMethod.SelectedIndex == 1;
            SrhAgent.IsNeeded = AgentAccountLocator.Active;

            // Both controls are reset before the switch, so only the matching case can enable them
            // again.
            SrhCreditCard.Enabled = false;
            BtnPayments.Enabled = false;
            SrhAgAccount.Visible = AgAccountEnabled;
            switch (CmbPayMethod.SelectedIndex)
            {
                case 0:
                    // While InShowData is set, stored values are kept and no default account is
                    // written.
                    if (!InShowData)
                    {
                        SrhAgAccount.Value = Functions.IsEmpty(UserProperties.Group.CashAcID, CashAccountDefault);
                        if (UserProperties.Group.SetCashAc)
                            SrhAgAccount.Visible = false;
                    }
                    break;
                case 1:
                    AgentAccountLocator.RecalcForAgent();
                    // The payments button also needs a non-empty PaymentReference.
                    if (HasPaymentRights)
                        BtnPayments.Enabled = (PaymentReference.Length > 0);

                    NmbDownPayment.Enabled = true;
                    break;
                case 2:
                    if (!InShowData)
                        SrhAgAccount.Value = CardCode;

                    if (HasPaymentRights)
                        SrhCreditCard.Enabled = true;
                    break;
                case 3:
                    AgentAccountLocator.Active = true;
                    AgentAccountLocator.RecalcForAgent();
                    if (!InShowData && CommandArgument.Length > 0)
                    {
                        // The form returned by the command is given a note only when its type name
                        // equals string 27460. The note holds the agent's account and the unpaid
                        // amount, net total minus down payment, for example 500 - 120 = 380. The
                        // form is then added as an owned form.
                        Form form = (Form)Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(27440), 0, CommandArgument, ""); string formType = form.GetType().Name;
                        if (formType != null && formType == StringTable.StringTable.GetString2(27460))
                        {
                            StringAndDouble note = new StringAndDouble();
                            note.Txt = SrhAgent.Value.Length > 0 ? DatabaseValues.AgentAccount(SrhAgent.Value) : string.Empty;
                            note.Value = NmbNetTotal.Value - NmbDownPayment.Value;
                            ((SingleNotePaper)form).TempValue = note;
                        }
                        AddOwnedForm(form);
                    }
                    break;
            }

            // The credit card search is required exactly when it is enabled.
            SrhCreditCard.IsNeeded = SrhCreditCard.Enabled;
            CalculateRent();
        }

        /// <summary>
        /// Returns the first row whose key equals key when AutoIncrementEnabled or force is set,
        /// and otherwise the first row with a blank key, or 0. The first blank row is never tested
        /// for a match. With rows "A", "", "B" and key "B", the result is 2 with auto-increment on
        /// and 1 with it off. Unlike HandleCellChanging, this match is case-sensitive.
        /// </summary>
        internal int FindRowIndex(bool force, string key)
        {
            bool firstEmpty = true; int index = 0;
            for (int i = 0; i < EGDetails.Rows.Count; i++)
            {
                if (firstEmpty && Functions.NoText(EGDetails.Cells[i, StringTable.StringTable.GetString2(21854)].Value))
                {
                    firstEmpty = false; index = i;
                }
                else if ((AutoIncrementEnabled || force) && Functions.CString(EGDetails.Cells[i, StringTable.StringTable.GetString2(21854)].Value) == key)
                {
                    index = i; return index;
                }
            } return index;
        }

        private void NegateRowAmount(int row)
        {
            // Only positive values are flipped, so 3 becomes -3, and a row that is already
            // negative is not flipped back on a repeated call.
            if (MultiPOS && CardTypeToggle.Pressed)
            {
                if (Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(22378), row]) > 0)
                {
                    EGDetails[StringTable.StringTable.GetString2(22378), row] = -Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(22378), row]); ApplyRowColor(row); RowNegated = true;
                }
            }
        }
        private void ApplyRowColor(int row)
        {
            // The row level is always set to 1, but the color is applied only when the toggle's
            // color is set and its name is longer than one character. Column 0 is left uncolored.
            EGDetails.Rows[row].Level = 1;
            if (CardTypeToggle.PresedColor != System.Drawing.Color.Empty && CardTypeToggle.PresedColor.Name.Length > 1)
                for (int col = 1; col < EGDetails.Cols.Count; col++)
                    EGDetails.Rows[row].Cells[col].BackColor = CardTypeToggle.PresedColor;
        }
        #endregion

        /// <summary>
        /// When the access level for printing unsaved data is below 1, every control in the print
        /// group is hidden.
        /// </summary>
        private void ClearPrintButtons()
        { if (AccessLevel.PrintingUnSaved < 1) { foreach (Control button in GrPrints.Controls) button.Visible = false; } }
    }
}
