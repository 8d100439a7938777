// EnterDataGrid.RefreshLayout(): FrmMainPage.FillTransactionGrid calls it after refilling the entry grid and its totals; DoNotOpen: FrmMainPage.LocalLoad sets it.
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

        // The licence's "do not open" answer (DatabaseValues.DoNotOpen()) that FrmMainPage hands the entry grid; the grid keeps
        // it as given and opens nothing on it (nothing in its pieces shows what it stops; the checks in DatabaseVoids stay).
        public bool DoNotOpen { get; set; }
    }
}
