// The kind of an HTML field that exBrowser.GetElementType tells apart (a select, a check box input,
// anything else as text) and its callers switch on.
namespace Dalratra.Forms.DataEntry.Chating
{
    public enum ElementType
    {
        Text,
        Select,
        Checkbox
    }
}
