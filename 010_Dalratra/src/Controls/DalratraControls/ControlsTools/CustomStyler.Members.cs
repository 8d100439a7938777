// CustomStyler's colours of the focused and unfocused selected row, which SpHTMLTools reads when it writes a grid as HTML;
// no style sets them, so they stay empty and the reader falls back to fStyleMainColor (Functions.IfNullColor).
using System.Drawing;

namespace Dalratra.Controls.DalratraControls.ControlsTools
{
    public partial class CustomStyler
    {
        public Color fStyleFocusedItemColor;
        public Color fStyleUnfocusedItemColor;
    }
}
