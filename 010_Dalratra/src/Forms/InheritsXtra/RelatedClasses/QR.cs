// DataEntryMethods.SaveDataControlsValues clears the form's unsaved auto-save rows with QR.UnSavedFilesForAutoSave + form name
// and writes the preset header into SQL.TransDetail. Their values are not in the tree; each constant holds its own name.
namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static class QR
    {
        public const string UnSavedFilesForAutoSave = "UnSavedFilesForAutoSave";
    }

    public static class SQL
    {
        public const string TransDetail = "TransDetail";
    }
}
