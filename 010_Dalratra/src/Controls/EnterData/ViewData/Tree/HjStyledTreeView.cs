/*
 * Tree view whose check boxes cascade: checking or unchecking a node sets every descendant to the
 * same state and checks its direct parent. The InCheck flag stops the Checked changes made inside
 * the AfterCheck handler from re-entering it. AddNode places a node at the root or under the first
 * node found with a given key, using the same image for the normal and selected states.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData.ViewData.Tree
{
	public class HjStyledTreeView : TreeView
	{
		public bool InCheck;

		private ImageList imageList1;

		private IContainer components;

		public HjStyledTreeView()
		{
			this.InitializeComponent();
			this.InCheck = false;
			base.AfterCheck += new TreeViewEventHandler(this.HjStyledTreeView_AfterCheck);
		}

		private void HjStyledTreeView_AfterCheck(object c, TreeViewEventArgs e)
		{
			if (!this.InCheck)
			{
				this.InCheck = true;
				this.RootNdChk(e.Node, e.Node.Checked);
				if (e.Node.Level > 0 && e.Node.Parent != null)
				{
					// This runs with InCheck still set, so only the direct parent changes, and it
					// is checked even when the child was unchecked.
					e.Node.Parent.Checked = true;
				}
				this.InCheck = false;
			}
		}

		private void RootNdChk(TreeNode c, bool e)
		{
			TreeNode current;
			foreach (TreeNode treeNodes in c.Nodes)
			{
				current = (TreeNode)treeNodes;
				current.Checked = e;
				this.RootNdChk(current, e);
			}
		}

		private void ChildSetCheck(TreeNode c, bool e)
		{
			c.Checked = e;
			if (c.Parent != null)
			{
				this.ChildSetCheck(c.Parent, e);
			}
		}

		public void PrepareMe()
		{
			if (!ProgramLanguage.IsRightToLeft)
			{
				base.RightToLeftLayout = false;
				base.RightToLeft = RightToLeft.No;
			}
			else
			{
				base.RightToLeftLayout = true;
				base.RightToLeft = RightToLeft.Yes;
			}
			base.BackColor = ProgramProperties.StyleFormColor;
		}

		public TreeNode AddNode(string NKy, string NTerm, string ImgKey)
		{
			return this.AddNode(NKy, NTerm, ImgKey, "");
		}

		public TreeNode AddNode(string NKy, string NTxt, string ImgKey, string MainNKy)
		{
			TreeNode treeNodes;
			if (MainNKy.Length <= 0)
			{
				return base.Nodes.Add(NKy, NTxt, ImgKey, ImgKey);
			}
			else
			{
				// Find searches all levels; an unknown MainNKy leaves the array empty, so index 0
				// throws.
				TreeNode[] treeNodeArray = base.Nodes.Find(MainNKy, true);
				treeNodes = treeNodeArray[0].Nodes.Add(NKy, NTxt, ImgKey, ImgKey);
			}
			return treeNodes;
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(HjStyledTreeView));
			this.imageList1 = new ImageList(this.components);
			base.SuspendLayout();
			this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "favorites_folder_ico.ico");
			this.imageList1.Images.SetKeyName(1, "web_ico.ico");
			base.ImageIndex = 0;
			base.ImageList = this.imageList1;
			base.LineColor = Color.Gray;
			base.SelectedImageIndex = 0;
			base.ResumeLayout(false);
		}
	}
}
