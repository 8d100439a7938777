// The picture boxes of the card designer (FrmCardDesign places them on the card; the grid properties set their borders).
// ImageBox shows its own picture, ImageData stands for a record's picture field; both draw their picture stretched, as
// ImageControl does.
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.Report.DesignCard
{
    public class ImageBox : Control
    {
        public BorderLines Borders = BorderLines.None;
        private Image image;

        public ImageBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null) e.Graphics.DrawImage(image, new Rectangle(1, 1, Width - 1, Height - 1));
        }
    }

    public class ImageData : Control
    {
        public BorderLines Borders = BorderLines.None;

        public ImageData()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawImage(Dalratra.Classes.ProgramIcons.ViewImage, new Rectangle(1, 1, Width - 1, Height - 1));
        }
    }
}
