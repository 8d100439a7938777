// Dalratra.Forms.DataEntry.Custumize.Tools.UpdatesData, the property-grid keys, read by Forms/DataEntry/Custumize/Tools/PropertiesGridControler.FillProperties.cs;
// the texts are not in the tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class UpdatesData
    {
        public const string AllRecords = "AllRecords";
        public const string DefaultValue = "DefaultValue";
        public const string Filter = "Filter";
        public const string IsDirectlyCk = "IsDirectlyCk";
        public const string IsNeed = "IsNeed";
        public const string IsNeeded = "IsNeeded";
        public const string IsReadOnly = "IsReadOnly";
        public const string MainField = "MainField";
    }
}
