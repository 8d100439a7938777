// The program's system table names, with the member Forms/DataEntry/Custumize/Tools/GridLoader.cs
// reads; the name is not in the tree, so the constant holds its own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class SystemTables
    {
        public const string SystemFormControl = "SystemFormControl";
    }
}
