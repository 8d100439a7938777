/*
 * Data-entry form for gym employee cards that keeps an account link and a total amount in step
 * with user input. The constructor wires every handler. Typing in the card number field appends
 * marker text to it. A check box switches which account lookup is required. When the box is set
 * and a record is inserted, a new account is created under the chosen main account and its number
 * goes into the sub account field. Before insert or update the sub account is checked against
 * other records. The total is always the sum of four amount fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Properties;

namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class GymEmployeesCards : FormDataEntryDalratra
    {
        public GymEmployeesCards()
            : base()
        {
            // Strings are initialised before the controls and handlers below, which read table
            // entries through GetString2.
            StringTable.StringTable.InitializeStrings();
            InitializeControls();
            // Overwrites the fifth entry of the base class's KeysToSave array with the Control key
            // value.
            KeysToSave[4] = (int)System.Windows.Forms.Keys.Control;

            BtnPrint.Image = Dalratra.Classes.ProgramResource.BTPrint1;

            cardNumberText.AddEventHandlerToEnter(new EventHandler(OnCardNumberChanged));
            // Records that the Enter handler is attached, so OnFormLoaded does not attach it a
            // second time and run it twice per Enter.
            cardNumberEnterAttached = true;
            mainAccountSearch.DefaultValue = GymProperties.EmployeesPlayerMainAccount;

            mainAccountCheckBox.CheckedChanged += new EventHandler(OnMainAccountCheckChanged);
            DataWillBeInserted += new BooleanEventHandler(PrepareAccountInsert);
            DataRecordLoaded += new EventHandler(ApplyLoadedRecordState);
            DataRecordNew += new EventHandler(ApplyNewRecordState);
            FormLoaded += new EventHandler(OnFormLoaded);
            BeforeDataInsert += new System.ComponentModel.CancelEventHandler(ValidateBeforeInsert);
            BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(ValidateBeforeUpdate);
        }

        private bool cardNumberEnterAttached;

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void OnCardNumberChanged(object sender, EventArgs e)
        {
            // Input that is blank apart from surrounding spaces is left untouched.
            if (cardNumberText.Value.LengthWithoutSideSpaces() > 0)
            {
                if (cardNumberText.Value.IndexOf(StringTable.StringTable.GetString2(6458)) == -1)
                {
                    cardNumberText.Value = cardNumberText.Value + StringTable.StringTable.GetString2(6458);
                    cardNumberText.Focus();
                    cardNumberText.SelectionStart = cardNumberText.Value.LengthWithoutSideSpaces();
                    // After the marker text is appended, the caret is put at the end of the
                    // trimmed value and the field is flagged with an error so the user keeps
                    // typing.
                    ShowError(cardNumberText);
                }
                else if (cardNumberText.Value.EndsWith(StringTable.StringTable.GetString2(6458)))
                {
                    cardNumberText.Value = cardNumberText.Value + StringTable.StringTable.GetString2(4290618);
                }
                else if (cardNumberText.Value.Substring(cardNumberText.Value.LengthWithoutSideSpaces() - 3, 1) == StringTable.StringTable.GetString2(8414))
                {
                    cardNumberText.Value = cardNumberText.Value + StringTable.StringTable.GetString2(4290644);
                }
            }
        }

        private void OnMainAccountCheckChanged(object sender, EventArgs e)
        {
            // The two lookups are mutually exclusive. With the box checked, the sub account
            // becomes optional, disabled and cleared, while the main account becomes required and
            // enabled. Unchecked, the reverse applies.
            subAccountSearch.IsNeeded = !mainAccountCheckBox.BooleanValue;
            subAccountSearch.IsDisabled = mainAccountCheckBox.BooleanValue;
            mainAccountSearch.IsNeeded = mainAccountCheckBox.BooleanValue;
            mainAccountSearch.IsDisabled = !mainAccountCheckBox.BooleanValue;
            if (mainAccountCheckBox.BooleanValue)
                subAccountSearch.Value = "";
            else
                mainAccountSearch.Value = "";
        }

        void PrepareAccountInsert(object sender, BooleanEventArgs e)
        {
            if (mainAccountCheckBox.BooleanValue)
            {
                // The command text joins five values with the same separator entry. Every value
                // except the account number goes through SqlText, which doubles single quotes.
                string newAccountNo = DatabaseValues.EmployeesAccount.ToString();
                string closingAccount = DatabaseValues.AccountClosingAccount(mainAccountSearch.Value);
                string newAccount = DatabaseValues.NewAccountCode(mainAccountSearch.Value, 1);

                Classes.Functions.ExcuteThis(StringTable.StringTable.GetString2(215470) + newAccountNo
                    + StringTable.StringTable.GetString2(3056) + SqlText(closingAccount)
                    + StringTable.StringTable.GetString2(3056) + SqlText(newAccount)
                    + StringTable.StringTable.GetString2(3056) + SqlText(employeeNameText.Value)
                    + StringTable.StringTable.GetString2(3056) + SqlText(mainAccountSearch.Value)
                    + StringTable.StringTable.GetString2(2094));
                // The sub account field takes the new account number, so the record being saved
                // refers to the account just created.
                subAccountSearch.Value = newAccountNo;
            }
        }

        private void ApplyLoadedRecordState(object sender, System.EventArgs e)
        {
            // A loaded record already has its account, so the main account lookup and check box
            // stop being required.
            mainAccountSearch.IsNeeded = false;
            mainAccountCheckBox.IsNeeded = false;
            mainAccountCheckBox.IsDisabled = false;
            UpdateTotalAmount();
        }

        private void ApplyNewRecordState(object sender, System.EventArgs e)
        {
            mainAccountSearch.IsNeeded = true;
            mainAccountCheckBox.IsNeeded = true;
        }

        private void OnFormLoaded(object sender, EventArgs e)
        {
            // The handler is attached here only if the constructor has not already done it.
            if (!cardNumberEnterAttached)
            {
                cardNumberText.AddEventHandlerToEnter(new EventHandler(OnCardNumberChanged));
                cardNumberEnterAttached = true;
            }
        }

        bool ValidateAccountEntry()
        {
            bool ret = true;
            // The uniqueness check runs only when a sub account is entered and the general
            // preference KeyDeactivatePlayersMainAccount is false. Otherwise it returns true.
            if (subAccountSearch.Value.LengthWithoutSideSpaces() > 0 && !DatabaseProperties.GeneralProperties.GetBoolean(ProgramPrefrences.KeyDeactivatePlayersMainAccount))
            {
                // A non-empty CurrentGuide means an existing record is being edited, so that
                // record is excluded from the count.
                if (CurrentGuide.LengthWithoutSideSpaces() > 0)
                {
                    if (Functions.GetNumber(@"Select count(*) from dbMyTable where (mGuide != " + CurrentGuide + @") and (mAccountRef = '" + SqlText(subAccountSearch.Value) + "') ", DataAccessingType.DataTable) > 0)
                    {
                        Functions.MsgBox(Resources.Text.AccountHasOtherFile);
                        ret = false;
                    }
                }
                else
                {
                    // With no current record, any existing row with this account reference counts
                    // as a conflict.
                    if (Functions.GetNumber(@"Select count(*) from dbMyTable where mAccountRef = '" + SqlText(subAccountSearch.Value) + "' ", DataAccessingType.DataTable) > 0)
                    {
                        Functions.MsgBox(Resources.Text.AccountHasOtherFile);
                        ret = false;
                    }
                }
            }
            return ret;
        }

        void ValidateBeforeInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel stops the insert when the account is already linked to another
            // record. The update path does the same.
            e.Cancel = !ValidateAccountEntry();
        }

        void ValidateBeforeUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !ValidateAccountEntry();
        }

        private void UpdateTotalAmount() {
            // While InShowData is set, the total is not recomputed, so loading the four amounts
            // one by one does not overwrite the stored total. ApplyLoadedRecordState recomputes it
            // once loading ends.
            if (InShowData) return;
            // For example, amounts of 10, 20, 0 and 5 give a total of 35.
            totalAmount.Value = firstAmount.Value + secondAmount.Value + thirdAmount.Value + fourthAmount.Value;
        }

        /// <summary>
        /// Each of the four amount handlers recomputes the same total, so a change to any one field
        /// updates it.
        /// </summary>
        private void OnFirstAmountChanged(object sender, System.EventArgs e)
        {
            UpdateTotalAmount();
        }

        private void OnSecondAmountChanged(object sender, System.EventArgs e)
        {
            UpdateTotalAmount();
        }

        private void OnThirdAmountChanged(object sender, System.EventArgs e)
        {
            UpdateTotalAmount();
        }

        private void OnFourthAmountChanged(object sender, System.EventArgs e)
        {
            UpdateTotalAmount();
        }
    }
}
