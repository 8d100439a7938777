// The program style's colours, read by PopUpTools (XtraControls/XtrPopup) for the popups' back
// colours per style. The style colours are not in the tree: the system colours of the same parts (light control face,
// button face, active caption, form back colour, window).
using System.Drawing;

namespace Dalratra.Controls.XtraControls.XtrPopup
{
    public static class ColorScheme
    {
        public static Color HeaderLogoBackColorExtraLight1 { get { return SystemColors.ControlLightLight; } }
        public static Color FormsButtonColor { get { return SystemColors.ButtonFace; } }
        public static Color HeaderBackColor { get { return SystemColors.ActiveCaption; } }
        public static Color FormBackColor { get { return SystemColors.Control; } }
        public static Color LoginControlColor { get { return SystemColors.Window; } }
    }
}
