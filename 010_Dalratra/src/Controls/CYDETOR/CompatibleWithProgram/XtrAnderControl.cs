/*
 * Collapsible panel built on XPanderPanel. When PrepareMe is called, it sets theme colors,
 * translates its caption and sets right-to-left layout. After that, its child controls' visibility
 * follows the expanded state. A click on the collapsed panel expands it through IsExpand, which
 * shows the children and docks a sole child to fill the panel. The base panel's expanding and
 * collapsing events also show or hide every child. On the first resize with RightToLeft Yes, the
 * children are mirrored horizontally and their corner anchors swapped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BSE.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.KnownColorSelectorClasses;

namespace Dalratra.Controls.CYDETOR.CompatibleWithProgram
{
    public class XtrAnderControl : XPanderPanel
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool Checked { get; set; }
        public bool Value { get; set; }

        #region Properties

        /// <summary>
        /// When true, the first resize with RightToLeft Yes mirrors the children; clearing it
        /// before that resize keeps their layout.
        /// </summary>
        public bool SetControlsToRight = true;
        private string _Word = "";
        /// <summary>
        /// Set once the children have been mirrored, so later resizes don't flip them back.
        /// </summary>
        private bool _controlsMirrored = false;
        /// <summary>
        /// Cursor restored on Click; nothing shown here reassigns it, so it stays Cursors.Default.
        /// </summary>
        Cursor oldCoursor = Cursors.Default;
        /// <summary>
        /// Getter-only new members hide the base setters, so code typed as this class can read but
        /// not assign Anchor, Location or BackColor; a reference typed as a base class still
        /// reaches the inherited setter.
        /// </summary>
        public new System.Windows.Forms.AnchorStyles Anchor
        {
            get { return base.Anchor; }
        }
        public new System.Drawing.Point Location
        {
            get { return base.Location; }
        }
        public new System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
        }
        /// <summary>
        /// Untranslated caption key, empty by default. Setting it shows the raw text at once, and
        /// PrepareMe later replaces the caption with Translator.Term of it.
        /// </summary>
        public string Word
        {
            get { return _Word; }
            set
            {
                _Word = value;
                base.Text = _Word;
            }
        }

        #endregion

        #region Codes

        public void PrepareMe()
        {
            // Panel color and selected caption start are the same for every theme; only the
            // caption gradient ends vary below, and unlisted themes keep the ends they had.
            CustomColors.BackColor = Color.FromArgb(3, 97, 176);
            CustomColors.CaptionSelectedGradientBegin = CustomColors.CaptionGradientBegin;
            switch (ProgramProperties.SelectedTheme)
            {
                case SelectedTheme.Office2010Black:
                    CustomColors.CaptionGradientEnd = Color.LightSteelBlue;
                    CustomColors.CaptionSelectedGradientEnd = Color.SeaShell;
                    break;
                case SelectedTheme.Office2007Black:
                    CustomColors.CaptionGradientEnd = Color.DarkGray;
                    CustomColors.CaptionSelectedGradientEnd = Color.SeaShell;
                    break;
                // Some cases set only CaptionGradientEnd and leave the selected gradient end as it
                // was.
                case SelectedTheme.Office2010Blue:
                    CustomColors.CaptionGradientEnd = Color.SeaShell;
                    break;
                case SelectedTheme.Office2007Blue:
                    CustomColors.CaptionGradientEnd = Color.FromArgb(143, 191, 219, 255);
                    break;
                case SelectedTheme.Office2010TP:
                    CustomColors.CaptionGradientEnd = Color.LightSteelBlue;
                    break;
                case SelectedTheme.Office2007Silver:
                    CustomColors.CaptionGradientEnd = Color.SeaShell;
                    CustomColors.CaptionSelectedGradientEnd = Color.SeaShell;
                    break;
                case SelectedTheme.Office2010Silver:
                    CustomColors.CaptionGradientEnd = Color.DarkGray;
                    CustomColors.CaptionSelectedGradientEnd = Color.SeaShell;
                    break;
                case SelectedTheme.Windows7:
                    CustomColors.CaptionGradientEnd = Color.FromArgb(219, 220, 231, 245);
                    break;
                default:
                    break;
            }
            base.BackColor = Color.FromArgb(3, 97, 176);
            base.Text = Translator.Term(_Word);
            if (ProgramLanguage.IsRightToLeft) base.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            else base.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // Only children present at this moment are handled: each is adapted for the language
            // with this panel passed along, and hidden while collapsed.
            for (int i = 0; i < Controls.Count; i++)
            {
                Voids.PrepareForLanguage(Controls[i], this);
                Controls[i].Visible = Expand;
            }
        }

        #endregion

        public XtrAnderControl()
        {
            this.DoubleBuffered = true;
            // These handlers wire the expand and collapse behavior; the Resize handler does the
            // one-time mirroring.
            this.Resize += new EventHandler(XtrAnderControl_Resize);
            PanelExpanding += new EventHandler<XPanderStateChangeEventArgs>(XtrAnderControl_PanelExpanding);
            PanelCollapsing += new EventHandler<XPanderStateChangeEventArgs>(XtrAnderControl_PanelCollapsing);
            this.MouseClick += new MouseEventHandler(XtrAnderControl_MouseClick);
            this.MouseMove += new MouseEventHandler(XtrAnderControl_MouseMove);
            this.Click += new EventHandler(XtrAnderControl_Click);
        }

        #region core

        void XtrAnderControl_Click(object sender, EventArgs e)
        {
            // Puts back the cursor that MouseMove switched to a hand over the collapsed panel.
            Cursor = oldCoursor;
        }

        void XtrAnderControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the collapsed panel shows the hand; moving over an expanded panel leaves the
            // cursor as it is.
            if (!Expand)
            {
                Cursor = Cursors.Hand;
            }
        }
        /// <summary>
        /// Goes through IsExpand so that child visibility and docking are updated along with the
        /// state.
        /// </summary>
        void change()
        {
            IsExpand = !IsExpand;
        }
        void XtrAnderControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks only expand: change runs only while collapsed, so its toggle always sets
            // IsExpand to true.
            if (!Expand)
            {
                change();
            }
        }

        /// <summary>
        /// Hides every child as the base panel starts collapsing, matching what IsExpand does for
        /// false.
        /// </summary>
        void XtrAnderControl_PanelCollapsing(object sender, XPanderStateChangeEventArgs e)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Visible = false;
            }
        }
        public bool IsExpand
        {
            get { return Expand; }
            set
            {
                // Expand is set before OnExpandClick is called, so that call sees the new state;
                // the children then follow the value.
                Expand = value;
                OnExpandClick(this, new EventArgs());
                foreach (System.Windows.Forms.Control c in Controls)
                    c.Visible = value;
                // A single child is docked to fill the panel on every set; with several children
                // their own layout is kept.
                if (Controls.Count == 1)
                    Controls[0].Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }
        /// <summary>
        /// Shows every child when the base panel starts expanding, whatever their visibility
        /// before.
        /// </summary>
        void XtrAnderControl_PanelExpanding(object sender, XPanderStateChangeEventArgs e)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Visible = true;
            }
        }
        void XtrAnderControl_Resize(object sender, EventArgs e)
        {
            // Children are mirrored only when this flag is set and RightToLeft is Yes, and this
            // runs only once; later resizes are left to the swapped anchors.
            if (SetControlsToRight && !_controlsMirrored)
            {
                // With RightToLeft No the flag stays false, so a later resize after switching to
                // Yes can still mirror.
                if (RightToLeft == RightToLeft.Yes)
                {
                    _controlsMirrored = true;
                    foreach (System.Windows.Forms.Control c in this.Controls)
                    {
                        // Mirrors each child across the panel width, with Right taken before Left
                        // changes. Example: panel width 300, child Left 20 and Width 100 (so Right
                        // 120) gives Left 300 - 120 = 180.
                        c.Left = Width - c.Right;
                        // Only these four two-side anchors are swapped; other combinations such as
                        // Top|Left|Right are left as they are.
                        if (c.Anchor == (AnchorStyles.Top | AnchorStyles.Left)) c.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        else if (c.Anchor == (AnchorStyles.Top | AnchorStyles.Right)) c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        else if (c.Anchor == (AnchorStyles.Bottom | AnchorStyles.Right)) c.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                        else if (c.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left)) c.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    }
                }
            }
        }

        #endregion
    }
}
