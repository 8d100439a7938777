/*
 * Event handlers of a point-of-sale entry form, driven by settings read for the POS type in
 * SrhPOSType.Value. On load, POS_FormLoaded reads the cash account, button colour and caption,
 * receipt and restaurant flags, cost-center clearing and default pay term, and may build a pay
 * button whose Enabled state later handlers keep in step with MyAccessLevel. ResetForm prepares a
 * fresh bill and proposes the next bill number, while ValidateBeforeClose can veto saving. Moving
 * through the item grid locks or unlocks the price columns per item, and PostBillEntry posts a
 * separate two-sided entry from a typed amount.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using PayTypes = Dalratra.Classes.DatabaseValues.PayTypes;
using Functions = Dalratra.Classes.Functions;
using Dalratra.Forms.SearchForms;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Tools.Messages;
using Dalratra.Controls.Tools;
using Dalratra.Controls.Data_Sets;

using Microsoft.Office.Interop.Excel;
using TenTec.Windows.iGridLib;
using System.Drawing.Drawing2D;
using Dalratra.Forms;


#endregion

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// قسم نقاط البيع
    /// </summary>
    public partial class POSOLD : Dalratra.Forms.Inherits.FormDataEntry 
    {
        #region DataViewChanged

        /// <summary>
        /// Clears the current record and totals for a new bill. PayButton is only touched when
        /// ButtonAccessEnabled is set, since that button exists only after POS_FormLoaded created
        /// it.
        /// </summary>
        private void ResetForm(object c, System.ComponentModel.CancelEventArgs e)
        {
            CurrentGuide = "";
            amountView.Number = 0;
            ChangeAmount.Number = 0;
            IsChanging = false;
            // Overridden a few lines down by the insert-rights check, so the final Enabled state
            // of a new bill depends on Inserting or InsertingUnPosted.
            if (ButtonAccessEnabled) PayButton.Enabled = ((MyAccessLevel.Updating > 0) || (MyAccessLevel.UpdatingUnPosted > 0));
            BillDate.Value = DateTime.Now;
            SetTotals();
            RefreshButtons();
            DueDate.Value = DateTime.Now;
            if (ClearCostCenterOnNew) CostCenterSearch.Value = "";
            ratioTextBox.Text = "";
            // The proposed number is one more than the Number of the newest matching bill, taken
            // by descending BillID; if that bill holds 41 the box shows 42.
            BillNumber.Number = Functions.GetNumber("SELECT Number FROM Bills WHERE Balance=" + SrhPOSType.Value + "0000000 AND ExternalType<" + SrhPOSType.Value + "2000000 ORDER BY BillID DESC", DataAccessingType.Primary) + 1;
            if (ButtonAccessEnabled) PayButton.Enabled = ((MyAccessLevel.Inserting > 0) || (MyAccessLevel.InsertingUnPosted > 0));
            // Runs last so the pay term set by RestorePayTerm is not overwritten by the steps
            // above.
            RestorePayTerm();
        }


        #endregion
      
        #region POS_Shown

        public void POS_Shown(object sender, System.EventArgs e)
        {   
            // Cached so barcode handling can recognise balance barcodes by their prefix.
            BarcodeStartWith = DatabaseProperties.BalanceBarcodeStartWith;
            // Puts the cursor on row 0, column 1 so scanning or typing starts at the item column.
            itemGrid.CurCell = itemGrid.Cells[0, 1];
            if (DatabaseValues.BillMaxMized(SrhPOSType.Value))  this.WindowState = FormWindowState.Maximized ;else this.WindowState = FormWindowState.Normal;
            string gr=DatabaseValues.POSDefaultGroup(SrhPOSType.Value);
            // A default group is loaded only when one is configured; an empty value leaves the
            // buttons loaded at form load in place.
            if (Functions.CString(gr).Length>0) LoadPosTypeButtons(gr);
        }
      
        #endregion
        #region POS_DataDeleted

        public void POS_DataDeleted(object sender, System.EventArgs e)
        {
            // Resets X2 to 0 and clears CarID_EmpID on rows that belong to the deleted bill, have
            // X2 set to 1 and one of the listed sale types.
            Functions.ExcuteThis("UPDATE SPT_BILL SET X2 =0,CarID_EmpID=NULL WHERE X2=1 AND BillID=" + CurrentGuide + " AND SALETYPE in (38,39)");
            RefreshButtons();
        }
      
        #endregion
        #region POS_ChangeDataRefrence

        private void ClearSuppressRefresh(object c, EventArgs e)
        {
            // Clears the ratio-changed flag whenever the data reference changes, so the next
            // record starts without it.
            isRatioChanged = false;
        }
        
        #endregion
        #region POS_RecordShown_1

        public void POS_RecordShown_1(object sender, System.EventArgs e)
        {
            // An existing record needs update rights; a secured card needs Updating, any other
            // record needs UpdatingUnPosted.
            if (ButtonAccessEnabled) 
            {
                if (IsSecuredCard) PayButton.Enabled = (MyAccessLevel.Updating > 0);
                else PayButton.Enabled = (MyAccessLevel.UpdatingUnPosted > 0);
            }
        }
        
        #endregion
        #region POS_DataClosing_1

        /// <summary>
        /// Stamps the bill with the current time, then cancels the close when the discount and
        /// extras check fails.
        /// </summary>
        private void ValidateBeforeClose(object c, System.ComponentModel.CancelEventArgs e)
        {
            BillDate.Value = DateTime.Now;
            e.Cancel = (!AllowDiscounts());
        }
        private bool AllowDiscounts()
        {
            // The check compares the bill total with the paid amount for this external type and
            // card security.
            return DatabaseValues.AllowDescountsAndExtras(totalView.Number, amountView.Number, ExternalType, IsSecuredCard);
        }
        #endregion
        #region Price_Change (private,colomnnumber)

        /// <summary>
        /// Enables columns 5 and 6 of the row only for items whose price may be changed under the
        /// current external type; rows with no item ID in column 1 are left as they are.
        /// </summary>
        private void UpdateRowPriceAccess(TenTec.Windows.iGridLib.iGRow grow1)
        {
            string itemid = Functions.CString(itemGrid["1", grow1.Index]);
            if (itemid.Length > 0)
            {
                if (DatabaseValues.CanChangeItemPrice(itemid, ExternalType))
                {
                    grow1.Cells["5"].Enabled = iGBool.True;
                    grow1.Cells["6"].Enabled = iGBool.True;
                }
                else
                {
                    grow1.Cells["5"].Enabled = iGBool.False;
                    grow1.Cells["6"].Enabled = iGBool.False;
                }
            }
        }
        #endregion
         #region POS_GotFocus

        private void OnItemSelectionChanged(object c, System.EventArgs e)
        {
            // Members of the admin group are skipped, so their price columns keep whatever state
            // they already have.
            if (itemGrid.CurCell != null && !Dalratra.Classes.DatabaseValues.IsAdminGroup) UpdateRowPriceAccess(itemGrid.Rows[itemGrid.CurCell.RowIndex]);
        }
      
        #endregion
        #region POS_FormLoaded

        public void POS_FormLoaded(object sender, System.EventArgs e)
        {            
            CashAccount = DatabaseValues.BillCachAccount(this.Name);
            // ShowCardBalance stays at its previous value when no cash account is configured for
            // this form.
            if (Functions.CString(CashAccount).Length > 0) ShowCardBalance = DatabaseValues.AllowShowCardBalance(Dalratra.Classes.DatabaseValues.ICardType.NormalAccounts, CashAccount);
            CardBalanceBox.Enabled = ShowCardBalance;
            ArrangeButtons();
            InitializePosGrid();
            // Both button panels are filled for the same POS type before the type buttons, which
            // start with an empty group here.
            GroupButtonsPanel.LoadButtonData(SrhPOSType.Value);
            ItemButtonsPanel.LoadButtonData(SrhPOSType.Value);
            LoadPosTypeButtons("");
            BillDate.RightToLeft = RightToLeft.No;
            IsChanging = false;
            string BackCommandColor = Functions.GetString("SELECT CommandBackColor FROM Bills WHERE BillType=" + SrhPOSType.Value, DataAccessingType.Primary);
            // The pay button is built only when the bill type has a command back colour or
            // AlwaysShowButton is set.
            if ((!Functions.NoText(BackCommandColor))||AlwaysShowButton)
            {
                HideCardButtons();
                ButtonAccessEnabled = true;
                PayButton = new ObdavoButton();
                if (Functions.CString(BackCommandColor).Length > 0) PayButton.BackColor = BackCommandColor;
                PayButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
                PayButton.RightToLeft = this.RightToLeft;
                PayButton.Size = new System.Drawing.Size(200, 90);
                PayButton.Location = new System.Drawing.Point(this.Width - 230, this.Height - 200);
                // Without AlwaysShowButton the click gets the print handler subscribed before the
                // save handler, and the caption comes from CommandName; otherwise the caption is
                // the translated save text.
                if (!AlwaysShowButton)
                {
                    PayButton.ObdavoClick += new System.EventHandler(OnPrintClick);                    
                    PayButton.Text = Functions.GetString("SELECT CommandName FROM Bills WHERE BillType=" + SrhPOSType.Value, DataAccessingType.Primary);
                }
                else
                {
                    PayButton.Text =Translator.Term("Save All");
                }
                PayButton.ObdavoClick += new System.EventHandler(OnSaveClick);              
                obdavoPanel1.Controls.Add(PayButton);
                // ButtonAccessEnabled was just set to true, so this always applies update rights
                // to the new button.
                if (ButtonAccessEnabled) PayButton.Enabled = ((MyAccessLevel.Updating > 0) || (MyAccessLevel.UpdatingUnPosted > 0));
            }
            // Confirmation defaults to the opposite of the SendReceiptReport setting of the bill
            // type.
            ConfirmCheck.DefaultValue = (! Functions.GetBoolean("SELECT SendReceiptReport FROM Bills WHERE BillType=" + SrhPOSType.Value, DataAccessingType.AccessValue)) ;
            bool ISRest = DatabaseValues.POSIsRestaurant(SrhPOSType.Value);
            if (ISRest)
            {
                CmbTables.Enabled = true;
                ConfirmCheck.Enabled = true;
            }
            else
            {
                CmbTables.Enabled = false;
                ConfirmCheck.Enabled =false ;
                // Outside restaurant mode tables and confirmation are locked and confirmation is
                // forced on, replacing the value read above.
                ConfirmCheck.DefaultValue = true;
            }
            itemGrid.Height = 144;
            // Places the cost-center search 4 pixels to the right of the grid after its height is
            // fixed.
            CostCenterSearch.Left = itemGrid.Width + itemGrid.Left + 4;            
            RefreshButtons();
            ClearCostCenterOnNew = Dalratra.Classes.DatabaseValues.ClearCostCenterOnNewBill(SrhPOSType.Value);
            DefaultPayType = DatabaseValues.BillDefaultPayType(this.Name);
            // The default pay type is stored so it can be restored on later new bills.
            CmbPayTerm.Value = DefaultPayType;
        }

        #endregion
        #region POS_InsertClick

        /// <summary>
        /// Posts a separate entry using the bill type's OperationType and two summary accounts;
        /// nothing happens unless all three are set.
        /// </summary>
        private void PostBillEntry(object c, EventArgs e)
        {
            string OperType = Functions.GetString("SELECT OperationType FROM Bills WHERE BillType=" + SrhPOSType.Value, DataAccessingType.Primary);
            string Type1 = Functions.GetString("SELECT SammerizeType1 FROM Bills WHERE BillType=" + SrhPOSType.Value, DataAccessingType.Primary);
            string Type2 = Functions.GetString("SELECT SammerizeType2 FROM Bills WHERE BillType=" + SrhPOSType.Value, DataAccessingType.Primary);
            string cscur = DatabaseProperties.DefaultCurrency;
            if (Functions.CString(OperType).Length > 0 && Functions.CString(Type1).Length > 0 && Functions.CString(Type2).Length > 0)
            {
                // Prompts for the amount; zero, negative or non-numeric input ends the method
                // without writing anything.
                double tot = Dalratra.Classes.EnCoding.Val((object)Functions.InpuBox("القيمة", "", "قيمة السند", Dalratra.Forms.Tools.Messages.ValueType.Number));
                if (tot > 0)
                {
                    // New number is the highest existing Number for the operation type plus one,
                    // e.g. 17 becomes 18.
                    int newbondno = (int)Functions.GetNumber("SELECT MAX(Number) FROM Bills WHERE BillType=" + OperType, DataAccessingType.Primary) + 1;
                    string b1st = Guid.NewGuid().ToString();
                    string notebond = Functions.InpuBox("البيان المشترك").StringValue;
                    // Single quotes are doubled so the shared note can sit inside the SQL string
                    // literals.
                    string safeNote = Functions.CString(notebond).Replace("'", "''");
                    // Master row carries the Type1 account, today's date as both bill and post
                    // date, and the default currency.
                    Functions.ExcuteThis("insert into BillMaster(BillID,Number,BillType,BillDate,CurrencyType,AccountID,PostDate,Notes) values ('" +
                                                                        b1st + "'," + newbondno + ",'" +
                                                                        OperType + "'," +
                                                                        Functions.TodayValue().ToString() + ",'" +
                                                                        cscur + "','" +
                                                                    Type1 + "'," +
                                                                    Functions.TodayValue().ToString() + ",'" +
                                                                    safeNote + "')");
                    // One detail row carries the Type2 account with the same amount as both debit
                    // and credit, so the entry stays balanced.
                    Functions.ExcuteThis("insert into BillDetails(BillID,AccountID,CurrencyType,Debit,Credit,Notes) values ('" +
                                                                       b1st + "','" +
                                                                       Type2 + "','" +
                                                                       cscur + "'," +
                                                                    tot + "," +
                                                                    tot + ",'" +
                                                                    safeNote + "')");
                    // The master and detail rows must both exist before the new bond ID is passed
                    // for checking.
                    DatabaseValues.CheckBondEntry(b1st);
                    RefreshButtons();
                }
            }
        }

        #endregion
         
    }
}
