// The kind of key a text box takes (Details01Control's designer sets XtrDataText.KeyType = KeyType.FreeText).
namespace Dalratra.Classes
{
    public enum KeyType
    {
        FreeText
    }
}
