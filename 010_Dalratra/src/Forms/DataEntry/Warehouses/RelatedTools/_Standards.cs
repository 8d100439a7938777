namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class _Standards
    {
        public const string StandardImage = "StandardImage";
    }
}
