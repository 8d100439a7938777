/*
 * Event data carrying the TabStripButton that became selected, held in a public readonly field
 * that only the constructor sets.
 */
using System;
using System.Windows.Forms;

using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
	/// <summary>
	/// Summary description for SelectedTabChangedEventArgs.
	/// </summary>
	public class SelectedTabChangedEventArgs:EventArgs {
		public readonly TabStripButton SelectedTab;
		public SelectedTabChangedEventArgs(TabStripButton tab) {
			this.SelectedTab=tab;
		}
	}
}
