// The column names of the form-history tables; each constant holds its own name, read by Forms/DataEntry/DataEntryTools/FormCustomValues.cs.
namespace Dalratra.Forms.DataEntry.DataEntryTools
{
    public static class Const
    {
        public static class DBTitles
        {
            public const string Code = "Code";
            public const string Key = "Key";
            public const string Value = "Value";
            public const string ValueText = "ValueText";
        }
    }
}
