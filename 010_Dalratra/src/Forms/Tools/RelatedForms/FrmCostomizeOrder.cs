/*
 * Builds an editable tree from a ribbon's controls and saves the chosen grouping and order to the
 * database under one key. ShowMe walks the given control collection: drop-downs become group nodes
 * holding their popup items, and buttons become leaf nodes named by their command, with each
 * command added only once. The user can add groups, dissolve top-level groups and rename top-level
 * nodes. Accepting deletes the stored rows for the key, then inserts one row per node, parents
 * before children. Reset deletes the key's rows and closes the form, and ShowMe returns whether
 * either path ran.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmCostomizeOrder : Dalratra.Controls.Forms.FormOKCancel
    {
        public FrmCostomizeOrder()
        {
            InitializeComponent();

            // Lines the OK and Cancel buttons up with the side button column, and lifts OK 50
            // pixels above Cancel.
            cancelButton.Left = acceptButton.Left = btnNewGroup.Left;
            cancelButton.Width = acceptButton.Width = btnNewGroup.Width;
            acceptButton.Top -= 50;
            acceptButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);

            // Edits are cancelled below the root, so only top-level nodes (groups and loose
            // buttons) can be renamed.
            treeItems.LabelEdit = true;
            treeItems.BeforeLabelEdit += new NodeLabelEditEventHandler(TreeItems_BeforeLabelEdit);
            treeItems.AfterSelect += new TreeViewEventHandler(TreeItems_AfterSelect);
        }

        private void TreeItems_AfterSelect(object c, TreeViewEventArgs e)
        {
            // Ungroup is enabled only for root nodes, so BtnUngroup_Click always removes a
            // top-level node.
            if (e.Node != null) btnUngroup.Enabled = (e.Node.Level < 1);
        }

        private void TreeItems_BeforeLabelEdit(object c, NodeLabelEditEventArgs e) { e.CancelEdit = (e.Node.Level > 0); }

        private Dalratra.Controls.Customize.YXTreeView treeItems;

        private Dalratra.Controls.Ribbon.ObdavoLabel lblTitle;

        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnNewGroup;

        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnUngroup;

        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnReset;

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) { if ((disposing && (components != null))) { components.Dispose(); } base.Dispose(disposing); }

        #region Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            treeItems = new Dalratra.Controls.Customize.YXTreeView();
            lblTitle = new Dalratra.Controls.Ribbon.ObdavoLabel();
            btnNewGroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            btnUngroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            btnReset = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();

            // treeItems

            treeItems.AllowDrop = true;
            treeItems.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            treeItems.ImageIndex = 0;
            treeItems.ImageSize = new System.Drawing.Size(16, 16);
            treeItems.Location = new System.Drawing.Point(9, 33);
            treeItems.Name = "lg8YRBTYk2";
            treeItems.RightToLeftLayout = true;
            treeItems.SelectedImageIndex = 0;
            treeItems.Size = new System.Drawing.Size(304, 280);
            treeItems.TabIndex = 1;

            // lblTitle

            lblTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            lblTitle.Down = false;
            lblTitle.Location = new System.Drawing.Point(9, 4);
            lblTitle.Name = "ifaxkUkkPI";
            lblTitle.Size = new System.Drawing.Size(304, 26);
            lblTitle.TabIndex = 2;
            lblTitle.Text = "<h1 align=\"center\">فرم</h1>";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblTitle.Word = "<h1 align=\"center\">فرم</h1>";

            // btnNewGroup

            btnNewGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnNewGroup.Location = new System.Drawing.Point(324, 33);
            btnNewGroup.MyCommand = Dalratra.Classes.FormCommand.None;
            btnNewGroup.Name = "bgxw11vm39";
            btnNewGroup.Size = new System.Drawing.Size(124, 30);
            btnNewGroup.TabIndex = 3;
            btnNewGroup.Text = "<P align=\"right\">حرکت بالا - ا</P>";
            btnNewGroup.Word = "<P align=\"right\">حرکت بالا - ا</P>";
            btnNewGroup.Click += new System.EventHandler(BtnNewGroup_Click);

            // btnUngroup

            btnUngroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnUngroup.Location = new System.Drawing.Point(324, 76);
            btnUngroup.MyCommand = Dalratra.Classes.FormCommand.None;
            btnUngroup.Name = "bz6B9rNlnG";
            btnUngroup.Size = new System.Drawing.Size(124, 30);
            btnUngroup.TabIndex = 3;
            btnUngroup.Text = "<P align=\"right\">انتخاب</P>";
            btnUngroup.ToolTipText = "<P align=\"right\">انتخاب</P>";
            btnUngroup.Enabled = false;
            btnUngroup.Word = "<P align=\"right\">انتخاب</P>";
            btnUngroup.Click += new System.EventHandler(BtnUngroup_Click);

            // btnReset

            btnReset.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnReset.Location = new System.Drawing.Point(324, 146);
            btnReset.MyCommand = Dalratra.Classes.FormCommand.None;
            btnReset.Name = "fhsA31ea28";
            btnReset.Size = new System.Drawing.Size(124, 30);
            btnReset.TabIndex = 4;
            btnReset.Text = "<P align=\"right\">بازنشانی</P>";
            btnReset.ToolTipText = "<P align=\"right\">بازنشانی</P>";

            btnReset.Word = "<P align=\"right\">بازنشانی</P>";
            btnReset.Click += new System.EventHandler(BtnReset_Click);

            // FrmCostomizeOrder

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 323);
            this.Controls.Add(btnReset);
            this.Controls.Add(btnUngroup);
            this.Controls.Add(btnNewGroup);
            this.Controls.Add(lblTitle);
            this.Controls.Add(treeItems);
            this.Name = "FrmCostomizeOrder";
            this.Text = "سفارشی سازی فرم ها و محصولات";
            this.Word = "سفارشی سازی فرم ها و محصولات";
            this.Accepted += new global::System.ComponentModel.CancelEventHandler(this.FrmCostomizeOrder_Accepted);
            this.Controls.SetChildIndex(treeItems, 0);
            this.Controls.SetChildIndex(lblTitle, 0);
            this.Controls.SetChildIndex(btnNewGroup, 0);
            this.Controls.SetChildIndex(btnUngroup, 0);
            this.Controls.SetChildIndex(btnReset, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Key that scopes every row this form deletes or inserts.
        /// </summary>
        private int ixKey;
        /// <summary>
        /// Set by accepting or resetting and returned by ShowMe, so it stays false if the dialog is
        /// cancelled.
        /// </summary>
        private bool saved;
        /// <summary>
        /// When true, SaveNode stores each node's current name in an extra column and gives the
        /// node a fresh name from Code.EndNumber.
        /// </summary>
        public bool AutoNameForButtons;
        public bool ShowMe(int IxKey , Control.ControlCollection Ctrs)
        {
            ixKey = IxKey;
            // Added before any node is built, so image index 0 is the picture used by drop-down
            // and new group nodes.
            treeItems.AddImage(Dalratra.Properties.Resources.Pic012);
            foreach(Control c in Ctrs) AddControlNode(null , c);
            canRepositionButtons = false;
            ShowMeAsDialog();return saved;
        }
        private void AddControlNode(TreeNode c , Control e)
        {
            // Matches the exact runtime type name, so subclasses of these types and all other
            // controls produce no node and are skipped.
            TreeNode m = null;switch(e.GetType().ToString())
            {
                case "Elegant.Ui.DropDown" : m = CreateDropDownNode((Elegant.Ui.DropDown)(object)e);break;
                case "Dalratra.Controls.Ribbon.ObdavoButton" : m = CreateButtonNode((Dalratra.Controls.Ribbon.ObdavoButton)(object)e);break;
            }
            if(m != null)
            {
                if(c != null) c.Nodes.Add(m);
                else treeItems.Nodes.Add(m);
            }
        }
        private TreeNode CreateDropDownNode(Elegant.Ui.DropDown c)
        {
            TreeNode m = new TreeNode();
            m.Name = c.Name;m.Text = c.Text;
            m.SelectedImageIndex = m.ImageIndex = 0;
            // Recursion adds the popup's items as children of m before m itself is attached to the
            // tree.
            if(c.Popup != null) foreach(Control e in ((Elegant.Ui.ApplicationMenuRightPanePopupMenu)(object)c.Popup).Items) AddControlNode(m , e);
            return m;
        }
        private TreeNode CreateButtonNode(Dalratra.Controls.Ribbon.ObdavoButton c)
        {
            // Find searches every attached node, nested ones included, so a second button with the
            // same command is dropped.
            if(treeItems.Nodes.Find(c.MyCommand, true).Length > 0) return null;
            int h = GetImageIndex(c.Image);
            TreeNode n = new TreeNode();n.Name = c.MyCommand;
            n.Text = c.Text;
            n.SelectedImageIndex = n.ImageIndex = h;
            return n;
        }
        /// <summary>
        /// Compares images by reference. For example, with 3 images stored and an unseen image, it
        /// is appended and 3 is returned.
        /// </summary>
        private int GetImageIndex(System.Drawing.Image c)
        {
            int n = 0;
            for(n = 0 ; n < treeItems.Images.Count ; n++)
            {
                if(c == treeItems.Images[n]) return n;
            }
            treeItems.AddImage(c);
            return treeItems.Images.Count - 1;
        }
        private void AddNewGroup()
        {
            treeItems.AddItem(Code.EndNumber.ToString() , Dalratra.Classes.ProgramLanguage.Term("جدید") , 0);
        }
        private void BtnNewGroup_Click(object c , System.EventArgs e)
        {
            AddNewGroup();
        }
        private void BtnUngroup_Click(object c , System.EventArgs e)
        {
            if(treeItems.SelectedNode == null) return;
            // Always takes Nodes[0] because each removal shifts the rest down; children are
            // appended to the root in their original order.
            while(treeItems.SelectedNode.Nodes.Count > 0)
            {
                TreeNode g = treeItems.SelectedNode.Nodes[0];
                g.Parent.Nodes.Remove(g);
                treeItems.Nodes.Add(g);
            }
            treeItems.Nodes.Remove(treeItems.SelectedNode);
        }
        private void FrmCostomizeOrder_Accepted(object c , System.ComponentModel.CancelEventArgs e)
        {
            // Clearing earlier rows first makes the inserts below replace the saved layout rather
            // than add to it; unless the general property is true, only the current user's rows
            // are deleted.
            string m = "Delete From " + Functions.Decoder("zCUkgiH^x_|") + " WHERE " + Functions.Decoder("{TQ`") + "=" + ixKey.ToString();
            if(!Dalratra.DatabaseProperties.GeneralProperties.GetBoolean("برنامه نویس است")) m += " AND " + Functions.Decoder("{y^hfstOV") + "='" + SqlText(Dalratra.Classes.Statics.CurrentUser) + "'";
            Functions.ExcuteThis(m);
            // Saves depth-first, so each parent row is inserted before its children's rows.
            for(int g = 0 ; g < treeItems.Nodes.Count ; g++) SaveNode(treeItems.Nodes[g]);
            saved = true;
        }
        private void SaveNode(TreeNode c)
        {
            string k = "";
            // A node with empty text is skipped together with its whole subtree.
            if(c.Text.Length > 0)
            {
                if(AutoNameForButtons)
                {
                    // The old name is kept in k so it can be written next to the new name.
                    k = c.Name;
                    c.Name = Code.EndNumber.ToString();
                }
                string columns = StringResources.StringTable.GetString2(4824) + (AutoNameForButtons ? StringResources.StringTable.GetString2(4916) : "") + StringResources.StringTable.GetString2(4940);
                // Root nodes write a fixed literal in place of a quoted parent name; the level and
                // key are written unquoted as numbers.
                string values = StringResources.StringTable.GetString2(4964) + SqlText(c.Name) + StringResources.StringTable.GetString2(4972) + SqlText(c.Text) + StringResources.StringTable.GetString2(4984)
                    + (c.Parent == null ? Functions.Decoder("@") : Functions.Decoder("`YV]") + SqlText(c.Parent.Name) + Functions.Decoder("`YV]"))
                    + StringResources.StringTable.GetString2(5004) + c.Level.ToString() + StringResources.StringTable.GetString2(5004) + ixKey.ToString()
                    + (AutoNameForButtons ? StringResources.StringTable.GetString2(5010) + SqlText(k) + Functions.Decoder("`YV]") : "")
                    + StringResources.StringTable.GetString2(5020) + SqlText(Dalratra.Classes.Statics.CurrentUser) + Functions.Decoder("`YV]");
                Functions.InsertValues(101 , columns , values , true);
                for(int m = 0 ; m < c.Nodes.Count ; m++) SaveNode(c.Nodes[m]);
            }
        }
        private static string SqlText(string value)
        {
            // Doubles single quotes so the text stays inside its SQL literal; null is returned
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        private void BtnReset_Click(object c , System.EventArgs e)
        {
            if(Functions.BooleanMessege("آیا می خواهید بازنشاسی صورت بگیرد ؟" ))
            {
                // Unlike the accept path, this delete is not limited to the current user.
                Functions.ExcuteThis("Delete From " + Functions.Decoder("zCUkgiH^x_|") + " WHERE " + Functions.Decoder("{TQ`") + "=" + ixKey.ToString());
                saved = true;
                Close();
            }
        }
    }
}
