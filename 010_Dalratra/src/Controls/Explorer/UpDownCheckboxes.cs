/*
 * A list view flanked by Up and Down buttons that reorder the selected row by one place. The
 * constructor builds the child controls, then wires the button clicks to swaps done by
 * ReplaceItems. It also turns the list into a single full-width column with no header. A resize
 * handler keeps that column sized to the list. Changes to visibility or reading direction both
 * call AVOIDFLASH, which mirrors the layout so the buttons sit on the left or the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Elegant.Ui;
using Dalratra.Properties;
using System.ComponentModel;
namespace Dalratra.Controls.Explorer
{
    public class UpDownCheckboxes : System.Windows.Forms.Control
    {
        private IContainer components;

        private Elegant.Ui.Button Up;
        private Elegant.Ui.Button Down;
        public Dalratra.Controls.VSControls.ObdavoStyledList MyView;

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDownCheckboxes));
            this.Up = new Elegant.Ui.Button();
            this.Down = new Elegant.Ui.Button();
            this.MyView = new Dalratra.Controls.VSControls.ObdavoStyledList();
            this.SuspendLayout();
            // 
            // Up
            // 
            this.Up.Id = "UpButton";
            this.Up.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("MouseOut", ((System.Drawing.Image)(resources.GetObject("Up.Images"))))});
            this.Up.Location = new System.Drawing.Point(5, 3);
            this.Up.Name = "Up";
            this.Up.Size = new System.Drawing.Size(29, 45);
            this.Up.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("MouseOut", ((System.Drawing.Image)(resources.GetObject("Up.SmallImages.Images"))))});
            this.Up.TabIndex = 0;
            // 
            // Down
            // 
            this.Down.Id = "DownButton";
            this.Down.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("MouseOut", ((System.Drawing.Image)(resources.GetObject("Down.Images"))))});
            this.Down.Location = new System.Drawing.Point(5, 53);
            this.Down.Name = "Down";
            this.Down.Size = new System.Drawing.Size(29, 45);
            this.Down.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("MouseOut", ((System.Drawing.Image)(resources.GetObject("Down.SmallImages.Images"))))});
            this.Down.TabIndex = 0;
            // 
            // MyView
            // 
            this.MyView.Location = new System.Drawing.Point(37, 1);
            this.MyView.Name = "MyView";
            this.MyView.Size = new System.Drawing.Size(176, 276);
            this.MyView.TabIndex = 1;
            this.MyView.UseCompatibleStateImageBehavior = false;
            // 
            // UpDownCheckboxes
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.MyView);
            this.Controls.Add(this.Down);
            this.Controls.Add(this.Up);
            this.Name = "UpDownCheckboxes";
            this.Size = new System.Drawing.Size(213, 277);
            this.ResumeLayout(false);

        }

        #endregion

        public void PrepareMe()
        {
            this.MyView.PrepareMe();
        }
        public UpDownCheckboxes()
        {
            this.components = null;
            // This style must be set before InitializeComponent assigns BackColor = Transparent,
            // since WinForms rejects a transparent background on a control without it.
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.InitializeComponent();
            // This is set before RightToLeftChanged is subscribed, so it does not trigger
            // AVOIDFLASH.
            this.RightToLeft = RightToLeft.No;
            this.VisibleChanged += new System.EventHandler(this.UpDownCheckboxes_VisibleChanged);
            this.RightToLeftChanged += new System.EventHandler(this.UpDownCheckboxes_RightToLeftChanged);
            // Up, Down and MyView exist only after InitializeComponent, so these subscriptions
            // must follow it.
            this.Up.Click += new System.EventHandler(this.Up_Click);
            this.Down.Click += new System.EventHandler(this.Down_Click);
            this.MyView.FullRowSelect = true;
            this.MyView.View = System.Windows.Forms.View.Details; 
            this.MyView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            // Details view with hidden headers and this one column shows the items as a
            // single-column list.
            this.MyView.Columns.Add("Text");
            this.MyView.Resize += new EventHandler(MyView_Resize);
            this.MyView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;

        }

        void UpDownCheckboxes_RightToLeftChanged(object sender, EventArgs e)
        {
            AVOIDFLASH();
        }
        void MyView_Resize(object sender, EventArgs e)
        {
            // With the designer width of 176 the column becomes 151 pixels wide, leaving a
            // 25-pixel margin.
            this.MyView.Columns[0].Width = this.MyView.Width - 25;
        }

        void Up_Click(object sender, EventArgs e)
        {
            if (this.MyView.SelectedItems.Count > 0)
            {
                if (this.MyView.SelectedItems[0].Index > 0)
                {
                    // The index is saved first because ReplaceItems clears the selection, so
                    // SelectedItems[0] cannot be used to reselect the moved row.
                    int a = this.MyView.SelectedItems[0].Index;
                    this.ReplaceItems(this.MyView.SelectedItems[0].Index, this.MyView.SelectedItems[0].Index - 1);
                    this.MyView.Items[a - 1].Selected = true;
                }
            }
        }

        void UpDownCheckboxes_VisibleChanged(object sender, EventArgs e)
        {
            AVOIDFLASH();
        }
       
        /// <summary>
        /// In right-to-left mode each button goes to Width minus its width minus 5. With the
        /// designer sizes that is 213 - (29 + 5) = 179. The list moves to 0,0 and the buttons
        /// anchor right so they stay on that edge. Left-to-right restores the designer positions.
        /// </summary>
        void AVOIDFLASH()
        {
            this.MyView.RightToLeft = this.RightToLeft;
            if (this.RightToLeft == RightToLeft.Yes)
            {
                this.MyView.RightToLeftLayout = true;
                this.Down.Location = new Point(this.Width - (this.Down.Width + 5), this.Down.Location.Y);
                this.Up.Location = new Point(this.Width - (this.Up.Width + 5), this.Up.Location.Y);
                this.MyView.Location = new Point(0, 0);
                this.Down.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.Up.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            else
            {
                this.MyView.RightToLeftLayout = false;
                this.Down.Location = new Point(5, this.Down.Location.Y);
                this.Up.Location = new Point(5, this.Up.Location.Y);
                this.Down.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                this.Up.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                this.MyView.Location = new Point(37, 1);
            }
        }
        /// <summary>
        /// Swaps the items at two indexes by removing both and reinserting them in exchanged
        /// places, then clears the selection. Both indexes must be valid.
        /// </summary>
        public void ReplaceItems(int Itm, int Itm2)
        {
            ListViewItem OldItem = this.MyView.Items[Itm];
            ListViewItem ToItem = this.MyView.Items[Itm2];
            if (Itm > Itm2)
            {
                // The higher index is removed first so the lower index still points at the right
                // item. For Itm=3 and Itm2=2, the item from 3 goes back in at 2 and the item from
                // 2 goes in at 3.
                this.MyView.Items[Itm].Remove();
                this.MyView.Items[Itm2].Remove();
                this.MyView.Items.Insert(Itm2, OldItem);
                // When the index is beyond the last position the item is appended instead of
                // inserted.
                if (Itm2 > (this.MyView.Items.Count - 1))
                    this.MyView.Items.Add(ToItem);
                else
                    this.MyView.Items.Insert(Itm, ToItem);
            }
            else
            {
                // Again the higher index (Itm2) is removed first. For Itm=2 and Itm2=3, the item
                // from 3 goes in at 2, then the item from 2 goes in at 3.
                this.MyView.Items[Itm2].Remove();
                this.MyView.Items[Itm].Remove();
                this.MyView.Items.Insert(Itm, ToItem);
                if (Itm > (this.MyView.Items.Count - 1))
                    this.MyView.Items.Add(OldItem);
                else
                    this.MyView.Items.Insert(Itm2, OldItem);
            }

            this.MyView.SelectedItems.Clear();
            this.MyView.Refresh();
        }
        void Down_Click(object sender, EventArgs e)
        {
            if (this.MyView.SelectedItems.Count > 0)
            {
                // The last row cannot move further down, so the swap only happens when a row
                // follows the selection.
                if (this.MyView.SelectedItems[0].Index < (this.MyView.Items.Count - 1))
                {
                    int a = this.MyView.SelectedItems[0].Index;
                    this.ReplaceItems(this.MyView.SelectedItems[0].Index, this.MyView.SelectedItems[0].Index + 1);
                    this.MyView.Items[a + 1].Selected = true;
                }
            }
        }
       
    }
}
