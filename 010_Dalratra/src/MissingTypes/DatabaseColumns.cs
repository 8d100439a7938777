// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class DatabaseColumns
    {
        public const string Flag = "Flag";
        public const string PropertyID = "PropertyID";
        public const string ControlType = "ControlType";
    }
}
