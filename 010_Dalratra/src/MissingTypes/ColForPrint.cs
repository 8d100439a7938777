// Missing class of 010 (declared nowhere in the tree), written from its call sites: one printed column of ObdavoDocumentPrinter
// (its grid column, key, header text, width on the page, font and brush).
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
