// EntryStockTransfer.LoadBill calls FormMethods.TakeCroOfStores(this, billNumber) once both store keys of the transfer are read.
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class FormMethods
    {
        // Does nothing: neither its one caller nor the files beside it show what it does with the form and the bill number.
        public static void TakeCroOfStores(Form frm, string billNumber)
        {
        }
    }
}
