// xGrid.DoLayout(bool): FrmSpTerms lays its terms grid out when the form has loaded, before filling it.
namespace Dalratra.Controls.XtraControls.XtrGrid
{
    public partial class xGrid
    {
        // The grid lays its rows and columns out again; nothing shows what the flag changes, so it is kept unread.
        public void DoLayout(bool flag)
        {
            PerformLayout();
            Invalidate();
        }
    }
}
