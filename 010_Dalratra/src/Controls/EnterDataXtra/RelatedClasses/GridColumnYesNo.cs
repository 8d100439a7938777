// GetYesNo(flag) called on the columns HRSectionsGuide adds to its grid (true for the index column, false for the others).
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static class GridColumnYesNo
    {
        // Nothing at its call sites tells which flag of the column it sets; it does nothing.
        public static void GetYesNo(this iGCol col, bool value)
        {
        }
    }
}
