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
