// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.SP.Education
{
    public static class EntrySystem
    {
        public const string Entry_Delivery_Note = "Entry_Delivery_Note";
    }
}
