// The table-name suffixes and column of a dialog's design tables, read by
// Forms/DataEntry/Custumize/Tools/CustomizeTools.LoadDialogProperties.cs; the names are not in the tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class LanguageMapping
    {
        public const string LoadTable = "LoadTable";
        public const string Controls = "Controls";
        public const string SubControls = "SubControls";
        public const string ParentID = "ParentID";
    }
}
