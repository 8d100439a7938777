/*
 * Handles the touch point-of-sale form's split-table mode, table search, date input, item entry,
 * quantity edits, edit focus tracking and the payment button, which writes bond rows and then
 * opens the sales report. The payment path calls DatabaseValues.CheckPOSEntries and requires
 * non-empty dealer, account and bond codes. It then branches on the current record's MyType: 0
 * goes to RecordRefund and 1 to AddBondPayment. Both prompt for an amount, insert a header row and
 * a line row into BondEntry that share one generated bond number, and finish with
 * DatabaseValues.CheckBondEntry. SetSplitCount keeps splitCount, panel visibility, the split
 * button caption and the details list's read-only flag in step.
 */
namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    using Microsoft.CSharp;
using System;
using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterDataDalratra;
    using Dalratra.Controls.SpControls;
    using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
    using Dalratra.Forms.DataEntry.Tools.RelatedForm;
    using Dalratra.Forms.InheritsDalratra;
    using Dalratra.Forms.Reports;
    using Dalratra.Forms.Tools.Messages;

    public partial class FrmTouchPOS : DataForm
    {
        /// <summary>
        /// Splitting is on only for counts above one: the table panel gets at least two controls,
        /// the count is capped at the panel's control count, the caption gains ": n" and the
        /// details list locks. For example, 5 with 3 panel controls stores 3. A value of 0 or 1
        /// hides the panel and makes the list editable again.
        /// </summary>
        private void SetSplitCount(int value)
        {
            splitCount = value;
            TablePanel.Visible = SplitCountButton.Visible = splitCount > 1;
            // The caption is rebuilt from the term on every call, so the count suffix is never
            // appended twice.
            AddSplitButton.Text = Classes.ProgramLanguage.Term("Change_Split");
            if (splitCount > 1)
            {
                // Adds one clone when the panel holds fewer than two controls, so a newly enabled
                // split has a second table to choose.
                if (TablePanel.Controls.Count < 2)
                    TablePanel.AddNewClone();
                // The cap uses the control count after any clone above.
                if (splitCount > TablePanel.Controls.Count)
                    splitCount = TablePanel.Controls.Count;
                AddSplitButton.Text = AddSplitButton.Text + ": " + splitCount;
                AddSplitButton.IsPopup = false;
                DetailsList.ReadOnly = true;
            }
            else
            {
                AddSplitButton.IsPopup = true;
                DetailsList.ReadOnly = false;
            }
        }

        private void OnAddSplitClick(object c, System.EventArgs e)
        {
            // The active control index is zero-based, so the count is one more; index 0 gives 1,
            // which turns splitting off.
            SetSplitCount(GetActiveControlIndex() + 1);
        }

        private void OnCloseClick(object c, EventArgs e)
        {
            FormClose(this);
        }

        /// <summary>
        /// With nothing selected, the value is empty and data-search mode is used. With Button2
        /// active, the mode switches to text and the typed search text is passed on. Other states
        /// keep DataSearch and leave the value untouched.
        /// </summary>
        private void OnTableSearchValue(StringValueType c)
        {
            TableSearch.ValueType = OptionType.DataSearch;
            switch (TableSearch.CurrentState)
            {
                case SelectedState.NotSelected:
                    c.StringValue = "";
                    break;
                case SelectedState.Button2:
                    TableSearch.ValueType = OptionType.Text;
                    c.StringValue = TableSearch.Srh.Text;
                    break;
            }
        }

        /// <summary>
        /// When Button2 is active, closing is cancelled and the chosen row's SaveInField2 column is
        /// copied into the search box, which OnTableSearchValue then passes on as text; other
        /// states close normally.
        /// </summary>
        private void OnTableSearchClosing(TBReader c, System.ComponentModel.CancelEventArgs e)
        {
            SelectedState f = TableSearch.CurrentState;
            if (f != SelectedState.Button2)
            {
                return;
            }
            e.Cancel = true;
            TableSearch.Srh.Text = c.GetString(TableSearch.SaveInField2);
        }

        private void OnDateInputReady(object c, EventArgs e)
        {
            // The cast requires the record's date field to hold a boxed DateTime.
            TimeInput.Value = new DateTime?((DateTime)base.MyReader[DateInput.SaveInField]);
        }

        private void OnSplitTableSelected(object c, EventArgs e)
        {
            // Only ExtraSplitTable senders are handled; their MyIndex becomes the split count
            // directly, unlike OnAddSplitClick, which adds one to an index.
            if (c is ExtraSplitTable)
            {
                SetSplitCount(((ExtraSplitTable)c).MyIndex);
            }
        }

        private void OnPaymentClick(object c, EventArgs e)
        {
            DatabaseValues.CheckPOSEntries();
            // If dealerCode, accountCode or bondNumber is empty, both the entry and the report are
            // skipped. A MyType other than 0 or 1 still opens the report.
            if (((dealerCode.Length > 0) && (accountCode.Length > 0)) && (bondNumber.Length > 0))
            {
                switch (Reader.GetInt("MyType"))
                {
                    case 0:
                        RecordRefund();
                        break;
                    case 1:
                        AddBondPayment();
                        break;
                }
                ShowPosReport(null, null);
            }
        }

        /// <summary>
        /// Also used as an event handler, so the sender and arguments go unused. Nothing opens in
        /// design mode or when the "Touch POS" report permission check fails; the report is built
        /// from the current record's Name.
        /// </summary>
        private void ShowPosReport(object c, EventArgs e)
        {
            DatabaseValues.CheckPOSEntries();
            if (!Statics.InDesignMode)
            {
                if (!DatabaseVoids.AllowOpenReport("Touch POS"))
                {
                    return;
                }
                POSReports reports = new POSReports(Reader.GetString("Name"));
                reports.ShowMe(this, "Touch POS");
            }
        }

        /// <summary>
        /// Doubles each single quote so the text fits inside a single-quoted SQL literal, so it's
        /// becomes it''s. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string QuoteSafe(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void AddBondPayment()
        {
            string str = Functions.InpuBox("Value", "", "", Dalratra.Forms.Tools.Messages.ValueType.Number).StringValue;
            double d = EnCoding.Val(str);
            // Only a positive amount posts anything.
            if (d > 0.0)
            {
                // Sequence number is one past the highest No_ at or above the dealer code; it is
                // computed once and reused for the header row.
                int num = (int)Functions.GetNumber("Select Max(No_) From BondEntry Where (No_>='" + QuoteSafe(dealerCode) + "')", DataAccessingType.ExecuteReader) + 1;
                // One bond number ties the header row and the line row together and is passed to
                // CheckBondEntry at the end.
                string str2 = DataGenerator.GetNextBondNo().ToString();
                string str3 = Translator.Term("Sales");
                int num2 = 10;
                string str4 = "INSERT INTO BondEntry (No_ ,BondRefNo ,BondFont ,DocType ,TransType ,MyDate ,AccDebtor ,MyUser, MyState ,MyTime ,AccCreditor, Amount ,MyAmount, MyCurr ,FCurrAmount ,CurrName ,FCurrName ,CurrExchRate ,CurrExchRate2 ,TypeRef ,FolderName) VALUES (";
                // The 21 pieces join into the header's VALUES text: bond number, sequence, dealer
                // code, today's date value, reference, account, rate, today again, the Sales term
                // and the record's Name, with quotes around the text fields.
                object[] objArray = new object[0x15];
                objArray[0] = "'";
                objArray[1] = str2;
                objArray[2] = "',";
                objArray[3] = num;
                objArray[4] = ",'";
                objArray[5] = QuoteSafe(dealerCode);
                objArray[6] = "',";
                double dt = Functions.TodayValue();
                objArray[7] = dt.ToString();
                objArray[8] = ",'";
                objArray[9] = QuoteSafe(reference);
                objArray[10] = "','";
                objArray[11] = QuoteSafe(accountCode);
                objArray[12] = "',";
                dt = rate;
                objArray[13] = dt.ToString();
                objArray[14] = ",";
                dt = Functions.TodayValue();
                objArray[15] = dt.ToString();
                objArray[0x10] = ",'";
                objArray[0x11] = QuoteSafe(str3);
                objArray[0x12] = "','";
                objArray[0x13] = QuoteSafe(Reader.GetString("Name"));
                objArray[20] = "'";
                Functions.InsertValues(num2, str4, string.Concat(objArray), false);
                int num3 = 0x26;
                string str6 = "INSERT INTO BondEntry (No_ ,BondRefNo ,BondFont ,DocType ,TransType ,MyDate ,AccDebtor ,AccCreditor, Amount ,MyAmount, MyCurr ,FCurrAmount ,CurrName ,FCurrName ,CurrExchRate ,CurrExchRate2 ,TypeRef) VALUES (";
                objArray = new object[13];
                objArray[0] = "'";
                objArray[1] = str2;
                objArray[2] = "','";
                objArray[3] = QuoteSafe(bondNumber);
                objArray[4] = "','";
                objArray[5] = QuoteSafe(reference);
                objArray[6] = "',";
                // The amount is stored twice, converted by rate and as entered; for example, 50 at
                // rate 2 gives 100, then 50.
                dt = d * rate;
                objArray[7] = dt;
                objArray[8] = ",";
                objArray[9] = d;
                objArray[10] = ",'";
                objArray[11] = QuoteSafe(str3);
                objArray[12] = "'";
                Functions.InsertValues(num3, str6, string.Concat(objArray), true);
                // Runs after both inserts, so it sees the bond with its header and line rows.
                DatabaseValues.CheckBondEntry(str2);
            }
        }

        /// <summary>
        /// Posts the account balance minus the entered amount rather than the amount itself; for
        /// example, balance 300 and entry 120 post 180. Nothing is written when the entry is empty
        /// or negative, or when it is at least the balance.
        /// </summary>
        private void RecordRefund()
        {
            string s = Functions.InpuBox("Value", "", "", Dalratra.Forms.Tools.Messages.ValueType.Number).StringValue;
            if (s.Length > 0)
            {
                double d = EnCoding.Val(s);
                if (d >= 0.0)
                {
                    // The balance is taken for accountCode and reference at the current rate.
                    d = DatabaseValues.AccountBalance(accountCode, reference, rate, 0.0, 0.0) - d;
                    if (d > 0.0)
                    {
                        int num = (int)Functions.GetNumber("Select Max(No_) From BondEntry Where (No_>='" + QuoteSafe(dealerCode) + "')", DataAccessingType.ExecuteReader) + 1;
                        string str = DataGenerator.GetNextBondNo().ToString();
                        string str2 = Translator.Term("Sales");
                        int num2 = 10;
                        string str3 = "INSERT INTO BondEntry (No_ ,BondRefNo ,BondFont ,DocType ,TransType ,MyDate ,AccDebtor ,MyUser, MyState ,MyTime ,AccCreditor, Amount ,MyAmount, MyCurr ,FCurrAmount ,CurrName ,FCurrName ,CurrExchRate ,CurrExchRate2 ,TypeRef ,FolderName) VALUES (";
                        // Unlike AddBondPayment's header, these 19 pieces carry no second date
                        // value after the rate.
                        object[] objArray = new object[0x13];
                        objArray[0] = "'";
                        objArray[1] = str;
                        objArray[2] = "',";
                        objArray[3] = num;
                        objArray[4] = ",'";
                        objArray[5] = QuoteSafe(dealerCode);
                        objArray[6] = "',";
                        double dt = Functions.TodayValue();
                        objArray[7] = dt.ToString();
                        objArray[8] = ",'";
                        objArray[9] = QuoteSafe(reference);
                        objArray[10] = "','";
                        objArray[11] = QuoteSafe(accountCode);
                        objArray[12] = "',";
                        dt = rate;
                        objArray[13] = dt.ToString();
                        objArray[14] = ",'";
                        objArray[15] = QuoteSafe(str2);
                        objArray[0x10] = "','";
                        objArray[0x11] = QuoteSafe(Reader.GetString("Name"));
                        objArray[0x12] = "'";
                        Functions.InsertValues(num2, str3, string.Concat(objArray), false);
                        int num3 = 0x26;
                        string str5 = "INSERT INTO BondEntry (No_ ,BondRefNo ,BondFont ,DocType ,TransType ,MyDate ,AccDebtor ,AccCreditor, Amount ,MyAmount, MyCurr ,FCurrAmount ,CurrName ,FCurrName ,CurrExchRate ,CurrExchRate2 ,TypeRef) VALUES (";
                        objArray = new object[13];
                        objArray[0] = "'";
                        objArray[1] = str;
                        objArray[2] = "','";
                        objArray[3] = QuoteSafe(bondNumber);
                        objArray[4] = "','";
                        objArray[5] = QuoteSafe(reference);
                        objArray[6] = "',";
                        // The line amount is the remaining balance d, once multiplied by rate and
                        // once unchanged.
                        dt = d * rate;
                        objArray[7] = dt;
                        objArray[8] = ",";
                        objArray[9] = d;
                        objArray[10] = ",'";
                        objArray[11] = QuoteSafe(str2);
                        objArray[12] = "'";
                        Functions.InsertValues(num3, str5, string.Concat(objArray), true);
                        DatabaseValues.CheckBondEntry(str);
                    }
                }
            }
        }

        private void OnAddItemClick(object c, EventArgs e)
        {
            // A pending TmpQty above zero is used once and then cleared; otherwise one unit is
            // added.
            if (!ItemSearch.IsEmpty)
            {
                if (TmpQty > 0)
                {
                    this.AddItem(ItemSearch.Value, TmpQty);
                    TmpQty = 0;
                }
                else
                {
                    this.AddItem(ItemSearch.Value, 1f);
                }
            }
        }

        private void OnTotalRefreshRequested(object c, BooleanEventArgs e)
        {
            RefreshTotal();
        }

        /// <summary>
        /// Row_Number over No_ numbers the StoreMov rows for this shop with the record's Name as
        /// document type, so Max(i) equals the count of matching rows; for example, 4 matching rows
        /// give 5.
        /// </summary>
        private void RefreshTotal()
        {
            // Result is one past the largest row number for this shop and document type, shown as
            // the next line number.
            TotalNumber.Value = Functions.GetNumber("select Max(i) From (Select (Row_Number() Over(Order By No_)) as i, StoreRef , MyCode From StoreMov Where (BondRefNo='" + QuoteSafe(this.ShopNo) + "') And (DocType='" + QuoteSafe(Reader["Name"]) + "')) As T", DataAccessingType.ExecuteReader) + 1.0;
        }

        private void OnRefreshClick(object c, EventArgs e)
        {
            RefreshTotal();
        }

        private void EditOrderQuantity(object c, System.Windows.Forms.MouseEventArgs e)
        {
            // Reads the first selected row, so a selection must exist when this handler runs.
            double num = OrderItems.SelectedRows[0].GetDouble("Quan");
            StringAndBool bool2 = new EnterNumber().ShowMe(num.ToString(), '\0');
            // Cancelling the number dialog leaves the row unchanged. A positive value updates Quan
            // and redraws the row; zero or a negative value removes the row from the list.
            if (bool2.BoolValue)
            {
                num = Functions.CNumber(bool2.StringValue);
                if (num > 0.0)
                {
                    OrderItems.SelectedRows[0]["Quan"] = num;
                    OrderItems.SelectedRows[0].ResitView();
                }
                else
                {
                    OrderItems.Controls.Remove(OrderItems.SelectedRows[0]);
                }
            }
        }

        private void OnNoOp(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Entering and leaving the edit both clear pendingAmount, so an amount gathered while
        /// focused never carries across a focus change.
        /// </summary>
        private void OnEditEnter(object c, EventArgs e)
        {
            hasFocus = true;
            pendingAmount = 0.0;
        }

        private void OnEditLeave(object c, EventArgs e)
        {
            hasFocus = false;
            pendingAmount = 0.0;
            // Only leaving the edit turns on QuantityInput's AutoSetOnLostFocus; entering it does
            // not turn that off.
            QuantityInput.AutoSetOnLostFocus = true;

        }

    }
}
