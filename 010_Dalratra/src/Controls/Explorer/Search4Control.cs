// Called by ObdavoExpando's constructor (`Search4Control.ToolTip(this)`).
using System.Windows.Forms;

namespace Dalratra.Controls.Explorer
{
    public static class Search4Control
    {
        /// <summary>Nothing in the tree shows which tip it gives the new, still empty box, so it does nothing.</summary>
        public static void ToolTip(Control control)
        {
        }
    }
}
