/*
 * Event handlers for the POS cash-bill form. They block a table choice when a database count for
 * it is above zero, build negative-quantity grid rows from the selected row, stop closing until
 * closeConfirmed is set, check account changes before the base cancel logic completes, and run a
 * post-delete check on the current guide. A receipt bill form can also be opened, after which the
 * button states are refreshed.
 */
using System;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Warehouses.POSItems;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// Cash bills in POS
    /// </summary>
    public partial class POS : FormDataEntryDalratra
    {
        #region Events

        private void ValidateTableSelection(object c, CancelEventArgs e)
        {
            // Validation fails only when all three hold: the table text is non-empty, the toggle
            // is off, and the count query returns more than zero. Single quotes are doubled so the
            // text stays inside its SQL literal.
            if (!Functions.NoText(CmbTables.Text.Trim())
            && !CardTypeToggle.Checked
            && Functions.GetNumber(Localization.StringTable.GetString2(30414) +
                                    KeysToSave[Localization.StringTable.GetString2(23290)] +
                                    Localization.StringTable.GetString2(30506) +
                                    CmbTables.Text.Replace("'", "''") +
                                    Localization.StringTable.GetString2(30550),
                                    DataAccessingType.Query) > 0)
            {
                ShowTip(CmbTables, ProgramLanguage.Term(Localization.StringTable.GetString2(24670)));
                e.Cancel = true;
            }
        }

        void DistributeGridAmounts(object c, EventArgs e)
        {
            bool isNewRow = false;
            if (EGDetails.CurrentRow == null)
                return;
            int irow = EGDetails.CurrentRow.Index;
            string ItemName = EGDetails[Localization.StringTable.GetString2(21854), irow].CString().Trim();
            if (ItemName.NoText())
                return;
            double qut = EGDetails[Localization.StringTable.GetString2(22378), irow].CNumber();
            if (qut <= 0)
                return;
            bool gt = false;
            int i = 0;
            for (i = 0; i < EGDetails.Rows.Count; i++)
            {
                // && binds tighter than ||, so a row matches if its item cell is empty, or if it
                // has the same item name and a negative quantity.
                if (EGDetails[Localization.StringTable.GetString2(21854), i].NoText() ||
                    EGDetails[Localization.StringTable.GetString2(21854), i].CString().Trim() == ItemName
                    && EGDetails[Localization.StringTable.GetString2(22378), i].CNumber() < 0)
                {
                    gt = true;
                    break;
                }
            }
            // With no matching row, a fresh row is appended and used as the target.
            if (!gt)
                i = EGDetails.Rows.Add().Index;
            if (EGDetails[Localization.StringTable.GetString2(21854), i].NoText())
            {
                EGDetails[Localization.StringTable.GetString2(21854), i] = ItemName;
                isNewRow = true;
            }
            double q = EGDetails[Localization.StringTable.GetString2(22378), i].CNumber();
            // A new row starts at 1. An existing row is taken as its absolute value and grows by
            // one until it reaches the selected row's quantity. For example, with qut 3 and a row
            // at -2, the row becomes -3, and later clicks leave it at -3.
            if (isNewRow)
                q = 1;
            else
            {
                if (q < 0)
                    q *= -1;
                if (q < qut)
                    q += 1;
            }
            // The amount is stored negated, which is also how later calls recognise the row as a
            // match.
            EGDetails[Localization.StringTable.GetString2(22378), i] = -(q);
            EGDetails[Localization.StringTable.GetString2(27558), i] = EGDetails[Localization.StringTable.GetString2(27558), irow];
            ApplyRowColor(i);
        }

        void ShowDownPaymentTip(object c, EventArgs e)
        {
            ShowTip(NmbDownPayment, ProgramLanguage.Term(Localization.StringTable.GetString2(30582)) +
                                                    Localization.StringTable.GetString2(30602));

        }

        void ConfirmClosing(object c, CancelEventArgs e)
        {
            // Closing is refused with a message while closeConfirmed is false.
            if (!closeConfirmed)
            {
                Functions.MsgBox(Localization.StringTable.GetString2(30624));
                e.Cancel = true;
            }
        }

        void ValidateAccountChanges(object c, CancelEventArgs e)
        {
            // An earlier cancel is kept, and the account check is skipped in that case.
            if (!e.Cancel)
            {
                e.Cancel = !PublicMessages.ChangesAllowedForAccount(SrhAgAccount.Value, NmbNetTotal.Value, InDate.Value);
            }
        }

        void CheckAfterDelete(object c, EventArgs e)
        {
            DatabaseValues.CheckAfterDeleteBill(CurrentGuide);
        }

        #endregion Events

        void OpenReceiptBill(object c, EventArgs e)
        {
            ReciptBill dd = new ReciptBill();
            dd.ShowMe(this.FormID);
            // ShowMe returns before this refresh runs.
            UpdateButtonStates();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
