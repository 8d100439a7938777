// GridSteady.Forms.RiddlesDictionaryForm, read by XtrGridTools.CheckNewRow: its Empty is the value a new grid
// row's first cell gets, so the row counts as started (its first cell is no longer null); the name shows an empty text.
namespace GridSteady.Forms
{
    public static class RiddlesDictionaryForm
    {
        public const string Empty = "";
    }
}
