/*
 * A control with a transparent background that paints its text centred and answers the mouse by
 * drawing straight onto the screen. Pressing clears it to ControlLight and draws the text and an
 * EventsColor.Light border; releasing queues a repaint. Entering draws a border in BackColor, and
 * leaving draws the EventsColor.Light one.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
	public class TuchButton : Control
	{
		#region Variables
		private Pen LightPen, ShadowPen;
		#endregion

		#region All Override Function

		protected override void OnMouseDown(MouseEventArgs e)
		{
			G.Clear(SystemColors.ControlLight);
			DrawButtonOn(G);
			DrawMo(G);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Invalidate();
			DrawMo(G);
		}

		private void DrawButtonOn(Graphics g)
		{
			SizeF siz = g.MeasureString(Text, Font, Width - 1);
			// Centres the measured text: on a 100×100 button with text measuring 40×13, x =
			// (99-40)/2 = 29 and y = (99-13)/2 = 43.
			Point ptPoint = new Point((int) ((Width - 1 - siz.Width) / 2), (int) ((Height - 1 - siz.Height)/2));
			g.DrawString(Text, Font, SystemBrushes.ControlText, ptPoint);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawButtonOn(e.Graphics);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			Invalidate();
		}

		#endregion

		#region FunctionsToUse

		private Graphics G
		{
			// Each access returns a new Graphics from CreateGraphics, so drawing through it shows
			// at once but is not kept by OnPaint, which redraws only the text.
			get { return CreateGraphics(); }
		}

		public TuchButton()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			MouseLeave += _Paint;
			MouseEnter += RedrawButton;
		}

		private Pen LightPen_
		{
			get
			{
                // BackColor is read once, on first use, so later BackColor changes don't alter
                // this pen.
                if (LightPen == null) LightPen = new Pen(new SolidBrush(BackColor));
				return LightPen;
			}
		}

		Pen ShadowPen_
		{
			get
			{
				if (ShadowPen == null) ShadowPen = new Pen(EventsColor.Light);
				return ShadowPen;
			}
		}

		private void RedrawButton(object c, System.EventArgs e)
		{
			G.DrawRectangle(LightPen_, 0, 0, Width - 1, Height - 1);
		}

		private void _Paint(object c, System.EventArgs e)
		{
			DrawMo(G);
		}

		private void DrawMo(Graphics c)
		{
			c.DrawRectangle(ShadowPen_, 0, 0, Width - 1, Height - 1);
		}
		#endregion
	}
}
