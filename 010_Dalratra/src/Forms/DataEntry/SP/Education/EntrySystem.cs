namespace Dalratra.Forms.DataEntry.SP.Education
{
    public static class EntrySystem
    {
        public const string Entry_Delivery_Note = "Entry_Delivery_Note";
    }
}
