/*
 * Keeps the record on a data form linked to an account row. After a successful insert, it finds or
 * creates an account from the name box text and the group chosen in the search box, then writes it
 * to the record. Before an update, it saves the currently linked account. After the update, if no
 * account is linked, it restores that saved value, or finds or creates one when nothing was saved.
 * The form must raise DataWillBeUpdated before DataUpdateSuccessfully for that fallback to work.
 */
using System;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class ItemAccountLocker
    {
        private DataForm AssetsCard;
        private XtrDataText nItemNameText;
        private XtrSearchData SrhGroup;
        private string OldGroup, DefaultGroup;

        public ItemAccountLocker(DataForm AssetsCard, XtrDataText nItemNameText, XtrSearchData SrhGroup)
        {
            OldGroup = "";
            DefaultGroup = "";
            this.SrhGroup = SrhGroup;
            // The default group is read only here, so it stays fixed for the life of this
            // instance.
            DefaultGroup = DatabaseProperties.GetGuidOption(OptionColumns.ItemDefaultStoreGroup);
            this.nItemNameText = nItemNameText;
            this.AssetsCard = AssetsCard;
            this.AssetsCard.DataWillBeUpdated += new EventHandler(AssetsCard_DataWillBeUpdated);
            this.AssetsCard.DataInsertedSuccessfully += new EventHandler(AssetsCard_DataInsertedSuccessfully);
            this.AssetsCard.DataUpdateSuccessfully += new EventHandler(AssetsCard_DataUpdateSuccessfully);
        }

        /// <summary>
        /// Returns "" when neither the selected group's account group nor the default gives a
        /// group. Otherwise it returns the account already tied to the name box text, or inserts a
        /// new account row at the maximum level and returns its code.
        /// </summary>
        private string GetAccount()
        {
            string ggr = Functions.GetString(TablesItemsStore.ItemGuideAccountGroup, SrhGroup.Value);
            if (Functions.NoText(ggr)) ggr = DefaultGroup;
            if (Functions.NoText(ggr)) return "";
            string ItemCode = nItemNameText.Text;
            string Account = "";
            // With structured tables enabled, the lookup by item code is skipped, so every call
            // that reaches here inserts a new account row.
            if (!DatabaseProperties.GeneralProperties.GetBoolean(GeneralOptions.UsedStructuredTables))
                Account = Functions.GetString(TablesAccounts.AccountCodeWithItemCode, ItemCode);
            if (Functions.NoText(Account))
            {
                // The new code is a fresh GUID. Parent, name and the group column all come from
                // ggr.
                Account = Guid.NewGuid().ToString();
                string brachGuide = DatabaseValues.AccountClosingAccount(ggr);
                string AccountName = DatabaseValues.NewAccountCode(ggr, 1);
                Functions.ExcuteThis(Columns.INSERTINTO + " " + AccessTables.Accounts + " "
                                          + "(" + Columns.AccountLEVEL + " , "
                                          + Columns.AccountCode + " , "
                                          + Columns.ParentAccountCode + " , "
                                          + Columns.AccountName + " , "
                                          + Columns.AccountGuideGroup + " , "
                                          + TablesAccounts.ItemCodeInAccounts + ") "
                                + Columns.VALUES + " "
                                + "(" + Columns.MAXLevel + " , "
                                + _Forms.StringField(Account) + " , "
                                + _Forms.StringField(brachGuide) + " , "
                                + _Forms.StringField(AccountName) + " , "
                                + _Forms.StringField(ggr) + " , "
                                + _Forms.StringField(ItemCode) +
                                 ")");
            }
            return Account;
        }

        /// <summary>
        /// Returns "" when the form has no current guide. Otherwise it returns the linked account
        /// found through the defined-accounts lookup.
        /// </summary>
        private string GetItemAccount()
        {
            if (Functions.NoText(AssetsCard.CurrentGuide)) return "";
            return Functions.GetString(TablesDefinedAccounts.GuideAccountwithGuide, AssetsCard.CurrentGuide);
        }

        /// <summary>
        /// The link is written only when none exists after the update. The pre-update value
        /// captured in OldGroup is preferred, and a new or found account is used only when that was
        /// empty.
        /// </summary>
        void AssetsCard_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            string Account = GetItemAccount();
            if (Functions.NoText(Account))
            {
                if (Functions.NoText(OldGroup))
                    WriteToAccont(GetAccount());
                else WriteToAccont(OldGroup);
            }
        }

        /// <summary>
        /// Writes the account value into the item code column of the accounts row whose guide is
        /// the form's current guide, limited to rows flagged fixed. Does nothing if either value is
        /// empty.
        /// </summary>
        private void WriteToAccont(string Account)
        {
            if (Functions.NoText(Account)) return;
            if (Functions.NoText(AssetsCard.CurrentGuide)) return;
            Functions.ExcuteThis(
            Columns.UPDATE + " " + AccessTables.Accounts + " "
            + Columns.SET + " " + ItbemsClass.ItemCode
            + Function.EqualingString + _Forms.StringField(Account)
            + Columns.WHERE + " " + Columns.Guide
            + Function.EqualingString + _Forms.StringField(AssetsCard.CurrentGuide)
            + Columns.AND + " " + TablesAccounts.AccountFixied + Function.EqualingString + Columns.TTRUE);
        }

        void AssetsCard_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            WriteToAccont(GetAccount());
        }

        void AssetsCard_DataWillBeUpdated(object sender, EventArgs e)
        {
            // This runs before the update, so the success handler can fall back to the link that
            // existed beforehand.
            OldGroup = GetItemAccount();
        }
    }
}
