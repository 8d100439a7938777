// POS: the currency code LoadBillData sets and reads under a name that no piece declares.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class POS
    {
        private string currencyCode;
    }
}
