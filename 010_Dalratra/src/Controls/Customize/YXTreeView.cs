/*
 * Extends the tree view with its own image list, optional spreading of a check-box change to all
 * descendants, AddItem helpers that build SpTreeNode items, and moving nodes by drag and drop.
 * During a drag, DragOver turns the pointer position into a '|'-separated path of child indices,
 * stores it in PreditedNode and paints a temporary insertion marker. DragDrop then follows that
 * path, inserts a clone of the dragged node there and removes the original. The shared
 * StringBuilder and PreditedNode carry this state between the two events. PreditedNode is emptied
 * when the pointer is over the dragged node's own subtree, and again after every drop.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Dalratra.Controls.Customize
{
    public class YXTreeView : TreeView
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool ShowCheckBoxes { get; set; }

        /// <summary>
        /// Owned by the control and bound as the base ImageList in the constructor, so Images,
        /// ImageSize, AddImage and the drag-marker sizing all work on this one list.
        /// </summary>
        private ImageList basicImageList;
        private bool checkAllChilds;
        /// <summary>
        /// Re-entrancy guard: setting Checked on children raises AfterCheck again, and this flag
        /// makes those nested events return at once.
        /// </summary>
        private bool isUpdatingCheckedStatus;
        /// <summary>
        /// Path of the drop target from the most recent DragOver, such as "1|3" (child 3 of root
        /// node 1). An empty string means there is no valid target, and DragDrop then does nothing.
        /// </summary>
        private string PreditedNode;
        /// <summary>
        /// Reused buffer that getTreePath fills with the current path; CheckCurrentNode compares it
        /// with PreditedNode.
        /// </summary>
        private StringBuilder sb;

        /// <summary>
        /// The drag handlers need AllowDrop, and double buffering reduces flicker when DragOver
        /// calls Refresh before each marker is drawn.
        /// </summary>
        public YXTreeView()
        {
            sb = new StringBuilder(128);
            basicImageList = new ImageList();
            base.ImageList = basicImageList;
            this.AllowDrop = true;
            this.MouseDown += new MouseEventHandler(treeView_MouseDown);
            this.DragOver += new DragEventHandler(treeView_DragOver);
            this.DragEnter += new DragEventHandler(treeView_DragEnter);
            this.ItemDrag += new ItemDragEventHandler(treeView1_ItemDrag);
            this.DragDrop += new DragEventHandler(treeView_DragDrop);
            this.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);
            this.DoubleBuffered = true;
        }

        public bool CheckAllChilds
        {
            get { return checkAllChilds; }
            set { checkAllChilds = value; }
        }

        /// <summary>
        /// Only the outermost AfterCheck does any work: it copies e.Node.Checked to the whole
        /// subtree once, and only when CheckAllChilds is on.
        /// </summary>
        private void treeView1_AfterCheck(object c, TreeViewEventArgs e)
        {
            if (isUpdatingCheckedStatus)
                return;
            isUpdatingCheckedStatus = true;
            if (checkAllChilds)
                preformCheckChildrens(e.Node, e.Node.Checked);
            isUpdatingCheckedStatus = false;
        }

        /// <summary>
        /// Depth-first walk that gives every descendant of c, at any depth, the value e; a node
        /// with no children ends the recursion.
        /// </summary>
        private void preformCheckChildrens(TreeNode c, bool e)
        {
            foreach (TreeNode f in c.Nodes)
            {
                f.Checked = e;
                preformCheckChildrens(f, e);
            }
        }

        /// <summary>
        /// Read-only here: the list is fixed to basicImageList, so callers fill it through Images
        /// or AddImage instead of replacing it.
        /// </summary>
        [Browsable(false)]
        public ImageList ImageList
        {
            get { return base.ImageList; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int ImageIndex
        {
            get { return base.ImageIndex; }
            // Assignments are discarded, so designer or code values leave base.ImageIndex as it
            // is.
            set { }
        }

        [Browsable(false)]
        public string ImageKey
        {
            get { return base.ImageKey; }
        }

        public ImageList.ImageCollection Images
        {
            get { return basicImageList.Images; }
        }

        public Size ImageSize
        {
            get { return basicImageList.ImageSize; }
            set { basicImageList.ImageSize = value; }
        }

        public void PrepareMe()
        {
            base.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
        }

        public void AddImage(Image Img)
        {
            // A null image is silently skipped, so image indexes shift only when an image is
            // actually added.
            if (Img != null) basicImageList.Images.Add(Img);
        }

        public Dalratra.Controls.SpControls.SpTreeNode AddItem(string ItmName, string ItmText, int ImgIndex)
        {
            return AddItem(ItmName, "", ItmText, ImgIndex);
        }

        /// <summary>
        /// MainItem is a node Name, searched at every depth, and the first match becomes the
        /// parent; an empty or unmatched name adds the item at root level. A found node must be an
        /// SpTreeNode or the cast throws, and a null MainItem throws on Length.
        /// </summary>
        public Dalratra.Controls.SpControls.SpTreeNode AddItem(string ItmName, string MainItem, string ItmText,
            int ImgIndex)
        {
            Dalratra.Controls.SpControls.SpTreeNode n = null;
            if (MainItem.Length > 0)
            {
                TreeNode[] af = this.Nodes.Find(MainItem, true);
                if (af.Length > 0)
                    n = (Dalratra.Controls.SpControls.SpTreeNode) af[0];
            }

            return AddItem(ItmName, n, ItmText, ImgIndex);
        }

        public Dalratra.Controls.SpControls.SpTreeNode AddItem(string ItmName, TreeNode MainItem, string ItmText,
            int ImgIndex)
        {
            return AddItem(ItmName, MainItem, ItmText, ImgIndex, SpBoolean.NotSet);
        }


        /// <summary>
        /// The same index is used for both the normal and selected image, so the icon does not
        /// change on selection. ForceValue is assigned only for a value other than NotSet;
        /// otherwise the node keeps the default from SpTreeNode.
        /// </summary>
        public Dalratra.Controls.SpControls.SpTreeNode AddItem(string ItmName, TreeNode MainItem, string ItmText,
            int ImgIndex, SpBoolean _forceValue)
        {
            Dalratra.Controls.SpControls.SpTreeNode r = new Dalratra.Controls.SpControls.SpTreeNode();
            r.Name = ItmName;
            r.Text = ItmText;
            Dalratra.Controls.SpControls.SpTreeNode v = r;
            int u;
            r.ImageIndex = u = ImgIndex;
            v.SelectedImageIndex = u;
            if (MainItem != null)
                MainItem.Nodes.Add(r);
            else
                this.Nodes.Add(r);
            if (_forceValue != SpBoolean.NotSet)
                r.ForceValue = _forceValue;
            return r;
        }

        /// <summary>
        /// Selects the node under the pointer for any mouse button; a click on empty space sets
        /// SelectedNode to null.
        /// </summary>
        private void treeView_MouseDown(object c, MouseEventArgs e)
        {
            this.SelectedNode = this.GetNodeAt(e.X, e.Y);
        }

        private void treeView1_ItemDrag(object c, ItemDragEventArgs e)
        {
            // The node object itself is the drag data, and only Move is offered, which matches the
            // remove-after-insert done in DragDrop.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeView_DragEnter(object c, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The dragged node is read as a plain TreeNode or, failing that, under the SpTreeNode
        /// format name, and a drop happens only if the last DragOver left a target path.
        /// </summary>
        private void treeView_DragDrop(object c, DragEventArgs e)
        {
            if ((e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)) ||
                 e.Data.GetDataPresent("Dalratra.Controls.SpControls.SpTreeNode", false)) &&
                !string.IsNullOrEmpty(PreditedNode))
            {
                TreeNode dragNode = (TreeNode) e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
                if (dragNode == null)
                    dragNode = (Dalratra.Controls.SpControls.SpTreeNode) e.Data.GetData("Dalratra.Controls.SpControls.SpTreeNode");
                string[] lc = PreditedNode.Split('|');
                TreeNodeCollection tc = this.Nodes;
                // Every path entry except the last selects a child collection; for "1|3" this
                // walks into root node 1 and inserts at index 3.
                for (int i = 0; i < lc.Length - 1; i++)
                    tc = tc[int.Parse(lc[i])].Nodes;
                if (tc != null)
                {
                    // The clone is inserted before the original is removed, so the indices
                    // recorded during DragOver, which were computed with the original still
                    // present, resolve against that same tree.
                    tc.Insert(int.Parse(lc[lc.Length - 1]), (TreeNode) dragNode.Clone());
                    this.SelectedNode = tc[int.Parse(lc[lc.Length - 1])];
                    dragNode.Remove();
                }
            }

            // Cleared after every drop, even when none occurred, so a later drop cannot reuse an
            // old target.
            PreditedNode = "";
        }

        private void treeView_DragOver(object c, DragEventArgs e)
        {
            Point d = this.PointToClient(Cursor.Position);
            TreeNode s = this.GetNodeAt(d);
            TreeNode f = (TreeNode) e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
            if (f == null)
                f = (Dalratra.Controls.SpControls.SpTreeNode) e.Data.GetData("Dalratra.Controls.SpControls.SpTreeNode");
            // Hovering over the dragged node itself is ignored, except when it is the last child
            // of a parent, where a drop after it can still move it out one level.
            if (s != null &&
                ((object) s != (object) f || (s.Parent != null && s.Index == (s.Parent.Nodes.Count - 1))))
            {
                Graphics g;
                TreeNode TmpNode;
                Point ptPt = this.PointToClient(Cursor.Position);
                int dmy1 = ptPt.Y;
                Rectangle dmY1 = s.Bounds;
                // dmy2 is the pointer's vertical offset inside the hovered node's row and decides
                // between before, after and into.
                int dmy2 = dmy1 - dmY1.Top;
                // An image index of -1 falls back to image 0, so the list must hold at least one
                // image here.
                Size ImgSize = this.ImageList.Images[s.ImageIndex > -1 ? s.ImageIndex : 0].Size;
                int TreeW = ImgSize.Width + 8;
                g = this.CreateGraphics();
                // Nodes with an image index above 0 split their row in halves (before or after).
                // Other nodes split it in thirds: the top third inserts before, a bottom third
                // after the first child inserts after it, and a leaf takes the drop as a child.
                if (s.ImageIndex > 0)
                {
                    int testy = dmy2;
                    dmY1 = s.Bounds;
                    if (testy < dmY1.Height / 2)
                    {
                        TmpNode = s;
                        // Walks up from the hovered node; if the dragged node is an ancestor, the
                        // target would be inside the node being moved, so the target is cleared
                        // and nothing is drawn.
                        while (TmpNode.Parent != null)
                        {
                            if ((object) TmpNode.Parent == (object) f)
                            {
                                PreditedNode = "";
                                return;
                            }

                            TmpNode = TmpNode.Parent;
                        }

                        getTreePath(s, false);
                        // An unchanged path means the marker is already on screen, so the Refresh
                        // and redraw are skipped to avoid flicker.
                        if (CheckCurrentNode())
                            return;
                        this.Refresh();
                        DrawForBetween(s);
                    }
                    else
                    {
                        TmpNode = s;
                        while (TmpNode.Parent != null)
                        {
                            if ((object) TmpNode.Parent == (object) f)
                            {
                                PreditedNode = "";
                                return;
                            }

                            TmpNode = TmpNode.Parent;
                        }

                        TreeNode tmp = null;
                        // For the last child of a parent, moving the pointer left of the node's
                        // text retargets the drop to after the parent. Moving left by more than
                        // the parent's image width retargets it to after the grandparent, so a
                        // node can be taken out of a nested list.
                        if (s.Parent != null && s.Parent.Nodes.IndexOf(s) == (s.Parent.Nodes.Count - 1))
                        {
                            ptPt = this.PointToClient(Cursor.Position);
                            int locX = ptPt.X;
                            dmY1 = s.Bounds;
                            if (locX < dmY1.X)
                            {
                                tmp = s.Parent;
                                dmY1 = tmp.Bounds;
                                int x_StartPostion = dmY1.X;
                                ImgSize = ImageList.Images[tmp.ImageIndex > -1 ? tmp.ImageIndex : 0].Size;
                                if (locX < x_StartPostion - ImgSize.Width)
                                {
                                    if (tmp.Parent != null) tmp = tmp.Parent;
                                }
                            }
                        }

                        // True makes the last index one greater, so the drop lands after the
                        // chosen node rather than before it.
                        getTreePath(tmp != null ? tmp : s, true);
                        if (CheckCurrentNode())
                            return;
                        this.Refresh();
                        DrawLineForBetween(s, tmp);
                    }
                }
                else
                {
                    if (dmy2 < dmY1.Height / 3)
                    {
                        TmpNode = s;
                        while (TmpNode.Parent != null)
                        {
                            if ((object) TmpNode.Parent == (object) f)
                            {
                                PreditedNode = "";
                                return;
                            }

                            TmpNode = TmpNode.Parent;
                        }

                        getTreePath(s, false);
                        if (CheckCurrentNode())
                            return;
                        this.Refresh();
                        DrawForNormalNodes(s);
                    }
                    else
                    {
                        dmY1 = s.Bounds;
                        if (s.Parent != null && s.Index == 0 &&
                            (dmy2 > dmY1.Height - dmY1.Height / 3))
                        {
                            TmpNode = s;
                            while (TmpNode.Parent != null)
                            {
                                if ((object) TmpNode.Parent == (object) f)
                                {
                                    PreditedNode = "";
                                    return;
                                }

                                TmpNode = TmpNode.Parent;
                            }

                            getTreePath(s, true);
                            if (CheckCurrentNode())
                                return;
                            this.Refresh();
                            DrawForNormalNodes(s);
                        }
                        else
                        {
                            // Hovering over the middle or lower part of a node that has children
                            // only expands it and leaves PreditedNode as it was.
                            if (s.Nodes.Count > 0)
                            {
                                s.Expand();
                            }
                            else
                            {
                                // A leaf cannot become its own child.
                                if ((object) f == (object) s)
                                    return;
                                TmpNode = s;
                                while (TmpNode.Parent != null)
                                {
                                    if ((object) TmpNode.Parent == (object) f)
                                    {
                                        PreditedNode = "";
                                        return;
                                    }

                                    TmpNode = TmpNode.Parent;
                                }

                                getTreePath(s, false);
                                // Appending "|0" targets the first position inside the hovered
                                // leaf, for example "2" becomes "2|0".
                                sb = sb.Insert(sb.Length, "|0");
                                if (CheckCurrentNode())
                                    return;
                                this.Refresh();
                                DrawForChildNode(s);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a 2-pixel black line along the node's top edge from one image width plus 8 pixels
        /// left of its text to 4 pixels short of the control's right edge, with a small white
        /// polygon at each end. For a 16-pixel image and text starting at x 40, the line starts at
        /// x 16. Drawing goes directly to the screen, so the next Refresh erases it.
        /// </summary>
        private void DrawForBetween(TreeNode node)
        {
            Graphics g = this.CreateGraphics();
            Size ImgSize = this.ImageList.Images[node.ImageIndex].Size;
            int TreeW = ImgSize.Width + 8;
            Rectangle b = node.Bounds;
            int xStartPostion = b.X - TreeW;
            int width = this.Width - 4;
            Point[] points = new Point[5]
            {
                new Point(xStartPostion, node.Bounds.Top - 4),
                new Point(xStartPostion, node.Bounds.Top + 4),
                new Point(xStartPostion + 4, node.Bounds.Top),
                new Point(xStartPostion + 4, node.Bounds.Top - 1),
                new Point(xStartPostion, node.Bounds.Top - 5)
            };
            Point[] points1 = new Point[5]
            {
                new Point(width, node.Bounds.Top - 4),
                new Point(width, node.Bounds.Top + 4),
                new Point(width - 4, node.Bounds.Top),
                new Point(width - 4, node.Bounds.Top - 1),
                new Point(width, node.Bounds.Top - 5)
            };
            g.FillPolygon(Brushes.White, points);
            g.FillPolygon(Brushes.White, points1);
            g.DrawLine(new Pen(Color.Black, 2), xStartPostion, node.Bounds.Top, width, node.Bounds.Top);
        }

        /// <summary>
        /// Same marker on the node's bottom edge. When tmp is set, the left end uses tmp's
        /// indentation, which shows the shallower level the drop was moved out to.
        /// </summary>
        private void DrawLineForBetween(TreeNode node, TreeNode tmp)
        {
            Graphics g = this.CreateGraphics();
            Size ImgSize = this.ImageList.Images[node.ImageIndex].Size;
            int TreeW = ImgSize.Width + 8;
            Rectangle b;
            int xStartPostion;
            if (tmp != null)
            {
                b = tmp.Bounds;
                int appX = b.X;
                ImgSize = this.ImageList.Images[tmp.ImageIndex > -1 ? tmp.ImageIndex : 0].Size;
                xStartPostion = appX - (ImgSize.Width + 8);
            }
            else
            {
                b = node.Bounds;
                xStartPostion = b.X - TreeW;
            }

            int width = this.Width - 4;
            Point[] points = new Point[5]
            {
                new Point(xStartPostion, node.Bounds.Bottom - 4),
                new Point(xStartPostion, node.Bounds.Bottom + 4),
                new Point(xStartPostion + 4, node.Bounds.Bottom),
                new Point(xStartPostion + 4, node.Bounds.Bottom - 1),
                new Point(xStartPostion, node.Bounds.Bottom - 5)
            };
            Point[] points1 = new Point[5]
            {
                new Point(width, node.Bounds.Bottom - 4),
                new Point(width, node.Bounds.Bottom + 4),
                new Point(width - 4, node.Bounds.Bottom),
                new Point(width - 4, node.Bounds.Bottom - 1),
                new Point(width, node.Bounds.Bottom - 5)
            };
            g.FillPolygon(Brushes.White, points);
            g.FillPolygon(Brushes.White, points1);
            g.DrawLine(new Pen(Color.Black, 2), xStartPostion, node.Bounds.Bottom, width, node.Bounds.Bottom);
        }

        private void DrawForNormalNodes(TreeNode node)
        {
            Graphics g = this.CreateGraphics();
            Size ImgSize = this.ImageList.Images[node.ImageIndex > -1 ? node.ImageIndex : 0].Size;
            int TreeW = ImgSize.Width + 8;
            Rectangle b = node.Bounds;
            int xStartPostion = b.X - TreeW;
            int width = this.Width - 4;
            Point[] points = new Point[5]
            {
                new Point(xStartPostion, node.Bounds.Top - 4),
                new Point(xStartPostion, node.Bounds.Top + 4),
                new Point(xStartPostion + 4, node.Bounds.Top),
                new Point(xStartPostion + 4, node.Bounds.Top - 1),
                new Point(xStartPostion, node.Bounds.Top - 5)
            };
            Point[] points1 = new Point[5]
            {
                new Point(width, node.Bounds.Top - 4),
                new Point(width, node.Bounds.Top + 4),
                new Point(width - 4, node.Bounds.Top),
                new Point(width - 4, node.Bounds.Top - 1),
                new Point(width, node.Bounds.Top - 5)
            };
            g.FillPolygon(Brushes.White, points);
            g.FillPolygon(Brushes.White, points1);
            g.DrawLine(new Pen(Color.Black, 2), xStartPostion, node.Bounds.Top, width, node.Bounds.Top);
        }

        /// <summary>
        /// Marks a drop into the node with a small left-pointing white shape 6 pixels right of the
        /// node's text, centered on the row.
        /// </summary>
        private void DrawForChildNode(TreeNode node)
        {
            Graphics g = this.CreateGraphics();
            Rectangle b = node.Bounds;
            int xStartPostion = b.Right + 6;
            int middle = node.Bounds.Y + node.Bounds.Height / 2;
            Point[] points = new Point[5]
            {
                new Point(xStartPostion, middle + 4),
                new Point(xStartPostion, middle + 4),
                new Point(xStartPostion - 4, middle),
                new Point(xStartPostion - 4, middle - 1),
                new Point(xStartPostion, middle - 5)
            };
            this.Refresh();
            g.FillPolygon(Brushes.White, points);
        }

        /// <summary>
        /// Builds the root-to-node chain of indices joined by '|', inserting each ancestor's index
        /// at the front. A node at index 2 under root node 1 gives "1|2", or "1|3" when
        /// checkIsNodeParent asks for the slot after the node.
        /// </summary>
        private void getTreePath(TreeNode node, bool checkIsNodeParent)
        {
            sb.Remove(0, sb.Length);
            if (checkIsNodeParent)
                sb.Insert(0, node.Index + 1);
            else
                sb.Insert(0, node.Index);
            TreeNode tmpNode = node;
            while (tmpNode.Parent != null)
            {
                tmpNode = tmpNode.Parent;
                if (sb.Length == 0 && checkIsNodeParent)
                {
                    sb.Insert(0, (tmpNode.Index + 1) + "|");
                }
                else
                {
                    sb.Insert(0, tmpNode.Index + "|");
                }
            }
        }

        /// <summary>
        /// Returns true when the new path equals the stored target; otherwise it stores the new
        /// path and returns false so the caller redraws.
        /// </summary>
        private bool CheckCurrentNode()
        {
            if (sb.ToString().Equals(PreditedNode))
                return true;
            else
            {
                PreditedNode = sb.ToString();
                return false;
            }
        }
    }
}
