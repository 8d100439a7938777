// Missing enum of 010 (declared nowhere in the tree), written from its call sites: the members used; numbers only where the code shows them.
namespace Dalratra.Forms
{
    public enum BillAction
    {
        OpenBill,
        OpenLinkedEntry,
        OpenEntry,
        Document,
        Filtered,
        Bill,
        Cash,
        Check,
        CreditCard,
        Account,
        Department,
        Receipt,
        Balance,
        Voucher,
        Invoice,
    }
}
