/*
 * Drives part of a touch point-of-sale form: it builds the two on-screen grids, keeps the totals
 * grid in step with the detail lines, switches the window border with its maximized state, and
 * fills the left ribbon with category buttons read from the database. ShowMe stores the operation
 * type and the guide key, shows the form, hooks the window-state and new-record events, and then
 * builds the top-level category buttons. UpdateTotals is the shared refresh path: HandleChange,
 * InitializeGrids and the grid data all lead into it. It pushes DetailsList totals into fixed
 * itemsList rows, then updates the extra button and the difference.
 */
#region ^ USING ^ ---------------------------------------------------------------------------------------------------
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataXtra;
using System.Drawing.Printing;
using FastReport;
using Dalratra.Forms.InheritsDalratra;
#endregion -----------------------------------------------------------------------------------------------------------

namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    public partial class FrmTouchPOS : DataForm
    {
        #region ^^^^^^^^^^^^^^^ SYSTEM ^^^^^^^^^^^^^^^
        #region --- Functions ---
        /// <summary>
        /// The name and index arguments are ignored, so any reported change causes a full
        /// recalculation of the totals.
        /// </summary>
        private void HandleChange(string name, int index)
        {
            UpdateTotals();
        }

        /// <summary>
        /// Each row is first added with a constant as its Cd text. The lines that follow look the
        /// rows up by those same constants and then replace Cd with a translated label, so the row
        /// keys must stay as added.
        /// </summary>
        private void InitializeGrids()
        {
            itemsList.Cols.AddTextCol("Cd");
            itemsList.Cols.AddNumber("v", "v", true, "", "", DatabaseProperties.ValuesFormat);
            itemsList.AddRow()["Cd"] = BillOfPOS.Const.Master01_TXT;
            itemsList.AddRow()["Cd"] = BillOfPOS.Const.PayInCource01_TXT;
            itemsList.AddRow()["Cd"] = BillOfPOS.Const.PostDatedCheques01_TXT;
            itemsList.AddRow()["Cd"] = BillOfPOS.Const.IntreeTransfer01_TXT;
            itemsList.AddRow()["Cd"] = BillOfPOS.Const.Sends01_TXT;
            itemsList.AddRow()["Cd"] = BillOfPOS.Const.PayInCource02_TXT;

            // The row keyed PayInCource02 is shown with the Cash term rather than its own.
            itemsList[BillOfPOS.Const.PayInCource02_TXT]["Cd"] = Term(BillOfPOS.Const.Cash01_TXT);
            itemsList[BillOfPOS.Const.Sends01_TXT]["Cd"] = Term(BillOfPOS.Const.Sends01_TXT);
            itemsList[BillOfPOS.Const.IntreeTransfer01_TXT]["Cd"] = Term(BillOfPOS.Const.IntreeTransfer01_TXT);
            // The tax-row label depends on TaxInludeInValue. The Master row below takes the
            // opposite label for the same flag.
            if (TaxInludeInValue) itemsList[BillOfPOS.Const.PostDatedCheques01_TXT]["Cd"] = Term(BillOfPOS.Const.NetIncluded01_TXT); else itemsList[BillOfPOS.Const.PostDatedCheques01_TXT]["Cd"] = Term(BillOfPOS.Const.NetExclueded01_TXT);
            itemsList[BillOfPOS.Const.PayInCource01_TXT]["Cd"] = Term(BillOfPOS.Const.PayInCource01_TXT);
            if (TaxInludeInValue) itemsList[BillOfPOS.Const.Master01_TXT]["Cd"] = Term(BillOfPOS.Const.NetExclueded01_TXT); else itemsList[BillOfPOS.Const.Master01_TXT]["Cd"] = Term(BillOfPOS.Const.NetIncluded01_TXT);

            // Controls.Count serves as the row count here, so every totals row becomes read-only
            // to touch selection.
            for (int i = 0; i < itemsList.Controls.Count; i++) itemsList[i].Selectable = false;
            itemsList.ViewText.AddItem(Color.Black, new Font(Font.FontFamily, 12), "b");
            itemsList.ViewText.AddItem(Color.Gray, new Font(Font.FontFamily, 12), "i");


            OrderItems.Cols.AddNumber("v", "v", true, "", "", DatabaseProperties.ValuesFormat);
            OrderItems.Cols.AddTextCol("Cd");
            OrderItems.Cols.AddSearchCol("Ct", "Ct", true, ICardType.Currency);
            OrderItems.Cols.AddSearchCol("A0", "A0", false, ICardType.NormalAccounts);
            OrderItems.Cols.AddSearchCol("Pay", "Pay", false, ICardType.CreditCards);
            OrderItems.Cols.AddSearchCol("Pay2", "Pay2", true, ICardType.PayMethod);
            // This display line is shown only when Cd has text. The second condition and its
            // statements apply when a pay method is set.
            SpDetailText T11 = OrderItems.ViewText.AddItem(Color.Black, new Font(Font.FontFamily, 12), "b");
            T11.ViewCondition = "!IsNullOrWhiteSpace(#Cd)";
            string ArrowChart = "▲";
            // The arrow flips for right-to-left languages so that it points the same way on
            // screen.
            if (ProgramLanguage.IsRightToLeft) ArrowChart = "▼";
            T11.ViewCondition2 = "!IsNullOrWhiteSpace(#Pay)";
            T11.CalcStatement2 = Txt("#Pay", ArrowChart, " [#Ct] A0&& !IsNullOrWhiteSpace(#A0) {-|.,+}");
            T11.CalcStatement3 = Txt("#Pay", ArrowChart, " [#Ct] #Ct");
            OrderItems.ViewText.Items[0] = T11;
            // Runs once here so the totals rows have values and visibility before any detail line
            // exists.
            UpdateTotals();
        }

        private void UpdateTotals()
        {
            // Each figure is a column total from DetailsList. For example, if cash is 50 and
            // credit is 0, the credit row is hidden because 0 is not greater than 0.
            double BILL_TOT_CSH = DetailsList.GetTotal(BillOfPOS.Const.PayInCource02_TXT);
            double BILL_TOT_CDT = DetailsList.GetTotal(BillOfPOS.Const.Sends02_TXT);
            double BILL_CHECKS_ALL = DetailsList.GetTotal(BillOfPOS.Const.IntreeTransfer02_TXT);
            double BILL_TOT_TAX1 = DetailsList.GetTotal(BillOfPOS.Const.PostDatedCheques01_TXT);
            double BILLS_SALES_PAY = DetailsList.GetTotal(BillOfPOS.Const.PayInCource03_TXT);
            double BILLS_ALL = DetailsList.GetTotal(BillOfPOS.Const.Master01_TXT);

            itemsList[BillOfPOS.Const.PayInCource02_TXT]["v"] = BILL_TOT_CSH;
            itemsList[BillOfPOS.Const.Sends01_TXT]["v"] = BILL_TOT_CDT;
            itemsList[BillOfPOS.Const.Sends01_TXT].Visible = BILL_TOT_CDT > 0;
            itemsList[BillOfPOS.Const.IntreeTransfer01_TXT]["v"] = BILL_CHECKS_ALL;
            itemsList[BillOfPOS.Const.IntreeTransfer01_TXT].Visible = BILL_CHECKS_ALL > 0;
            itemsList[BillOfPOS.Const.PostDatedCheques01_TXT]["v"] = BILL_TOT_TAX1;
            itemsList[BillOfPOS.Const.PostDatedCheques01_TXT].Visible = BILL_TOT_TAX1 > 0;
            itemsList[BillOfPOS.Const.PayInCource01_TXT]["v"] = BILLS_SALES_PAY;
            itemsList[BillOfPOS.Const.PayInCource01_TXT].Visible = BILLS_SALES_PAY > 0;
            itemsList[BillOfPOS.Const.Master01_TXT]["v"] = BILLS_ALL;
            // The Master row shows when sales pay, credit and checks sum above zero; the tax total
            // is not part of that sum. For example, 0 + 20 + 0 = 20 makes it visible.
            itemsList[BillOfPOS.Const.Master01_TXT].Visible = (BILLS_SALES_PAY + BILL_TOT_CDT + BILL_CHECKS_ALL > 0);
            for (int i = 0; i < itemsList.Controls.Count; i++)
            {
                // Each row is redrawn so that its new value and visibility take effect.
                itemsList[i].ResitView();
            }
            RefreshTaxVisible();
            UpdateDifference();
        }

        private void RefreshTaxVisible()
        {
            // The extra button is shown only while DetailsList holds at least one line.
            ExtraButton.Visible = DetailsList.Controls.Count > 0;
        }
        #endregion
        #endregion

        private void SubscribeEvents()
        {
            WindowsStateChanged += new EventHandler(OnStateCheck);
            // Called once right away so the border matches the starting window state, before any
            // state-change event fires.
            OnStateCheck(null, null);
            TmpQty = 0;
            DataRecordNew += new EventHandler(OnDataRecordNew);
        }

        private void OnDataRecordNew(object sender, EventArgs e)
        {
            // A new record starts with one split and refreshed totals, and is marked as having no
            // pending change.
            SetSplitCount(1);
            RefreshTotal();
            SetPendingChange(false);
        }

        private void OnStateCheck(object sender, EventArgs e)
        {
            // lastWindowState filters out repeat notifications, so the timer starts only on a real
            // change.
            if (WindowState != lastWindowState)
            {
                lastWindowState = WindowState;
                StartBorderTimer();
            }
        }

        private void StartBorderTimer()
        {
            // The timer is created once and reused. The 200 ms delay lets the state change settle
            // before the border is altered.
            if (borderTimer == null)
            {
                borderTimer = new Timer();
                borderTimer.Tick += new EventHandler(OnBorderTimerTick);
                borderTimer.Interval = 200;
            }
            borderTimer.Enabled = true;
        }

        private void OnBorderTimerTick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each start fire only once.
            borderTimer.Enabled = false;
            if (WindowState == FormWindowState.Maximized) FormBorderStyle = FormBorderStyle.None;
            else FormBorderStyle = FormBorderStyle.Sizable;
        }

        public void ShowMe(string Tp,string OnKey)
        {
            // This chained assignment stores the operation name in KeysToSave under TP and also
            // uses it as the window caption.
            Text = KeysToSave[BillOfPOS.Const.TP] = DatabaseValues.GetOperationBillOfPOS(Tp);
            // CurrentGuide must be set before BuildRibbonButtons runs, because the category query
            // filters on it.
            CurrentGuide = OnKey;
            ShowMe();
            if (RightToLeft == RightToLeft.Yes)
            {
                // In right-to-left layout the number pad is moved 3 pixels to the left.
                NumberPad.Left = NumberPad.Left - 3;
            }
            SubscribeEvents();
            BuildRibbonButtons("");
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
            // it's becomes it''s. Null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private void BuildRibbonButtons(string Cat)
        {
            // Skipped in design mode so the designer never runs database queries.
            if (Statics.InDesignMode) return;
            string SQL = Txt("SELECT * FROM _Tg1HRCFastCategory WITH (NOLOCK) WHERE Tp='", SqlText(CurrentGuide), QtSpc);
            // An empty Cat selects top-level categories, those whose Bi is NULL. Otherwise the
            // query lists the children of Cat.
            if (Cat.Length > 0) SQL = Txt(SQL, " AND Bi = '", SqlText(Cat), QtSpc); else SQL = Txt(SQL, " AND Bi IS NULL ");
            SQL = Txt(SQL, " ORDER BY CdNm "); 
            // Old buttons are removed first, so each call replaces the ribbon instead of adding to
            // it.
            LeftButtonsGroup.Controls.Clear();
            bool IsArabicLang = ProgramLanguage.IsSecondLang && !Functions.GetBoolean(Txt("SELECT * FROM _Tg1ProgramPermissionsNew Where GroupID=#GroupID AND Level_no = 5 AND AccessName = 'IsNeedArbName", SqlText(CurrentGuide), QtSpc), DataAccessingType.GeneralTypes);
            TBReader DBR = Functions.GetTBReader(SQL, DataAccessingType.GeneralTypes);
            // Names come from ArbName when the program runs in its second language and the
            // permission lookup does not return true; otherwise CodeName serves as both key and
            // caption. Every button's click goes to GroupButton_Click.
            if (IsArabicLang)
                while (DBR.Read()) LeftButtonsGroup.AddButton(DBR["CodeName"].TXT(), DBR["ArbName"].TXT(), Dalratra.Classes.Functions.CColor(DBR["ColorCat"].TXT())).Click += new EventHandler(GroupButton_Click);
            else
                while (DBR.Read()) LeftButtonsGroup.AddButton(DBR["CodeName"].TXT(), DBR["CodeName"].TXT(), Dalratra.Classes.Functions.CColor(DBR["ColorCat"].TXT())).Click += new EventHandler(GroupButton_Click);
            
            // Inside a subcategory, a back button keyed "*" is added in the group's color.
            // Clicking it rebuilds the top level.
            if (Cat.Length > 0)
            {
                System.Drawing.Color BColor = Functions.GetGroupColor(Cat, DataAccessingType.GeneralTypes);
                ShowBackButton(Cat, BColor);
                LeftButtonsGroup.AddButton("*", Translator.Term("Back"), BColor).Click += new EventHandler(OnRefreshButtonClick);
            }
        }

        private void OnRefreshButtonClick(object sender, EventArgs e)
        {
            // An empty category returns the ribbon to the root list.
            BuildRibbonButtons("");
        }
    }
}
