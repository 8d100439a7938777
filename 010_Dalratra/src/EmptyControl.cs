/*
 * A bare Windows Forms control that can take a transparent background and draws text in black by
 * default.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra
{
    namespace Controls
    {
        namespace Components
        {
            public class EmptyControl : Control
            {
                public EmptyControl()
                {
                    // Without this style, setting a transparent BackColor on the control throws an
                    // exception.
                    this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                    this.ForeColor = Color.Black;
                }
            }
        }
    }
}
