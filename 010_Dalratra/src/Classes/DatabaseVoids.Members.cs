// The column captions and table names InsertIntoDataBase hands to InsertBillRows (values the code does not show hold their
// own names; nested, so they hide no other Language or TableNames), the command name RunCommand keeps, and the texts
// DatabaseVoids.RunCommand shows by id.
namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        /// <summary>The last command name RunCommand was asked for (set before any check runs).</summary>
        public static string StoredCommandName;

        private static class Language
        {
            public const string Name = "Name";
            public const string CheckningAccount = "CheckningAccount";
            public const string CheckBank = "CheckBank";
            public const string Description = "Description";
            public const string Code = "Code";
            public const string ValueDate = "ValueDate";
            public const string AccountNumber = "AccountNumber";
            public const string Title = "Title";
            public const string Office = "Office";
        }

        // The row PrintBarcodeCards fills in its one-row sample table: the first ("SetValue on Row1 needs that row to exist").
        private static class Constants
        {
            public const int Row1 = 0;
        }

        private static class TableNames
        {
            public const string DocumentNumber = "DocumentNumber";
        }

        /// <summary>The program's text for an id, in the current language (a hidden-string id: ProgramLanguage.Term(int)).</summary>
        private static class TextOfLanguages
        {
            public static string Text(int id)
            {
                return ProgramLanguage.Term(id);
            }
        }

        // RunCommand's "SalesCash": the two-argument form of the sales bill opener (the five-argument one is OpenBorrowBillForm),
        // on the main window, without default values or date.
        private static System.Windows.Forms.Form BuildSales(string Cmd, string OnKey)
        {
            return OpenBorrowBillForm(Cmd, Launcher.ProgramEntry.MainForm, OnKey, false, null);
        }

        // RunCommand's "trResetServer", "trSearchAndReplace" and "ItemsProfitability": nothing in the tree shows which server is
        // reset, what is searched and replaced or what is shown for the item, so they do nothing (SearchAndReplace gives back
        // no form).
        private static void ResetServer() { }
        private static object SearchAndReplace(string Key1, string Key2) { return null; }
        private static void ItemsProfitability(string Key1) { }
    }
}
