// Names hands the table name it is given back (the names are not in the tree), read by Forms/DataEntry/DataEntryTools/FormCustomValues.cs.
namespace Dalratra.Forms.DataEntry.DataEntryTools
{
    public static class LangWordingPro
    {
        public static string Names(string code)
        {
            return code;
        }
    }
}
