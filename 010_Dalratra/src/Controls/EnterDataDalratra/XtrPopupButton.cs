/*
 * A transparent control that draws its Image inside a two-pixel margin on each paint and outlines
 * itself in white when clicked. The next repaint, which losing focus triggers, clears the outline.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public class XtrPopupButton : Control
    {
        Image _Image;        
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        public XtrPopupButton()
        {
            this.MouseClick += new MouseEventHandler(XtrImageControlEnterData_MouseClick);
            LostFocus += new System.EventHandler(XtrImageControlEnterData_LostFocus);
            Paint += new System.Windows.Forms.PaintEventHandler(XtrImageControlEnterData_Paint);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = Color.Transparent;
        }

        void XtrImageControlEnterData_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            DoPaint();
        }
        void DoPaint()
        {
            // The image is stretched to Width-4 by Height-4 at (2,2), so a 24x24 control draws it
            // 20x20. It is drawn on a new CreateGraphics surface rather than the Paint event's
            // Graphics.
            if ( _Image != null )
                this.CreateGraphics().DrawImage(_Image, 2, 2, Width - 4, Height - 4);                        
        }
        
        void XtrImageControlEnterData_LostFocus(object sender, System.EventArgs e)
        {
            Invalidate();
        }
        void XtrImageControlEnterData_MouseClick(object sender, MouseEventArgs e)
        {
            MakePaint();
        }
        void MakePaint()
        {
            // Width-1 and Height-1 keep the right and bottom edges on the last pixel column and
            // row.
            this.CreateGraphics().DrawRectangle(new Pen(Color.White), 0, 0, Width - 1, Height - 1);
        }
    }
}
