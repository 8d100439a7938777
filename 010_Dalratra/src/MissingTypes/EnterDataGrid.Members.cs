// EnterDataGrid.RefreshLayout(): FrmMainPage.2 calls it after refilling the entry grid and its totals.
namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid
    {
        // The refilled grid lays out and redraws.
        public void RefreshLayout()
        {
            PerformLayout();
            Invalidate();
        }
    }
}
