/*
 * Builds the restaurant point-of-sale screen's totals and payment grids, its menu buttons and its
 * window behaviour. ShowMe sets the form title and key, shows the form, calls InitializeState to
 * hook the resize and new-record events, then loads the top level of menu buttons from the
 * POS_Item table. RefreshTotals copies column totals from itemsGrid into six named rows of
 * OrderDetailsView, then updates the refresh button and the balance; OnItemChanged and
 * InitializePaymentAndItemGrids both call it. Window state changes wait on a shared 200 ms timer
 * before the border style is switched.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantPOS : Dalratra.Forms.InheritsDalratra.DataForm
    {
        /// <summary>
        /// Ignores which item changed and recomputes every total, so any edit in the items grid
        /// keeps the summary rows current.
        /// </summary>
        private void OnItemChanged(string name, int index)
        {
            RefreshTotals();
        }

        /// <summary>
        /// تجهيز شريط الاجماليات
        /// </summary>
        private void InitializePaymentAndItemGrids()
        {
            // The summary grid has a caption column and an amount column. Each row below is named
            // after the itemsGrid column whose total it shows, so RefreshTotals can use one string
            // for both the row and its source column.
            OrderDetailsView.Cols.AddTextCol("Pvt_Title");
            OrderDetailsView.Cols.AddNumber("DetailTotal", "DetailTotal", true, "", "", DatabaseProperties.ValuesFormat);

            OrderDetailsView.AddRow().Name = "FDA_Value";
            OrderDetailsView.AddRow().Name = "RST_Delivery_AMT";
            OrderDetailsView.AddRow().Name = "Tax_Value";
            OrderDetailsView.AddRow().Name = "Service_Amount";
            OrderDetailsView.AddRow().Name = "Discount_Value";
            OrderDetailsView.AddRow().Name = "SUM_Account_Value";

            OrderDetailsView["SUM_Account_Value"]["Pvt_Title"] = Term("TotalOrderAmount");
            OrderDetailsView["Discount_Value"]["Pvt_Title"] = Term("Discount_Value");
            OrderDetailsView["Service_Amount"]["Pvt_Title"] = Term("Service_Amount");
            // Tax_Value and FDA_Value swap captions by the tax-inclusive setting: when it is on,
            // Tax_Value reads IncludeTax and FDA_Value reads Tax, and the other way round when it
            // is off.
            if (TaxInludeInValue)
                OrderDetailsView["Tax_Value"]["Pvt_Title"] = Term("IncludeTax");
            else
                OrderDetailsView["Tax_Value"]["Pvt_Title"] = Term("Tax");
            OrderDetailsView["RST_Delivery_AMT"]["Pvt_Title"] = Term("RST_Delivery_AMT");
            if (TaxInludeInValue)
                OrderDetailsView["FDA_Value"]["Pvt_Title"] = Term("Tax");
            else
                OrderDetailsView["FDA_Value"]["Pvt_Title"] = Term("IncludeTax");

            // Makes every summary row non-selectable, so the totals are display only.
            for (int i = 0; i < OrderDetailsView.Controls.Count; i++)
            {
                OrderDetailsView[i].Selectable = false;
            }
            OrderDetailsView.ViewText.AddItem(Color.MidnightBlue, new Font(Font.FontFamily, 12f), "C");
            OrderDetailsView.ViewText.AddItem(Color.MistyRose, new Font(Font.FontFamily, 12f), "D");

            PaymentsView.Cols.AddNumber("DetailTotal", "DetailTotal", true, "", "", DatabaseProperties.ValuesFormat);
            PaymentsView.Cols.AddTextCol("Pvt_Title");
            PaymentsView.Cols.AddSearchCol("RST_Payment_Method", "RST_Payment_Method", true, ICardType.Currency);
            PaymentsView.Cols.AddSearchCol("Treasury_Id", "Treasury_Id", false, ICardType.NormalAccounts);
            PaymentsView.Cols.AddSearchCol("CreditCardID", "CreditCardName", false, ICardType.CreditCards);
            PaymentsView.Cols.AddSearchCol("AccountID", "AccountName", true, ICardType.PayMethod);
            // The payment caption shows only on rows whose amount is non-zero.
            var totalText = PaymentsView.ViewText.AddItem(Color.MidnightBlue, new Font(Font.FontFamily, 12f), "Total_Cost_Represent");
            totalText.ViewCondition = "DetailTotal!=0";


            var amountField = "DetailTotal";
            // In right-to-left languages the amount term is negated, so CalcStatement2 becomes
            // RefundDetailTotalPaid in left-to-right and Refund-DetailTotalPaid in right-to-left,
            // and the Rest statement changes the same way.
            if (Classes.ProgramLanguage.IsRightToLeft) amountField = "-DetailTotal";
            totalText.ViewCondition2 = "AccountID>0";
            totalText.CalcStatement2 = "Refund" + amountField + "Paid";
            totalText.CalcStatement3 = "Refund" + amountField + "Rest";
            PaymentsView.ViewText.Items[0] = totalText;
            // Fills the summary rows at once, so the grid does not start blank.
            RefreshTotals();
        }

        /// <summary>
        /// حساب اجماليات الحساب الحالي
        /// </summary>
        private void RefreshTotals()
        {
            // Each figure is a column total over all rows of itemsGrid. With no items, all six are
            // zero and every highlight below is turned off.
            double _SUM = itemsGrid.GetTotal("SUM_Account_Value");
            double _Discount = itemsGrid.GetTotal("Discount_Value");
            double _Services = itemsGrid.GetTotal("Service_Amount");
            double _Vat = itemsGrid.GetTotal("Tax_Value");
            double _Delivery = itemsGrid.GetTotal("RST_Delivery_AMT");
            double _FDA = itemsGrid.GetTotal("FDA_Value");
            OrderDetailsView["SUM_Account_Value"]["DetailTotal"] = _SUM;
            OrderDetailsView["Discount_Value"]["DetailTotal"] = _Discount;
            OrderDetailsView["Discount_Value"].SetValueChange(_Discount > 0);
            OrderDetailsView["Service_Amount"]["DetailTotal"] = _Services;
            OrderDetailsView["Service_Amount"].SetValueChange(_Services > 0);
            OrderDetailsView["Tax_Value"]["DetailTotal"] = _Vat;
            OrderDetailsView["Tax_Value"].SetValueChange(_Vat > 0);
            OrderDetailsView["RST_Delivery_AMT"]["DetailTotal"] = _Delivery;
            OrderDetailsView["RST_Delivery_AMT"].SetValueChange(_Delivery > 0);
            OrderDetailsView["FDA_Value"]["DetailTotal"] = _FDA;
            // The FDA_Value highlight depends on delivery, discount and service together, not on
            // its own amount. For example, delivery 0, discount 5 and service 0 give 5 > 0, so the
            // row is highlighted even when its own value is 0.
            OrderDetailsView["FDA_Value"].SetValueChange(_Delivery + _Discount + _Services > 0);
            for (int i = 0; i < OrderDetailsView.Controls.Count; i++)
            {
                // Redraws each row after its value and highlight flag are set.
                OrderDetailsView[i].ResitView();
            }
            // Runs after every row holds its new total.
            UpdateRefreshButtonState();
            UpdateBalance();
        }

        private void UpdateRefreshButtonState()
        {
            // Enabled only while itemsGrid holds at least one row control.
            RefreshButton.Enabled = itemsGrid.Controls.Count > 0;
        }
        private void InitializeState()
        {
            // Hooks the resize event, then runs the check once for the window state the form has
            // now.
            Resize += CheckWindowStateChanged;
            CheckWindowStateChanged(null, null);
            TmpQty = 0;
            DataRecordNew += OnDataRecordNew;
        }

        private void OnDataRecordNew(object sender, EventArgs e)
        {
            // A new record starts with one split, a recomputed total and no pending-change flag.
            SetSplitCount(1);
            UpdateTotalAmount();
            SetPendingChange(false);
        }

        private void CheckWindowStateChanged(object sender, EventArgs e)
        {
            // Only a change of window state triggers work. Resizes that keep the same state are
            // ignored.
            if (WindowState != SavedWindowState)
            {
                SavedWindowState = WindowState;
                RestartResizeTimer();
            }
        }

        private void RestartResizeTimer()
        {
            // The timer is created on first use and then reused; its Tick fires 200 ms after
            // Start.
            if (RefreshTimer == null)
            {
                RefreshTimer = new Timer();
                RefreshTimer.Tick += OnResizeTimerTick;
                RefreshTimer.Interval = 200;
            }
            RefreshTimer.Start();
        }

        private void OnResizeTimerTick(object sender, EventArgs e)
        {
            // Stopping first makes each tick a one-shot per state change. A maximized window drops
            // its border; any other state restores a sizable border.
            RefreshTimer.Stop();
            if (WindowState == FormWindowState.Maximized)
                FormBorderStyle = FormBorderStyle.None;
            else
                FormBorderStyle = FormBorderStyle.Sizable;
        }

        public void ShowMe(string Tp, string OnKey)
        {
            // One value from GetOperationBillOfPOS serves as both the window title and the ItemKey
            // in KeysToSave.
            Text = KeysToSave["ItemKey"] = DatabaseValues.GetOperationBillOfPOS(Tp);
            CurrentGuide = OnKey;
            // The base ShowMe runs before InitializeState and the button load.
            ShowMe();
            if (RightToLeft == RightToLeft.Yes)
            {
                // Right-to-left layouts move the number pad 3 pixels left.
                NumberPad.Left = NumberPad.Left - 3;
            }
            InitializeState();
            // With no group key, only the top-level entries are loaded.
            LoadPosButtons("");
        }

        /// <summary>
        /// يمكنك اضافة الازرار الفردية والجماعية الخاصة ببرنامج المطاعم المخصص
        /// </summary>
        /// <param name="CusGroupKey">كود المجموعه</param>
        private void LoadPosButtons(string CusGroupKey)
        {
            // Skips database access in the designer.
            if (Classes.Statics.InDesignMode) return;
            string sql2 = "Select * from POS_Item  where ON_RST_POS =1 and  PosSecondType='" + this.FormInputTypeOp + "'";
            // A group key limits the query to that group's entries, with single quotes doubled.
            // Without a key, only entries whose RST_Item_Group is null are loaded.
            if (CusGroupKey.Length > 0)
                sql2 += " and RST_Item_Group='" + CusGroupKey.Replace("'", "''") + "'";
            else
                sql2 += " and RST_Item_Group is null";
            sql2 += " order by  RST_Priority,Pvt_Title";
            // Clears the old buttons, so each call replaces the whole panel.
            TableButtonsGroup.Controls.Clear();
            // en is true only in the second language when this input type's Set_Dish_Show_EnName
            // setting is off. Then captions come from SecondTitle; otherwise they come from
            // GRT_TITLE.
            var en = Classes.ProgramLanguage.IsSecondLang && !Functions.GetBoolean("Set_Dish_Show_EnName" + this.FormInputTypeOp + "'", DataAccessingType.Settings);
            TBReader dr2 = Functions.GetTBReader(sql2, DataAccessingType.PrivateConn);

            // Each row becomes a button from Pvt_Title and the caption. Its colour is the integer
            // in the Function column read as ARGB, and it is wired to OnGuideSelected. Rows arrive
            // ordered by RST_Priority, then Pvt_Title.
            if (en)
                while (dr2.Read())
                    TableButtonsGroup.AddButton(dr2["Pvt_Title"].ToString(), dr2["SecondTitle"].ToString(), Color.FromArgb(Convert.ToInt32(dr2["Function"]))).Click += OnGuideSelected;
            else
                while (dr2.Read())
                    TableButtonsGroup.AddButton(dr2["Pvt_Title"].ToString(), dr2["GRT_TITLE"].ToString(), Color.FromArgb(Convert.ToInt32(dr2["Function"]))).Click += OnGuideSelected;
            if (CusGroupKey.Length > 0)
            {
                // Inside a group, the group colour is looked up and passed to LoadButtons. A
                // MenuItemChanges button is then added last, and it leads back to the top level.
                var _Color = Classes.Functions.GetGroupColor(CusGroupKey, DataAccessingType.GeneralTypes);
                LoadButtons(CusGroupKey, _Color);
                TableButtonsGroup.AddButton("MenuItemChanges", Translator.Term("MenuItemChanges"), _Color).Click += OnMenuItemChangesClick;
            }

        }

        private void OnMenuItemChangesClick(object sender, EventArgs e)
        {
            // Reloads the top-level buttons, leaving the current group.
            LoadPosButtons("");
        }
    }
}
