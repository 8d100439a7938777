// The program's string resource, read by Forms/DataEntry/Tools/FrmBillsTypes.TablesAndOptions.cs; its texts are not
// in the tree, so a key's text is the key's own name.
namespace Dalratra.Forms.DataEntry.Tools
{
    public static class LanguageManager
    {
        public static string GetString(StringResourceKey key)
        {
            return key.ToString();
        }
    }
}
