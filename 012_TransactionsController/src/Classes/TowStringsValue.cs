namespace TransactionsController.Classes
{
    /// <summary>
    /// A pair of strings (WebAppTools' character codes), in the smallest form of 010's
    /// TowStringsValue, which can't be referenced while 010 doesn't build.
    /// </summary>
    public struct TowStringsValue
    {
        public string Value1, Value2;
        public TowStringsValue(string V1, string V2)
        {
            Value1 = V1;
            Value2 = V2;
        }
    }
}
