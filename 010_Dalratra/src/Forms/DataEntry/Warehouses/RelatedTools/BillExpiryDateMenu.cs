/*
 * Adds a grid menu command that spreads each row's quantity and bonus quantity over the expiry
 * dates that still have stock for the row's item and serial. AutoSerialAdjusting reads per-date
 * stock from readable stores and subtracts what earlier rows with the same item, serial and date
 * already take, which PlusSerialSoldQuantity computes. When a row needs more than one date, copies
 * of it are inserted directly below. Rows are processed top to bottom, so each row sees the
 * allocations made above it.
 */
using System;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class BillExpiryDateMenu
    {
        private InheritsDalratra.DataForm frm;
        private Controls.EnterDataXtra.XtrEnterDataGrid tv;
        private Controls.EnterDataXtra.XtrSearchData store;

        public BillExpiryDateMenu(InheritsDalratra.DataForm _frm, Controls.EnterDataXtra.XtrEnterDataGrid _tv, Controls.EnterDataXtra.XtrSearchData _store)
        {
            frm = _frm;
            tv = _tv;
            store = _store;

            tv.AddMenuItem("40263:مشاهدة", ProgramLanguage.Term(355360)).Click += new EventHandler(QuickRemain_Click);
        }

        private void QuickRemain_Click(object sender, EventArgs e)
        {
            // The index advances by the number of rows the helper filled, so inserted copies are
            // skipped. Rows.Count is re-read on each pass because the grid grows during the loop.
            for (int i = 0; i < tv.Rows.Count; )
            {
                i += AutoSerialAdjusting(i);
            }

            tv.RefreshGrid();
        }

        /// <summary>
        /// Sums quantity plus bonus over the rows above `row` that share its item, serial and
        /// expiry date, with item and serial compared case-insensitively. Example: earlier matching
        /// rows holding 3+1 and 2+0 give 6.
        /// </summary>
        private double PlusSerialSoldQuantity(int row, object dtmExDate)
        {
            string _itmId = Functions.CString(tv.Cells[row, "ITM_ID"].Value).ToUpper();
            // A row without its own serial falls back to the store's value, both here and in the
            // comparison below.
            string _serial = Functions.IsEmpty(Functions.CString(tv["IOH_Serial", row]), store.Value).ToUpper();
            double i = 0.0;

            _itmId = _itmId.ToUpper();

            for (int j = 0; j < row; j++)
            {
                if (_itmId == Functions.CString(tv.Cells[j, "ITM_ID"].Value).ToUpper() &&
                    _serial == Functions.IsEmpty(Functions.CString(tv["IOH_Serial", j]), store.Value).ToUpper() &&
                    Functions.IsEqualDate(dtmExDate, tv["IOH_ExpiryDate", j]))
                {
                    i += Functions.CNumber(tv["IOH_Qut", j]) + Functions.CNumber(tv["IOH_BonusQut", j]);
                }
            }

            return i;
        }

        /// <summary>
        /// Returns how many grid rows this entry now occupies, at least 1. A row with no item or
        /// resolved serial is left unchanged and counts as 1.
        /// </summary>
        private int AutoSerialAdjusting(int row)
        {
            string _itmId = Functions.CString(tv["ITM_ID", row]);

            if (Functions.NoText(_itmId)) return 1;

            byte _unitId = (byte)Functions.CInt(tv["UNT_ID", row]);
            double _itemVector = DatabaseValues.ItemUnitVactor(_itmId, _unitId);
            string _serial = Functions.IsEmpty(Functions.CString(tv["IOH_Serial", row]), store.Value);

            if (Functions.NoText(_itmId) || Functions.NoText(_serial)) return 1;

            double _qut = Functions.CNumber(tv["IOH_Qut", row]);
            double _bonusQut = Functions.CNumber(tv["IOH_BonusQut", row]);

            // Stock is summed per expiry date over stores with STR_Read>0 and divided by the
            // item's unit factor. Example: 36 in stock with a factor of 12 gives 3.
            TBReader tbr = Functions.GetTBReader("Select IOH_ExpiryDate,Sum(ISS_Qut)/" + _itemVector.ToString() + " ISS_Qut From ItemOrderHeeds Inner Join ItemsStoresSerials On ItemsStoresSerials.IOH_ID=ItemOrderHeeds.IOH_ID Inner Join Stores On Stores.STR_ID=ItemsStoresSerials.STR_ID Where STR_Read>0 And ITM_ID='" + _itmId.Replace("'", "''") + "' And SR_Serial='" + _serial.Replace("'", "''") + "' Group By IOH_ExpiryDate", DataAccessingType.ToText);

            int _row = 0;
            double _qtyValue = 0.0;

            while ((_qut > 0 || _bonusQut > 0) && tbr.Read())
            {
                if (_row>0)
                {
                    // Each extra date inserts a row directly below the last one, so row - _row
                    // always points back at the original row, whose tag, style and listed columns
                    // are copied.
                    row = tv.Rows.Insert(row + 1).Index;
                    tv.Rows[row].Tag = tv.Rows[row - _row].Tag;

                    if (tv.Rows[row].CellStyle == null) tv.Rows[row].CellStyle = tv.Rows[row - _row].CellStyle;
                    else tv.Rows[row].CellStyle.ReadOnly = tv.Rows[row - _row].CellStyle.ReadOnly;

                    foreach (string col in new string[] { "ITM_ID", "UNT_ID", "IOH_Id", "IOH_Serial", "IOH_ExpiryDate", "SR_Serial", "IOH_Notes", "MIV_ID", "TBL_ID", "CostPrice", "RestQut", "QutityType" })
                        tv[col, row] = tv[col, row - _row];
                }

                // Availability for this date is its stock minus what rows above already claim;
                // dates with nothing left are skipped.
                _qtyValue = tbr.GetDouble("ISS_Qut")-PlusSerialSoldQuantity(row,tbr["IOH_ExpiryDate"]);

                if (_qtyValue <= 0) continue;

                double valueQut;

                // Quantity and bonus are capped separately against the same availability. Example:
                // quantity 5, bonus 2, availability 3 gives 3 and 2, with 2 quantity left over for
                // later dates.
                if (_qut > _qtyValue) valueQut = _qtyValue;
                else valueQut = _qut;

                if (valueQut > 0)
                {
                    tv["IOH_Qut", row] = valueQut;
                    tv["IOH_ExpiryDate", row] = tbr["IOH_ExpiryDate"];
                    _qut -= valueQut;
                }

                if (_bonusQut > _qtyValue) valueQut = _qtyValue;
                else valueQut = _bonusQut;

                if (valueQut > 0)
                {
                    tv["IOH_BonusQut", row] = valueQut;
                    tv["IOH_ExpiryDate", row] = tbr["IOH_ExpiryDate"];
                    _bonusQut -= valueQut;
                }

                // Recalculates the row using the column settings kept in the IOH_Serial column's
                // tag.
                XtrGridTools.RecalcRow(row, (XtrColInformations)tv.Cols["IOH_Serial"].Tag, tv);

                _row++;
            }

            // Ensures the caller's loop always moves forward, even if no date matched.
            if (_row < 1) _row = 1;

            return _row;
        }
    }
}
