// The query texts BillsTools (BillsTools.PriceAndAgentEvents.cs) reads as PublicSentences.X; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class PublicSentences
    {
        public const string Clients = "Clients";
        public const string ClientsFilesSender = "ClientsFilesSender";
        public const string ItemsBarcodes = "ItemsBarcodes";
        public const string SerialOutputPocket = "SerialOutputPocket";
    }
}
