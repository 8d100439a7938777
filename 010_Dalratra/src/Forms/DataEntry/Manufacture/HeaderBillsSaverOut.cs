namespace Dalratra.Forms.DataEntry.Manufacture
{
    public static class HeaderBillsSaverOut
    {
        public const string ItemsDetailsDesc = "ItemsDetailsDesc";
    }
}
