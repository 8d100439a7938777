using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Design;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class DesignImageBox : Control
	{
		public string DefaultLocation = "";
		public bool AllowDuplicate = true;
		public byte SaveMethod = 0;
		public int FileType = 0;
		/// <summary>
		/// Defaults to a placeholder icon, and both handlers draw it, so it must stay non-null.
		/// </summary>
		internal Image Picture = ProgramIcons.ViewImage;
		public string MyFunction = "";
		public bool GetFromScanner = false;
		public string SaveInField = "";
		public string AttPic;

		/// <summary>A saved PicLoc row: the box's place on its designer.</summary>
		public void AssignPoint(Point p)
		{
			Location = p;
		}

		public DesignImageBox() : base()
		{
			Paint += new PaintEventHandler(ViewImage_Paint);
			this.Resize += new EventHandler(ViewImage_Resize);
		}

		void ViewImage_Resize(object sender, EventArgs e)
		{
			// Draws at once on resize, clipped to Region when set and inset by one pixel.
			Graphics g = this.CreateGraphics();
			if (this.Region != null)
				g.Clip = this.Region;
			g.DrawImage(Picture, new Rectangle(1, 1, this.Width - 1, this.Height - 1));
		}

		// Gives an image box the browsed picture and redraws it; PropertiesGridControler calls it for every selected control,
		// and only image boxes have a picture (no piece declared it).
		public static void RefreshImage(Control c, Image img)
		{
			DesignImageBox box = c as DesignImageBox;
			if (box == null) return;
			box.Picture = img;
			box.Invalidate();
		}

		void ViewImage_Paint(object sender, PaintEventArgs e)
		{
			// Stretches Picture over the whole control, so the aspect ratio is not kept.
			e.Graphics.DrawImage(Picture, new Rectangle(0, 0, Width, Height));
		}
	}
}
