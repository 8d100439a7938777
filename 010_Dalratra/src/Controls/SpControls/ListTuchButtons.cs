/*
 * A flow panel of TuchButtons that all share one size: new buttons take the current default
 * (100×100 until changed), and changing the default resizes and repaints every button already
 * added.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
	public class ListTuchButtons  : FlowLayoutPanel
	{
		private Size _defaultSize;
		public Size DefaultSize
		{
			get
			{
				return _defaultSize;
			}
			set
			{
				_defaultSize = value;
				foreach (Control c in Controls)
				{
					c.Size = _defaultSize;
					c.Invalidate();
				}
			}
		}

		public TuchButton AddButton(string Txt)
		{
			var c = new TuchButton
					{
						Size = _defaultSize
						, Text = Txt
					};
			Controls.Add(c);
			return c;
		}
		public ListTuchButtons()
		{
			_defaultSize = new Size(100, 100);
		}
	}
}
