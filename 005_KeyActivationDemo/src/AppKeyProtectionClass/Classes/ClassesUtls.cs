/*
 * Plain holders for two or three strings. WebTools turns each TowStrings into a query parameter,
 * using Value1 as the name and Value2 as the value.
 */
namespace AppKeyProtectionClass.Classes
{
    public struct TowStrings
    {
        public string Value1;
        public string Value2;
        public TowStrings(string Vl1, string Vl2) { Value1 = Vl1; Value2 = Vl2; }
    }
    public struct ThreeStrings
    {
        public string Value1;
        public string Value2;
        public string Value3;
        public ThreeStrings(string Vl1, string Vl2, string Vl3) { Value1 = Vl1; Value2 = Vl2; Value3 = Vl3;}
    }
}
