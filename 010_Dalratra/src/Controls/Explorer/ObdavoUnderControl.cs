/*
 * A left-docked task pane that, when PrepareMe is called, lets each tagged child control prepare
 * itself against this pane. It then takes a background color from the main form's style combo box.
 * Children are recognized by their Tag string rather than by their type.
 */
using System.Windows.Forms;
using XPExplorerBar;

namespace Dalratra.Controls.Explorer
{
	public partial class ObdavoUnderControl : TaskPane
		{
			public ObdavoUnderControl()
			{
				this.BackColor = System.Drawing.Color.FromArgb(152, 166, 168);
				this.BackColor = System.Drawing.Color.FromArgb(152, 166, 168);
				this.RightToLeft = RightToLeft.Inherit;
				this.Dock = DockStyle.Left;
			}

			private void PrepareChildControls()
			{
				Control c;
				// Only direct children are visited, and a Tag naming a type the control is not
				// will throw an invalid cast.
				foreach (Control c_loopVariable in this.Controls)
				{
					c = c_loopVariable;
					if (c.Tag != null)
					{
						switch (c.Tag.ToString())
						{
							case "ObdavoCheckboxesTabControls":
							{
								((ObdavoCheckboxesTabControls) c).PrepareMe(this);
								break;
							}
							case "ObdavoFontOptions":
							{
								((ObdavoFontOptions) c).LocalPrepare(this);
								break;
							}
							case "ObdavoUpDownCheckboxes":
							{
								((ObdavoUpDownCheckboxes) c).LocalPrepare(this);
								break;
							}
							case "ObdavoListTabControls":
							{
								((ExpandoLayout.ExpandoPanel) c).RefreshItems(this);
								break;
							}
						}
					}
				}
			}
		
		public void PrepareMe()
		{
			this.PrepareChildControls();
            this.ApplyStyleColors();
			this.SpecialBackColor = true;
		}

            private void ApplyStyleColors()
			{
				// Styles come in pairs sharing one color; for example, index 5 gives (151, 216,
				// 198). Any other index, including -1 when nothing is selected, keeps the current
				// color and only repaints.
				switch (Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex)
				{
					case 0:
					case 5:
						this.BackColor = System.Drawing.Color.FromArgb(151, 216, 198);
						break;
					case 2:
					case 7:
						this.BackColor = System.Drawing.Color.FromArgb(152, 166, 168);
						break;
					case 1:
					case 6:
						this.BackColor = System.Drawing.Color.FromArgb(234, 203, 210);
						break;
					case 3:
					case 4:
						this.BackColor = System.Drawing.Color.FromArgb(151, 219, 135);
						break;
					default:
						this.Invalidate();
						break;
				}
			}
		}
}
