// The field-name constants StoppingCards keys its record by (KeysToSave[FieldName.Code]). Their values are not in the
// tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class FieldName
    {
        public const string Code = "Code";
    }
}
