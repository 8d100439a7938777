/*
 * Adds context-menu commands to the details grid EGDetails and builds the account grids of a bill
 * entry form. Menu handlers read the current row's code, the agent in AgentSearch, the currency in
 * GInfo and the rate in AlternateTotal to open other forms, fetch prices, or export and import
 * items. AddAccountsGrid adds each grid's columns, hooks its save, paste and edit events and puts
 * it in AccountGrids. When BillWForm raises FormLoaded, InitAccountGridLockers attaches lockers to
 * every grid in that list, while record loads and agent changes refill the agent accounts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.Accounting;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Forms;
using Dalratra.Forms.Reports;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        /// <summary>
        /// Converts every detail value by BillWForm.LastRate divided by the current
        /// AlternateTotal rate, after the user confirms. With BillWForm.LastRate 2 and a rate of
        /// 4, a value of 1000 becomes 500. Nothing runs while past data is being loaded, not even
        /// the recalculation at the end.
        /// </summary>
        private void ApplyRateToDetails()
        {
            if (DatabaseVoids.InPastData) return;
            // The prompt only appears when the rate is positive, which also keeps the divisor in
            // the loop above zero; if the user declines, no row changes but the recalculation at
            // the end still runs.
            if (AlternateTotal.Value > 0 && Functions.BooleanMessegeYesNo(Localization.StringTable.GetString2(450256)) == true)
            {
                // This local LastRate holds the current rate; BillWForm.LastRate is a different
                // value.
                double LastRate = AlternateTotal.Value;
                string valueKey = Localization.StringTable.GetString2(27558);
                // The column metadata is read once and reused for every row's RecalcRow call.
                XtrColInformations col = (XtrColInformations)EGDetails.Cols[valueKey].Tag;
                for (int i = 0; i < EGDetails.Rows.Count; i++)
                {
                    // Rows whose value is zero or negative are left as they are.
                    if (Functions.CNumber(EGDetails.Cells[i, valueKey].Value) > 0)
                    {
                        // The flag is cleared before every write, so each row starts with
                        // InRecalcRow false whatever the previous row's RecalcRow left behind.
                        EGDetails.InRecalcRow = false;
                        EGDetails[valueKey, i] = (Functions.CNumber(EGDetails.Cells[i, valueKey].Value) * (BillWForm.LastRate / LastRate));
                        // The cell is assigned through the indexer, then its after-change handling
                        // is triggered explicitly, and only then is the row recalculated, so
                        // RecalcRow sees the converted value.
                        EGDetails.AffectAfterValueChanged(i, EGDetails.Cols[valueKey].Index);
                        RecalcRow(i, col, EGDetails);
                    }
                }
            }
            // Also runs when the rate is zero or the user declines, keeping totals in step with
            // the grid.
            RaiseRecalculate();
        }

        #region Contex Menues
        /// <summary>
        /// Registers eight entries on EGDetails; the labels of the last six go through
        /// ProgramLanguage.Term, and only the first two pass the extra true argument.
        /// </summary>
        public void AddItemsGeneralMenues()
        {
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(1114196), Localization.StringTable.GetString2(1114238), true).Click += new EventHandler(ApplyItemQuantityRules);
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(1114284), Localization.StringTable.GetString2(1114334), true).Click += new EventHandler(ApplyItemRulesAndBalances);
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(446830), ProgramLanguage.Term(Localization.StringTable.GetString2(182120))).Click += new EventHandler(OnRunCommandClicked);
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(446848), ProgramLanguage.Term(Localization.StringTable.GetString2(344004))).Click += new EventHandler(OnOpenItemClicked);
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(1114390), ProgramLanguage.Term(Localization.StringTable.GetString2(380216))).Click += new EventHandler(OpenInventoryCheckList);
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(1114416), ProgramLanguage.Term(Localization.StringTable.GetString2(1114446))).Click += new EventHandler(OnExportItemsClicked);
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(1114474), ProgramLanguage.Term(Localization.StringTable.GetString2(1114504))).Click += new EventHandler(OnImportItemsClicked);
            EGDetails.AddMenuItem(Localization.StringTable.GetString2(1114532), ProgramLanguage.Term(Localization.StringTable.GetString2(1114556))).Click += new EventHandler(OnGetPriceClicked);
        }

        void OpenInventoryCheckList(object sender, EventArgs e)
        {
            // A null result means no form was opened, and nothing else happens.
            object f = DatabaseVoids.RunCommand(Localization.StringTable.GetString2(597716));
            if (f == null) return;
            InventoryCheckListXtra frm = (InventoryCheckListXtra)f;
            // The form is kept in SelectedTag so the timer tick can reach it later; filtering
            // waits for its FormReady event.
            SelectedTag = frm;
            frm.FormReady += new EventHandler(StartFilterTimer);
        }
        void OnFilterTimerTick(object sender, EventArgs e)
        {
            // Any exception, including a failed cast of SelectedTag, is swallowed, so a failed
            // filter leaves the checklist unfiltered without a message.
            try
            {
                InventoryCheckListXtra frm = (InventoryCheckListXtra)SelectedTag;
                // The timer is disabled inside the tick, so conditions are added once per start.
                RefreshTimer.Enabled = false;
                for (int i = 0; i < EGDetails.Rows.Count; i++)
                {
                    string c = Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), i]);
                    // Each non-empty row code adds its own condition, so rows sharing a code add
                    // the same condition more than once.
                    if (!Functions.NoText(c)) frm.AddCondition(Localization.StringTable.GetString2(418366), Localization.StringTable.GetString2(1093524), c, null);
                }
            }
            catch { }
        }
        void StartFilterTimer(object sender, EventArgs e)
        {
            // The timer is created once and reused; later starts only re-enable it, giving a 200
            // ms delay after FormReady.
            if (RefreshTimer == null)
            {
                RefreshTimer = new Timer();
                RefreshTimer.Interval = 200;
                RefreshTimer.Tick += new EventHandler(OnFilterTimerTick);
            }
            RefreshTimer.Enabled = true;
        }

        void OnGetPriceClicked(object sender, EventArgs e)
        {
            CallGetPriceForm();
        }

        public void CallGetPriceForm()
        {
            // Returns without a message when there is no current row, no agent or no item code.
            if (EGDetails.CurRow == null) return;
            if (Functions.NoText(AgentSearch.Value)) return;
            int row = EGDetails.CurRow.Index;
            string code = Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), row]);
            if (Functions.NoText(code)) return;
            // The third argument is an integer read from another column of the same row.
            IntAndDoubleCollection prices = new FrmGetPriceAgent().GetPrice(AgentSearch.Value, code, EGDetails.GetInt(row, Localization.StringTable.GetString2(26258)));
            if (prices.Items.Count > 0)
            {
                double factor = EGDetails.GetNumber(row, Localization.StringTable.GetString2(22378));
                double rate = AlternateTotal.Value;
                // The first price is passed to Functions.Ratio with the rate alone; the next three
                // are first multiplied by the row's factor column.
                EGDetails[Localization.StringTable.GetString2(27558), row] = Functions.Ratio(prices[0], rate);
                EGDetails[Localization.StringTable.GetString2(22044), row] = Functions.Ratio(prices[1] * factor, rate);
                EGDetails[Localization.StringTable.GetString2(22074), row] = Functions.Ratio(prices[2] * factor, rate);
                EGDetails[Localization.StringTable.GetString2(22098), row] = Functions.Ratio(prices[3] * factor, rate);
            }
        }

        void OnRunCommandClicked(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand(Localization.StringTable.GetString2(174560), 0, "", "");
        }

        void OnOpenItemClicked(object sender, EventArgs e)
        {
            if (EGDetails.CurRow != null)
            {
                // Rows whose style is disabled are ignored, as are rows with an empty code.
                if (EGDetails.CurRow.CellStyle.Enabled == iGBool.False) return;
                string code = Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), EGDetails.CurRow.Index]);
                if (code.Length > 0) DatabaseVoids.RunCommand(Localization.StringTable.GetString2(344146), 0, code, "");
            }
        }

        void OnExportItemsClicked(object sender, EventArgs e)
        {
            // Export and import both receive the grid, the currency value and the current rate.
            XtrGridTools.ExportBillItems(EGDetails, GInfo.Value, AlternateTotal.Value);
        }

        void OnImportItemsClicked(object sender, EventArgs e)
        {
            XtrGridTools.ImportBillItems(EGDetails, GInfo.Value, AlternateTotal.Value);
        }
        #endregion

        #region افزودن حسابهای مالی به فرم
        /// <summary>
        /// ایجاد فرم حسابهای مالی 
        /// </summary>
        public void AddAccountsGrid(XtrEnterDataGrid EGOthers, XtrDataNumber iNmbTotal)
        {
            // The list is created on first use so several account grids can register on the same
            // tools object.
            if (AccountGrids == null) AccountGrids = new List<XtrEnterDataGrid>();
            EGOthers.IgnoreDataSavingRules = true;
            // Each call overwrites dataNumber2, so the total from the last added grid is the one
            // kept.
            dataNumber2 = iNmbTotal;
            EGOthers.AddSearchColumn(Localization.StringTable.GetString2(147080), Localization.StringTable.GetString2(12554), true, ICardType.NormalAccounts, 250, "");
            // This number column and the next name each other in their last argument, as do the
            // two added after the rate view.
            EGOthers.AddNumber(Localization.StringTable.GetString2(29788), Localization.StringTable.GetString2(33312), true, 175, Localization.StringTable.GetString2(237434), Localization.StringTable.GetString2(168728), null, DatabaseProperties.ValuesFormat, 0, Localization.StringTable.GetString2(83554));
            EGOthers.AddNumber(Localization.StringTable.GetString2(83554), Localization.StringTable.GetString2(34970), true, 175, Localization.StringTable.GetString2(237476), Localization.StringTable.GetString2(168760), null, DatabaseProperties.ValuesFormat, 0, Localization.StringTable.GetString2(29788));
            EGOthers.AddTextColumn(Localization.StringTable.GetString2(12624));
            EGOthers.AddSearchColumn(Localization.StringTable.GetString2(169074), Localization.StringTable.GetString2(65976), false, ICardType.NormalAccounts);
            EGOthers.AddSearchColumn(Localization.StringTable.GetString2(30210), Localization.StringTable.GetString2(32698), false, ICardType.CostCenters);
            // The currency column is tied to GInfo and the rate view to AlternateTotal. The
            // save check and the grid lockers read both.
            EGOthers.AddSearchColumn(Localization.StringTable.GetString2(11784), Localization.StringTable.GetString2(30860), true, ICardType.Currency, 150, "", GInfo);
            EGOthers.AddNumberView(Localization.StringTable.GetString2(31012), Localization.StringTable.GetString2(31012), 125, Localization.StringTable.GetString2(237512), Localization.StringTable.GetString2(237598), DatabaseProperties.RateFormat, "", AlternateTotal, true);
            EGOthers.AddNumber(Localization.StringTable.GetString2(168728), Localization.StringTable.GetString2(237654), false, 125, Localization.StringTable.GetString2(237686), Localization.StringTable.GetString2(29788), null, DatabaseProperties.ValuesFormat, 0, Localization.StringTable.GetString2(168760));
            EGOthers.AddNumber(Localization.StringTable.GetString2(168760), Localization.StringTable.GetString2(237756), false, 125, Localization.StringTable.GetString2(237782), Localization.StringTable.GetString2(83554), null, DatabaseProperties.ValuesFormat, 0, Localization.StringTable.GetString2(168728));
            EGOthers.AddBoolean(Localization.StringTable.GetString2(83640), Localization.StringTable.GetString2(83672));
            EGOthers.AddBoolean(Localization.StringTable.GetString2(1101726), Localization.StringTable.GetString2(1024670));
            // Each grid gets its own save check, cell tip, change and paste handlers.
            EGOthers.RowWillBeSaved += new RowEventHandler(OnRowWillBeSaved);
            EGOthers.CellMouseEnter += new iGCellMouseEnterLeaveEventHandler(ShowCellTip);
            EGOthers.AfterCellValueChanged += new CellEventHandler(OnGridCellChanged);
            EGOthers.AfterDataPast += new EventHandler(OnAfterDataPaste);
            AccountGrids.Add(EGOthers);
            // These subscriptions are made on every call, so with several grids the load handlers
            // are attached once per grid.
            BillWForm.DataRecordLoaded += new EventHandler(OnDataRecordLoaded);
            AgentSearch.ValueChanged += new EventHandler(OnSearchValueChanged);
            // AgentSearch.Tag keeps only the most recently added grid, so an agent change refills
            // that grid alone.
            AgentSearch.Tag = EGOthers;
            BillWForm.FormLoaded += new EventHandler(InitAccountGridLockers);
            // With AutoCalculate on, up to two non-empty account codes from BillReader are added
            // to DefaultAgentAccounts; each call adds them again.
            if (AutoCalculate)
            {
                if (!Functions.NoText(BillReader[Localization.StringTable.GetString2(24620)])) DefaultAgentAccounts.Add(Functions.CString(BillReader[Localization.StringTable.GetString2(24620)]));
                if (!Functions.NoText(BillReader[Localization.StringTable.GetString2(69802)])) DefaultAgentAccounts.Add(Functions.CString(BillReader[Localization.StringTable.GetString2(69802)]));
            }
        }

        /// <summary>
        /// Runs after BillWForm has loaded and builds one locker per account grid. The GridLocker
        /// field keeps only the last one, but every locker has its own recalculation handler.
        /// </summary>
        void InitAccountGridLockers(object sender, EventArgs e)
        {
            foreach (XtrEnterDataGrid g in AccountGrids)
            {
                GridLocker = new EntryGridLocker(BillWForm, g, Localization.StringTable.GetString2(168728), Localization.StringTable.GetString2(29788), Localization.StringTable.GetString2(168760), Localization.StringTable.GetString2(83554), "", "", GInfo, AlternateTotal);
                GridLocker.NeedRecalcTotals += new EventHandler(OnNeedRecalcTotals);
                // Every locker is set to force the exact card currency right after its
                // recalculation handler is attached.
                GridLocker.ForceExactCardCurrency = true;
                // Also links the account column, currency column and rate column of the grid to
                // GInfo and the form's date control.
                ControlsLibraries.AddAccountCurrencyGridLoc(BillWForm, g, Localization.StringTable.GetString2(147080), Localization.StringTable.GetString2(11784), Localization.StringTable.GetString2(31012), GInfo, BillWForm.DataDateControl);
            }
        }

        void OnNeedRecalcTotals(object sender, EventArgs e)
        {
            // Forwards with this object as sender, so listeners see BillsTools rather than the
            // locker.
            RecalcTotalsHandler(this, e);
        }

        void OnSearchValueChanged(object sender, EventArgs e)
        {
            // The sender's Tag is cast to the grid, relying on AgentSearch.Tag set in
            // AddAccountsGrid.
            Control c = (Control)sender;
            FillAgentAccounts((XtrEnterDataGrid)c.Tag);
        }

        void OnDataRecordLoaded(object sender, EventArgs e)
        {
            // A loaded record refills the agent accounts of every registered grid.
            foreach (XtrEnterDataGrid g in AccountGrids) FillAgentAccounts(g);
        }

        void OnAfterDataPaste(object sender, EventArgs e)
        {
            // Temporary objects are cleared before the totals are recalculated from the pasted
            // rows.
            ClearTempObjects();
            RaiseRecalculate();
        }

        void OnRowWillBeSaved(XtrEnterDataGrid c, RowEventArgs e)
        {
            // Each row is checked against the current GInfo and AlternateTotal using the same four
            // number columns the lockers use.
            AccountingPublicTools.CheckRowCurrencyBeforeSave(c, GInfo, AlternateTotal, e.RowIndex,
                Localization.StringTable.GetString2(29788), Localization.StringTable.GetString2(83554), Localization.StringTable.GetString2(168728),
                Localization.StringTable.GetString2(168760));
        }
        #endregion
    }
}
