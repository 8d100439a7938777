/*
 * A button that resets its focused colors and style to defaults, then shows a transparent
 * background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.VSControls
{
    public class TransparentButton : Elegant.Ui.Button
    {
        public TransparentButton()
        {
            ResetFocusedColors();
            ResetStyle();
            // This must come before the BackColor assignment, since WinForms refuses
            // Color.Transparent without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
