// The report viewer's text colour.
using System.Drawing;

namespace Dalratra.Controls.Report.ForFastReport
{
    public static class FastHtmlColors
    {
        public static readonly Color Navy = Color.Navy;
    }
}
