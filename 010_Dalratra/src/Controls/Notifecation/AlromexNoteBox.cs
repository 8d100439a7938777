/*
 * Paints a 5-pixel border along the control's full rectangle, using a top-to-bottom gradient from
 * DodgerBlue to White.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dalratra.Controls.Notifecation
{
    public class AlromexNoteBox : Control 
    {
        Pen depuntu;
        GraphicsPath yolyolpart;
        Pen depuntu1
        {
            get
            {
                // A new brush and pen are created on each access and sized to the current Width
                // and Height, so the gradient follows the control's size.
                LinearGradientBrush brushx = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.DodgerBlue, Color.White, 90f);
                depuntu = new Pen(brushx, 5f);
                return depuntu;
            }
        }
        GraphicsPath this1
        {
            get
            {
                if (yolyolpart == null)
                    yolyolpart = new GraphicsPath(FillMode.Alternate);
                // The path object is reused and reset on each access, so it only ever holds the
                // one rectangle covering the control.
                yolyolpart.Reset();
                yolyolpart.AddRectangle(new Rectangle(0, 0, this.Width, this.Height));
                return yolyolpart;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawPath(this.depuntu1, this.this1);
        }

        public AlromexNoteBox():base()
        {
        }
    }
}
