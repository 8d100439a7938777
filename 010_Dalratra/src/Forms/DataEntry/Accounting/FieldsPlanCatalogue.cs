namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class FieldsPlanCatalogue
    {
        public const string AmountVchCU = "AmountVchCU";
    }
}
