// Missing class of 010 (declared nowhere in the tree), written from its call sites: the report viewer's text colour.
using System.Drawing;

namespace Dalratra.Controls.Report.ForFastReport
{
    public static class FastHtmlColors
    {
        public static readonly Color Navy = Color.Navy;
    }
}
