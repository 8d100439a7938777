/*
 * Pairs two strings; ToString joins them with a colon and prints null halves as empty, so ("a",
 * null) gives "a:".
 */
namespace Help.Classes
{
    public struct TowStrings
    {
        public string Value1;

        public string Value2;

        public override string ToString()
        {
            return Functions.CString(Value1) + ":" + Functions.CString(Value2);
        }

        public TowStrings(string V1, string V2)
        {
            Value1 = V1;
            Value2 = V2;
        }
    }
}
