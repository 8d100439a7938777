/*
 * Handles the point-of-sale form's save and post commands, its print queue and the editing events
 * of the EGDetails grid. Saving and posting both check the bill through DatabaseValues.CheckBill,
 * print and then open a new record, so every step that needs CurrentGuide must run before
 * RecordNew. InitializeBillTools wires the grid and BillsTools events, and the grid handlers then
 * keep row signs consistent, test stock for negative lines and unlock rows after an extra login.
 * Two column indexes are looked up on first use and kept in fields.
 */
using System;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.Tools;

using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// نقطة البيع
    /// </summary>
    public partial class POS : FormDataEntryDalratra
    {
        /// <summary>
        /// Runs both calculations before setting isInitialized, so the flag is true only once the
        /// totals have been computed.
        /// </summary>
        private void InitializeForm()
        {
            RefreshSummary();
            CalculateTotals();
            isInitialized = true;
        }
        private void RefreshSummary()
        {
        }
        /// <summary>
        /// Saves without posting: CheckBill gets false as its third argument, where OnPostClicked
        /// passes true. Printing, including the queued items, happens before RecordNew because the
        /// print queue and its follow-up statement use CurrentGuide. The cash box opens last, only
        /// when openCashBoxOnSave is set.
        /// </summary>
        private void OnSaveClicked(object c, EventArgs e)
        {
            DatabaseValues.CheckBill(CurrentGuide, BillOrd.GetBoolean(StringTable.StringTable.GetString2(25402)), false, InDate.DateValue);
            CheckPosPost("");
            if (printOnSave) DataEntryMethods.RunFormCommand(this, FormCommand.RecordPrint);
            if (GetConfirmPayment() && !PrintCanceled)
            {
                PrintQueuedItems();
            }
            DataEntryMethods.RunFormCommand(this, FormCommand.RecordNew);
            if (openCashBoxOnSave) DatabaseVoids.OpenCashBox();
        }
        /// <summary>
        /// Returns the upper-case text of CardTypeToggle when the WorkbookHolder test passes, and
        /// an empty string otherwise. PrintQueuedItems calls it again for every copy it prints.
        /// </summary>
        private string GetPrintMode()
        {
            if (WorkbookHolder.MoveNext(CardTypeToggle, WorkbookHolder.Iota)) return TextAccessor.ToUpperText(CardTypeToggle, TextAccessor.Text); else return "";
        }
        /// <summary>
        /// Posts the bill. It first executes a statement built around CurrentGuide, then calls
        /// CheckBill with true, and then refreshes the buttons. Unlike saving, it opens the cash
        /// box before printing, and it gates the queued prints on GetConfirmItemRemoval rather than
        /// GetConfirmPayment. CheckPosPost and RecordNew come last.
        /// </summary>
        private void OnPostClicked(object c, EventArgs e)
        {
            Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(25436), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            DatabaseValues.CheckBill(CurrentGuide, BillOrd.GetBoolean(StringTable.StringTable.GetString2(25402)), true, InDate.DateValue);
            UpdateButtonStates();
            if (openCashBoxOnSave) DatabaseVoids.OpenCashBox();
            if (printOnPost) DataEntryMethods.RunFormCommand(this, FormCommand.RecordPrint);
            if (GetConfirmItemRemoval() && !PrintCanceled)
            {
                PrintQueuedItems();
            }
            CheckPosPost("");
            DataEntryMethods.RunFormCommand(this, FormCommand.RecordNew);
        }
        /// <summary>
        /// Each entry in printItems is printed IntValue times, and IntValue is also passed to
        /// QuickPrint, so an entry with zero or a negative count prints nothing. If any entry has
        /// BoolValue set, one statement for CurrentGuide runs after the loop, even when that entry
        /// printed no copies. For example, entries (2, false) and (1, true) give three QuickPrint
        /// calls and then one statement.
        /// </summary>
        private void PrintQueuedItems()
        {
            if (AllowUserPrinting())
            {
                bool c = false;
                int f;
                foreach (IntStringBoolean e in printItems)
                {
                    if (e.BoolValue) c = true;
                    for (f = 0; f < e.IntValue; f++) DataEntryMethods.QuickPrint(this, e.StringValue, GetPrintMode(), e.IntValue);
                }
                if (c) Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(25512), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            }
        }
        /// <summary>
        /// Calls CheckPOSPost only when the Compare result for postFlagA or for postFlagB is
        /// greater than 5. Both callers pass an empty string as c.
        /// </summary>
        private void CheckPosPost(string c)
        {
            if (ProductCategories.Compare(postFlagA, ProductCategories.Length) > 5 || ProductCategories.Compare(postFlagB, ProductCategories.Length) > 5) DatabaseValues.CheckPOSPost(CurrentGuide, c, MyOrder.GetBoolean(StringTable.StringTable.GetString2(25610)));
        }
        /// <summary>
        /// A negative cachedItemNameColumn means the column has not been looked up yet. After the
        /// first lookup the stored index is reused, and if the lookup itself returns a negative
        /// value it is repeated on each call.
        /// </summary>
        internal int GetItemNameColumn()
        {
            if (cachedItemNameColumn < 0) cachedItemNameColumn = LambdaTwoStateHolder.GetValue(FieldHolder.GetByKey(UpsilonStateHolder.GetColumns(EGDetails, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(21854), FieldHolder.KeyAccessor), LambdaTwoStateHolder.Instance10);
            return cachedItemNameColumn;
        }
        /// <summary>
        /// Cached lazily in the same way as GetItemNameColumn, but for its own column key.
        /// </summary>
        internal int GetQuantityColumn()
        {
            if (cachedQuantityColumn < 0) cachedQuantityColumn = LambdaTwoStateHolder.GetValue(FieldHolder.GetByKey(UpsilonStateHolder.GetColumns(EGDetails, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(22378), FieldHolder.KeyAccessor), LambdaTwoStateHolder.Instance10);
            return cachedQuantityColumn;
        }
        /// <summary>
        /// Sets up the grid events and the BillsTools helper. The RowLoaded hook, the row-save flag
        /// and the guide field are added only when at least one of the two edit-items access levels
        /// is not 1. BillsTools is configured through properties after construction, and the same
        /// setting key is read from MyOrder for AutoIncrementEnabled and MergeDoublicated but from
        /// BillOrd for SimilarBarcode1.
        /// </summary>
        private void InitializeBillTools()
        {
            auxiliaryText = Translator.Term(StringTable.StringTable.GetString2(25644));
            secondaryTitle = Translator.Term(StringTable.StringTable.GetString2(22378));
            BtPayments.NmbNetTotal = NmbNetTotal;
            AutoIncrementEnabled = MyOrder.GetBoolean(StringTable.StringTable.GetString2(25656));
            EGDetails.SearchCellValueWillChange += new CancelCellEventHandler(this.HandleCellChanging);
            EGDetails.BeforeCellValueChange += new CellEventHandler(this.OnBeforeCellValueChange);
            if (this.AccessLevel.EditItemsForPosted != 1 || this.AccessLevel.EditItemsForUnPosted != 1)
            {
                EGDetails.AfectRowSaveEvent = true;
                EGDetails.RecordGuideField = StringTable.StringTable.GetString2(25688);
                EGDetails.RowLoaded += new RowEventHandler(this.UpdateRowAccess);
            }
            AccountingPublicTools.SetAgentsCondition(SrhAgent, BillOrd);
            EGDetails.AfterCellValueChanged += new CellEventHandler(this.OnCellValueChanged);
            AccountingPublicTools.SetAgentsCondition(SrhAgent, MyOrder);
            billsTools = new BillsTools(this, EGDetails, SrhStore, SrhAgent, SrhCostCenter, ExtraSearchTwo, ExtraSearchOne, MyOrder, ExtraNumber, CmbPayMethod, ReceiverSearch, StringTable.StringTable.GetString2(25708), true, SpBoolean.NotSet, DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(25724)), BillOrd, false, null, billFlag, iBillFeatures.BarcodeScanner);
            billsTools.CheckReserveGoods = BillOrd.GetBoolean(StringTable.StringTable.GetString2(25800));
            billsTools.CheckForPrices = true;
            billsTools.NeedToRecalc += new EventHandler(OnNeedToRecalc);
            billsTools.AddItemsGeneralMenues();
            billsTools.PrepareValueBuilder(billFilter, BillOrd);
            billsTools.MergeDoublicated = MyOrder.GetBoolean(StringTable.StringTable.GetString2(25656));
            XtrGridTools.AddTowValuesCol(EGDetails, StringTable.StringTable.GetString2(21882), StringTable.StringTable.GetString2(25834), StringTable.StringTable.GetString2(25866));
            // Adds a boolean column whose key and caption are the same string, and sets its cell
            // style's ReadOnly to False so it can be edited.
            DeltaFourStateHolder.SetValue(DeviceDriver.GetValue(EGDetails.AddBoolean(StringTable.StringTable.GetString2(25892), StringTable.StringTable.GetString2(25892)), DeviceDriver.CellStyle), TenTec.Windows.iGridLib.iGBool.False, DeltaFourStateHolder.ReadOnly);
            billsTools.LoadItemsStyle();
            AccountingPublicTools.AddItemsGeneralFunctions(this, SrhAgent);
            billsTools.SimilarBarcode1 = Functions.CBoolean(BillOrd[StringTable.StringTable.GetString2(25656)]);
            billsTools.SimilarBarcode2 = Functions.CBoolean(BillOrd[StringTable.StringTable.GetString2(25910)]);
            billsTools.SimilarBarcode3 = Functions.CBoolean(BillOrd[StringTable.StringTable.GetString2(22656)]);
            billsTools.UseVariableUnitPrice = Functions.CBoolean(BillOrd[StringTable.StringTable.GetString2(25610)]);
            // Keeps the search-in-variable-units setting in the form's own searchInVariableUnits
            // field as well as in billsTools.
            searchInVariableUnits = billsTools.SerachInVariableUnits = Functions.CBoolean(BillOrd[StringTable.StringTable.GetString2(25942)]);
            AccountingPublicTools.AddAccountsGeneralFunctions(this, SrhAgAccount);
            billsTools.AgntLocker = AgentAccountLocator;
            billsTools.ForceDefaultUnit = BillOrd.GetInt(StringTable.StringTable.GetString2(25974));
            billsTools.AfterCellRowCalculated += new CellEventHandler(this.OnCellRowCalculated);
            billsTools.SearchInPatchCode = Functions.CBoolean(BillOrd[StringTable.StringTable.GetString2(26008)]);
            EGDetails.SetExtraProperties(StringTable.StringTable.GetString2(26046), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(26046)));
            EGDetails.SetExtraProperties("PriceType", (object)myPriceType);
            EGDetails.SetExtraProperties(StringTable.StringTable.GetString2(26086), BillOrd.GetBoolean(StringTable.StringTable.GetString2(26126)));
            // Offer tools and the discount distribution tool are created only when their BillOrd
            // options are true.
            if (BillOrd.GetBoolean(StringTable.StringTable.GetString2(26160))) billsTools.PrepareOfferTools();
            if (BillOrd.GetBoolean(StringTable.StringTable.GetString2(26194)))
            {
                var distributeTool = new DistributeDiscountsAndExtras(this, EGDetails, NmbDisc);
            }
        }
        /// <summary>
        /// Acts once per set RowNegated. The flag is cleared before anything else, so later row
        /// calculations do nothing until it is set again. When MultiPOS is on and the toggle test
        /// passes, a positive value in that row's column is made negative (3 becomes -3); zero and
        /// values that are already negative are left as they are.
        /// </summary>
        private void OnCellRowCalculated(XtrEnterDataGrid c, CellEventArgs e)
        {
            if (!RowNegated) return;
            RowNegated = false;
            if (MultiPOS && WorkbookHolder.MoveNext(CardTypeToggle, WorkbookHolder.Lambda))
            {
                if (Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(22378), e.RowIndex]) > 0d) EGDetails[StringTable.StringTable.GetString2(22378), e.RowIndex] = Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(22378), e.RowIndex]) * -1;
            }
        }
        /// <summary>
        /// Guards the item in row c against exceeding stock through negative lines, and only when
        /// the toggle test passes and the MyOrder option is on. It scans every row, including row
        /// c, for the same item whose two summed columns are negative. Each such amount is made
        /// positive and multiplied by ItemUnitVactor when the row's unit number is above 1. If the
        /// query for agentCode and the item returns less than that total, a message is shown and
        /// row c is removed. For example, -2 in unit 1 plus -1 in a unit with factor 12 gives 14,
        /// and a query result of 10 removes the row.
        /// </summary>
        private void CheckNegativeQuantities(int c)
        {
            string e = Functions.CString(EGDetails[StringTable.StringTable.GetString2(21854), c]);
            if (Functions.NoText(e)) return;
            if (!WorkbookHolder.MoveNext(CardTypeToggle, WorkbookHolder.Lambda)) return;
            if (!MyOrder.GetBoolean(StringTable.StringTable.GetString2(26126))) return;
            double f = 0d;
            double g = 0d;
            int i = 0;
            byte j;
            for (; i < LambdaTwoStateHolder.GetValue(InstanceHolder59.GetRows(EGDetails, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); i++)
            {
                g = Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(22378), i]) + Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(26228), i]);
                if (g < 0d && Functions.IsEqualString(e, EGDetails[StringTable.StringTable.GetString2(21854), i]))
                {
                    g *= -1d;
                    j = (byte)Functions.CInt(EGDetails[StringTable.StringTable.GetString2(26258), i]);
                    if (j > 1) g *= DatabaseValues.ItemUnitVactor(e, j);
                    f += g;
                }
            }
            double l = 0d;
            // With an empty agentCode the query is skipped and l stays 0, so any negative total
            // for the item removes the row.
            if (!Functions.NoText(agentCode)) l = Functions.GetNumber(PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(26270), EscapeSqlText(agentCode), StringTable.StringTable.GetString2(26660), EscapeSqlText(e), StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat), DataAccessingType.CurrentDatabase);
            if (l < f)
            {
                Functions.MsgBox(StringTable.StringTable.GetString2(26708));
                EGDetails.RemoveRow(c);
                EGDetails.SetRowsNumbers();
            }
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, turning O'Neil
        /// into O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Looks up the key of the changed column. The item column and the two amount columns each
        /// clear the print buttons when the new value is non-empty, then negate the row and recheck
        /// stock, and the amount columns also call RefreshSummary. When applyRowStyle is set, the
        /// row's Instance01 property is set to False after any column changes, matched or not;
        /// CheckRowEditAccess sets it back to True.
        /// </summary>
        private void OnCellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            string f = TextAccessor.ToUpperText(CalendarView.GetItem(UpsilonStateHolder.GetColumns(EGDetails, UpsilonStateHolder.Cols), e.ColIndex, CalendarView.ItemProperty), TextAccessor.Slot13);
            if (f != null)
            {
                if (StringMatcher.MatchesText(f, StringTable.StringTable.GetString2(21854), StringMatcher.EqualsOperation))
                {
                    if (!Functions.NoText(EGDetails[e.ColIndex, e.RowIndex])) ClearPrintButtons();
                    NegateRowAmount(e.RowIndex);
                    CheckNegativeQuantities(e.RowIndex);
                }
                else if (StringMatcher.MatchesText(f, StringTable.StringTable.GetString2(22378), StringMatcher.EqualsOperation) || StringMatcher.MatchesText(f, StringTable.StringTable.GetString2(26228), StringMatcher.EqualsOperation))
                {
                    if (!Functions.NoText(EGDetails[e.ColIndex, e.RowIndex])) ClearPrintButtons();
                    RefreshSummary();
                    NegateRowAmount(e.RowIndex);
                    CheckNegativeQuantities(e.RowIndex);
                }
            }
            if (applyRowStyle) DeltaFourStateHolder.SetValue(StateHolder72.GetValue(InstanceHolder59.GetRows(EGDetails, InstanceHolder59.Rows), e.RowIndex, StateHolder72.Item), TenTec.Windows.iGridLib.iGBool.False, DeltaFourStateHolder.Instance01);
        }
        /// <summary>
        /// Forwards the BillsTools NeedToRecalc event to CalculateTotals.
        /// </summary>
        private void OnNeedToRecalc(object c, EventArgs e)
        {
            CalculateTotals();
        }
        /// <summary>
        /// Checks edit access only when a current cell exists and its row's ReadOnly value is
        /// False, passing that cell's row index.
        /// </summary>
        private void OnGridKeyPress(object c, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (StateHolder28.GetValue(EGDetails, StateHolder28.CurCell) != null && BoolComparer.GetValue(RowFactory.GetGridRow(StateHolder28.GetValue(EGDetails, StateHolder28.CurCell), RowFactory.Row), BoolComparer.ReadOnly) == TenTec.Windows.iGridLib.iGBool.False) CheckRowEditAccess(ProductCategories.Compare(StateHolder28.GetValue(EGDetails, StateHolder28.CurCell), ProductCategories.RowIndex));
        }
        /// <summary>
        /// Same test as the key handler, but the row index passed comes from the double-click event
        /// arguments.
        /// </summary>
        private void OnGridCellDoubleClick(object c, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            if (BoolComparer.GetValue(RowFactory.GetGridRow(StateHolder28.GetValue(EGDetails, StateHolder28.CurCell), RowFactory.Row), BoolComparer.ReadOnly) == TenTec.Windows.iGridLib.iGBool.False) CheckRowEditAccess(e.RowIndex);
        }
        /// <summary>
        /// Continues only when the edit-items access level for the bill's state, posted or
        /// unposted, is exactly 2. The user then logs in again through FrmLogIn, and the name is
        /// mapped to a group. Admin groups pass straight through. Other groups need a
        /// system-database query, keyed by the form text and group, to return exactly 1, or a
        /// message is shown and nothing changes. On success every grid row has Instance01 set to
        /// True.
        /// </summary>
        private void CheckRowEditAccess(int c)
        {
            if (IsPosted)
            {
                if (!(this.AccessLevel.EditItemsForPosted == 2)) return;
            }
            else
            {
                if (!(this.AccessLevel.EditItemsForUnPosted == 2)) return;
            }
            string e = new FrmLogIn().OpendByUser(TextAccessor.ToUpperText(Statics.DataConnection, TextAccessor.Database), DatabaseProperties.CurrentUserName);
            if (ProductCategories.Compare(e, ProductCategories.Length) > 0)
            {
                e = DatabaseValues.DatabaseUserGroup(e);
                int f, g;
                if (!DatabaseValues.GroupIsAdmin(e))
                {
                    f = 0;
                    if (IsPosted)
                    {
                        f = (int)Functions.GetNumber(PrinterSetup.Join(
                            new string[]{StringTable.StringTable.GetString2(26820), 
                            TextAccessor.ToUpperText(this, TextAccessor.Text), 
                            StringTable.StringTable.GetString2(26928), EscapeSqlText(e), 
                            StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat), 
                            DataAccessingType.SystemDatabase);
                    }
                    else
                    {
                        f = (int)Functions.GetNumber(PrinterSetup.Join(
                            new string[]{StringTable.StringTable.GetString2(26966), TextAccessor.ToUpperText(this, TextAccessor.Text), 
                            StringTable.StringTable.GetString2(26928), EscapeSqlText(e), 
                            StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat), 
                            DataAccessingType.SystemDatabase);
                    }
                    if (!(f == 1))
                    {
                        Functions.MsgBox(StringTable.StringTable.GetString2(27078));
                        return;
                    }
                }
                g = 0;
                for (; g < LambdaTwoStateHolder.GetValue(InstanceHolder59.GetRows(EGDetails, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); g++) DeltaFourStateHolder.SetValue(StateHolder72.GetValue(InstanceHolder59.GetRows(EGDetails, InstanceHolder59.Rows), g, StateHolder72.Item), TenTec.Windows.iGridLib.iGBool.True, DeltaFourStateHolder.Instance01);
            }
        }
        /// <summary>
        /// Works only on its one column, so changes to any other column return early. The entered
        /// text is evaluated with Functions.Calculate, and the result is given the same sign as the
        /// row's other column: with a quantity of -2, a typed 5 becomes -5. A zero or positive
        /// quantity forces a non-negative value, so a typed -5 becomes 5.
        /// </summary>
        private void OnBeforeCellValueChange(XtrEnterDataGrid c, CellEventArgs e)
        {
            double f;
            string g = TextAccessor.ToUpperText(CalendarView.GetItem(UpsilonStateHolder.GetColumns(EGDetails, UpsilonStateHolder.Cols), e.ColIndex, CalendarView.ItemProperty), TextAccessor.Slot13);
            if (g != null)
            {
                if (!StringMatcher.MatchesText(g, StringTable.StringTable.GetString2(22354), StringMatcher.EqualsOperation)) return;
                if (Functions.CNumber(EGDetails[StringTable.StringTable.GetString2(22378), e.RowIndex]) < 0d)
                {
                    f = Functions.Calculate(TextAccessor.ToUpperText(PropertyHolder.ReadCell(GridAccess.GetGridCells(EGDetails, GridAccess.CellsKey), e.RowIndex, StringTable.StringTable.GetString2(22354), PropertyHolder.ItemProperty), TextAccessor.Text));
                    if (f > 0d) f = -f;
                    EGDetails[StringTable.StringTable.GetString2(22354), e.RowIndex] = f;
                }
                else
                {
                    f = Functions.Calculate(TextAccessor.ToUpperText(PropertyHolder.ReadCell(GridAccess.GetGridCells(EGDetails, GridAccess.CellsKey), e.RowIndex, StringTable.StringTable.GetString2(22354), PropertyHolder.ItemProperty), TextAccessor.Text));
                    if (f < 0) f = - f;
                    EGDetails[StringTable.StringTable.GetString2(22354), e.RowIndex] = f;
                }
            }
        }
    }
}
