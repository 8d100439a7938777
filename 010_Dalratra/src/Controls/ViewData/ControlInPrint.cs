// A text that ObdavoDocumentPrinter prints in a page's header or footer (AddHeaderText, AddFooterText, PrintControls).
using System.Drawing;

namespace Dalratra.Controls.ViewData
{
    public class ControlInPrint
    {
        public string ControlForPrint = "";
        public bool ForAllPages;
        public SideControl ControlSide;
        public Font PrintFont;
        public Color ForColor;
        public bool DrawLines;
        public Pen RcPen;
        public Brush BackColor;
        public StringFormat TxtFormat;
    }
}
