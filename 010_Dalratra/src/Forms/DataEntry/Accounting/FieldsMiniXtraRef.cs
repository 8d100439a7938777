namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class FieldsMiniXtraRef
    {
        public const string NameImageRef = "NameImageRef";
    }
}
