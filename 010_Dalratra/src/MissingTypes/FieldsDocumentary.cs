// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class FieldsDocumentary
    {
        public const string Docno = "Docno";
        public const string Description = "Description";
        public const string TableNameDocumentary = "TableNameDocumentary";
    }
}
