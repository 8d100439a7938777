// DetailsDataEntryTools.FieldValueNeeded asks its handlers for a field's value while a row is saved, handing them the value
// holder, the field name and the row (DetailsDataEntryToolsForItems).
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    internal delegate void DetailsDataEntryFieldValueNeeded(global::StringValueType pos, string Value, int Location);
}
