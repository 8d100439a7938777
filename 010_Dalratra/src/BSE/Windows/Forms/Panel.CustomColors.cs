// Piece of the project's BSE.Windows.Forms.Panel (see Panel.cs) that needs CustomPanelColors.cs in the build: the
// colours the designers set on Panel.CustomColors, used for the caption and the content gradient under ColorScheme.Custom.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    public partial class Panel
    {
        private CustomPanelColors customColors;

        public CustomPanelColors CustomColors
        {
            get
            {
                if (customColors == null)
                {
                    customColors = new CustomPanelColors();
                    customColors.CustomColorsChanged += delegate { Invalidate(); };
                }
                return customColors;
            }
        }

        protected override CustomColors CaptionColors
        {
            get { return CustomColors; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle content = DisplayRectangle;
            if (ColorScheme != ColorScheme.Custom || content.Width <= 0 || content.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (var brush = new LinearGradientBrush(content, CustomColors.ContentGradientBegin, CustomColors.ContentGradientEnd, LinearGradientMode))
                e.Graphics.FillRectangle(brush, content);
        }
    }
}
