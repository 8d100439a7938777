/*
 * Before a posted form inserts or updates, checks each expiry-tracked item on the grid against its
 * item history. Grid rows with the same item and expiry date are summed in the checked row's unit.
 * That sum must not exceed the history quantity recorded for the same expiry date. Inserts compare
 * against history from all stores, while updates pass the form's current guide as the store
 * filter. At the first failing row, that row's item code cell becomes current, a message is shown,
 * and the save is cancelled.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class BillVerifyExpiryDate
    {
        private DataForm DataForm;
        private XtrEnterDataGrid TransGrid;
        private XtrSearchData wItemWasted;

        public BillVerifyExpiryDate(DataForm _frm, XtrEnterDataGrid _tv, XtrSearchData _store)
        {
            DataForm = _frm;
            TransGrid = _tv;
            wItemWasted = _store;
            TransGrid.AfterCellValueChanged += new CellEventHandler(TransGrid_AfterCellValueChanged);
            DataForm.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(DataForm_BeforeDataInsert);
            DataForm.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(DataForm_BeforeDataUpdate);
        }

        void DataForm_BeforeDataUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If an earlier handler already cancelled, nothing is checked, and forms that are not
            // posted are never checked.
            if (!e.Cancel)
                if (DataForm.IsPosted)
                {
                    if (StringDataCheckEvent(DataForm.CurrentGuide))
                        e.Cancel = true;
                }
        }

        void DataForm_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!e.Cancel)
                if (DataForm.IsPosted)
                {
                    // An empty store string leaves the store condition out of the history query,
                    // so an insert is compared with the item's history across every store.
                    if (StringDataCheckEvent(""))
                        e.Cancel = true;
                }
        }

        void TransGrid_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
        }

        /// <summary>
        /// Returns true when the save must be cancelled, the inverse of ExpiryCheck. Rows are
        /// checked in grid order and only the first failure is reported.
        /// </summary>
        private bool StringDataCheckEvent(string store)
        {
            for (int i = 0; i < TransGrid.RowCount; i++)
            {
                if (!ExpiryCheck(i, store))
                {
                    // Moving the current cell to the failing row's item code shows the user which
                    // line caused the message.
                    TransGrid.CurrentCell = TransGrid.Cells[i, ItbemsClass.ItemCode];
                    Functions.MsgBox(InvMessages.BalanseLessThanTransCopyItemExpiry);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the row passes. Rows without an item code, or whose item does not
        /// count expiry dates, always pass. Otherwise the first history record with a matching
        /// expiry decides, in ascending expiry order. A match means both values are equal dates or
        /// both are null. If no record matches, the row fails. Example: rows summing to 12 against
        /// a matching history quantity of 10 fail, and against 12 they pass.
        /// </summary>
        private bool ExpiryCheck(int rowIndex, string store)
        {
            string ItemCode = Functions.CString(TransGrid[ItbemsClass.ItemCode, rowIndex]);
            if (Functions.NoText(ItemCode)) return true;
            if (!Functions.GetBoolean(ItbemsClass.CountExpireDate, ItemCode, _Standards.StandardImage, AccessTables.Items)) return true;
            double BalanceQuantity = BalanceQuantityForaItemExpire(rowIndex);
            object ExpireDateValue = TransGrid[Columns.ExpireDate, rowIndex];
            foreach (StringDoubleObject sdi in GetItemHistory(ItemCode, store))
            {
                // Only the first matching record is compared, so several history records with the
                // same expiry date are not added together.
                if (((sdi.Object is DateTime) && (ExpireDateValue is DateTime) && (Functions.CDate(sdi.Object) == Functions.CDate(ExpireDateValue))) || ((sdi.Object == null) && (ExpireDateValue == null)))
                    return sdi.Number >= BalanceQuantity;
            }
            return false;
        }

        /// <summary>
        /// Sums the quantity of every grid row with this row's item code and expiry date, including
        /// the row itself, expressed in this row's unit. A unit of 1 or less counts as factor 1 for
        /// this row. Rows in the same unit add their quantity unchanged. Other rows are scaled by
        /// their own unit factor divided by this row's factor. Example: this row in a unit with
        /// factor 12, another row of 24 with factor 6, adds 24 * 6 / 12 = 12.
        /// </summary>
        private double BalanceQuantityForaItemExpire(int rowIndex)
        {
            double q = 0d;

            string ItemCode = Functions.CString(TransGrid[ItbemsClass.ItemCode, rowIndex]);
            if (Functions.NoText(ItemCode)) return 0d;
            object ExpireDateValue = TransGrid[Columns.ExpireDate, rowIndex];
            byte Unit = (byte)Functions.CInt(TransGrid[Columns.Unit, rowIndex]);
            double UnitFactor = (Unit > 1 ? DatabaseValues.ItemUnitVactor(ItemCode, Unit) : 1d);
            for (int i = 0; i < TransGrid.RowCount; i++)
                if (Functions.IsEqualString(ItemCode, TransGrid[ItbemsClass.ItemCode, i])
                    && ((TransGrid[Columns.ExpireDate, i] == null && ExpireDateValue == null)
                        || (TransGrid[Columns.ExpireDate, i] is DateTime && ExpireDateValue is DateTime && Functions.CDate(TransGrid[Columns.ExpireDate, i]) == Functions.CDate(ExpireDateValue))))
                    if (Functions.IsEqualInt(Unit, TransGrid[Columns.Unit, i]))
                        q += Functions.CNumber(TransGrid[Columns.Quantity, i]);
                    else
                    {
                        double SubUnitFactor = DatabaseValues.ItemUnitVactor(Functions.CString(TransGrid[ItbemsClass.ItemCode, i]), (byte)Functions.CInt(TransGrid[Columns.Unit, i]));
                        q += Functions.CNumber(TransGrid[Columns.Quantity, i]) * SubUnitFactor / UnitFactor;
                    }
            return q;
        }

        /// <summary>
        /// Reads the expiry date and quantity of each history record for the item, filtered by
        /// store only when one is given, sorted by ascending expiry. Each entry keeps the item
        /// code, the quantity as its number and the raw expiry value as its object.
        /// </summary>
        private List<StringDoubleObject> GetItemHistory(string ItemCode, string store)
        {
            List<StringDoubleObject> listItemsName = new List<StringDoubleObject>();
            TBReader r = Functions.GetTBReader(new string[]{Columns.SELECT + " " + Columns.ExpireDate + " , " + Columns.Quantity,
                                                        Columns.FROM,AccessTables.ItemHistory,
                                                        Columns.WHERE + " " + ItbemsClass.ItemCode + " = " + _Forms.StringField(ItemCode),
                                                        Functions.NoText(store) ? "" : ("AND " + Columns.Store + " = " + _Forms.StringField(store)),
                                                        Columns.ORDERBY + " " + Columns.ExpireDate + " " + Columns.ASC,}, AccessTables.ItemHistory, _Standards.StandardImage, DataAccessingType.AccessAsReadOnly);
            while (r.Read())
            {
                listItemsName.Add(new StringDoubleObject(ItemCode, r.GetDouble(Columns.Quantity), r[Columns.ExpireDate]));
            }
            return listItemsName;
        }

    }
}
