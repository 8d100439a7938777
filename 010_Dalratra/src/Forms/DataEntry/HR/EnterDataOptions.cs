namespace Dalratra.Forms.DataEntry.HR
{
    public static class EnterDataOptions
    {
        public const string fldDesc = "fldDesc";
    }
}
