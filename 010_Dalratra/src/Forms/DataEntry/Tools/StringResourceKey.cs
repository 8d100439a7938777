// Keys of the program's string resource, read by Forms/DataEntry/Tools/FrmBillsTypes.TablesAndOptions.cs through
// LanguageManager.GetString; only that key is called.
namespace Dalratra.Forms.DataEntry.Tools
{
    public enum StringResourceKey
    {
        RelationsExceptions,
    }
}
