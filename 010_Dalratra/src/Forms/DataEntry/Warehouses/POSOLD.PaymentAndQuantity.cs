/*
 * Handles part of a point-of-sale entry form: posting a payment voucher from the selected POS
 * type's settings, editing item quantities in the grid, and small handlers for the report, cash
 * box, ratio and closing. Plus and minus clicks go through AdjustQuantity, which recalculates the
 * row's cost and discount or removes the row, and then SetTotals refreshes the totals. The Delete
 * key clears an empty item row and also calls SetTotals. SubmitBondPayment reads three settings of
 * the selected POS type and acts only when all three are positive.
 */
using System;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Elegant.Ui;
using Dalratra.Controls.EnterData;
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using RVariables = Dalratra.Classes.ReportVariables;
using Dalratra.Forms.Tools.Messages;


namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POSOLD:FormDataEntry
    {
        private void SubmitBondPayment(object sender, EventArgs e)
        {
            // Each setting is read by its own query for the selected POS type, with Cur fixed to
            // 1.
            string billType = Functions.GetString("SELECT BondTp FROM POSType WHERE Ser = {0} AND Cur = {1}".ValCul(SrhPOSType.Value, "1".ValEng()), DataAccessingType.Execution);
            string account = Functions.GetString("SELECT Vcher FROM POSType WHERE Ser = {0} AND Cur = {1}".ValCul(SrhPOSType.Value, "1".ValEng()), DataAccessingType.Execution);
            string countBox = Functions.GetString("SELECT Branch FROM POSType WHERE Ser = {0} AND Cur = {1}".ValCul(SrhPOSType.Value, "1".ValEng()), DataAccessingType.Execution);
            string Currency = DatabaseProperties.DefaultCurrency;
            // All three settings must be numerically positive, or nothing is asked or written.
            if (billType.Val() > 0 && account.Val() > 0 && countBox.Val() > 0)
            {
                string Value = Functions.InpuBox(RVariables.ReceivedValue, "", Messages.SaveChanges, Tools.Messages.ValueType.Number).StringValue;
                // An entered value that Val does not read as positive ends the method with nothing
                // written.
                if (Value.Val() > 0)
                {
                    double ValueBalance = EnCoding.Val(Value);
                    // The posted amount is the account balance minus the entered value. For
                    // example, a balance of 500 and an entry of 200 give 300, and only a positive
                    // remainder is posted.
                    ValueBalance = DatabaseValues.AccountBalance(account) - ValueBalance;
                    if (ValueBalance > 0)
                    {
                        // The new bill number is the stored BillSer for this book type plus one,
                        // so 41 becomes 42. The same number, as text, links both rows below
                        // through AccountIDS.
                        int IDValue = (int)Functions.GetNumber("SELECT BillSer FROM AccBySheet WHERE BookType = {0}".ValCul(billType), DataAccessingType.Execution) + 1;
                        string sIDValue = IDValue.ToString();
                        string dateime = Translator.Term(Books.Books.EntryNo);
                        // A Mode 0 header row is written first. A Mode 1 row then puts the
                        // remainder into both amount columns on the countBox account, and the data
                        // is reloaded afterwards.
                        Functions.ExcuteThis("INSERT INTO BalanceSheet (AccountIDS,BillSerS,BookTypeS,BillDateS,Currency,AccountS,EntryDateS,Comment,Mode,VchType) VALUES ({0},{1},{2},{3},{4},{5},{6},{7},0,{8})".ValCul(sIDValue, IDValue, billType, Functions.TodayValue().ToString(), Currency, account, Functions.TodayValue().ToString(), dateime, SrhPOSType.Value));
                        Functions.ExcuteThis("INSERT INTO BalanceSheet (AccountIDS,AccountS,Currency,AmountS,AmountSB,Comment,Mode) VALUES ({0},{1},{2},{3},{4},{5},1)".ValCul(sIDValue, countBox, Currency, ValueBalance, ValueBalance, dateime));
                        DatabaseValues.CheckBondEntry(sIDValue);
                        ReselectData();
                    }
                }
            }
        }
        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                // The row's cells after column 0 are cleared only when the item column has no
                // text. Totals are recalculated either way.
                if (Functions.NoText(itemGrid[Variables.ItemIndex, itemGrid.CurRow.Index]))
                {
                    foreach (iGCell iCell in itemGrid.Rows[itemGrid.CurRow.Index].Cells)
                    {
                        if (iCell.ColIndex > 0) iCell.Value = null;
                    }
                }
                SetTotals();
            }
            else if (e.KeyData == Keys.F3 && itemGrid.CurRow != null)
            {
                iGotoItemData(itemGrid.CurRow.Index);
            }
        }
        private void AdjustQuantity(int Modify, int FRow)
        {
            // Modify is added to the current quantity. A quantity of 1 with Modify -1 gives 0, so
            // the row is removed instead of repriced.
            itemGrid[Variables.AQnty, FRow] = Modify + Functions.CNumber(itemGrid[Variables.AQnty, FRow]);
            if (Functions.CNumber(itemGrid[Variables.AQnty, FRow]) > 0)
            {
                SetItemsCost(FRow);
			    SetItemsDiscount(FRow);
            }
            else itemGrid.Rows.RemoveAt(FRow);
            SetTotals();
        }
        private void IncrementItem(object sender, EventArgs e)
        {
            if (itemGrid.CurRow != null)
            {
                // Only rows that hold an item get their quantity changed.
                if (!Functions.NoText(itemGrid[Variables.ItemIndex, itemGrid.CurRow.Index])) AdjustQuantity(1, itemGrid.CurRow.Index);
            }
        }
        private void DecrementItem(object sender, EventArgs e)
        {
            if (itemGrid.CurRow != null)
            {
                if (!Functions.NoText(itemGrid[Variables.ItemIndex, itemGrid.CurRow.Index])) AdjustQuantity(-1, itemGrid.CurRow.Index);
            }
        }

        private void ShowReport(object sender, EventArgs e)
        {
            Reports.POSReports frMain = new Reports.POSReports(SrhPOSType.Value);
            frMain.ShowMe(this,"");        
        }
        private void OpenCashBoxClick(object sender, EventArgs e)
        {
            Classes.DatabaseVoids.OpenCashBox();
        }
        private void TotalsKeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) SetTotals();
        }

        private void UpdateRatio() 
        {
            // The ratio is part over total times 100. For example, a part of 25 and a total of 200
            // give 12.5, formatted with RatioFormat. isRatioChanged is set in both branches.
            if (amountView.Number > 0)
            {
                ratioTextBox.Text = (partInput.Number / totalView.Number * 100).ToString(DatabaseProperties.RatioFormat);
            }
            else ratioTextBox.Text = "";
            isRatioChanged = true;
        }
        private void RatioKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                UpdateRatio();
            }
        }
        private void GuardClosing(object sender, CancelEventArgs e)
        {
            // Closing is cancelled whenever EntryChanged returns false.
            e.Cancel = !EntryChanged();
        }
    }
}
