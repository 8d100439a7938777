namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class FieldsDocumentary
    {
        public const string Docno = "Docno";
        public const string Description = "Description";
        public const string TableNameDocumentary = "TableNameDocumentary";
    }
}
