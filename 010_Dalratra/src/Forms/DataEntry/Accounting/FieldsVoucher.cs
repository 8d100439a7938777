namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class FieldsVoucher
    {
        public const string VoucherCode = "VoucherCode";
    }
}
