// POS: the currency code LoadBillData sets and reads under a name that no piece declares, and the item lookup POS.LoadSelectedBill calls.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class POS
    {
        private string currencyCode;
        // Appended by LoadSelectedBill (POS.LoadSelectedBill) after the table name of its statement; its name says it is empty.
        private const string _pEmtpy = "";

        // The item lookup POS.LoadSelectedBill opens for a row (F12 on the grid, the ItemName ellipsis): the row's item-code cell
        // (GetString2(21854), the bill's search column) gets its value through the grid's own cell entry, which opens
        // the search window for a search column.
        private void KeyDownEvent(int row)
        {
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.SetCellValue(EGDetails, row, EGDetails.Cols[Localization.StringTable.GetString2(21854)].Index, true);
        }
    }
}
