using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.TransparentCrx
{
    public partial class TrListView : ListView
    {
        public TrListView()
        {
            // The style must be enabled before assigning Color.Transparent, because WinForms
            // rejects transparent back colors on controls lacking it.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }

    public class TrForm : Form
    {
        public TrForm()
        {
            // Same order as in TrListView: enable the style first, then set the transparent color.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
