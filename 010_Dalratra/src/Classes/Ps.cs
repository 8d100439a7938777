// Ps.spToolbarCommands: the toolbar command names; FinalReport's MyCommand starts as Search (FinalReport.Designer.cs).
namespace Dalratra.Classes
{
    public static class Ps
    {
        public static class spToolbarCommands
        {
            // The code does not show its value; the constant holds its own name.
            public const string Search = "Search";
        }
    }
}
