// The item tools build SQL with a text value as _Forms.StringField(value), a quoted literal.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class _Forms
    {
        public static string StringField(string value)
        {
            return "N'" + (value ?? "").Replace("'", "''") + "'";
        }
    }
}
