/*
 * Hosts a HueSelector in a double-buffered, user-painted control, pinning it at the top-left and
 * resizing its width whenever the control's width changes.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dalratra.Controls.XtraControls.KnownColorSelectorClasses
{
	public class ColorsSwitch : Control
	{
		private Elegant.Ui.Button button;
		private HueSelector hueSelector;

		public ColorsSwitch()
		{
			button = new Elegant.Ui.Button();
			this.hueSelector = new HueSelector();
			this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
			this.hueSelector.BackColor = this.BackColor;
			this.hueSelector.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) | System.Windows.Forms.AnchorStyles.Bottom;
			this.hueSelector.Location = new System.Drawing.Point(0, 0);
			this.Controls.Add(this.hueSelector);
			// The handler is attached before the Size is set, so the initial 150x100 size already
			// runs it and the selector starts 120 wide.
			this.SizeChanged += ColorsSwitch_SizeChanged;
			this.Size = new Size(150, 100);
		}
		private void ColorsSwitch_SizeChanged(object c, EventArgs e)
		{
			// Takes off a truncated fifth: width 150 gives 150 - 30 = 120, width 7 gives 7 - 1 =
			// 6.
			this.hueSelector.Width = this.Width - (int)(this.Width / 5D);
		}

		public void PrepareMe()
		{
		}

	}
}
