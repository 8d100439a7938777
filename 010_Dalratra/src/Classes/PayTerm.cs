// A bill's payment term as its pay-term combo holds it (BillsMethods opens the cheque form for Cheque). The bills' own
// handlers use terms 0 (cash account), 1 (customer's account) and 2 (bank account); the cheque term is not shown and takes
// the next free number.
namespace Dalratra.Classes
{
    public enum PayTerm
    {
        Cheque = 3
    }
}
