/*
 * Part of the POS form that saves a bill as two SQL statements, recalculates totals on cancel,
 * works out the rent amount from the down payment and net total, and reacts to a pay-method
 * change. SaveBillClick asks the user for a number and notes, then runs a header statement and a
 * detail statement that share one generated number, myNum. Both statements are built by joining
 * fragments from StringTable with values passed through SqlText.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.Tools.Messages;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POS : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL text literal, for example
        /// a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void SaveBillClick(object c, EventArgs e)
        {
            Dalratra.Classes.DatabaseValues.CheckPOSEntries();
            // Each of the three Compare calls must return a positive value. If any does not, the
            // click does nothing.
            if (ProductCategories.Compare(SecurityCategory, ProductCategories.Length) > 0 && ProductCategories.Compare(AccountCode, ProductCategories.Length) > 0 && ProductCategories.Compare(PostedAccountCode, ProductCategories.Length) > 0)
            {
                // A result of zero or below stops the save, so nothing is written.
                double myPointsToConvert = EnCoding.Val(Functions.InpuBox(StringTable.StringTable.GetString2(29066), "", StringTable.StringTable.GetString2(10162), Dalratra.Forms.Tools.Messages.ValueType.Number).StringValue);

                if (myPointsToConvert > 0)
                {
                    // The ID is the fetched number plus one, so 41 gives 42.
                    int myID = (int)Functions.GetNumber(StringTable.StringTable.GetString2(28264) + SqlText(SecurityCategory) + StringTable.StringTable.GetString2(1378), DataAccessingType.SQLServer) + 1;
                    // The same myNum goes into both statements and into CheckBondEntry, which
                    // links the two rows.
                    string myNum = GumhbeGqrOMOOErndaR.Next2(GumhbeGqrOMOOErndaR.Slot1).ToString();

                    // The notes are escaped once here and reused in both statements.
                    string myNotes = SqlText(Functions.InpuBox(StringTable.StringTable.GetString2(29106)).StringValue);

                    Functions.ExcuteThis(StringTable.StringTable.GetString2(29192) + myNum + StringTable.StringTable.GetString2(4984) + myID + StringTable.StringTable.GetString2(5020) + SqlText(SecurityCategory) + StringTable.StringTable.GetString2(4984) + Functions.TodayValue() + StringTable.StringTable.GetString2(5020) + SqlText(currencyCode) + StringTable.StringTable.GetString2(3056) + SqlText(AccountCode) + StringTable.StringTable.GetString2(4984) + OpeningBalance + StringTable.StringTable.GetString2(5004) + Functions.TodayValue() + StringTable.StringTable.GetString2(5010) + myNotes + StringTable.StringTable.GetString2(2094));

                    // The amount is the entered number times OpeningBalance, so 5 and 2.5 give
                    // 12.5. An empty search value is replaced by one fixed fragment. Otherwise the
                    // escaped value is wrapped between two copies of fragment 1378.
                    Functions.ExcuteThis(StringTable.StringTable.GetString2(29422) + myNum + StringTable.StringTable.GetString2(3056) + SqlText(PostedAccountCode) + StringTable.StringTable.GetString2(3056) + SqlText(currencyCode) + StringTable.StringTable.GetString2(4984) + (myPointsToConvert * OpeningBalance) + StringTable.StringTable.GetString2(5004) + myPointsToConvert + StringTable.StringTable.GetString2(5010) + myNotes + StringTable.StringTable.GetString2(4984) + (Functions.NoText(SrhCostCenter.DefaultValue) ? StringTable.StringTable.GetString2(4992) : StringTable.StringTable.GetString2(1378) + SqlText(SrhCostCenter.DefaultValue) + StringTable.StringTable.GetString2(1378)) + StringTable.StringTable.GetString2(5004) + (Functions.NoText(ExtraSearchTwo.DefaultValue) ? StringTable.StringTable.GetString2(4992) : StringTable.StringTable.GetString2(1378) + SqlText(ExtraSearchTwo.DefaultValue) + StringTable.StringTable.GetString2(1378)) + StringTable.StringTable.GetString2(5004) + (Functions.NoText(ExtraSearchOne.DefaultValue) ? StringTable.StringTable.GetString2(4992) : StringTable.StringTable.GetString2(1378) + SqlText(ExtraSearchOne.DefaultValue) + StringTable.StringTable.GetString2(1378)) + StringTable.StringTable.GetString2(8254));
                    Dalratra.Classes.DatabaseValues.CheckBondEntry(myNum);
                    UpdateButtonStates();
                }
            }
        }

        private void OnCancelClick(object c, EventArgs e)
        {
            // Cancel only recomputes the totals and writes nothing to the database.
            CalculateTotals();
        }

        /// <summary>
        /// For pay method 1, rent is the excess of the down payment over the net total, with a
        /// floor of zero. A down payment of 100 on 80 gives 20, and 50 on 80 gives 0. For any other
        /// method, a positive down payment gives the raw difference, which can be negative, so 50
        /// on 80 gives -30.
        /// </summary>
        private void CalculateRent()
        {
            int myType = Functions.CInt(CmbPayMethod.Value);
            switch (myType)
            {
                case 1:
                    if (NmbDownPayment.Value > NmbNetTotal.Value)
                        NmbRent.Value = NmbDownPayment.Value - NmbNetTotal.Value;
                    else
                        NmbRent.Value = 0;
                    break;

                default:
                    if (NmbDownPayment.Value > 0)
                        NmbRent.Value = NmbDownPayment.Value - NmbNetTotal.Value;
                    else
                        NmbRent.Value = 0;
                    break;
            }
        }

        private void OnPayMethodChanged2(object c, EventArgs e)
        {
            // The MoveNext result is stored in both CardType2 and
            // billsTools.OfferBreakCalculation.
            billsTools.OfferBreakCalculation = CardType2 = WorkbookHolder.MoveNext(CardTypeToggle, WorkbookHolder.Lambda);
            SetNewCurCell();
            // The selected bill is reloaded only when no show, save or suppressed recalculation is
            // in progress, CardType2 is true and MyOrder's flag is set.
            if (!InShowData && !suppressRecalc && !InSaveData && CardType2)
            {
                if (MyOrder.GetBoolean(StringTable.StringTable.GetString2(29650)))
                    LoadSelectedBill();
            }
            // CommandHolder.Invoke runs in both branches. Only its target changes: the upper-cased
            // toggle text when CardType2 is true, otherwise fallbackTarget.
            if (CardType2)
                CommandHolder.Invoke(this, StringConversions.ToUpperText(CardTypeToggle, StringConversions.Text), CommandHolder.Text);
            else
                CommandHolder.Invoke(this, fallbackTarget, CommandHolder.Text);
        }
    }
}
