/*
 * Draws and fills rounded rectangles with GDI+: every draw and fill builds its outline with
 * GetBackgroundPath, and the fills pair that outline with a vertical gradient from
 * GetLinerBackBrush. The shorter overloads only supply defaults and forward to the longer ones.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dalratra.Classes
{
	public static partial class MiGraphics
	{
		public static void DrawRoundRectangle(System.Drawing.Rectangle Fc, System.Drawing.Graphics f, System.Drawing.Color Cr)
		{ DrawRoundRectangle(Fc, f, Cr, 1); }

		public static void DrawRoundRectangle(System.Drawing.Rectangle Fc, System.Drawing.Graphics f, System.Drawing.Color Cr, int Rnd)
		{ DrawRoundRectangle(Fc, f, Cr, Rnd, 0); }

		/// <summary>
		/// A width of zero or less leaves the pen at its default width of one.
		/// </summary>
		public static void DrawRoundRectangle(System.Drawing.Rectangle Fc, System.Drawing.Graphics f, System.Drawing.Color Cr, int Rnd, int Wdth)
		{
			if (Wdth > 0)
			{
				System.Drawing.Pen Pn1 = new System.Drawing.Pen(new System.Drawing.SolidBrush(Cr));
				Pn1.Width = Wdth;
				f.DrawPath(Pn1, GetBackgroundPath(Fc, Rnd));
			}
			else f.DrawPath(new System.Drawing.Pen(new System.Drawing.SolidBrush(Cr)), GetBackgroundPath(Fc, Rnd));
		}

		

		public static void FillRoundRectangle(System.Drawing.Rectangle Fc, System.Drawing.Graphics f, System.Drawing.Color Cr1, System.Drawing.Color Cr2)
		{ FillRoundRectangle(Fc, f, Cr1, Cr2, 1); }

		public static void FillRoundRectangle(System.Drawing.Rectangle Fc, System.Drawing.Graphics f, System.Drawing.Color Cr1, System.Drawing.Color Cr2, int Rnd)
		{
			// The brush extends one extra height above and below the shape, so only the middle
			// third of the gradient shows. For example, Y=10 and Height=20 give a gradient from
			// Y=-10 to Y=50.
			System.Drawing.Drawing2D.LinearGradientBrush BClr = GetLinerBackBrush
				(new System.Drawing.Rectangle(Fc.X, Fc.Y - Fc.Height, Fc.Width, Fc.Height * 3), Cr1, Cr2);

			f.FillPath(BClr, GetBackgroundPath(Fc, Rnd));
		}

		/// <summary>
		/// Here the gradient spans exactly the bounds.
		/// </summary>
		public static void FillRoundRectangleLiner(System.Drawing.Rectangle Fc, System.Drawing.Graphics f, System.Drawing.Color Cr1, System.Drawing.Color Cr2, int Rnd)
		{ f.FillPath(GetLinerBackBrush(Fc, Cr1, Cr2), GetBackgroundPath(Fc, Rnd)); }

		public static GraphicsPath GetBackgroundPath(Rectangle bounds, int radius)
		{
			int x = bounds.X;
			int y = bounds.Y;
			int w = bounds.Width;
			int h = bounds.Height;
			GraphicsPath g = new GraphicsPath();

			// The radius is used as the size of the arc's box, so each corner is a quarter circle
			// of radius/2. The arcs run clockwise from the top-left, and CloseFigure adds the
			// closing side.
			g.AddArc(x, y, radius, radius, 180, 90);
			g.AddArc(x + w - radius, y, radius, radius, 270, 90);
			g.AddArc(x + w - radius, y + h - radius, radius, radius, 0, 90);
			g.AddArc(x, y + h - radius, radius, radius, 90, 90);
			g.CloseFigure();

			return g;
		}

		public static LinearGradientBrush GetLinerBackBrush(Rectangle bounds, Color color1, Color color2)
		{ return new LinearGradientBrush(bounds, color1, color2, LinearGradientMode.Vertical); }
	}
}
