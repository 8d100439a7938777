/*
 * A TuchButton that, after the base paint, also outlines an ellipse in EventsColor.Light over its
 * full bounds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
	public class SpRoundedButton : TuchButton
	{
		private Pen _Pen;
		public SpRoundedButton()
		{
            _Pen = new Pen(EventsColor.Light);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			_Paint(e.Graphics);
		}

		private void _Paint(Graphics c)
		{
			c.DrawEllipse(_Pen, Rec);
		}

		private Rectangle Rec
		{
			get
			{
				// Width - 1 and Height - 1 keep the ellipse's right and bottom edges inside the
				// control.
				return new Rectangle(0,0, Width - 1, Height - 1);
			}
		}
	}
}
