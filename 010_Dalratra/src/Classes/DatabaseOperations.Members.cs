// The option and form names of XtraStrings that DatabaseOperations.OpenDatabase reads settings and opens forms by (nested, so it hides
// nothing else); a value that the code does not show is the member's own name.
namespace Dalratra.Classes
{
    public partial class DatabaseOperations
    {
        private static class XtraStrings
        {
            public const string CalendarJalaliDateFormat = "CalendarJalaliDateFormat";
            public const string CalendarShamsiDateFormat = "CalendarShamsiDateFormat";
            public const string ProgramLogo = "ProgramLogo";
            public const string ShowMessageToAllUsers = "ShowMessageToAllUsers";
            public const string FrmRestaurantView = "FrmRestaurantView";
        }

        // Two steps of DatabaseOperations.OpenDatabase's database load, called under obfuscated names after the customised forms are
        // loaded. Nothing shows what they do, so they do nothing.
        private static void TuxlDAHJhDa() { }
        private static void BbilD6wEe0W() { }
    }
}
