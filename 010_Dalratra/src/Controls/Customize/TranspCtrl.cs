using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.Customize
{
    /// <summary>
    /// A control with a transparent background that repaints on resize: the base of the
    /// designer's marks and overlays.
    /// </summary>
    public partial class TranspCtrl : Control
    {
        public TranspCtrl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }
    }
}
