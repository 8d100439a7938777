/*
 * Scrollable container built from a Content panel, its own horizontal and vertical scroll bars,
 * and a corner filler. Controls added from outside are moved into Content. Every add, remove or
 * resize recomputes Content's size from its children's extents and decides which bars show. Moving
 * a bar shifts Content by minus the bar's value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;

namespace Dalratra.Controls.Winform
{
    public class YXScrollablePanel : Control
    {

        /// <summary>
        /// Thickness in pixels of both scroll bars, and the side of the square corner filler.
        /// </summary>
        private int PanelScroolsWidth = 20;
        /// <summary>
        /// Set only at the end of the constructor, so the four built-in children stay direct
        /// children while every later addition is moved into Content.
        /// </summary>
        private bool panelCreated = false;

        private HScrollBar HScrollB;
        private VScrollBar VScrollB;
        public YXPanel Content;
        /// <summary>
        /// Fills the square where the two bars meet, and is shown whenever either bar is.
        /// </summary>
        private Control UselessPanel;

        public YXScrollablePanel()
            : base()
        {
            this.Controls.Add(this.HScrollB = new HScrollBar());
            this.Controls.Add(this.VScrollB = new VScrollBar());
            this.Controls.Add(this.Content = new YXPanel());
            this.Controls.Add(this.UselessPanel = new Control());

            VScrollB.Visible = HScrollB.Visible = UselessPanel.Visible = false;

            UselessPanel.Size = new Size(PanelScroolsWidth, PanelScroolsWidth);
            UselessPanel.BringToFront();

            Content.Location = new Point(0, 0);

            // These handlers are attached after the built-in children were added, so those
            // additions do not trigger a size recompute.
            this.SizeChanged += new EventHandler(ThaControl_SizeChanged);
            this.ControlAdded += new ControlEventHandler(YXScrollablePanel_ControlAdded);
            this.ControlRemoved += new ControlEventHandler(YXScrollablePanel_ControlRemoved);

            this.HScrollB.ValueChanged += new EventHandler(HScrollB_ValueChanged);
            this.VScrollB.ValueChanged += new EventHandler(VScrollB_ValueChanged);

            panelCreated = true;
        }

        void VScrollB_ValueChanged(object sender, EventArgs e)
        {
            // The negative offset moves Content up by the scrolled amount, so a value of 30 shows
            // content from y = 30 at the top edge.
            Content.Top = - VScrollB.Value;
        }

        void HScrollB_ValueChanged(object sender, EventArgs e)
        {
            Content.Left = - HScrollB.Value;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (panelCreated)
            {
                // Adding the control to Content takes it out of this control's own collection,
                // since a control has only one parent.
                this.Content.Controls.Add(e.Control);
            }
            base.OnControlAdded(e);
        }

        void YXScrollablePanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            AdjustSizeForPanel();
        }

        void YXScrollablePanel_ControlAdded(object sender, ControlEventArgs e)
        {
            AdjustSizeForPanel();
        }

        void ThaControl_SizeChanged(object sender, EventArgs e)
        {
            AdjustSizeForPanel();
        }


        public void PrepareMe()
        {
            Content.PrepareMe();
            UselessPanel.BackColor = ProgramProperties.StyleFormColor;
            // The horizontal bar is kept left-to-right whatever RightToLeft is inherited, so its
            // Value grows to the right as the Left offset expects.
            HScrollB.RightToLeft = RightToLeft.No;
        }

        private void AdjustSizeForPanelContainers()
        {
            // The bars sit along the right and bottom edges, each shortened by PanelScroolsWidth
            // to leave the corner square for UselessPanel.
            HScrollB.Size = new Size(this.Width - PanelScroolsWidth, PanelScroolsWidth);
            VScrollB.Size = new Size(PanelScroolsWidth, this.Height - PanelScroolsWidth);
            VScrollB.Location = new Point(this.Width - PanelScroolsWidth,0);
            HScrollB.Location = new Point(0, this.Height - PanelScroolsWidth);
            // Content returns to the origin on every recompute.
            Content.Location = new Point(0, 0);
            UselessPanel.Location = new Point(this.Width - PanelScroolsWidth, this.Height - PanelScroolsWidth);
        }

        private void AdjustSizeForPanel()
        {
            int Maxheight = 0;
            int MaxWidth = 0;
            // The extent is the largest right and bottom edge among Content's children, so space
            // to the left of or above them counts too; with no children Content becomes 0 by 0.
            foreach (Control ctr in Content.Controls)
            {
                if (Maxheight < (ctr.Height + ctr.Location.Y)) Maxheight = ctr.Height + ctr.Location.Y;
                if (MaxWidth < (ctr.Width + ctr.Location.X)) MaxWidth = ctr.Width + ctr.Location.X;
            }

            Content.Size = new Size(MaxWidth, Maxheight);

            VScrollB.Minimum = 0;
            HScrollB.Minimum = 0;
            // This uses the horizontal bar's visibility from the previous recompute, because the
            // horizontal bar is only decided after the vertical one.
            if (HScrollB.Visible) Maxheight += PanelScroolsWidth;
            if (this.Height < Maxheight)
            {
                // Maximum is the overflow. For example, an extent of 300 by 140 in a 200 by 150
                // control, with both bars hidden beforehand, leaves the vertical bar hidden and
                // sets the horizontal Maximum to 100.
                VScrollB.Maximum = Maxheight - this.Height;
                VScrollB.Visible = true;
            }
            else VScrollB.Visible = false;

            if (VScrollB.Visible) MaxWidth += PanelScroolsWidth;
            if (this.Width < MaxWidth)
            {
                HScrollB.Maximum = MaxWidth - this.Width;
                HScrollB.Visible = true;
            }
            else HScrollB.Visible = false;

            // Each bar's range gains PanelScroolsWidth when the other bar is visible, because that
            // bar covers part of the view.
            if (VScrollB.Visible)
            {
                HScrollB.Maximum += PanelScroolsWidth;
            }

            if (HScrollB.Visible)
            {
                VScrollB.Maximum += PanelScroolsWidth;
            }

            AdjustSizeForPanelContainers();

            UselessPanel.Visible = HScrollB.Visible || VScrollB.Visible;
        }

    }
}
