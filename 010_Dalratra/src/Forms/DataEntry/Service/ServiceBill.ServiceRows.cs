/*
 * Holds two parts of the service bill form: the repricing of one bill-grid row and the one-time
 * setup of the form from stored bill settings. LoadBillData looks up a header record by the form's
 * upper-cased key, then a settings record, and uses them to fill the payment-method list, control
 * defaults, print and permission flags and event handlers. UpdateServiceRow runs per row. It reads
 * the row's service text, copies unit values from a database lookup, sets the price and applies
 * pending discounts, recalculating the row after each write. OnGridCellEdited hands each grid edit
 * on to OnRowValueChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;

namespace Dalratra.Forms.DataEntry.Service
{
    public partial class ServiceBill : FormDataEntryDalratra
    {
        /// <summary>
        /// Does nothing unless ExchangeRate is above zero, so no row is priced before a rate
        /// exists. Fields parsedQuantity and discountRate are used once and then reset to zero.
        /// agentDiscount is not reset, so it is applied again to every later row that gets priced.
        /// </summary>
        void UpdateServiceRow(int row)
        {
            if (ExchangeRate.Value > 0d)
            {
                string serviceInfo = Functions.CString(BillGrid[StringTable.StringTable.GetString2(21854), row]);
                // An empty service cell takes the else branch, which zeroes the row instead of
                // looking anything up.
                if (!Functions.NoText(serviceInfo))
                {
                    // The pending quantity goes only into the first row priced after it was set;
                    // resetting it keeps later rows from taking it.
                    if (parsedQuantity > 0d)
                    {
                        BillGrid[StringTable.StringTable.GetString2(22378), row] = parsedQuantity;
                        parsedQuantity = 0d;
                    }
                    // Item type codes 0 and 1 give an empty suffix, so base column names are used.
                    // A code of 3 gives the formatted suffix, which is appended to the selected
                    // columns in the query and to the column names read back below.
                    int ItemTypeCode = (int)BillGrid.GetNumber(row, StringTable.StringTable.GetString2(26258));
                    string matString = ItemTypeCode > 1 ? NumberFormatter.Format(ref ItemTypeCode, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall) : "";
                    // The service text is embedded in the query text with each single quote
                    // doubled, so a value such as O'Neil stays inside its SQL string literal.
                    TBReader trItem = Functions.GetTBReader(PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1596000), matString, StringTable.StringTable.GetString2(1596102), matString, StringTable.StringTable.GetString2(1596118), matString, StringTable.StringTable.GetString2(1596136), matString, StringTable.StringTable.GetString2(1101064), serviceInfo.Replace("'", "''"), StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat), DataAccessingType.Tx);
                    // The four unit values are copied only when the lookup returns a row and the
                    // checked value is positive. Otherwise the row keeps whatever those columns
                    // already held.
                    if (trItem.Read() && trItem.GetDouble(StringTable.StringTable.GetString2(12134)) > 0d)
                    {
                        BillGrid[StringTable.StringTable.GetString2(30314), row] =
                            trItem.GetDouble(UploadLimiter.MergeText(StringTable.StringTable.GetString2(30314), matString, UploadLimiter.Concat));
                        BillGrid[StringTable.StringTable.GetString2(30330), row] =
                            trItem.GetDouble(UploadLimiter.MergeText(StringTable.StringTable.GetString2(30330), matString, UploadLimiter.Concat));
                        BillGrid[StringTable.StringTable.GetString2(30344), row] =
                            trItem.GetDouble(UploadLimiter.MergeText(StringTable.StringTable.GetString2(30344), matString, UploadLimiter.Concat));
                        BillGrid[StringTable.StringTable.GetString2(30360), row] =
                            trItem.GetDouble(UploadLimiter.MergeText(StringTable.StringTable.GetString2(30360), matString, UploadLimiter.Concat));
                        // One recalculation, keyed on the first of the four copied columns,
                        // follows the four writes.
                        XtrGridTools.RecalcRow(row, (XtrColInformations)SlotHolderA.ReadCurrent(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(BillGrid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30314), FieldHolder.Item), SlotHolderA.Tag), BillGrid);
                    }
                    // The price is set even when the lookup above found nothing. GetItemPrice gets
                    // the same type code that chose the suffix.
                    BillGrid[StringTable.StringTable.GetString2(27558), row] = GetItemPrice(serviceInfo, ItemTypeCode);
                    XtrGridTools.RecalcRow(row, (XtrColInformations)SlotHolderA.ReadCurrent(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(BillGrid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(27558), FieldHolder.Item), SlotHolderA.Tag), BillGrid);
                    // The row is recalculated after each discount write, so a discount is figured
                    // from the price that was just set.
                    if (discountRate > 0d)
                    {
                        BillGrid[StringTable.StringTable.GetString2(22354), row] = discountRate;
                        XtrGridTools.RecalcRow(row, (XtrColInformations)SlotHolderA.ReadCurrent(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(BillGrid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(22354), FieldHolder.Item), SlotHolderA.Tag), BillGrid);
                        discountRate = 0d;
                    }
                    if (agentDiscount > 0d)
                    {
                        BillGrid[StringTable.StringTable.GetString2(21970), row] = agentDiscount;
                        XtrGridTools.RecalcRow(row, (XtrColInformations)SlotHolderA.ReadCurrent(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(BillGrid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(21970), FieldHolder.Item), SlotHolderA.Tag), BillGrid);
                    }
                }
                else
                {
                    // Clearing the service clears the price and the dependent amount columns
                    // before one recalculation keyed on the price column.
                    BillGrid[StringTable.StringTable.GetString2(27558), row] = 0;
                    BillGrid[StringTable.StringTable.GetString2(22354), row] = 0;
                    BillGrid[StringTable.StringTable.GetString2(22098), row] = 0;
                    BillGrid[StringTable.StringTable.GetString2(22074), row] = 0;
                    BillGrid[StringTable.StringTable.GetString2(22044), row] = 0;
                    BillGrid[StringTable.StringTable.GetString2(22416), row] = 0;
                    XtrGridTools.RecalcRow(row, (XtrColInformations)SlotHolderA.ReadCurrent(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(BillGrid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(27558), FieldHolder.Item), SlotHolderA.Tag), BillGrid);
                    // This column is zeroed after the recalculation, so the recalculation still
                    // saw its old value.
                    BillGrid[StringTable.StringTable.GetString2(22378), row] = 0;
                }
            }
        }
        /// <summary>
        /// Passes only the row and column indexes on. The grid instance in egBill is not used.
        /// </summary>
        private void OnGridCellEdited(XtrEditableGrid egBill, CellEventArgs e)
        {
            OnRowValueChanged(e.RowIndex, e.ColIndex);
        }
        /// <summary>
        /// The header record comes from the form's upper-cased key text. If no header row exists,
        /// or its settings-key field is empty, MethodSlotHolder.ClosePrice is invoked and no
        /// settings are loaded. Each call adds the save and post handlers again.
        /// </summary>
        void LoadBillData()
        {
            billHeaderReader = Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(472682), TextSlotHolder.ToUpperText(this, TextSlotHolder.Slot03), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Settings);
            if (!billHeaderReader.Read()) MethodSlotHolder.Invoke(this, MethodSlotHolder.ClosePrice);
            else
            {
                if (!Functions.NoText(billHeaderReader[StringTable.StringTable.GetString2(472762)]))
                {
                    // The settings key is quote-escaped and embedded in the query. Everything
                    // below reads from this record.
                    BillReader = Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(23416), billHeaderReader.GetString(StringTable.StringTable.GetString2(472762)).Replace("'", "''"), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Settings);
                    BillReader.Read();
                }
                else
                {
                    MethodSlotHolder.Invoke(this, MethodSlotHolder.ClosePrice); return;
                }
                // The detail record is optional. detailReader is assigned only when the header
                // names one and otherwise keeps its earlier value.
                if (!Functions.NoText(billHeaderReader[StringTable.StringTable.GetString2(472804)]))
                {
                    detailReader = Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(23416), billHeaderReader.GetString(StringTable.StringTable.GetString2(472804)).Replace("'", "''"), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Settings);
                    detailReader.Read();
                }
                billStatus = Functions.CInt(BillReader[StringTable.StringTable.GetString2(24814)]);
                CommandHolder.Execute(this, DatabaseValues.BillName(BillReader), CommandHolder.Text);
                System.Data.DataRow dw;
                // Payment methods come from a lookup table. Each row's first column gives the item
                // value and the second column gives the caption, which is passed through
                // Translator.Term.
                System.Collections.IEnumerator en = SlotHolderAD.GetEnumerator2(SlotHolder02.GetRows(Functions.GetTable(StringTable.StringTable.GetString2(24292), DataAccessingType.Lookup), SlotHolder02.Rows), SlotHolderAD.GetEnumerator);
                try
                {
                    // The loop body assigns dw and the increment part calls AddItem, so each row
                    // is read into dw before it is added.
                    for (; WorkbookHolder.MoveNext(en, WorkbookHolder.MoveNextCall); CmbPayMethod.AddItem(RhoTwoStateHolder.GetRowValue(dw, StringTable.StringTable.GetString2(5704), RhoTwoStateHolder.Item), Translator.Term(Functions.CString(RhoTwoStateHolder.GetRowValue(dw, StringTable.StringTable.GetString2(24382), RhoTwoStateHolder.Item)))))
                        dw = (System.Data.DataRow)SlotHolderA.ReadCurrent(en, SlotHolderA.Current);
                }
                finally
                {
                    // The enumerator is disposed in finally only if it implements IDisposable, and
                    // this runs even when AddItem throws.
                    System.IDisposable disposeable = en as System.IDisposable;
                    if (disposeable != null) MethodSlotHolder.Invoke(disposeable, MethodSlotHolder.Dispose);
                }
                CmbPayMethod.DefaultValue = BillReader[StringTable.StringTable.GetString2(24400)];
                QuickPrintReport = Functions.CString(BillReader[StringTable.StringTable.GetString2(22688)]);
                // Each quick-print flag needs both ProductCategories.Compare over QuickPrintReport
                // to be above zero and its own settings field to be positive. With an empty
                // report, both flags stay false.
                QuickPrintAfterSave = ProductCategories.Compare(QuickPrintReport, ProductCategories.Length) > 0 && Functions.CInt(BillReader[StringTable.StringTable.GetString2(23496)]) > 0;
                QuickPrintAfterPost = ProductCategories.Compare(QuickPrintReport, ProductCategories.Length) > 0 && Functions.CInt(BillReader[StringTable.StringTable.GetString2(23532)]) > 0;
                AccountSearch.DefaultValue = Functions.CString(BillReader[StringTable.StringTable.GetString2(24432)]);
                currencySearch.DefaultValue = Functions.CString(BillReader[StringTable.StringTable.GetString2(24466)]);
                searchWarehouse.DefaultValue = Functions.CString(BillReader[StringTable.StringTable.GetString2(24494)]);
                ReferenceDefault = Functions.CString(BillReader[StringTable.StringTable.GetString2(24102)]);
                accountCode = Functions.CString(BillReader[StringTable.StringTable.GetString2(24594)]);
                // Built after the account, warehouse and pay-method defaults above have been
                // assigned.
                addAgentAccount = new AddAgentAccountLoc(ItemSearch, SrhAgAccount, this, AccountSearch, searchWarehouse, CmbPayMethod);
                // Up to two alert texts are queued, and only from non-empty settings fields.
                if (!Functions.NoText(BillReader[StringTable.StringTable.GetString2(24620)])) alertTexts.Add(Functions.CString(BillReader[StringTable.StringTable.GetString2(24620)]));
                if (!Functions.NoText(BillReader[StringTable.StringTable.GetString2(69802)])) alertTexts.Add(Functions.CString(BillReader[StringTable.StringTable.GetString2(69802)]));
                // Only one of the two paths runs: OnDisposePlaceholder when UseSecondTotal is set,
                // otherwise the hover price tip on DetailGrid.
                if (UseSecondTotal) OnDisposePlaceholder();
                else EventBinder.Bind(DetailGrid, new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(ShowPriceTipOnHover), EventBinder.CellMouseEnterSlot);
                myPriceType = DatabaseValues.GetPriceType(BillReader["PriceType"]);
                // MnPrice starts equal to the primary price type.
                MnPrice = myPriceType;
                myPriceType2 = DatabaseValues.GetPriceType(BillReader[StringTable.StringTable.GetString2(24694)]);
                agentCode = Functions.CString(BillReader[StringTable.StringTable.GetString2(24718)]);
                paymentButton.PrepareMe(actionButton, (Dalratra.Forms.InheritsDalratra.DataForm)this, NetTotal, Balance, (XtrDateControl)InDate);
                balanceBarcodePrefix = DatabaseProperties.BalanceBarcodeStartWith;
                // Barcode properties are loaded only when the prefix passes the same compare used
                // for the print report.
                if (ProductCategories.Compare(balanceBarcodePrefix, ProductCategories.Length) > 0) balanceBarcodeProperties = DatabaseProperties.BalanceBarcodeProperties;
                // The balance is read from one field, but only when a different field is
                // non-empty. A positive balance then triggers OnInitializeEmpty.
                if (!Functions.NoText(BillReader[StringTable.StringTable.GetString2(24172)])) balance = Functions.CNumber(BillReader[StringTable.StringTable.GetString2(24234)]);
                if (balance > 0d) OnInitializeEmpty();
                DataUpdateSuccessfully += new System.EventHandler(OnPostClicked);
                DataInsertedSuccessfully += new System.EventHandler(OnSaveClicked);
                // The stored boolean is negated before it is passed to the posted toggle.
                Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton(postedToggle, !SharedStateO.Evaluate(BillReader[StringTable.StringTable.GetString2(23154)], SharedStateO.ToBooleanOperation), (Dalratra.Forms.InheritsDalratra.DataForm)this, securityCombo);
                SearchOnLoad = Functions.CBoolean(BillReader[StringTable.StringTable.GetString2(80492)]);
                chequeFormCode = Functions.CString(BillReader[StringTable.StringTable.GetString2(24856)]);
                isLocked = Functions.CBoolean(BillReader[StringTable.StringTable.GetString2(24890)]);
                PrintRecordAfterPost = Functions.CBoolean(BillReader[StringTable.StringTable.GetString2(24930)]);
                PostJournalEntries = Functions.CBoolean(BillReader[StringTable.StringTable.GetString2(24972)]);
                amountPair = new IntAndDouble(BillReader.GetInt(StringTable.StringTable.GetString2(24760)), BillReader.GetDouble(StringTable.StringTable.GetString2(24784)));
                // A negative bill status turns each permission check around: allowEdit is true
                // only when the edit check returns false, and the same holds for allowDelete.
                if (billStatus < 0)
                {
                    allowEdit = !DatabaseValues.OperationIsAllowedAllow(StringTable.StringTable.GetString2(25080), false);
                    allowDelete = !DatabaseValues.OperationIsAllowedAllow(StringTable.StringTable.GetString2(25128), false);
                }
                // A negative value in this field switches the form to a reduced layout. The pay
                // method is forced to 1, and the exchange rate, account, item and agent-account
                // controls are hidden and made optional.
                if (Functions.CInt(BillReader[StringTable.StringTable.GetString2(75256)]) < 0)
                {
                    CmbPayMethod.DefaultValue = 1;
                    SlotHolderV.Apply(CmbPayMethod, false, SlotHolderV.Visible);
                    SlotHolderV.Apply(ExchangeRate, false, SlotHolderV.Visible);
                    ExchangeRate.IsNeeded = false;
                    AccountSearch.IsNeeded = false;
                    SlotHolderV.Apply(AccountSearch, false, SlotHolderV.Visible);
                    ItemSearch.IsNeeded = false;
                    SlotHolderV.Apply(ItemSearch, false, SlotHolderV.Visible);
                    SrhAgAccount.IsNeeded = false;
                    SlotHolderV.Apply(SrhAgAccount, false, SlotHolderV.Visible);
                    // Currency and warehouse searches take over the screen locations of the hidden
                    // item search and pay-method combo.
                    TauThreeStateHolder.Apply(currencySearch, ItemSelector.Select(ItemSearch, ItemSelector.Location), TauThreeStateHolder.Location);
                    TauThreeStateHolder.Apply(searchWarehouse, ItemSelector.Select(CmbPayMethod, ItemSelector.Location), TauThreeStateHolder.Location);
                    // The currency default here comes from a transaction query and replaces the
                    // one taken from the settings record.
                    currencySearch.DefaultValue = Functions.GetString(StringTable.StringTable.GetString2(1596154), DataAccessingType.Tx);
                }
                // The services list is loaded with the same upper-cased key used for the header
                // lookup.
                servicesViewer.LoadServices(TextSlotHolder.ToUpperText(this, TextSlotHolder.Slot03));
            }
        }
    }
}
