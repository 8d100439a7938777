// PubVar: the program-wide value FormDesigner seeds a new agent card's war name with (MainTblID); nothing in the tree sets it.
namespace Dalratra
{
    internal static class PubVar
    {
        /// <summary>The main table's ID; nothing shows where it is set, so it stays null until something does.</summary>
        public static object MainTblID;
    }
}
