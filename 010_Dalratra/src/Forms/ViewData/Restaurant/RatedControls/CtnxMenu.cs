// The restaurant view's context menu, a small borderless window with four buttons in two rows (mainSplit holds topSplit and
// bottomSplit, each holds two buttons); the view collapses the panels that do not apply to the chosen table, wires the buttons'
// clicks and shows it at the mouse. Like a menu, it hides when it loses the focus.
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Forms.ViewData.Restaurant.RatedControls
{
    public class CtnxMenu : Form
    {
        public readonly SplitContainer mainSplit = NewSplit(Orientation.Horizontal);
        public readonly SplitContainer topSplit = NewSplit(Orientation.Vertical);
        public readonly SplitContainer bottomSplit = NewSplit(Orientation.Vertical);
        public readonly Button topLeftButton = NewButton("topLeftButton");
        public readonly Button topRightButton = NewButton("topRightButton");
        public readonly Button bottomLeftButton = NewButton("bottomLeftButton");
        public readonly Button bottomRightButton = NewButton("bottomRightButton");

        public CtnxMenu()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(240, 120);
            topSplit.Panel1.Controls.Add(topLeftButton);
            topSplit.Panel2.Controls.Add(topRightButton);
            bottomSplit.Panel1.Controls.Add(bottomLeftButton);
            bottomSplit.Panel2.Controls.Add(bottomRightButton);
            mainSplit.Panel1.Controls.Add(topSplit);
            mainSplit.Panel2.Controls.Add(bottomSplit);
            Controls.Add(mainSplit);
        }

        /// <summary>Language preparation (Voids.PrepareForLanguage): a right-to-left menu lays its buttons out mirrored.</summary>
        public void PrepareForm()
        {
            RightToLeftLayout = RightToLeft == RightToLeft.Yes;
        }

        protected override void OnDeactivate(System.EventArgs e)
        {
            base.OnDeactivate(e);
            Hide();
        }

        private static SplitContainer NewSplit(Orientation orientation)
        {
            return new SplitContainer { Dock = DockStyle.Fill, Orientation = orientation, IsSplitterFixed = true, SplitterWidth = 1 };
        }

        private static Button NewButton(string name)
        {
            return new Button { Name = name, Text = name, Dock = DockStyle.Fill };
        }
    }
}
