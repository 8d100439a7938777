// Info.TypesOfCard and InfoAccess: the card kinds FrmUnusedCards lists (compared with the upper-cased CardTypeId) and the
// security-level filter it puts on the cards' statement for users outside the admin group (Forms/Tools/FrmUnusedCards.cs).
// The code does not show the card kinds' ids; each holds its own name.
namespace Dalratra.Forms.Tools
{
    public static class Info
    {
        public static readonly string[] TypesOfCard = { "TYPESOFCARD0", "TYPESOFCARD1", "TYPESOFCARD2", "TYPESOFCARD3", "TYPESOFCARD4", "TYPESOFCARD5", "TYPESOFCARD6" };
    }

    public static class InfoAccess
    {
        /// <summary>The security column of the card rows (FrmUnusedCards reads each row's "Security").</summary>
        public const string Attribute = "Security";

        /// <summary>
        /// The statement's rows whose security attribute is at most the user's level (a card is open to a level at or
        /// above its own, as DatabaseValues compares them); the statement is read as a derived table named reference.
        /// </summary>
        public static string GetAccessing(string attribute, string statement, string reference, string level)
        {
            int lv = int.Parse(level, System.Globalization.CultureInfo.InvariantCulture);
            return string.Concat("select * from (", statement, ") ", reference, " where ", reference, ".", attribute, "<=",
                lv.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
