/*
 * Recomputes a bill grid row after one of its cells changes. It branches on the edited column's
 * key to look up unit data in TbItemUnit, set units and quantities, check permissions or price
 * deviation, apply item tax and rerun row formulas. The InSet flag is set on entry, briefly
 * cleared around writes that must not be suppressed, and released at the end. After the column
 * work, an optional custom-price pass may recalculate the row again, totals are raised unless the
 * form is showing data, and AfterCellRowCalculated subscribers get the row and column.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        /// <summary>
        /// Forwards subscriptions to AfterCellRowCalculatedHandler, which RecalculateCell invokes
        /// at its end with the grid as sender.
        /// </summary>
        public event CellEventHandler AfterCellRowCalculated
        {
            add { AfterCellRowCalculatedHandler += value; }
            remove { AfterCellRowCalculatedHandler -= value; }
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal, and turns null into
        /// an empty string; for example a'b becomes a''b.
        /// </summary>
        static string SqlText(string Value)
        {
            return Value == null ? "" : Value.Replace("'", "''");
        }

        /// <summary>
        /// i is the row index and j the column index; when ValueInFormat is true, the
        /// MaxCustomer/Num3 permission check is skipped.
        /// </summary>
        void RecalculateCell(int i, int j, bool ValueInFormat)
        {
            // Reentry guard: while InSet is true, nested calls return at once, so only the
            // outermost call does the work.
            if (InSet)
                return;
            else
                InSet = true;
            string Search = "";
            bool ItemCleared = false;
            // The column switch runs only when the row has an item; otherwise the else branch
            // zeroes MaxCustomer, Num3 and Num4.
            if (!EGDetails["ItemId", i].NoText())
            {
                string FieldName = EGDetails.Cols[j].Key;
                switch (FieldName)
                {
                    case "BarCodeValue":
                        Search = Functions.CString(EGDetails["BarCodeValue", i]);
                        if (!Search.NoText())
                        {
                            // Looks up the unit whose UnitBarCode matches the typed barcode; only
                            // the first row read is used.
                            TBReader TempTb = Functions.GetTBReader("Select * From TbItemUnit Where UnitBarCode='" + SqlText(Search) + "'", DataAccessingType.TbValue);
                            if (TempTb.Read())
                            {
                                EGDetails["ItemUnitId", i] = TempTb["ItemUnitId"];
                                // With no positive count, the count is set to 1 while InSet is
                                // cleared so that write is not suppressed; with a count already
                                // present, the ItemUnitCount branch is run directly by a recursive
                                // call.
                                if (EGDetails["ItemUnitCount", i].CNumber() <= 0)
                                {
                                    InSet = false;
                                    EGDetails["ItemUnitCount", i] = 1;
                                    InSet = true;
                                }
                                else
                                {
                                    InSet = false;
                                    RecalculateCell(i, EGDetails.Cols["ItemUnitCount"].Index, ValueInFormat);
                                    InSet = true;
                                }
                            }
                        }
                        RecalculateRow(i);
                        RaiseRecalculate();
                        break;
                    case "ItemUnitCount":
                        Search = Functions.CString(EGDetails["BarCodeValue", i]);
                        if (!Search.NoText())
                        {
                            TBReader TempTb = Functions.GetTBReader("Select * From TbItemUnit Where UnitBarCode='" + SqlText(Search) + "'", DataAccessingType.TbValue);
                            if (TempTb.Read())
                            {
                                EGDetails["ItemUnitId", i] = TempTb["ItemUnitId"];
                                // Num1 becomes the unit's Num1 times the count; for example, a
                                // unit Num1 of 12 and a count of 3 gives 36.
                                EGDetails["Num1", i] = (TempTb.GetDouble("Num1") * EGDetails["ItemUnitCount", i].CNumber());
                                RecalcRow(i, (XtrColInformations)EGDetails.Cols[j].Tag, EGDetails);
                            }
                        }
                        break;
                    case "ItemId":
                        // Picking an item clears Num7, Num8 and Num6 before a unit is chosen.
                        EGDetails["Num7", i] = null;
                        EGDetails["Num8", i] = null;
                        EGDetails["Num6", i] = null;
                        if (!InitFlagOne)
                        {
                            // ForceDefaultUnit picks the unit from the item's first TbItemUnit
                            // row: above 2 with a positive BarCodeValue gives unit 3, above 1 with
                            // a positive BarCodeValue*ItemUnitCount gives unit 2, otherwise unit
                            // 1. For example, ForceDefaultUnit 3 with BarCodeValue 0 and NewVal 5
                            // gives unit 2.
                            if (ForceDefaultUnit > 0 && !EGDetails["ItemId", i].NoText())
                            {
                                TBReader TbReadUnit = Functions.GetTBReader("SELECT BarCodeValue,UnitBarCode,ItemUnitCount,BarCodeValue*ItemUnitCount AS NewVal FROM TbItemUnit WHERE ItemId='" + SqlText(EGDetails.GetString(i, "ItemId")) + "'", DataAccessingType.TbValue);
                                if (TbReadUnit.Read())
                                {
                                    if (ForceDefaultUnit > 2 && TbReadUnit.GetDouble("BarCodeValue") > 0)
                                        EGDetails["ItemUnitId", i] = 3;
                                    else if (ForceDefaultUnit > 1 && TbReadUnit.GetDouble("NewVal") > 0)
                                        EGDetails["ItemUnitId", i] = 2;
                                    else
                                        EGDetails["ItemUnitId", i] = 1;
                                }
                            }
                            else if (EGDetails["ItemUnitId", i].NoNumber() && !EGDetails["ItemId", i].NoText())
                            {
                                // Without forcing, an empty unit takes the item's default from
                                // DatabaseValues.ItemDefaultUint.
                                EGDetails["ItemUnitId", i] = DatabaseValues.ItemDefaultUint(EGDetails.GetString(i, "ItemId"));
                            } 
                            // The barcode of the chosen item and unit pair is copied into
                            // BarCodeValue, and the count is reset to 1.
                            Search = Functions.GetString("SELECT UnitBarCode from TbItemUnit Where ItemId='" + SqlText(EGDetails.GetString(i, "ItemId")) + "' And ItemUnitId='" + SqlText(EGDetails.GetString(i, "ItemUnitId")) + "'", DataAccessingType.TbValue);
                            if (!Search.NoText())
                            {
                                EGDetails["BarCodeValue", i] = Search;
                                InSet = false;
                                EGDetails["ItemUnitCount", i] = 1;
                                InSet = true;
                            }
                            RecalculateRow(i);
                        }
                        // Tax is applied even while InitFlagOne is set, because this call sits
                        // outside that block.
                        ApplyItemTax(i);
                        if (EGDetails["ItemId", i].NoText())
                        {
                            ItemCleared = true;
                        }
                        else if (!InitFlagOne)
                        {
                            // ItemNameB replaces the displayed name only when ShowNameB is on and
                            // the name is not empty.
                            string NameB = Functions.GetString("SELECT ItemNameB FROM TbItem WHERE ItemId='" + SqlText(EGDetails["ItemId", i].ToString()) + "'", DataAccessingType.TbValue);
                            if (ShowNameB && NameB.Length > 0)
                                EGDetails["InvItemName", i] = NameB;
                            // A newly set item with a zero Num1 defaults to 1, but only when
                            // CachedTotalThree is 0.
                            if (!EGDetails["ItemId", i].NoText() && EGDetails["Num1", i].CNumber() == 0 && CachedTotalThree == 0)
                                EGDetails["Num1", i] = 1;
                        }
                        break;
                    case "ItemUnitId":
                        RecalculateRow(i);
                        RaiseRecalculate();
                        break;
                    case "Num1":
                        if (priceController.Afeected)
                            RecalculateRow(i);
                        ApplyItemTax(i);
                        // TempForRowValueChanged records this row unless CancelTempChange is set,
                        // in which case it becomes -1; the flag is then reset, so it affects only
                        // one change.
                        if (!EGDetails.CancelTempChange)
                        {
                            EGDetails.TempForRowValueChanged = i;
                        }
                        else
                        {
                            EGDetails.TempForRowValueChanged = -1;
                        }
                        EGDetails.CancelTempChange = false;
                        if (!EGDetails["BarCodeValue", i].NoText())
                        {
                            int ItnUnt = EGDetails["ItemUnitId", i].CInt();
                            // The unit id selects which ItmUnSource tag to match (above 2, above
                            // 1, or otherwise), and the source id is the row's barcode. Only when
                            // the matching unit is the default is ItemUnitCount derived, as the
                            // ratio of the row's Num1 to the unit's Num1.
                            TBReader TempTb = Functions.GetTBReader("Select ItemUnitCount,BarCodeValue,IsDefault,Num1 From TbItemUnit Where TbItemUnit.ItmUnSource=@TbItemUnit'" + ((ItnUnt > 2) ? ("@002'") : ((ItnUnt > 1) ? ("@005'") : ("@009'"))) + "And TbItemUnit.ItmUnSourceId='" + SqlText(Functions.CString(EGDetails["BarCodeValue", i])) + "'", DataAccessingType.TbValue);
                            if (TempTb.Read())
                                if (TempTb.GetBoolean("IsDefault"))
                                    EGDetails["ItemUnitCount", i] = Functions.Ratio(EGDetails["Num1", i], TempTb["Num1"]);
                        }
                        RecalcRow(i, (XtrColInformations)EGDetails.Cols[j].Tag, EGDetails);
                        break;
                    case "MaxCustomer":
                    case "Num3":
                        // Unless permission checks are switched off, a manual edit that fails
                        // CheckRowPermissions is reverted to LastCellValue before the row formulas
                        // run.
                        if (!BreackCheckForPermissions && !EGDetails.BreakForInternalTasks)
                        {
                            if (!ValueInFormat && !CheckRowPermissions(i))
                            {
                                EGDetails[j, i] = EGDetails.LastCellValue;
                            }
                        }
                        RecalcRow(i, (XtrColInformations)EGDetails.Cols[j].Tag, EGDetails);
                        ApplyItemTax(i);
                        break;
                    // Num5 and Num6 edits get no column-specific work, only the shared steps after
                    // the switch.
                    case "Num5":
                    case "Num6":
                        break;
                    case "ws-959070414":
                    case "ws-202274322":
                    case "Num7":
                    case "Num8":
                        // When CheckPriceDeviation rejects the value, the cell is restored to
                        // LastCellValue and the formulas rerun. The cell is then cleared, the row
                        // recalculated and the formulas run once more; the two ws- columns also
                        // reapply tax.
                        if (!EGDetails.BreakForInternalTasks && !CheckPriceDeviation(i))
                        {
                            EGDetails[j, i] = EGDetails.LastCellValue;
                            RecalcRow(i, (XtrColInformations)EGDetails.Cols[j].Tag, EGDetails);
                            EGDetails[j, i] = null;
                            RecalculateRow(i);
                            RecalcRow(i, (XtrColInformations)EGDetails.Cols[j].Tag, EGDetails);
                            FieldName = EGDetails.Cols[j].Key;
                            if (FieldName == "ws-959070414" || FieldName == "ws-202274322")
                            {
                                ApplyItemTax(i);
                            }
                        }
                        break;
                }

                // For edits outside the listed columns, and only on columns that are neither
                // NumberView nor Formula, the row is recalculated when the price controller is
                // affected and BillStaticTools.BreakChangePrice is not set. BreakChangePrice is
                // reset afterwards, so it skips a single pass.
                if (AffectCustomPrice && !ItemCleared)
                {
                    FieldName = EGDetails.Cols[j].Key;
                    if (!(new[] { "MaxCustomer", "Num9", "Num3", "ItemId", "ItemUnitId" }).Contains(FieldName))
                    {
                        XtrColInformations? ColInfo = EGDetails.Cols[j].Tag as XtrColInformations?;
                        if (ColInfo != null && ColInfo.Value.ColType != XtrColType.NumberView && ColInfo.Value.ColType != XtrColType.Formula)
                        {
                            if (!BillStaticTools.BreakChangePrice && priceController.Afeected)
                                RecalculateRow(i);
                            BillStaticTools.BreakChangePrice = false;
                        }
                    }
                }
            }
            else
            {
                EGDetails["MaxCustomer", i] = 0;
                EGDetails["Num3", i] = 0;
                EGDetails["Num4", i] = 0;
            }

            // The guard is released before totals and the event, so handlers run with InSet off.
            InSet = false;
            // Totals are not raised while the bill form is showing data.
            if (!BillWForm.InShowData)
            {
                RaiseRecalculate();
            }
            AfterCellRowCalculatedHandler(EGDetails, new CellEventArgs(i, j));
        }

        void RecalcRow(int i, XtrColInformations ColInfo, XtrEnterDataGrid Grid)
        {
            // InRecalcRow is turned off for the call and restored afterwards, and CalcedFields is
            // emptied so XtrGridTools.RecalcRow starts from an empty set.
            bool OldInRecalcRow = Grid.InRecalcRow;
            Grid.InRecalcRow = false;
            Grid.CalcedFields.Clear();
            XtrGridTools.RecalcRow(i, ColInfo, Grid);
            Grid.InRecalcRow = OldInRecalcRow;
        }
    }
}
