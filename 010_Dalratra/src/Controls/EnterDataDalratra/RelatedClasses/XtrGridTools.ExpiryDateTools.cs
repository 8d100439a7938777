/*
 * Wires grid events so that editing a cell in a matching column, finishing a paste, or pressing F3
 * calls SelectDate, which fetches expiry-date data for a row and spreads it over that row and
 * possibly the rows below it. AddExpiryDateTools has to run on a grid before any of this happens,
 * since it attaches every handler. OnBeforeDataPast and AfterDataPast share LastEditedRow, which
 * carries the starting row of a paste from one event to the next. SelectDate either writes one
 * returned value into fldNumStoreInDescription or, for a yDataTable, fills consecutive rows and
 * triggers recalculation after each field it sets. ShowSerialsForRow opens a serial-selection form
 * and stores the chosen serials on the grid row.
 */
using System;
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// Opens SerialsForm for the item on row Rw, then stores the returned list on the row and
        /// writes a summary into one of its cells.
        /// </summary>
        static void ShowSerialsForRow(int Rw, XtrEnterDataGrid Tv)
        {
            string ItemCode = Functions.CString(Tv["fldTxtItemCode", Rw]);
            string FormName = TextHelper.ToUpperText(SlotHolder01.GetForm(Tv, SlotHolder01.FindForm), TextHelper.Slot02);
            // When the row has no warehouse, it is taken from the owning form: SrhInformation on
            // FrmBill or SrhFromStore on EntryStockTransfer. For any other form it stays empty.
            string strWhs = Functions.CString(Tv["fldTxtItemWhs", Rw]);
            if (Functions.NoText(strWhs))
            {
                Form Fr = SlotHolder01.GetForm(Tv, SlotHolder01.FindForm);
                if (Fr is Dalratra.Forms.DataEntry.Warehouses.FrmBill)
                    strWhs = ((Dalratra.Forms.DataEntry.Warehouses.FrmBill)Fr).SrhInformation.Value;
                else if (Fr is Dalratra.Forms.DataEntry.Warehouses.EntryStockTransfer)
                    strWhs = ((Dalratra.Forms.DataEntry.Warehouses.EntryStockTransfer)Fr).SrhFromStore.Value;
            }
            // Rows without an item code open no form, but TempForRowValueChanged is still reset
            // below.
            if (!Functions.NoText(ItemCode))
            {
                iGRow Row = StateHolder72.GetPath(InstanceHolder59.GetRows(Tv, InstanceHolder59.Rows), Rw, StateHolder72.Item);
                List<Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails> SerialsList;
                // For price types 3 and 2, the quantity passed to the form is the row quantity
                // multiplied by a number from GetNumber, using a lookup string built around
                // ItemCode that starts differently for each type. For example, quantity 2 with a
                // looked-up value of 12 passes 24. Every other price type passes the raw row
                // quantity.
                switch (Functions.CInt(Tv["fldLstPriceType", Rw]))
                {
                    case 3:
                        SerialsList = new Dalratra.Controls.EnterData.RatedForms.SerialsForm(Functions.CInt(Functions.CNumber(Tv["fldTxtDetailQuantity", Rw]) * Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(939584), ItemCode, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Currency)), CommentThread.Apply(SlotHolderA.ReadCurrent(FieldHolder.GetField(UpsilonStateHolder.GetColumns(Tv, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(62152), FieldHolder.Item), SlotHolderA.Slot20), CommentThread.Primary), FormName, ItemCode, strWhs).ShowSerials(Functions.CString(Tv["fldTxtItemCode", Rw]), SlotHolderA.ReadCurrent(Row, SlotHolderA.Tag), (int)Functions.CNumber(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(Row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(22378), StateHolder67.Item), SlotHolderA.Value)), Tv, Rw);
                        break;
                    case 2:
                        SerialsList = new Dalratra.Controls.EnterData.RatedForms.SerialsForm(Functions.CInt(Functions.CNumber(Tv["fldTxtDetailQuantity", Rw]) * Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(936716), ItemCode, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Currency)), CommentThread.Apply(SlotHolderA.ReadCurrent(FieldHolder.GetField(UpsilonStateHolder.GetColumns(Tv, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(62152), FieldHolder.Item), SlotHolderA.Slot20), CommentThread.Primary), FormName, ItemCode, strWhs).ShowSerials(Functions.CString(Tv["fldTxtItemCode", Rw]), SlotHolderA.ReadCurrent(Row, SlotHolderA.Tag), (int)Functions.CNumber(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(Row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(22378), StateHolder67.Item), SlotHolderA.Value)), Tv, Rw);
                        break;
                    default:
                        SerialsList = new Dalratra.Controls.EnterData.RatedForms.SerialsForm(Functions.CInt(Tv["fldTxtDetailQuantity", Rw]), CommentThread.Apply(SlotHolderA.ReadCurrent(FieldHolder.GetField(UpsilonStateHolder.GetColumns(Tv, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(62152), FieldHolder.Item), SlotHolderA.Slot20), CommentThread.Primary), FormName, ItemCode, strWhs).ShowSerials(Functions.CString(Tv["fldTxtItemCode", Rw]), SlotHolderA.ReadCurrent(Row, SlotHolderA.Tag), (int)Functions.CNumber(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(Row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(22378), StateHolder67.Item), SlotHolderA.Value)), Tv, Rw);
                        break;
                }

                // The full serial list is kept as the row's data so it can be read back later.
                CellWriter.SetCellValue2(Row, SerialsList, CellWriter.RowData);

                // Exactly one serial puts that serial in the cell. Any other count, including
                // zero, puts the count there instead.
                if (SerialsList.Count == 1)
                    CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(Row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(62152), StateHolder67.Item), SerialsList[0].Serial, CellWriter.Value);
                else
                    CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(Row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(62152), StateHolder67.Item), SerialsList.Count, CellWriter.Value);
            }
            // Reset whether or not a form was shown.
            Tv.TempForRowValueChanged = -1;
        }
        /// <summary>
        /// Default overload that applies both price and quantity from the returned dates.
        /// </summary>
        public static void SelectDate(int Rw, XtrEnterDataGrid EGDetails)
        {
            SelectDate(Rw, EGDetails, true, true);
        }
        /// <summary>
        /// Gets expiry-date data for row Rw, either from the MultiExpDates extra property or from
        /// FrmXprDate. It then applies the data to the grid and fires AffectAfterValueChanged after
        /// most of the fields it writes.
        /// </summary>
        public static void SelectDate(int Rw, XtrEnterDataGrid EGDetails, bool WithPrice, bool WithQty)
        {
            // A SpBoolean row tag overrides the caller's WithQty. It becomes false only when the
            // tag equals SpBoolean.False and true otherwise, even if the caller passed false.
            if (SlotHolderA.ReadCurrent(StateHolder72.GetPath(InstanceHolder59.GetRows(EGDetails, InstanceHolder59.Rows), Rw, StateHolder72.Item), SlotHolderA.Tag) is SpBoolean)
                WithQty = !((SpBoolean)SlotHolderA.ReadCurrent(StateHolder72.GetPath(InstanceHolder59.GetRows(EGDetails, InstanceHolder59.Rows), Rw, StateHolder72.Item), SlotHolderA.Tag) == SpBoolean.False);
                    
            bool EnteredFrmSales = Functions.CBoolean(EGDetails.GetExtraProperties("EnteredFrmSales"));
            string strWhs = Functions.CString(EGDetails["fldTxtItemWhs", Rw]);
            // Same warehouse fallback as in ShowSerialsForRow.
            if (Functions.NoText(strWhs))
            {
                Form Fr = SlotHolder01.GetForm(EGDetails, SlotHolder01.FindForm);
                if (Fr is Dalratra.Forms.DataEntry.Warehouses.FrmBill)
                    strWhs = ((Dalratra.Forms.DataEntry.Warehouses.FrmBill)Fr).SrhInformation.Value;
                else if (Fr is Dalratra.Forms.DataEntry.Warehouses.EntryStockTransfer)
                    strWhs = ((Dalratra.Forms.DataEntry.Warehouses.EntryStockTransfer)Fr).SrhFromStore.Value;
            }
            if (!Functions.NoText(EGDetails["fldTxtItemCode", Rw]))
            {
                // A preset MultiExpDates value skips the dialog. Otherwise FrmXprDate is asked
                // with quantity plus free quantity, so 5 plus 1 free asks for 6.
                object dtMultiExp = EGDetails.GetExtraProperties("MultiExpDates");
                if (dtMultiExp == null)
                    dtMultiExp = new Dalratra.Forms.DataEntry.Warehouses.POSItems.FrmXprDate(EGDetails).GetDate_Patch(TextHelper.ToUpperText(EGDetails["fldTxtItemCode", Rw], TextHelper.Slot05), strWhs, EnteredFrmSales, Functions.CInt(EGDetails["fldLstPriceType", Rw]), Functions.CNumber(EGDetails["fldTxtDetailQuantity", Rw]) + Functions.CNumber(EGDetails["fldTxtDetailFreeQuantity", Rw]), Rw);
                // A yDataTable is spread across rows. Any other result, including null, is written
                // straight into fldNumStoreInDescription of row Rw.
                if (dtMultiExp is Dalratra.Classes.yDataTable)
                {
                    // The first table row updates Rw itself. Each later table row writes into the
                    // next grid row (Rw+1, Rw+2, …) and overwrites whatever those rows already
                    // held.
                    int i = Rw;
                    Dalratra.Classes.yDataTable Dt = (Dalratra.Classes.yDataTable)dtMultiExp;
                    foreach (Dalratra.Classes.yDataRow ExDates in Dt.Rows)
                    {
                        if (i > Rw)
                        {
                            string[] ValuesSID;
                            // Without price, unit price and the related string-table columns are
                            // left out of the copy, so added rows do not inherit Rw's pricing.
                            if (!WithPrice)
                                ValuesSID = new string[] {"fldTxtItemCode", "fldLstPriceType", "fldTxtItemWhs", "fldNumStoreOutDescription", "fldChkSrvAffectsStock",
                                                           "fldLstDetailTax", "fldChkConsignmentDetail", "fldChkRequisitionDetail", "fldChkDetailWaranty",
                                                           "fldTxtDetailNotes", "fldLstDetail1", "fldLstDetail2", "fldLstDetail3", "fldLstDetail4","fldLstDetail5"};
                            else
                                ValuesSID = new string[] {"fldTxtItemCode", "fldLstPriceType", "fldTxtDetailUnitPrice", StringTable.StringTable.GetString2(22098), StringTable.StringTable.GetString2(22044),
                                                           StringTable.StringTable.GetString2(22074), StringTable.StringTable.GetString2(22074), "fldTxtItemWhs", "fldNumStoreOutDescription", "fldChkSrvAffectsStock",
                                                           "fldLstDetailTax", "fldChkConsignmentDetail", "fldChkRequisitionDetail", "fldChkDetailWaranty",
                                                           "fldTxtDetailNotes", "fldLstDetail1", "fldLstDetail2", "fldLstDetail3", "fldLstDetail4","fldLstDetail5"};
                            
                            // The base fields are copied from Rw first so the per-date values set
                            // below can override them.
                            foreach (string Vl in ValuesSID)
                                EGDetails[Vl, i] = EGDetails[Vl, Rw];
                        }

                        // Price type is changed and recalculated only when the table has that
                        // column and the value differs. CalcedFields is cleared before each
                        // AffectAfterValueChanged call, so every change starts with an empty set.
                        if (Dt.ColumnExist("fldLstPriceType") && !Functions.IsEqualInt(EGDetails["fldLstPriceType", i], ExDates["fldLstPriceType"]))
                        {
                            EGDetails["fldLstPriceType", i] = ExDates["fldLstPriceType"];
                            EGDetails.CalcedFields.Clear();
                            EGDetails.AffectAfterValueChanged(i, "fldLstPriceType");
                        }
                        // Quantity is taken from the table only when both WithPrice and WithQty
                        // are true.
                        if (WithPrice && WithQty && Dt.ColumnExist(StringTable.StringTable.GetString2(679616)))
                        {
                            EGDetails["fldTxtDetailQuantity", i] = ExDates[StringTable.StringTable.GetString2(679616)];
                            EGDetails.CalcedFields.Clear();
                            EGDetails.AffectAfterValueChanged(i, "fldTxtDetailQuantity");
                        }
                        // The recalculation is triggered under fldTxtDetailQuantity, not under the
                        // field that was written.
                        if (Dt.ColumnExist(StringTable.StringTable.GetString2(31606)))
                        {
                            EGDetails["fldNumStoreInDescription", i] = ExDates[StringTable.StringTable.GetString2(31606)];
                            EGDetails.CalcedFields.Clear();
                            EGDetails.AffectAfterValueChanged(i, "fldTxtDetailQuantity");
                        }
                        // Copied with no recalculation.
                        if (Dt.ColumnExist(StringTable.StringTable.GetString2(61930)))
                            EGDetails[StringTable.StringTable.GetString2(61930), i] = ExDates[StringTable.StringTable.GetString2(61930)];
                        // A positive final price replaces the unit price. With WithPrice set and a
                        // zero or missing final price, the price copied from Rw stays. Without
                        // WithPrice, the price is forced to 0.
                        if (WithPrice && Dt.ColumnExist("fldTxtDetailFinalPrice") && Functions.CNumber(ExDates["fldTxtDetailFinalPrice"])>0)
                        {
                            EGDetails["fldTxtDetailUnitPrice", i] = ExDates["fldTxtDetailFinalPrice"];
                            EGDetails.CalcedFields.Clear();
                            EGDetails.AffectAfterValueChanged(i, "fldTxtDetailUnitPrice");
                        }
                        else if (!WithPrice)
                        {
                            EGDetails["fldTxtDetailUnitPrice", i] = 0;
                            EGDetails.CalcedFields.Clear();
                            EGDetails.AffectAfterValueChanged(i, "fldTxtDetailUnitPrice");
                        }

                        if (Dt.ColumnExist("fldTxtDetailBonusPoints"))
                        {
                            EGDetails["fldTxtDetailBonusPoints", i] = ExDates["fldTxtDetailBonusPoints"];
                            EGDetails.CalcedFields.Clear();
                            EGDetails.AffectAfterValueChanged(i, "fldTxtDetailBonusPoints");
                        }
                        i++;
                    }
                    // Cleared so the next call asks FrmXprDate again instead of reusing this
                    // table.
                    EGDetails.SetExtraProperties("MultiExpDates", null);
                }
                else
                    EGDetails["fldNumStoreInDescription", Rw] = dtMultiExp;
            }
        }
        /// <summary>
        /// Attaches the key-down, cell-changed, cell-not-found and paste handlers. Calling it twice
        /// on one grid attaches each handler twice.
        /// </summary>
        public static void AddExpiryDateTools(XtrEnterDataGrid Tv)
        {
            MetricHolder.Bind(Tv, new KeyEventHandler(OnGridKeyDown), MetricHolder.KeyDown);
            Tv.AfterCellValueChanged += new CellEventHandler(OnAfterCellValueChanged);

            Tv.BeforeCellNotFoundSearch += new CancelCellEventHandler(OnBeforeCellNotFoundSearch);
            Tv.BeforeDataPast += new EventHandler(OnBeforeDataPast);
            Tv.AfterDataPast += new EventHandler(AfterDataPast);
        }
        /// <summary>
        /// Reruns SelectDate from LastEditedRow through the current cell's row, inclusive. For
        /// example, 3 and 5 process rows 3, 4 and 5. If the current row is above LastEditedRow,
        /// nothing runs. Rows filled by an earlier iteration's multi-date spread are visited again.
        /// </summary>
        static void AfterDataPast(object sender, EventArgs e)
        {
            if (LastEditedRow > -1)
            {
                XtrEnterDataGrid Tv = (XtrEnterDataGrid)sender;
                if (StateHolder28.Get(Tv, StateHolder28.CurCell) != null)
                {
                    for (int i = LastEditedRow; !(i > ProductCategories.Compare(StateHolder28.Get(Tv, StateHolder28.CurCell), ProductCategories.RowIndex)); i++)
                    {
                        SelectDate(i, (XtrEnterDataGrid)sender);
                    }
                }
            }
        }
        /// <summary>
        /// Marks the paste start only when the current cell's column, upper-cased, matches the
        /// string-table key. Otherwise LastEditedRow stays -1 and AfterDataPast does nothing.
        /// </summary>
        static void OnBeforeDataPast(object sender, EventArgs e)
        {
            LastEditedRow = -1;
            XtrEnterDataGrid Tv = (XtrEnterDataGrid)sender;
            if (StateHolder28.Get(Tv, StateHolder28.CurCell) != null)
            {
                if (StringMatcher.MatchesText(TextHelper.ToUpperText(Functions.CString(InstanceHolder20.GetValue(StateHolder28.Get(Tv, StateHolder28.CurCell), InstanceHolder20.Slot11)), TextHelper.Slot10), StringTable.StringTable.GetString2(28184), StringMatcher.EqualsOperation))
                    LastEditedRow = ProductCategories.Compare(StateHolder28.Get(Tv, StateHolder28.CurCell), ProductCategories.RowIndex);
            }
        }
        static void OnBeforeCellNotFoundSearch(XtrEditableGrid sender, CancelCellEventArgs e)
        {

        }
        /// <summary>
        /// Runs SelectDate only when the changed cell's column matches the string-table key after
        /// upper-casing.
        /// </summary>
        static void OnAfterCellValueChanged(XtrEditableGrid sender, CellEventArgs e)
        {
            if (StringMatcher.MatchesText(TextHelper.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(sender, UpsilonStateHolder.Cols), e.ColIndex, CalendarView.ItemProperty), TextHelper.Slot13), StringTable.StringTable.GetString2(21854), StringMatcher.EqualsOperation))
                SelectDate(e.RowIndex, (XtrEnterDataGrid)sender);
        }
        /// <summary>
        /// F3 runs SelectDate for the current cell's row, if there is a current cell.
        /// </summary>
        static void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (KeyEventReader.GetKeyCode(e, KeyEventReader.KeyCodeKey) == System.Windows.Forms.Keys.F3)
            {
                XtrEnterDataGrid Tv = (XtrEnterDataGrid)sender;
                if (StateHolder28.Get(Tv, StateHolder28.CurCell) != null)
                    SelectDate(ProductCategories.Compare(StateHolder28.Get(Tv, StateHolder28.CurCell), ProductCategories.RowIndex), Tv);
            }
        }
        /// <summary>
        /// Builds a format string by wrapping Frmt between two string-table fragments and applies
        /// it to the column's cell style.
        /// </summary>
        public static void SetFieldFormat(iGCol Gw, string Frmt)
        {
            BetaTwoStateHolder.Apply(DeviceDriver.GetCells(Gw, DeviceDriver.CellStyle), InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(313756), Frmt, StringTable.StringTable.GetString2(486912), InstanceHolder26.Concat), BetaTwoStateHolder.Instance17);
        }
    }
}
