// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class DataIndexEnum
    {
        public const string ExpiryDate = "ExpiryDate";
        public const string ItemCode = "ItemCode";
        public const string Amount = "Amount";
        public const string ItemUnitIndex = "ItemUnitIndex";
        public const string Name = "Name";
    }
}
