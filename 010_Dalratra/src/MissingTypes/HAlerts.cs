// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Cheques
{
    public static class HAlerts
    {
        public const string Alert_EnterReturnedCheque = "Alert_EnterReturnedCheque";
    }
}
