// EditWays: BillsManagment sets the width of its options list's one column to EditWays.ManyItems(form) Nothing at its
// call site shows what it does, so it gives a column header's default width (60), as if it were not set.
namespace Dalratra.Forms.DataEntry.Tools
{
    public static class EditWays
    {
        public static int ManyItems(System.Windows.Forms.Control owner) { return 60; }
    }
}
