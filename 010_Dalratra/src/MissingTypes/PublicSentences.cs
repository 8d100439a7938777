// Missing class of 010 (declared nowhere in the tree): the query texts BillsTools (BillsTools.7.cs) reads as PublicSentences.X, written from its call sites; a value that the code does not show is the member's own name.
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
