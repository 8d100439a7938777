namespace Dalratra.Forms.DataEntry.Cheques
{
    public static class HAlerts
    {
        public const string Alert_EnterReturnedCheque = "Alert_EnterReturnedCheque";
    }
}
