// POS: the currency code LoadBillData sets and reads under a name that no piece declares.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class POS
    {
        private string currencyCode;
        // Appended by LoadSelectedBill (POS.7) after the table name of its statement; its name says it is empty.
        private const string _pEmtpy = "";
    }
}
