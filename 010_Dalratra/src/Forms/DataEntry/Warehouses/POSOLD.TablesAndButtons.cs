/*
 * Fills the point-of-sale form's table list and button panels from database queries, keeps the
 * bill totals in step with the item grid, and handles the print, save, pay-term and date events.
 * LoadPosTypeButtons fills ItemButtonsPanel with rows from the SetTables procedure and wires each
 * button to OnPosTypeChanged. When given a group code, it also fills GroupButtonsPanel through
 * LoadItemButtons and appends a back button. SetTotals reads each total back from the text of the
 * previous one, so its steps must stay in order. IsCustomerLoading is shared by SetCustomer and
 * OnPayTermChanged, so that setting the customer and setting the account do not overwrite each
 * other.
 */
#region Using

using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using System.Runtime.Remoting.Channels;

#endregion

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POSOLD : Dalratra.Forms.Inherits.FormDataEntry
    {
        private void LoadPosTables()
        {
            // Only machines of the POS kind chosen in SrhPOSType are used, taken in MacSortNo
            // order.
            var condition = "where PosKind=" + SrhPOSType.Value + " order by MacSortNo";

            var codes = "select Code from GnPosMac " + condition;

            // The string returned here is placed inside the In(...) clause of the caption query
            // below.
            codes = Functions.GetString(codes, DataAccessingType.Availability);
            
            var tables = Functions.GetTable("select Caption from MyData where Code In(" + codes + ") and Language=@Language", DataAccessingType.GeneralTypes);

            // The blank first entry allows no table to be selected.
            CmbTables.Items.Add("");

            foreach (DataRow row in tables.Rows)

                CmbTables.Items.Add(Functions.CString(row[0]));
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            // Stays false after this method returns, except on the Cancel path below, which sets
            // it back to true.
            CanSaveWithoutItems = false;

            // The clicked control's caption is used as the machine code in SQL, so it must be that
            // code.
            string posCode = ((System.Windows.Forms.Control)sender).Text;

            int tablesCount = (int) Functions.GetNumber("select TablesCounter from GnPosMac where Code=" + posCode, DataAccessingType.Availability);

            // QuickPrint is tried once per table configured for the machine. After a failure,
            // message 338 is shown. Cancel returns at once, and any other answer stops the loop
            // but still runs the step below.
            for (int i = 0; i < tablesCount; i++)

                if (!QuickPrint(posCode))
                    
                    if (Functions.MsgBox("338", MyMessageBoxStyle.YesNo) == MyMessageBoxResult.Cancel)
                    {
                        CanSaveWithoutItems = true;
                        return;
                    }
                    else break;

            // Only runs when a print form and a saved record both exist and the clicked machine is
            // the print form. The record then goes through ChangeSaveMonthID and is marked secured
            // and confirmed.
            if (PrintFormCode.Val() > 0 && CurrentGuide.Val() > 0)
            {
                if (posCode == PrintFormCode)
                {
                    Functions.ExcuteThis("exec ChangeSaveMonthID " + CurrentGuide);

                    IsSecuredCard = true;

                    ConfirmCheck.BoolValue = true;
                }
            }
        }

        private void OnTotalsChanged2(object sender, EventArgs e)
        {
            SetTotals();

            UpdateRatio();
        }

        private void OnDateReset(object sender, EventArgs e)
        {
            BillDate.Value = DateTime.Now;

            SetTotals();
        }

        private void OnPayTermChanged(object sender, EventArgs e)
        {
            // Skipped while grid editing is off or a record is being shown, so displaying a record
            // does not replace its account.
            if (!gridEditEnabled || InShowRecord) return;

            AgentSearch.IsNeeded = CmbPayTerm.Val() == 1;

            switch (CmbPayTerm.Val())
            {
                // Term 0 takes the cash account for this form's Name. If the lookup throws, the
                // account field is flagged.
                case 0:

                    try
                    {
                        SrhAccount.Value = DatabaseValues.BillCachAccount(Name);
                    }
                    catch
                    {
                        ShowError(SrhAccount);
                    }

                    break;

                // Term 1 takes the account from the agent, unless SetCustomer is already setting
                // the agent from the account. With no agent, the account is cleared.
                case 1:
                    
                    if (AgentSearch.Value.Val() > 0)
                    {
                        if (!IsCustomerLoading)
                        
                            SrhAccount.Value = DatabaseValues.AgentAccount(AgentSearch.Value);
                    }
                    else
                    {
                        SrhAccount.Value = "";

                        ShowError(AgentSearch);
                    }

                    break;

                case 2:

                    try
                    {
                        SrhAccount.Value = DatabaseValues.BillBankAccount(Name);
                    }
                    catch
                    {
                        ShowError(SrhAccount);
                    }

                    break;
            }
        }

        public void SetCustomer()
        {
            // The flag blocks re-entry and stops OnPayTermChanged from writing the account back.
            if (IsCustomerLoading) return;
            IsCustomerLoading = true;

            if (SrhAccount.Value.Val() > 0 && CmbPayTerm.Val() == 1)

                AgentSearch.Value = DatabaseValues.FirstAccountCustomer(SrhAccount.Value);

            IsCustomerLoading = false;
        }

        public void SetTotals()
        {
            // Example: SavePrice total 100, TransactionPrice total 50 and TaxRate 10 give subtotal
            // 150, discount 5 and total 155. With partInput 20 the amount is 135, and paid 200
            // gives change 65.
            SubTotal.Number = itemGrid.Total("SavePrice") + itemGrid.Total("TransactionPrice");

            DiscountAmount.Number = itemGrid.Total("TransactionPrice") * TaxRate / 100d;

            totalView.Number = DiscountAmount.Text.Val() + SubTotal.Text.Val();

            amountView.Number = totalView.Text.Val() - partInput.Text.Val();

            ChangeAmount.Number = paidAmountText.Text.Val() - amountView.Text.Val();
        }

        private void OnRefreshClick(object sender, EventArgs e)
            => InitializeScale();

        private void OnSaveClick(object sender, EventArgs e)
        {
            // A blank CurrentGuide means the bill has not been saved yet, so it is inserted.
            if (Functions.NoText(CurrentGuide))
                InsertRecord(false);
            else UpdateRecord(false);
        }

        private void LoadPosTypeButtons(string groupCode)
        {
            // IsChanging is put back to this value at the end.
            bool wasChanging = IsChanging;
            var query = "exec SetTables " + SrhPOSType.Value + ",0,@Language";

            // A group code adds extra arguments ending with that code. Otherwise -1 is passed.
            if (groupCode.Val() > 0)
                
                query += ",0,0,0," + groupCode;

            else query = query + ",-1";

            ItemButtonsPanel.Clear();

            DataTable table = Functions.GetTable(query, DataAccessingType.GeneralTypes);

            if (!Dalratra.Classes.ProgramLanguage.IsRightToLeft)

                foreach (DataRow row in table.Rows)

                    ItemButtonsPanel.AddButton(row[MyData.CodeColumn].Str(), row[MyData.CaptionColumn].Str(),
                        Functions.GetGroupColor(row[MyData.CodeColumn].Str(), DataAccessingType.GeneralTypes)).Click += OnPosTypeChanged;

            else

                foreach (DataRow row in table.Rows)
                
                    ItemButtonsPanel.AddButton(row[MyData.CodeColumn].Str(), row[MyData.CaptionColumn].Str(),
                        Functions.GetGroupColor(row[MyData.CodeColumn].Str(), DataAccessingType.GeneralTypes)).Click += OnPosTypeChanged;

            // Fills GroupButtonsPanel with the group's items in the group's colour, then adds a
            // "QB" button that reloads all groups.
            if (groupCode.Val() > 0)
            {
                var groupColor = Functions.GetGroupColor(groupCode, DataAccessingType.GeneralTypes);

                LoadItemButtons(groupCode, groupColor);

                ItemButtonsPanel.AddButton("QB", Translator.Term("Language.BackTo"), groupColor).Click += OnAllTypesClick;
            }

            IsChanging = wasChanging;
        }

        /// <summary>
        /// Val of the empty code is not above zero, so the -1 query is used and no item buttons are
        /// loaded.
        /// </summary>
        private void OnAllTypesClick(object sender, EventArgs e)

            => LoadPosTypeButtons("");

        private void LoadItemButtons(string groupCode, Color buttonColor)
        {
            bool wasChanging = IsChanging;

            GroupButtonsPanel.Clear();

            // The number this query returns becomes the first argument of SetTables, followed by
            // 10 and the group code.
            var widthQuery = "select DesignWidth,PrintWidth from MyForm where Code=10000 and Language=" + SrhPOSType.Value;
            
            var query = "exec SetTables " + Functions.GetNumber(widthQuery, DataAccessingType.Availability).ToString() + ",10," + groupCode;

            DataTable table = Functions.GetTable(query, DataAccessingType.GeneralTypes);

            if (!Dalratra.Classes.ProgramLanguage.IsRightToLeft)

                foreach (DataRow row in table.Rows)
                    
                    GroupButtonsPanel.AddButton(row[MyData.CodeColumn].Str(), row[MyData.CaptionColumn].Str() + "\n" + row["PrintWith"].Str(), buttonColor).MouseDown += OnItemGridMouseDown;

            else
                foreach (DataRow row in table.Rows)
                    GroupButtonsPanel.AddButton(row[MyData.CodeColumn].Str(), row[MyData.CaptionColumn].Str() + "\n" + row["PrintWith"].Str(), buttonColor).MouseDown += OnItemGridMouseDown;

            IsChanging = wasChanging;
        }
    }
}
