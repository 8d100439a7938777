/*
 * Loads a bill picked in a selection dialog into the POS detail grid and routes grid keys and
 * ellipsis clicks. When the order setting MultiPaymentTypes is on, the choice is only kept in
 * agentCode. Otherwise the bill's header row fills the agent and discount fields, and each of its
 * rows with OpType 0 is read in Number order into the grid. Quantities and prices are negated on
 * the way in, and so are discounts when CardType2 is set. Totals, row numbers and the new-row
 * check then run. F3 opens the down-payment calculator, while F12 and ellipsis clicks on ItemName
 * both call KeyDownEvent with a row index.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POS : FormDataEntryDalratra
    {
        private void LoadSelectedBill()
        {
            ListStringBooleanCardType selection;
            // Bool reports whether a bill was chosen, and Value[0] is used as the table name in
            // both queries below.
            if ((selection = new FrmSetBondForBill(true).SelectBill(this, "", billFilter)).Bool)
            {
                // In this branch no rows are loaded and the grid is left as it is.
                if (MyOrder.GetBoolean("MultiPaymentTypes"))
                    agentCode = selection.Value[0];
                else
                {
                    TBReader reader =
                        Functions.GetTBReader("SELECT Name, vMoin,  Discount FROM  " + selection.Value[0] + _pEmtpy, DataAccessingType.Local);
                    // The grid is put into a new record before the header is read, so an empty
                    // header result returns with that new record already started.
                    EGDetails.NewRecord();
                    int _PRow = 0;
                    if (!reader.Read())
                        return;
                    SrhAgent.Value = reader.GetString("vMoin");
                    // The stored discount is negated by subtracting it from zero, so 5 becomes -5.
                    NmbDisc.Value = 0.0 - reader.GetDouble("Discount");
                    reader = Functions.GetTBReader(
                        "SELECT *, Number AS BillNumber, Unit AS Unit2 FROM  " +
                        selection.Value[0] + " WHERE OpType = 0 ORDER BY Number", DataAccessingType.Local);
                    // These flags are set before the many cell writes below, and billsTools.InSet
                    // marks the fill until after the loop.
                    EGDetails.PauseEvents = EGDetails.InRecalcRow = true;
                    billsTools.InSet = true;
                    iGRow row;
                    while (reader.Read())
                    {
                        // _PRow rises by one per row, so rows are inserted from the top in the
                        // reader's Number order.
                        row = EGDetails.Rows.Insert(_PRow);
                        _PRow++;
                        row.Cells["ItemPtr"].AuxValue = reader["ItemGUID"];
                        row.Cells["ItemPtr"].Value = reader["ItemPtr"];
                        // Amounts are negated as they are copied, so a Qty of 3 becomes -3.
                        EGDetails["UnitPrice", row.Index] = (Functions.CNumber(reader["UnitPrice"]) * -1.0);
                        EGDetails["Qty", row.Index] = (Functions.CNumber(reader["Qty"]) * -1.0);
                        EGDetails["Price", row.Index] = (reader.GetDouble("Price") * -1.0);
                        row.Cells["Unit"].AuxValue = reader["Unit2"];
                        row.Cells["Unit"].Value = reader["Unit"];
                        EGDetails["BillNumber", row.Index] = reader["BillNumber"];
                        // Discount percentages are negated only when CardType2 is set and are
                        // otherwise copied as read.
                        EGDetails["Disc", row.Index] = CardType2
                            ? (object)(reader.GetDouble("Disc") * -1.0)
                            : reader["Disc"];
                        EGDetails["Disc2", row.Index] = CardType2
                            ? (object)(reader.GetDouble("Disc2") * -1.0)
                            : reader["Disc2"];
                        EGDetails["Disc3", row.Index] = CardType2
                            ? (object)(reader.GetDouble("Disc3") * -1.0)
                            : reader["Disc3"];
                        EGDetails["BonusDisc", row.Index] = CardType2
                            ? (object)(reader.GetDouble("BonusDisc") * -1.0)
                            : reader["BonusDisc"];
                        // The value is computed from the raw Price as Price × Disc / 100 and
                        // negated when CardType2 is set. For example, Price 200 and Disc 10 give
                        // -20 with CardType2 and 20 without it.
                        EGDetails["DiscValue", row.Index] = CardType2
                            ? reader.GetDouble("Price") * reader.GetDouble("Disc") * -1.0 / 100.0
                            : reader.GetDouble("Price") * reader.GetDouble("Disc") / 100.0;
                        EGDetails["Disc2Value", row.Index] = CardType2
                            ? reader.GetDouble("Price") * reader.GetDouble("Disc2") * -1.0 / 100.0
                            : reader.GetDouble("Price") * reader.GetDouble("Disc2") / 100.0;
                        EGDetails["Disc3Value", row.Index] = CardType2
                            ? reader.GetDouble("Price") * reader.GetDouble("Disc3") * -1.0 / 100.0
                            : reader.GetDouble("Price") * reader.GetDouble("Disc3") / 100.0;
                        // Each lookup column takes its name field into AuxValue and its base field
                        // into Value.
                        row.Cells["Recipt"].AuxValue = reader["ReciptName"];
                        row.Cells["Recipt"].Value = reader["Recipt"];
                        EGDetails["Notes", row.Index] = reader["Notes"];
                        EGDetails["PDate", row.Index] = reader["PDate"];
                        row.Cells["Data2"].AuxValue = reader["Data2Name"];
                        row.Cells["Data2"].Value = reader["Data2"];
                        row.Cells["Unit3"].AuxValue = reader["Unit3Name"];
                        row.Cells["Unit3"].Value = reader["Unit3"];
                        row.Cells["Unit4"].AuxValue = reader["Unit4Name"];
                        row.Cells["Unit4"].Value = reader["Unit4"];
                        row.Cells["Unit5"].AuxValue = reader["Unit5Name"];
                        row.Cells["Unit5"].Value = reader["Unit5"];
                        row.Cells["Unit6"].AuxValue = reader["Unit6Name"];
                        row.Cells["Unit6"].Value = reader["Unit6"];
                        row.Cells["Unit7"].AuxValue = reader["Unit7Name"];
                        row.Cells["Unit7"].Value = reader["Unit7"];
                        EGDetails["Unit8", row.Index] = reader["Unit8"];
                        EGDetails["Unit9", row.Index] = reader["Unit9"];
                        EGDetails["Data13", row.Index] = reader["Data13"];
                        EGDetails["Data14", row.Index] = reader["Data14"];
                        EGDetails["Data15", row.Index] = reader["Data15"];
                        EGDetails["Data18", row.Index] = reader["Data18"];
                        EGDetails["Number", row.Index] = reader["Number"];
                        row.Cells["Data16"].AuxValue = reader["Data16Name"];
                        // Data16 takes its value from the ReCalc field, not from a Data16 field.
                        row.Cells["Data16"].Value = reader["ReCalc"];
                    }

                    // InSet is cleared before totals, row numbering and the new-row check run over
                    // the loaded rows.
                    billsTools.InSet = false;
                    CalculateTotals();
                    EGDetails.SetRowsNumbers();
                    XtrGridTools.CheckNewRow(EGDetails);
                }
            }
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            // F12 is ignored when the grid has no current row.
            if (e.KeyCode == Keys.F3)
                NmbDownPayment.CalculatorEvent();
            else if (e.KeyCode == Keys.F12 && EGDetails.CurRow != null)
                KeyDownEvent(EGDetails.CurRow.Index);
        }

        private void OnEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            string key = EGDetails.Cols[e.ColIndex].Key;
            if (key != null)
            {
                // A null key or any column other than ItemName does nothing, so only ItemName
                // ellipsis clicks reach the same path as F12.
                if (key != "ItemName") return;
                KeyDownEvent(e.RowIndex);
            }
        }
    }
}
