/*
 * Bordered card controls that each host one inner control, sit side by side in a parent panel, and
 * track hover and selection by changing their back colour. Hover and click events from the card
 * and its inner control are routed back here, where every sibling card is reset before this one is
 * marked. A click goes on to the owning SplitTablePanel through SelectItem. SetMainControl has to
 * be called for the inner control to be sized, anchored and wired. The add-new variant fills its
 * card with a zoomed picture box.
 */
namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using Dalratra.Classes;
    using Dalratra.Controls.SpControls;

    public class SpSplitTableBackgraund : Control
    {
        /// <summary>
        /// Raised when a hosted DataListDetailsView reports ValueChanged; the constructor attaches
        /// an empty handler.
        /// </summary>
        public event EventHandler MyControlValueChanged;
        /// <summary>
        /// Set by the owning panel and used by GetControlByIndex to find a card.
        /// </summary>
        public int MyIndex;
        private Control myControl;
        bool isSelected;
        bool inHover;
        public event EventHandler MyCrClick;
        private SplitTablePanel MyMain;
        internal int marginBottom;

        /// <summary>
        /// Resizes the inner control to the card size less a 10-pixel border on each side and the
        /// bottom margin, e.g. a 100x100 card with margin 20 gives 80x60.
        /// </summary>
        public int MarginBottun
        {
            get { return marginBottom; }
            set
            {
                marginBottom = value;
                if (myControl != null) myControl.Size = new Size(Width - 20, Height - (marginBottom + 20));
            }
        }

        public Control MyControl
        {
            get { return myControl; }
        }

        /// <summary>
        /// The colour only changes while the card is unselected, so a selected card keeps its
        /// selection colour.
        /// </summary>
        public bool InHover
        {
            get
            {
                return inHover;
            }
            set
            {
                inHover = value;
                if (isSelected) return;
                if (inHover) BackColor = System.Drawing.SystemColors.Control;
                else BackColor = System.Drawing.SystemColors.ActiveBorder;
            }
        }


        /// <summary>
        /// Selection always overrides hover colouring; Invalidate forces a repaint with the new
        /// colour.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                if (isSelected) BackColor = System.Drawing.Color.DimGray  ;
                else BackColor = System.Drawing.SystemColors.ActiveBorder;
                Invalidate();
            }
        }

        /// <summary>
        /// Registers the default click handler on MyCrClick, so inner-control clicks always reach
        /// the selection logic.
        /// </summary>
        public SpSplitTableBackgraund(SplitTablePanel _mainCr)
        {
            MyIndex = 0;
            isSelected = false;
            inHover = false;
            marginBottom = 20;
            RightToLeft = ProgramProperties.RightToLeft;
            MyMain = _mainCr;
            MyCrClick += new EventHandler(SpSplitTableBackgraund_MyCrClick);
            MouseLeave += new EventHandler(c_MouseLeave);
            MouseEnter += new EventHandler(c_MouseMove);
            Size = new Size(100, 100);
            BackColor = SystemColors.ActiveBorder;
            MyControlValueChanged += new EventHandler(SpSplitTableBackgraund_MyControlValueChanged);
        }

        void SpSplitTableBackgraund_MyControlValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Restores the normal colour without clearing inHover; the flag is next reset when another
        /// card is entered.
        /// </summary>
        void c_MouseLeave(object sender, EventArgs e)
        {
            if (isSelected) return;
            BackColor = SystemColors.ActiveBorder;
        }

        /// <summary>
        /// Wired to MouseEnter of both the card and its inner control, so entering either one
        /// clears hover on every sibling card and then marks this one.
        /// </summary>
        void c_MouseMove(object sender, EventArgs e)
        {
            if (isSelected) return;

            foreach (Control l in Parent.Controls)
            {
                if (l is SpSplitTableBackgraund) ((SpSplitTableBackgraund)l).InHover = false;
            }
            InHover = true;
        }

        /// <summary>
        /// Places the control 10 pixels inside the card with the current bottom margin and anchors
        /// all four edges, so it follows later card resizes.
        /// </summary>
        public void SetMainControl(Control Cr)
        {
            myControl = Cr;
            Cr.Size = new Size(Width - 20, Height - ( marginBottom + 20));
            Cr.Location = new Point(10, 10);
            Cr.RightToLeft = ProgramProperties.RightToLeft;
            Controls.Add(Cr);
            Cr.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            Cr.MouseEnter += new EventHandler(c_MouseMove);
            Cr.MouseClick += new MouseEventHandler(Inner_MouseEventClickClick);

            // Only DataListDetailsView content forwards value changes to MyControlValueChanged.
            if (Cr is DataListDetailsView) ((DataListDetailsView)myControl).ValueChanged += new EventHandler(SpSplitTableBackgraund_ValueChanged);
        }

        void SpSplitTableBackgraund_ValueChanged(object sender, EventArgs e)
        {
            MyControlValueChanged(sender, e);
        }

        void Inner_MouseEventClickClick(object sender, MouseEventArgs e)
        {
            MyCrClick(sender, e);
        }

        /// <summary>
        /// Runs on inner-control clicks: every sibling card is deselected before this one is
        /// selected, so at most one card in the parent shows as selected.
        /// </summary>
        void SpSplitTableBackgraund_MyCrClick(object sender, EventArgs e)
        {
            foreach (Control l in Parent.Controls)
            {
                if (l is SpSplitTableBackgraund) ((SpSplitTableBackgraund)l).IsSelected = false;
            }
            IsSelected = true;
            MyMain.SelectItem(this);
        }
    }

    /// <summary>
    /// The picture box's location is replaced by SetMainControl, which moves it to (10,10) and
    /// sizes it from the card.
    /// </summary>
    public class SpSplitTableBackgraundAddNew : SpSplitTableBackgraund
    {
        PictureBox p;
        public SpSplitTableBackgraundAddNew(SplitTablePanel _mainCr) : base(_mainCr)
        {
            p = new PictureBox();
            p.Location = new Point(20, 20);
            p.SizeMode = PictureBoxSizeMode.Zoom;
            p.Image = Properties.Resources.Pic090;
            SetMainControl(p);
        }
    }

}
