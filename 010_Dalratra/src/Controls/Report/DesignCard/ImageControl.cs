/*
 * Paints a fixed placeholder picture scaled over a transparent design-card control; FieldSource
 * and Borders are stored but not read by the paint handler.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.Report.DesignCard
{
    public class ImageControl : Control
    {
        Image DIPFF_Picture;
        public string FieldSource;
        public BorderLines Borders;

        public ImageControl()
        {
            DIPFF_Picture = Dalratra.Classes.ProgramIcons.ViewImage;

            FieldSource = "";
            Borders = BorderLines.None;

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.BackColor = Color.Transparent;

            this.Paint += Form_Pain;
        }
        private void Form_Pain(object c, PaintEventArgs e)
        {
            // The rectangle starts at (1,1) and is one pixel smaller, so a 100x50 control is
            // covered from 1 to 99 across and 1 to 49 down, leaving the top and left pixel rows
            // bare.
            e.Graphics.DrawImage(DIPFF_Picture, new Rectangle(1, 1, Width - 1, Height - 1));
        }
    }
}
