// The marks that Functions.Equations.cs looks for in a statement or equation (a control's name, a column's code, a statement to
// run, the record's id column); a value that the code does not show is the member's own name (a word entry's Key: the
// entry's name).
namespace Dalratra
{
    public static class Global
    {
        public const string DCLCTRL = "DCLCTRL";
        public const string DCLCTRLE = "DCLCTRLE";
        public const string DCLCODE = "DCLCODE";
        public const string DCLCODEE = "DCLCODEE";
        public const string STMNT = "STMNT";
        public const string CON_RECID_STRING = "CON_RECID_STRING";

        /// <summary>A code's text as a number (Branchs asks for a new code only after a positive one); 0 when it is not one.</summary>
        public static decimal ConvertStringToDecimal(string Value)
        {
            decimal d;
            return decimal.TryParse(Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        public static class SmnDBType
        {
            public const string Html = "Html";
        }

        /// <summary>Word entries the forms take keys from (AssetsCards: Global.Words.AA.WordEmptyOne.Key).</summary>
        public static class Words
        {
            public static class AA
            {
                public static class WordEmptyOne
                {
                    public const string Key = "WordEmptyOne";
                }
            }
        }
    }
}
