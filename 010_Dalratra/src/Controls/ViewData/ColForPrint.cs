// One printed column of ObdavoDocumentPrinter (its grid column, key, header text, width on the page, font and brush).
using System.Drawing;

namespace Dalratra.Controls.ViewData
{
    public class ColForPrint
    {
        public int ColIndex;
        public int ColSortIndex;
        public string ColKey = "";
        public string ColText = "";
        public int ColWidht;
        public Font mFont;
        public Brush mColor;
    }
}
