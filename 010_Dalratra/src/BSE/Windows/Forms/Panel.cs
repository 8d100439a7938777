// A side panel with a caption bar that collapses to that bar (docked left or right: to its width) and hides its
// splitter. Its CustomColors (a CustomPanelColors) stand in Panel.CustomColors.cs.
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    public partial class Panel : BasePanel
    {
        private int expandedWidth;

        public Panel()
        {
            ShowExpandIcon = true;
            LinearGradientMode = LinearGradientMode.Vertical;
        }

        /// <summary>The name the designers give Expand.</summary>
        public bool IsExpand
        {
            get { return Expand; }
            set { Expand = value; }
        }

        /// <summary>The splitter beside the panel; it is shown only while the panel is expanded.</summary>
        public System.Windows.Forms.Splitter AssociatedSplitter { get; set; }

        /// <summary>Set by the designers; nothing in the tree reads it.</summary>
        public bool ChangeOnIconClick { get; set; }

        /// <summary>Set by the designers; nothing in the tree reads it.</summary>
        public bool ShowXPanderPanelProfessionalStyle { get; set; }

        /// <summary>The direction of the content's background gradient.</summary>
        public LinearGradientMode LinearGradientMode { get; set; }

        protected override void OnExpandChanging(bool expanding)
        {
            base.OnExpandChanging(expanding);
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                if (!expanding)
                {
                    expandedWidth = Width;
                    Width = CaptionHeight;
                }
                else if (expandedWidth > CaptionHeight)
                {
                    Width = expandedWidth;
                }
            }
            if (AssociatedSplitter != null) AssociatedSplitter.Visible = expanding;
        }
    }
}
