/*
 * Connects a bill form, its details grid and its search, number and combo controls to this
 * BillsTools instance: WireBillForm stores them in shared fields and subscribes grid and form
 * events to handlers that later read those fields, so it has to run before any of those events
 * fire. Two quantity handlers walk the target rows, fetch each item's rules, ask the database for
 * a balance and adjust the row quantity, then both call ValidateInvoiceLevelPrices. Before data is
 * saved, three checks run in turn and cancel the save on the first failure. AllowChangedQuantity
 * reads a general setting once and caches it in a tri-state field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using F = Dalratra.Classes.Functions;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        /// <summary>
        /// Assignment order matters here: Taxing is created before the AutoCalculate branch uses
        /// it, BillReader is set before it is read, EGDetails is set before InitializeCellImages
        /// gives it an image list, and MySide and both check flags are settled before agentItems
        /// receives them.
        /// </summary>
        private void WireBillForm(DataForm form, XtrEnterDataGrid grid, XtrSearchData locationSearch, XtrSearchData agentSearch, TBReader billReader, XtrDataNumber rateField, XtrDataCombo agentCombo, XtrSearchData mineSearch, string queryName, bool autoCalculate, SpBoolean pricesLocked, bool buildColumns, TBReader secondaryReader, bool showExtra, bool taxIncluded, XtrSearchData unitSearch, XtrSearchData batchSearch, XtrSearchData expirySearch, iBillFeatures features)
        {
            // A missing query name with auto-calculation off turns column building off and
            // replaces a null name with "". The price-lock check below treats a null name as "".
            if (queryName.NoText() && !autoCalculate)
                {buildColumns = false; queryName = "";}
            IsLoadingData = BillStaticTools.PricesConditionsAtInvoiceLevelOnly;
            Taxing = new TaxMethodTools();
            TaxInludeInValue = taxIncluded;
            AfterCellRowCalculatedHandler += OnGridCellEditEnded;
            SecondaryReader = secondaryReader;
            AutoCalculate = autoCalculate;
            BillWForm = form;
            // Only FrmBill and POS forms supply a TaxRatio; any other form type leaves
            // PendingAmount unchanged.
            if (BillWForm is FrmBill) {PendingAmount = ((FrmBill)BillWForm).TaxRatio;}
            else if (BillWForm is POS) {PendingAmount = ((POS)BillWForm).TaxRatio;}
            BillWForm.BeforeDataSave += ValidateBeforeFormClose;
            EGDetails = grid;
            EGDetails.SaveMsgInTag = false;
            LocationSearch = locationSearch;
            AgentSearch = agentSearch;
            UnitSearch = unitSearch;
            BatchSearch = batchSearch;
            ExpirySearch = expirySearch;
            BillReader = billReader;
            // With auto-calculation on, taxes load only when the reader's tax branch has text;
            // with it off, every tax method is disabled.
            if (AutoCalculate)
            {
                if (!BillReader[KeyName.TaxBranch].NoText())
                    Taxing.LoadID(BillReader.GetString(KeyName.TaxBranch));
            }
            else
                Taxing.DisableAll();
            InitializeCellImages();
            if (autoCalculate)
            {
                EGDetails.AllowExternalSetSerialCol = BillReader.GetInt(KeyName.PriceType) > 0;
                // IsBusy and the OnCellValidated subscription are set only when auto-calculation
                // is on and at least one of MinusPieces or MinusForeign is true.
                if(BillReader.GetBoolean("MinusPieces") || BillReader.GetBoolean("MinusForeign"))
                {
                    IsBusy = true;
                    EGDetails.AfterCellValueChanged += OnCellValidated;
                }
            }

            AlternateTotal = rateField;
            AgentCombo = agentCombo;
            GInfo = mineSearch;
            QryName = queryName;
            // The secondary reader takes precedence: when it exists but has no PriceType column,
            // the bill reader is not consulted and MySide keeps whatever value it already had.
            if (SecondaryReader != null)
            {
                if (SecondaryReader.Columns.IndexOf(KeyName.PriceType) > -1)
                    MySide = SecondaryReader[KeyName.PriceType].CInt();
            }
            else if (BillReader.Columns.IndexOf(KeyName.PriceType) > -1)
                MySide = BillReader[KeyName.PriceType].CInt();
            // Each flag becomes the negation of its allowance check; for a MySide of zero or
            // above, neither flag is assigned here.
            if (MySide < 0)
            {
                CheckForBalance =
                    !DatabaseValues.OperationIsAllowedAllow(VarWords.AllowCheckForBalance, false);
                CheckForMinLimit =
                    !DatabaseValues.OperationIsAllowedAllow("CheckForMinLimit", false);
            }
            // With NotSet the lock is derived: a query name such as "SelectCostPrice" together
            // with a true FromTheBill value locks prices, while either part missing unlocks them.
            // An explicit True or False overrides this.
            if (pricesLocked == SpBoolean.NotSet)
                PricesLocked = (queryName ?? "").Contains("CostPrice") && BillReader["FromTheBill"].CBoolean();
            else
                PricesLocked = pricesLocked == SpBoolean.True;
            OptionFlagThree = F.GetNumber(VarWords.BillSetting, DataAccessingType.Setting) > 0;
            RecalcTotalsHandler += HandleEmptyEvent;
            myPriceType = DatabaseValues.GetPriceType(BillReader["PriceType"]);
            MnPrice = myPriceType;
            BillWForm.FormLoaded += InitializeControls;
            if (AutoCalculate)
            {
                // The ID comes from the secondary reader when one was passed, otherwise from the
                // bill reader; the serial move count always comes from the bill reader.
                RateAndAmount = new IntAndDouble((secondaryReader ?? BillReader).GetInt(KeyName.ID), BillReader.GetDouble("SerialMoveCount"));
                myPriceType2 = DatabaseValues.GetPriceType(BillReader[KeyName.JadwalA]);
                if (!BillReader["AdminTaxRatio"].NoText())
                    LocalAdminTax = BillReader[("AdminTaxRatio")].CNumber();
            }
            agentItems = new AgentCustomItems(BillWForm, MySide, AgentSearch, EGDetails, CheckForBalance, CheckForMinLimit, LocationSearch, BillWForm.AccessLevel);
            BillKey = DatabaseProperties.BalanceBarcodeStartWith;
            // The balance-barcode layout is loaded only when a barcode prefix is configured, i.e.
            // the prefix has at least one character.
            if (BillKey.Length > 0)
                ColumnLayout = DatabaseProperties.BalanceBarcodeProperties;

            EGDetails.AfterCellValueChanged += OnGridCellChanged3;
            EGDetails.CellValueChanged += OnCellEditing;
            EGDetails.BeforeCellNotFoundSearch += HandleCellChanging;
            CurrentLineIndex = BillReader.GetInt("Status");
            // Columns are built only when the caller asked for it and the form's access level
            // string is longer than 15 characters.
            BuildBillColumns(buildColumns && BillWForm.AccessLevel.Length > 15, showExtra);
            EGDetails.BeforeCellValueChange += ClearGridHighlight;
            // This subscription must follow the creation of agentItems above, since it is attached
            // to that object's event.
            agentItems.RowLoaded += OnCellValidating;
            EGDetails.RowDeleted += HandleRecalculate;
            BillWForm.DataRecordLoaded += OnRateChanged;
            if (AgentSearch != null)
                AgentSearch.ValueChanged += OnAgentSearchChanged;
            EGDetails.ColVisibleChanged += ReadShowName;
            EGDetails.AfterDataPast += FillMissingDefaults;
            // The three OnSaveHot handlers read AlternateTotal.Value without a null check, so they
            // are attached only inside this block where the rate field exists.
            if (AlternateTotal != null)
            {
                AlternateTotal.ValueChanged += OnFormLoad;
                AlternateTotal.OnSaveHot += SetLastRateOnFieldLoaded;
                if (GInfo != null)
                {
                    GInfo.OnSaveHot += SetLastRateOnRateChanged;
                }
            }
            BillWForm.DataRecordWillBeLoad += HidePricesIfRestricted;
            if (DatabaseProperties.GeneralProperties.GetBoolean(VarWords.BillComputerLoad))
                EGDetails.AddMenuItem(Word.LoadItems, Word.LoadItemsHint, true).Click += OnAlternativesRequested;
            EGDetails.RowCalculate += SetLastRateFromRateField;
            // The API mission check after an insert or update is subscribed only when a tax method
            // is set or cost prices are recalculated automatically.
            if (DatabaseProperties.TaxMethod > 0 || DatabaseProperties.AutoRecalculateCostPrice)
            {
                BillWForm.DataInsertedSuccessfully += OnBillInsertedCheckApi;
                BillWForm.DataUpdateSuccessfully += OnBalanceUpdatedCheckApi;
            }
            if (AgentCombo != null)
                AgentCombo.ValueChanged += ChangePriceType;
        }

        /// <summary>
        /// Runs after an update and does the same work as OnBillInsertedCheckApi, which handles
        /// inserts.
        /// </summary>
        private void OnBalanceUpdatedCheckApi(object sender, EventArgs e)
        {
            DatabaseVoids.AutoCheckForAPIMissions();
        }

        private void OnBillInsertedCheckApi(object sender, EventArgs e)
        {
            DatabaseVoids.AutoCheckForAPIMissions();
        }

        /// <summary>
        /// السماح بتغيير الكمية إلى ما دون الرصيد
        /// </summary>
        public bool AllowChangedQuantity
        {
            // The setting is read on the first call only; once TriStateOption is True or False,
            // later changes to the general setting are not seen unless that field is reset to
            // NotSet.
            get
            {
                if (TriStateOption == SpBoolean.NotSet)
                {
                    if (DatabaseProperties.GeneralProperties.GetBoolean(VarWords.AllowSetQuantUnderBalance))
                        TriStateOption = SpBoolean.True;
                    else 
                        TriStateOption = SpBoolean.False;
                }
                return TriStateOption == SpBoolean.True;
            }
        }

        /// <summary>
        /// Unlike the two handlers below, this one checks for a rate field, since RowCalculate is
        /// subscribed even when no rate field was passed.
        /// </summary>
        private void SetLastRateFromRateField(object sender, EventArgs e)
        {
            if (AlternateTotal != null)
                BillWForm.LastRate = AlternateTotal.Value;
        }

        private void SetLastRateOnRateChanged(object sender, EventArgs e)
        {
            BillWForm.LastRate = AlternateTotal.Value;
        }

        private void SetLastRateOnFieldLoaded(object sender, EventArgs e)
        {
            BillWForm.LastRate = AlternateTotal.Value;
        }

        /// <summary>
        /// With a current row, only that row is returned; with none, every row whose Item cell has
        /// text, so a row holding only a variable item is skipped in that case.
        /// </summary>
        private List<int> GetTargetRows()
        {
            var rows = new List<int>();
            if (EGDetails.CurRow == null)
            {
                for (var i = 0; i < EGDetails.Rows.Count; i++)
                {
                    if (!F.NoText(EGDetails.Cells[i, KeyName.Item].Value))
                        rows.Add(i);
                }
            }
            else
                rows.Add(EGDetails.CurRow.Index);
            return rows;
        }

        /// <summary>
        /// The row's Store cell wins; when it is empty, the location search value is used. Quotes
        /// are doubled for SQL, so a store code A'1 becomes 'A''1'.
        /// </summary>
        private string GetQuotedStore(int row)
        {
            var store = F.CString(F.IsEmpty(EGDetails[KeyName.Store, row], (object)LocationSearch.Value)) ?? "";
            return "'" + store.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Reads the cell's current text, so callers must build the message before overwriting the
        /// quantity, as both uses below do.
        /// </summary>
        private string GetQuantityMessage(int row, string column)
        {
            return ProgramLanguage.Term(Word.QuantityAdjusted) + " (" + F.CString(EGDetails.Cells[row, column].Text) + ")";
        }

        /// <summary>
        /// For each target row a variable-unit item is preferred over a plain item; the balance
        /// found caps or clears the row quantity.
        /// </summary>
        private void ApplyItemRulesAndBalances(object sender, EventArgs e)
        {
            foreach (var row in GetTargetRows())
            {
                var isVariableUnit = false;
                var item = F.CString(EGDetails[KeyName.VariableItem, row]);
                if (!F.NoText(item))
                    isVariableUnit = true;
                else
                {
                    item = F.CString(EGDetails[KeyName.Item, row]);
                    // A row with neither item ends the loop, so later rows are not checked, but
                    // ValidateInvoiceLevelPrices still runs.
                    if (F.NoText(item))
                        break;
                }
                var rules = BillStaticTools.GetGeneralItemsRules(item, isVariableUnit, row);
                double balance;
                if (isVariableUnit)
                {
                    if (rules == null)
                        rules = new List<TowStringsValue>();
                    // The store condition is appended to the item's rules, replacing a null list
                    // with an empty one, so the balance is limited to that store.
                    rules.Add(new TowStringsValue(KeyName.StoreCondition, GetQuotedStore(row)));
                    balance = DatabaseValues.VariableUnitBalanceByRules(item, true, rules);
                    // Example: balance 3 and variable quantity 5 gives the message "(5)" and a new
                    // quantity taken from a settings query built from 3 and the item. A balance of
                    // 0 or below clears the quantity instead.
                    if (balance > 0d)
                    {
                        if (balance < F.CNumber(EGDetails[KeyName.VariableQuantity, row]))
                        {
                            EGDetails[KeyName.Message, row] = GetQuantityMessage(row, KeyName.VariableQuantity);
                            EGDetails[KeyName.VariableQuantity, row] = F.GetNumber(DatabaseQueries.VariableUnitQuantityStart + balance.ToString()
                                + DatabaseQueries.VariableUnitQuantityItemFilter + item.Replace("'", "''") + "'", DataAccessingType.Setting);
                        }
                    }
                    else
                    {
                        EGDetails[KeyName.Message, row] = GetQuantityMessage(row, KeyName.VariableQuantity);
                        EGDetails[KeyName.VariableQuantity, row] = null;
                    }
                }
                else
                {
                    balance = DatabaseValues.ItemBalance(item, F.IsEmpty(EGDetails[KeyName.Store, row], (object)LocationSearch.Value), "", 0, rules);
                    // For ordinary items the quantity becomes the balance, with a message, only
                    // when it is larger than the balance. Otherwise it is kept.
                    if (balance < F.CNumber(EGDetails[KeyName.Quantity, row]))
                    {
                        // Example: balance 4 and quantity 6 writes a message containing "6" and
                        // sets the quantity to 4.
                        EGDetails[KeyName.Message, row] = GetQuantityMessage(row, KeyName.Quantity);
                        EGDetails[KeyName.Quantity, row] = balance;
                    }
                }
            }
            ValidateInvoiceLevelPrices();
        }

        private void ApplyItemQuantityRules(object sender, EventArgs e)
        {
            foreach (var row in GetTargetRows())
            {
                var isVariableUnit = false;
                var item = F.CString(EGDetails[KeyName.VariableItem, row]);
                if (!F.NoText(item))
                    isVariableUnit = true;
                else
                {
                    item = F.CString(EGDetails[KeyName.Item, row]);
                    // Unlike the handler above, this return leaves the whole handler, so
                    // ValidateInvoiceLevelPrices is skipped for that call.
                    if (F.NoText(item))
                        return;
                }
                var rules = BillStaticTools.GetGeneralItemsRules(item, isVariableUnit, row);
                if (isVariableUnit)
                {
                    if (rules == null)
                        rules = new List<TowStringsValue>();
                    rules.Add(new TowStringsValue(KeyName.StoreCondition, GetQuotedStore(row)));
                    // The quantity is replaced only when the reader returns a row whose total
                    // quantity is positive; otherwise the cell is left as it was.
                    var reader = DatabaseValues.VariableUnitQuantitiesByRules(item, true, false, rules);
                    if (reader.Read() && reader.GetDouble(KeyName.TotalQuantity) > 0d)
                        EGDetails[KeyName.VariableQuantity, row] = reader[KeyName.TotalQuantity];
                }
                else
                {
                    var balance = DatabaseValues.ItemBalance(item, F.IsEmpty(EGDetails[KeyName.Store, row], (object)LocationSearch.Value), "", 0, rules);
                    // Any positive balance replaces the quantity, raising it as well as lowering
                    // it: balance 10 with quantity 2 sets 10.
                    if (balance > 0d)
                        EGDetails[KeyName.Quantity, row] = balance;
                }
            }
            ValidateInvoiceLevelPrices();
        }

        /// <summary>
        /// Err2 is added first and Err1 second, so they sit at image indexes 0 and 1 of the grid's
        /// list.
        /// </summary>
        private void InitializeCellImages()
        {
            StatusIcons = new ImageList();
            StatusIcons.Images.Add(ProgramResource.Err2);
            StatusIcons.Images.Add(ProgramResource.Err1);
            EGDetails.ImageList = StatusIcons;
        }

        /// <summary>
        /// Subscribed to BeforeDataSave: row permissions, then invoice-level prices, then duplicate
        /// items; each later check runs only when the earlier ones pass, and the first failure
        /// cancels the save.
        /// </summary>
        private void ValidateBeforeFormClose(object sender, CancelEventArgs e)
        {
            if (!CheckAllRowsPermissions())
                e.Cancel = true;
            else if (!ValidateInvoiceLevelPrices())
                e.Cancel = true;
            else if (!ValidateNoDuplicateItems())
                e.Cancel = true;
        }
    }
}
