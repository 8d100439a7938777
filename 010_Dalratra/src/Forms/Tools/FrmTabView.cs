/*
 * Shows a borderless, slightly transparent list of thumbnail snapshots, one for each MDI child of
 * the main form and one for the main form itself, to switch between windows. On load, AddTabs
 * fills the list and SelectNext picks an item. Ctrl+Tab and Ctrl+Shift+Tab then step the
 * selection. Releasing a key with Ctrl up, or clicking, brings the window named by the selected
 * item's tag to the front, and a double-click closes the switcher.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Launcher;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.TransparentCrx;
using Dalratra.Forms.Tools;
namespace Dalratra.Forms.Tools
{
	/// <summary>
	/// Summary description for FrmTabView.
	/// </summary>
	public class FrmTabView:TrForm
	{
		private IContainer components;
		private TrListView LvTabs;
		/// <summary>
		/// Item images are matched by position, because each item's ImageIndex is set to the image
		/// just added.
		/// </summary>
		private ImageList IlTabs;

		public FrmTabView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Change transparency
			this.Opacity=0.9;
			
			// Clear all stured values
			ProgramValue.ClearValues(ProgramEntry.xtraCompany,ProgramEntry.xtraTitle,ProgramEntry.xtraVersion,"FrmTabView");

			// Load Form's Save values
			ProgramValue.LoadValues(this);
			ProgramValue.LoadValues(LvTabs,true,true);

			this.LvTabs.DoubleClick +=new EventHandler(LvTabs_DoubleClick);
			this.LvTabs.Click +=new EventHandler(LvTabs_Click);
			this.LvTabs.KeyDown +=new KeyEventHandler(LvTabs_KeyDown);
			this.LvTabs.KeyUp +=new KeyEventHandler(LvTabs_KeyUp);
		}

		private void LvTabs_KeyUp(object sender, KeyEventArgs e)
		{
			// Fires on the release of any key while Ctrl is not held, so the switch happens when
			// Ctrl is let go after stepping with Tab.
			if(!KeyCodes.IsCtrlKey(e))
				Cursor_Close();
		}

		private void LvTabs_KeyDown(object sender, KeyEventArgs e)
		{
			// The Ctrl+Shift test must come first, because Ctrl+Shift+Tab also matches the plain
			// Ctrl+Tab test below.
			if(KeyCodes.IsCtrlKey(e) && KeyCodes.IsShiftKey(e) && e.KeyCode==Keys.Tab)
				SelectNext(-1);
			else if(KeyCodes.IsCtrlKey(e) && e.KeyCode==Keys.Tab)
				SelectNext(+1);
		}

		private void Cursor_Close()
		{
			if(LvTabs.SelectedItems.Count>0)
			{
                int ItmInd;
                ItmInd = 0;
                // The target index is the second ';'-separated field of the item tag, which
                // AddTabs copies from the form's own Tag. A tag without a ';' makes the [1] lookup
                // throw.
                ItmInd = Functions.CInt((LvTabs.SelectedItems[0].Tag.ToString().Split(';'))[1]);
                // An index at or past the child count raises the main form instead.
                if (ItmInd < ProgramEntry.MainForm.MdiChildren.Length)
                {
                    // A maximized window keeps its state, while any other state, including
                    // minimized, is reset to normal before the window is raised.
                    if (ProgramEntry.MainForm.MdiChildren[ItmInd].WindowState != FormWindowState.Maximized)
                        ProgramEntry.MainForm.MdiChildren[ItmInd].WindowState = FormWindowState.Normal;
                    ProgramEntry.MainForm.MdiChildren[ItmInd].BringToFront();
                }
                else
                {
                    if (ProgramEntry.MainForm.WindowState != FormWindowState.Maximized)
                        ProgramEntry.MainForm.WindowState = FormWindowState.Normal;
                   
                    ProgramEntry.MainForm.BringToFront();
                }
			}
		}

		private void LvTabs_Click(object sender, EventArgs e)
		{
			Cursor_Close();
		}

		private void LvTabs_DoubleClick(object sender, EventArgs e)
		{
			// The Click that comes before a double-click has already raised the window.
			Close();
		}

		private void AddTabs()
		{
           
			for(int i=0; i< ProgramEntry.MainForm.MdiChildren.Length;i++)
			{
                Form frm;
                frm = ProgramEntry.MainForm.MdiChildren[i];
				// The image key is the caption plus " (" and the index, e.g. "Report (2".
				AddViewItem(i, frm.Text+" ("+i.ToString(), Functions.DrawToImage(frm), frm.Tag.ToString());
            }
            int i1;
            i1=LvTabs.Items.Count;
			// The main form's number is the count of items already added, which is below the child
			// count if a null snapshot was skipped.
			AddViewItem(i1, (ProgramEntry.MainForm.Text+" ("+i1.ToString()) , Functions.DrawToImage(ProgramEntry.MainForm), ProgramEntry.MainForm.Tag.ToString());
		}

		private void AddViewItem( int iNdx, string imageKey, Image imageValue, string Indx)
		{
			// A null snapshot adds no item, so item positions can then differ from child indices.
			if(imageValue!=null)
			{
				IlTabs.Images.Add(imageKey,imageValue);
				ListViewItem Itm=new ListViewItem();
				Itm.ImageKey=imageKey;
				Itm.Tag=Indx;
				// Setting ImageIndex after ImageKey clears the key, so the image just added
				// is shown.
				Itm.ImageIndex=IlTabs.Images.Count-1;
				LvTabs.Items.Add(Itm);
			}
		}

		public void SelectNext(int Stp)
		{
           // Moves one item from the focused one, whatever the size of Stp, and falls back to the
           // first item at either end. With three items, focus on item 2 and Stp 1 gives item 0.
           LvTabs.SelectedItems.Clear();
            if (LvTabs.Items.Count > 0)
            {
                if (LvTabs.FocusedItem != null)
                {
                    if (Stp > 0 && LvTabs.FocusedItem.Index < LvTabs.Items.Count - 1)
                    {
                        LvTabs.FocusedItem = LvTabs.Items[LvTabs.FocusedItem.Index + 1];
                        LvTabs.FocusedItem.Selected = true;
                    }
                    else if (Stp <= 0 && LvTabs.FocusedItem.Index > 0)
                    {
                        LvTabs.FocusedItem = LvTabs.Items[LvTabs.FocusedItem.Index - 1];
                        LvTabs.FocusedItem.Selected = true;
                    }
                    else
                    {
                        LvTabs.FocusedItem = LvTabs.Items[0];
                        LvTabs.FocusedItem.Selected = true;
                    }
                }
                else
                {
                    LvTabs.FocusedItem = LvTabs.Items[0];
                    LvTabs.FocusedItem.Selected = true;
                }
            }
		}

		private void FrmTabView_Load(object sender, EventArgs e)
		{
            this.BackColor=ProgramProperties.StyleFormColor;

            this.LvTabs.BackColor = this.BackColor;
			AddTabs();
			SelectNext(1);
			// Gives the list keyboard focus so that Ctrl+Tab and the Ctrl release reach its key
			// handlers.
			LvTabs.Select();
		}




		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.LvTabs = new Dalratra.Controls.TransparentCrx.TrListView();
			this.IlTabs = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// LvTabs
			// 
			this.LvTabs.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.LvTabs.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.LvTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LvTabs.FullRowSelect = true;
			this.LvTabs.HideSelection = true;
			this.LvTabs.LargeImageList = this.IlTabs;
			this.LvTabs.Location = new System.Drawing.Point(0, 0);
			this.LvTabs.MultiSelect = false;
			this.LvTabs.Name = "LvTabs";
			this.LvTabs.Size = new System.Drawing.Size(662, 328);
			this.LvTabs.TabIndex = 0;
			this.LvTabs.TopDownSelect = false;
			this.LvTabs.UseCompatibleStateImageBehavior = false;
			// 
			// IlTabs
			// 
			this.IlTabs.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.IlTabs.ImageSize = new System.Drawing.Size(160, 120);
			this.IlTabs.TransparentColor = System.Drawing.SystemColors.ButtonFace;
			// 
			// FrmTabView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(662, 328);
			this.Controls.Add(this.LvTabs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmTabView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmTabView";
			this.Load += new System.EventHandler(this.FrmTabView_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
