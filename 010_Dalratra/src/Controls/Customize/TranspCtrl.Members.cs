// TranspCtrl's paint event, written from DesignTreeImages (it draws its frame on the control's area through PainControl).
using System.Windows.Forms;

namespace Dalratra.Controls.Customize
{
    public partial class TranspCtrl
    {
        /// <summary>Raised when the control paints, with its graphics and client area.</summary>
        public event PainControlEventHandler PainControl;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (PainControl != null) PainControl(e.Graphics, ClientRectangle);
        }
    }
}
