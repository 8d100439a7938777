namespace Dalratra.Forms.Tools.RelatedForms
{
    public static class ColumnNames
    {
        public const string Description = "Description";
    }
}
