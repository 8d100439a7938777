/*
 * Runs the split-table, search, cash-entry and total-amount logic of a point-of-sale form.
 * SetSplitCount is the single place that applies a split count; the add-split button and
 * split-table clicks both go through it, and it decides whether the merge button and item grid can
 * be used. ProcessPendingEntries reads an integer field from the current record to choose between
 * a withdrawal and a new entry. Each of those prompts for an amount, then writes a bond row and a
 * book row that share a fresh GUID bond number, and the POS report opens afterwards. Item, payment
 * and data changes feed back into the total amount box through UpdateTotalAmount.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Messages = Dalratra.Forms.Tools.Messages;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.Reports;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;

#region Dalratra.Forms.DataEntry.Restaurant.RestaurantPOS

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantPOS : DataForm
    {
        #region Properties

        /// <summary>
        /// Stores the value first, then enables the close-split button and split panel only for
        /// counts above one. With a split, it makes sure at least two split controls exist and
        /// clamps the count to the number of controls. For example, a value of 5 with 3 controls
        /// stores 3, and 3 is the number appended to the merge text.
        /// </summary>
        private void SetSplitCount(int value)
        {
            splitCount = value;
            SplitTablePanel panel = splitTables;
            bool enabled;
            closeSplitButton.Enabled = enabled = splitCount > 1;
            panel.Enabled = enabled;
            // The merge text is reset on every call, so the count suffix from an earlier call
            // never piles up.
            mergeButton.Text = ProgramLanguage.Term(StringTable.StringTable.GetString2(513320));
            if (splitCount > 1)
            {
                if (splitTables.Controls.Count < 2) splitTables.AddNewClone();
                if (splitCount > splitTables.Controls.Count)
                    splitCount = splitTables.Controls.Count;
                XtrButton button = mergeButton;
                button.Text = string.Concat(button.Text, StringTable.StringTable.GetString2(15652), splitCount.ToString(), StringTable.StringTable.GetString2(15662));

                // While splitting, merging is blocked and the item grid is read-only; a count of
                // one or less re-enables both.
                mergeButton.Enabled = false;
                itemsGrid.ReadOnly = true;
            }
            else
            {
                mergeButton.Enabled = true;
                itemsGrid.ReadOnly = false;
            }
        }

        #endregion
        #region Events

        private void OnAddSplitClicked(object sender, EventArgs e)
        {
            // An active index of 2 asks for three splits, still subject to the clamp in
            // SetSplitCount.
            SetSplitCount(ActiveSplitIndex + 1);
        }
        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }
        private void FillSearchValue(StringValueType value)
        {
            // The value type goes back to DataSearch on every call. Only the Button2 state
            // switches it to Text and uses the typed text. Any state other than NotSelected or
            // Button2 leaves the value untouched.
            TableSearch.ValueType = OptionType.DataSearch;
            switch (TableSearch.CurrentState)
            {
                case SelectedState.NotSelected:
                    value.StringValue = "";
                    break;
                case SelectedState.Button2:
                    TableSearch.ValueType = OptionType.Text;
                    value.StringValue = TableSearch.Srh.Text;
                    break;
            }
        }
        private void OnSplitReaderClosing(TBReader record, CancelEventArgs e)
        {
            SelectedState state = TableSearch.CurrentState;
            // Outside the Button2 state, the reader closes normally. In Button2, closing is
            // cancelled and the chosen record's field named by SaveInField2 is copied into the
            // search text instead.
            if (state != SelectedState.Button2) return;
            e.Cancel = true;
            TableSearch.Srh.Text = record.GetString(TableSearch.SaveInField2);
        }
        private void LoadReadingTime(object sender, EventArgs e)
        {
            // The field must hold a DateTime; a DBNull or any other type makes the cast throw.
            readingTimeBox.Value = (DateTime)MyReader[readingDateBox.SaveInField];
        }
        private void OnSplitTableSelected(object sender, EventArgs e)
        {
            // Senders that are not ExtraSplitTable are ignored; the clicked table's MyIndex
            // becomes the split count.
            if (sender is ExtraSplitTable)
            {
                SetSplitCount(((ExtraSplitTable) sender).MyIndex);
            }
        }
        private void ProcessPendingEntries(object sender, EventArgs e)
        {
            DatabaseValues.CheckPOSEntries();
            // All three codes must be non-empty; otherwise only the entry check runs and no report
            // opens. Field values other than 0 or 1 write nothing but still open the report.
            if (customerCode.Length > 0 && accountCode.Length > 0 && bondCode.Length > 0)
            {
                switch (reader.GetInt(StringTable.StringTable.GetString2(24760)))
                {
                    case 0:
                        RecordWithdrawal();
                        break;
                    case 1:
                        AddNewEntry();
                        break;
                }
                // The report opens after any entry is written, so it includes that entry.
                OpenPosReport(null, null);
            }
        }
        private void OpenPosReport(object sender, EventArgs e)
        {
            DatabaseValues.CheckPOSEntries();
            // In design mode, the entry check has already run, but the report permission and
            // report are skipped.
            if (Statics.InDesignMode) return;
            if (!DatabaseVoids.AllowOpenReport(StringTable.StringTable.GetString2(22912))) return ;
            POSReports report = new POSReports(reader.GetString(StringTable.StringTable.GetString2(6330)));
            report.ShowMe(this, StringTable.StringTable.GetString2(22912));
        }
        private void AddNewEntry()
        {
            string input = Functions.InpuBox(StringTable.StringTable.GetString2(28212), "", StringTable.StringTable.GetString2(10162), Messages.ValueType.Number).StringValue;
            double amount = EnCoding.Val(input);
            // Only a positive amount writes rows. The entry number is the query result plus one,
            // and the GUID bond number links the bond row, the book row and the final check.
            if (amount > 0)//more than zero
            {
                int entryNo = ((int)Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(28264), customerCode, StringTable.StringTable.GetString2(1378)), DataAccessingType.RuningSqlData)) + 1;
                string bondNo = Guid.NewGuid().ToString();
                string description = Translator.Term(StringTable.StringTable.GetString2(28370));

                int bondTable = 10;
                string bondSql = StringTable.StringTable.GetString2(519502);
                // The fragments and values are joined in array order into one string, so
                // reordering them changes the resulting statement.
                object[] bondValues = { StringTable.StringTable.GetString2(1378), bondNo, StringTable.StringTable.GetString2(4984), entryNo, StringTable.StringTable.GetString2(5020), customerCode, StringTable.StringTable.GetString2(4984), Functions.TodayValue().ToString(), StringTable.StringTable.GetString2(5020), currency, StringTable.StringTable.GetString2(3056), accountCode, StringTable.StringTable.GetString2(4984), exchangeRate.ToString(), StringTable.StringTable.GetString2(5004), Functions.TodayValue().ToString(), StringTable.StringTable.GetString2(5010), description, StringTable.StringTable.GetString2(93474), reader.GetString(StringTable.StringTable.GetString2(6330)), StringTable.StringTable.GetString2(1378) };
                Functions.InsertValues(bondTable, bondSql, string.Concat(bondValues), false);

                int bookTable = 38;
                string bookSql = StringTable.StringTable.GetString2(519724);
                // The book row stores both the converted and the raw amount; for example, amount
                // 50 at exchange rate 2 stores 100 and 50.
                object[] bookValues = { StringTable.StringTable.GetString2(1378), bondNo, StringTable.StringTable.GetString2(3056), bondCode, StringTable.StringTable.GetString2(3056), currency, StringTable.StringTable.GetString2(4984), amount * exchangeRate, StringTable.StringTable.GetString2(5004), amount, StringTable.StringTable.GetString2(5010), description, StringTable.StringTable.GetString2(1378) };
                Functions.InsertValues(bookTable, bookSql, string.Concat(bookValues), true);

                // Runs only after both inserts, so the check sees the bond and its book row
                // together.
                DatabaseValues.CheckBondEntry(bondNo);
            }
        }
        private void RecordWithdrawal()
        {
            string input = Functions.InpuBox(StringTable.StringTable.GetString2(28830), "", StringTable.StringTable.GetString2(10162), Messages.ValueType.Number).StringValue;
            // Empty input writes nothing, and a negative amount returns early.
            if (input.Length > 0)
            {
                double amount = EnCoding.Val(input);
                if (amount < 0) return;
                // The recorded amount is the account balance minus the entered amount. For
                // example, a balance of 300 and an entry of 120 records 180. An entry equal to or
                // above the balance writes nothing.
                amount = DatabaseValues.AccountBalance(accountCode, currency, exchangeRate, 0, 0) - amount;
                if (amount > 0)//more than zero
                {
                    int entryNo = ((int)Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(28264), customerCode, StringTable.StringTable.GetString2(1378)), DataAccessingType.RuningSqlData)) + 1;
                    string bondNo = Guid.NewGuid().ToString();
                    string description = Translator.Term(StringTable.StringTable.GetString2(28370));

                    int bondTable = 10;
                    string bondSql = StringTable.StringTable.GetString2(519502);
                    // Matches the bond values of AddNewEntry except for the fragment that precedes
                    // the description.
                    object[] bondValues = { StringTable.StringTable.GetString2(1378), bondNo, StringTable.StringTable.GetString2(4984), entryNo, StringTable.StringTable.GetString2(5020), customerCode, StringTable.StringTable.GetString2(4984), Functions.TodayValue().ToString(), StringTable.StringTable.GetString2(5020), currency, StringTable.StringTable.GetString2(3056), accountCode, StringTable.StringTable.GetString2(4984), exchangeRate.ToString(), StringTable.StringTable.GetString2(28906), description, StringTable.StringTable.GetString2(93474), reader.GetString(StringTable.StringTable.GetString2(6330)), StringTable.StringTable.GetString2(1378) };
                    Functions.InsertValues(bondTable, bondSql, string.Concat(bondValues), false);

                    int bookTable = 38;
                    string bookSql = StringTable.StringTable.GetString2(519724);
                    object[] bookValues = { StringTable.StringTable.GetString2(1378), bondNo, StringTable.StringTable.GetString2(3056), bondCode, StringTable.StringTable.GetString2(3056), currency, StringTable.StringTable.GetString2(4984), amount * exchangeRate, StringTable.StringTable.GetString2(5004), amount, StringTable.StringTable.GetString2(5010), description, StringTable.StringTable.GetString2(1378) };
                    Functions.InsertValues(bookTable, bookSql, string.Concat(bookValues), true);

                    DatabaseValues.CheckBondEntry(bondNo);
                }
            }
        }
        private void OnSearchEnter(object sender, EventArgs e)
        {
            // An empty search is ignored. A pending quantity above zero is used and then reset to
            // 0, so the next item defaults to a quantity of 1.
            if (itemSearch.IsEmpty) return;
            if (GetQuantity() > 0)
            {
                AddItem(itemSearch.Value, GetQuantity());
                SetQuantity(0);
            }
            else
                AddItem(itemSearch.Value,1);
        }
        private void OnDataChanged(object sender, BooleanEventArgs e)
        {
             UpdateTotalAmount();
        }
        private void UpdateTotalAmount()
        {
            // The total box shows the query result plus one. The query is built from the form's
            // Name and the current record's key field.
            totalAmountBox.Value = Functions.GetNumber(string.Concat(new object[] { StringTable.StringTable.GetString2(519844), Name, StringTable.StringTable.GetString2(27258), reader[StringTable.StringTable.GetString2(6330)], StringTable.StringTable.GetString2(27426) }), DataAccessingType.RuningSqlData) + 1;
        }
        private void OnItemsChanged(object sender, EventArgs e)
        {
            UpdateTotalAmount();
        }
        private void EditSelectedItemAmount(object sender, MouseEventArgs e)
        {
            // Works on the first selected row, so at least one row must be selected or the index
            // throws.
            double amount = PaymentsView.SelectedRows[0].GetDouble(StringTable.StringTable.GetString2(11838));
            StringAndBool result = new EnterNumber().ShowMe(amount.ToString(), '\0');
            // A cancelled entry leaves the row as it is. A positive amount updates the row and
            // refreshes its view; zero or a negative amount removes the row.
            if (result.BoolValue)
            {
                amount = Functions.CNumber(result.StringValue);
                if (amount > 0)
                {
                    PaymentsView.SelectedRows[0][StringTable.StringTable.GetString2(11838)] = amount;
                    PaymentsView.SelectedRows[0].ResitView();
                }
                else
                    PaymentsView.Controls.Remove(PaymentsView.SelectedRows[0]);
            }
        }
        private void OnPanelResized(object sender, EventArgs e)
        {
        }
        private void OnAmountEntered(object sender, EventArgs e)
        {
            // The pending amount is cleared on both entering and leaving the amount box.
            isFocused = true;
            pendingAmount = 0;
        }
        private void OnAmountLeft(object sender, EventArgs e)
        {
            isFocused = false;
            pendingAmount = 0;
            // Only leaving the box turns on automatic setting on lost focus.
            amountBox.AutoSetOnLostFocus = true;
        }
        #endregion

    }
}
#endregion
