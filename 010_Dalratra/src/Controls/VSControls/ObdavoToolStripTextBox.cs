using System;
using System.Windows.Forms;

using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
	public class ObdavoToolStripTextBox : ToolStripTextBox
	{
		public ObdavoToolStripTextBox()
		{
			this.GotFocus += this.ObdavoToolStripTextBox_GotFocus;
		}

		private void ObdavoToolStripTextBox_GotFocus(object sender, EventArgs e)
		{
			// Replaces the whole text with its normalised form, and this runs
			// again on every focus.
			base.Text = Functions.NetText(base.Text);
		}
	}
}
