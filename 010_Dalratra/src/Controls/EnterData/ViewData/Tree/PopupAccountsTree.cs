/*
 * Shows a borderless, topmost, slightly transparent popup holding a checkbox tree of accounts read
 * from the chart_of_accounts table, keyed by account_id and ordered by level_number. The caller
 * positions it, since its start position is manual. The caller may recolor it with SetColor,
 * translate it with PrepareMe, and clear checks with UncheckAllItems. The form closes itself on
 * Return in the tree, on any check change, or on the close button.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace Dalratra.Controls.EnterData.ViewData.Tree
{
	public class PopupAccountsTree : Form
	{

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Button Button2;
		private Elegant.Ui.Panel Panel2;
		public AccountTreeView MyView;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupAccountsTree));
			this.Button2 = new System.Windows.Forms.Button();
			this.Panel2 = new Elegant.Ui.Panel();
			this.MyView = new AccountTreeView();
			this.Panel2.SuspendLayout();
			this.SuspendLayout();
			//
			//Button2
			//
			this.Button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.Button2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Button2.Location = new System.Drawing.Point(38, -1);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(190, 25);
			this.Button2.TabIndex = 0;
			this.Button2.TabStop = false;
			this.Button2.Text = "<<بستن";
			this.Button2.UseVisualStyleBackColor = false;
			//
			//Panel2
			//
			this.Panel2.Controls.Add(this.Button2);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel2.Location = new System.Drawing.Point(0, 269);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(265, 23);
			this.Panel2.TabIndex = 1;
			this.Panel2.TabStop = false;
			this.Panel2.Text = "Panel2";
			//
			//MyView
			//
			this.MyView.ChechedItems = (System.Collections.Generic.List<TreeNode>) resources.GetObject("MyView.ChechedItems");
			this.MyView.CheckBoxes = true;
			this.MyView.DefaultItemImage = "MyView.DefaultItemImage";
			this.MyView.DefaultMainItemImage = "MyView.DefaultMainItemImage";
			this.MyView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MyView.GrupBy = "";
			this.MyView.ImageIndex = 0;
			this.MyView.KeyField = "account_id";
			this.MyView.KeyValue = "";
			this.MyView.Location = new System.Drawing.Point(0, 0);
			this.MyView.MainField = "account_name";
			this.MyView.MyImageColumn = "";
			this.MyView.Name = "MyView";
			this.MyView.OrderByColumn = "level_number";
			this.MyView.RightToLeftLayout = true;
			this.MyView.SelectedImageIndex = 0;
			this.MyView.Size = new System.Drawing.Size(265, 269);
			this.MyView.TabIndex = 0;
			this.MyView.TableName = "chart_of_accounts";
			this.MyView.TabStop = false;
			this.MyView.TextFields = new string[] {"level_number", "account_name"};
			//
			//PopupAccountsTree
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(265, 292);
			this.Controls.Add(this.MyView);
			this.Controls.Add(this.Panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "PopupAccountsTree";
			this.Opacity = 0.9;
			this.RightToLeftLayout = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PopupAccountsTree";
			this.TopMost = true;
			this.RightToLeftLayoutChanged += new System.EventHandler(this.PopupAccountsTree_RightToLeftLayoutChanged);
			this.RightToLeftChanged += new System.EventHandler(this.PopupAccountsTree_RightToLeftChanged);
			this.Panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		public PopupAccountsTree()
		{
			this.components = null;
			this.InitializeComponent();
			// Handlers are attached only after InitializeComponent, because MyView and Button2 do
			// not exist until it creates them.
			this.MyView.KeyDown += new KeyEventHandler(this.MyView_KeyDown);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.MyView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.MyView_AfterCheck);
		}

		private void MyView_KeyDown(object c, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) this.Close();
			
		}
		
		/// <summary>
		/// A single check or uncheck is enough to close the popup.
		/// </summary>
		private void MyView_AfterCheck(object c, System.EventArgs e)
		{
			this.Close();
		}
		private void Button2_Click(object c, System.EventArgs e)
		{
			this.Close();
		}
			
		public void SetColor(System.Drawing.Color Crr)
		{
			this.MyView.BackColor = Crr;
		}
		
		public void PrepareMe()
		{
			this.Button2.Text = Translator.Term("Close");
		}
		
			private void PopupAccountsTree_RightToLeftChanged(object c, System.EventArgs e)
			{
				this.MyView.RightToLeft = this.RightToLeft;
			}
		
		private void PopupAccountsTree_RightToLeftLayoutChanged(object c, System.EventArgs e)
			{
				this.MyView.RightToLeftLayout = this.RightToLeftLayout;
			}

			internal void UncheckAllItems()
			{
				TreeNode c;
				// Only top-level nodes are passed to SetCheched here; what happens to their
				// children depends on that method.
				foreach (TreeNode c_loopVariable in this.MyView.Nodes)
				{
					c = c_loopVariable;
					this.MyView.SetCheched(c, false);
				}
			
			}
		}
}
