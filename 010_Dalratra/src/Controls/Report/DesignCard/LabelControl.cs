/*
 * A WinForms label that starts transparent, bordered and fixed at 25 by 100, with public fields
 * for a red pen, border flags, a flag and two strings.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Controls.Report.DesignCard
{
    public class LabelControl : Label
    {
        public Pen LinePen;
        public BorderLines Borders;
        public bool InComand;
        public string MainText;
        public string MainKey;

        public LabelControl()
            : base()
        {
            LinePen = new Pen(Color.Red);
            Borders = BorderLines.None;
            InComand = false;
            MainText = "";
            MainKey = "";
            // With AutoSize off, the label keeps the fixed Width and Height below instead of
            // resizing to fit its text.
            AutoSize = false;
            // Setting BackColor to Transparent is rejected unless this style is enabled first, so
            // this line must stay ahead of both BackColor assignments.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Width = 25; Height = 100;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.Transparent;
            UpdateStyles();
        }
    }
}
