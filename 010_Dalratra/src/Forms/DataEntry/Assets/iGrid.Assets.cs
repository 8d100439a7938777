// AssetsBillManagment's iGrid.EnableDisable(combo, 0/1) for each new record (not TenTec's grid;: the number turns the
// control off (0) or on (any other number).
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Assets
{
    public static class iGrid
    {
        public static void EnableDisable(Control Ctrl, int Enable)
        {
            Ctrl.Enabled = Enable != 0;
        }
    }
}
