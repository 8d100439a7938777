/*
 * Shows a database table as a checkable tree: rows whose parent column is null become roots, and
 * each row's children are the rows whose parent column equals its key. AddTable or ReLoadMe
 * queries the table, optionally ordered by OrderByColumn, and builds nodes recursively. Each node
 * is named by its key, labelled from TextFields and given an image key. Checking a node checks its
 * whole subtree through AfterCheck, while unchecking also clears every ancestor under the
 * IsCheckingNodes guard, which stops those changes cascading back down. ChechedItems reads and
 * writes the checked set by node Name, and KeyValue and KeyChanged expose the selected node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData.ViewData.Tree
{
    public class HjAutoTreeView : HjTreeView
    {
        public event EventHandler KeyChanged;

        public HjAutoTreeView()
        {
            IsCheckingNodes = false;
            AllSelect = false;
            Srt = "";
            MnFld = "";
            KyFld = "";
            // With this single empty entry MakeText skips every field, so node text stays empty
            // until TextFields is set.
            AraFlds = new string[1] { "" };
            MyImg = "";
            defImg = "";
            defMnImg = "";
            InitializeComponent();
            // The empty handler keeps KeyChanged non-null, so raising it from Hj_AfterSelect does
            // not throw when no outside code subscribes.
            KeyChanged += Hj_KeyChanged;
            AfterSelect += Hj_AfterSelect;
             
            CheckBoxes = true;
            RightToLeft = RightToLeft.Inherit;
            AfterCheck += HjAutoTreeView_AfterCheck;
        }

        /// <summary>
        /// Setting each direct child's Checked raises AfterCheck again for that child, so the new
        /// state spreads through the whole subtree. On uncheck, ancestors are cleared through
        /// SetCheched, whose flag makes this handler return early for them, so their other children
        /// keep their state. Checking a node never checks its parent.
        /// </summary>
        private void HjAutoTreeView_AfterCheck(object s, TreeViewEventArgs e)
        {
            if (IsCheckingNodes)
                return;
            foreach (TreeNode nd in e.Node.Nodes)
            {
                nd.Checked = e.Node.Checked;
            }
            if (e.Node.Checked == false)
                if (e.Node.Parent != null)
                    SetCheched(e.Node.Parent, false);
        }




        /// <summary>
        /// The getter returns the deepest checked nodes: when AllSelect is false, a checked child
        /// removes its parent from the list. Example: A checked with checked children B and C gives
        /// B, C; with AllSelect true it gives A, B, C.
        /// </summary>
        public List<TreeNode> ChechedItems
        {
            get
            {
                List<TreeNode> wt = new List<TreeNode>();
                foreach (TreeNode nd in Nodes)
                {
                    SetItems(ref wt, nd);
                }
                return wt;
            }
            // Nodes are matched by Name, and every node is set once to whether it is listed. Each assignment raises
            // AfterCheck, so cascades run here too. A later visit to a child can still change a
            // node set earlier. An empty list leaves everything unchecked.
            set
            {
                foreach (TreeNode wnd in Nodes)
                    SetItems(value, wnd);
            }
        }

       
        /// <summary>
        /// Marks e checked only if some node in c has the same Name, so a list built from another
        /// tree matches by key, then repeats this for every descendant.
        /// </summary>
        void SetItems(List<TreeNode> c, TreeNode e)
        {
            bool chk = false;
            foreach (TreeNode nd in c)
            {
                if (nd.Name == e.Name)
                {
                    chk = true;
                }
            }
            e.Checked = chk;
            foreach (TreeNode nd in e.Nodes)
            {
                SetItems(c, nd);
            }
        }

        /// <summary>
        /// Called by the collecting SetItems with a parent's Name, to drop that parent once one of
        /// its children is found checked.
        /// </summary>
        void RemoveFromLst(string c, ref List<TreeNode> e)
        {
            for (int i = 0; i < e.Count; i++)
            {
                if (e[i].Name == c)
                    e.RemoveAt(i);
            }
        }

        /// <summary>
        /// A pre-order walk, so a parent is added before its children are visited and can then be
        /// removed by them.
        /// </summary>
        void SetItems(ref List<TreeNode> c, TreeNode e)
        {
            if (e.Checked == true)
            {
                c.Add(e);
                if (e.Parent != null)
                    if (AllSelect == false)
                        RemoveFromLst(e.Parent.Name, ref c);
            }
            foreach (TreeNode nd in e.Nodes)
            {
                SetItems(ref c, nd);
            }
        }

        public bool IsCheckingNodes;
        /// <summary>
        /// Sets Nd and then each ancestor up to the root to Chk. The flag is raised only around
        /// each single assignment so AfterCheck does not push the value down to siblings; if it is
        /// already set on entry, nothing changes.
        /// </summary>
        public void SetCheched(TreeNode Nd, bool Chk)
        {
            if (IsCheckingNodes)
                return;
            IsCheckingNodes = true;
            Nd.Checked = Chk;
            IsCheckingNodes = false;
            if (Nd.Parent != null)
                SetCheched(Nd.Parent, Chk);
        }

        /// <summary>
        /// When true, ChechedItems keeps checked parents alongside their checked children.
        /// </summary>
        public bool AllSelect;

        string Srt;
        public string OrderByColumn
        {
            get { return Srt; }
            set { Srt = value; }
        }

        private void Hj_KeyChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each selection change is forwarded as KeyChanged with the same sender and
        /// TreeViewEventArgs.
        /// </summary>
        private void Hj_AfterSelect(object sender, TreeViewEventArgs e)
        {
            KeyChanged( sender,  e);
        }

        string MnFld;
        public string MainField
        {
            get { return MnFld; }
            set { MnFld = value; }
        }
        string KyFld;
        public string KeyField
        {
            get { return KyFld; }
            set { KyFld = value; }
        }


        /// <summary>
        /// Reads the selected node's Name, or an empty string when none is selected. The setter
        /// searches only the top-level nodes, so a child's key, an unknown key or an empty value
        /// leaves the selection as it was.
        /// </summary>
        public string KeyValue
        {
            get
            {
                if (SelectedNode != null)
                    return SelectedNode.Name;
                else
                    return "";
            }
            set
            {
                if (Nodes.Count > 0)
                    if (value.Length > 0)
                    {
                        if (Nodes.IndexOfKey(value) > -1)
                        {
                            this.SelectedNode = Nodes[Nodes.IndexOfKey(value)];
                        }
                    } 

            }
        }
        /// <summary>
        /// Stores the table and column names and builds nodes at once; unlike ReLoadMe it does not
        /// clear existing nodes first.
        /// </summary>
        public void AddTable(string Tbl, string KyFld, string MnFld, string DfImg, string DfMnImg)
        {
            tableName = Tbl;
            this.KyFld = KyFld;
            this.MnFld = MnFld;
            defImg = DfImg;
            defMnImg = DfMnImg;
            LoadTreedata();
        }

        /// <summary>
        /// Rebuilds only when the table, key and parent column names are all non-empty; otherwise
        /// the tree is left empty.
        /// </summary>
        public void ReLoadMe()
        {
            Nodes.Clear();
            if (tableName.Length > 0)
                if (KyFld.Length > 0)
                    if (MnFld.Length > 0)
                        LoadTreedata();
        }

        DataTable dtTreeData;
        /// <summary>
        /// Example: with KeyField Id, MainField ParentId and OrderByColumn Title, it selects all
        /// rows ordered by Title, keeps rows with ParentId IS NULL as roots and passes each to
        /// AddMainND. The loaded table stays in dtTreeData for the child lookups.
        /// </summary>
        private void LoadTreedata()
        {
            string stm = "";
            if (Srt.Length > 0)
                stm = " order by " + Srt;
            dtTreeData = Classes.Functions.GetTable("SELECT * FROM " + tableName + stm, DataAccessingType.Read); 
            DataView dv = new DataView(dtTreeData);
            dv.RowFilter = MnFld + " IS NULL";
            foreach (DataRowView dr in dv)
            {
                AddMainND(dr.Row);
            }
        }

        /// <summary>
        /// Joins the values of the non-empty TextFields columns with commas: fields Code and Title
        /// on a row holding 7 and Sales give "7, Sales".
        /// </summary>
        string MakeText(DataRow dri)
        {
            string t = "";
            foreach (string s in AraFlds)
            {
                if (s.Length > 0)
                {
                    if (t.Length > 0)
                        t += ", ";
                    t += dri[s].ToString();
                }
            }
            return t;
        }



        string[] AraFlds;




        public string[] TextFields
        {
            get
            {
                return AraFlds;

            }
            set
            {
                AraFlds = value;
            }

        }
        string MyImg;
        public string MyImageColumn
        {
            get { return MyImg; }
            set { MyImg = value; }
        }

        string defImg;
        public string DefaultItemImage
        {
            get { return defImg; }
            set { defImg = value; }
        }

        string defMnImg;
        public string DefaultMainItemImage
        {
            get { return defMnImg; }
            set { defMnImg = value; }
        }

        /// <summary>
        /// Children are added before the image is chosen, so a node with children gets
        /// DefaultMainItemImage and a leaf gets DefaultItemImage, unless MyImageColumn names a
        /// column whose value becomes the image key.
        /// </summary>
        private void AddMainND(DataRow di )
        {
            TreeNode wi = new TreeNode();
            wi.Name = di[KyFld].ToString();
            wi.Text = MakeText(di);
            DataView dv = new DataView(dtTreeData);
            // The key is inserted without quotes, giving a filter such as ParentId=5.
            dv.RowFilter = MnFld + "=" + di[KyFld].ToString() + "";
            foreach(DataRowView dri in dv )
            {
               AddND(dri.Row, wi);
            }
            if (MyImg.Length > 0)
                TagDefImg(ref wi, di[MyImg].ToString());
            else
            {
                if (wi.Nodes.Count > 0)
                    TagDefImg(ref wi, defMnImg);
                else
                    TagDefImg(ref wi, defImg);
            }
            Nodes.Add(wi);
        }
        public void AddNode(string NDName, TreeNode MainNd, int ImgKay)
        {
            AddNode(NDName,NDName ,MainNd, ImgKay);
        }
        /// <summary>
        /// Adds a node by hand with one image index for both states; a null MainNd puts it at the
        /// top level.
        /// </summary>
        public void AddNode(string NDName, string nNDText, TreeNode MainNd, int ImgKay)
        {
            TreeNode wi = new TreeNode();
            wi.Name = NDName;
            wi.Text = nNDText;
            wi.ImageIndex = ImgKay;
            wi.SelectedImageIndex = ImgKay; 
            if (MainNd != null)
                MainNd.Nodes.Add(wi);
            else
                Nodes.Add(wi);
        }


        private void TagDefImg(ref TreeNode Nd, string That)
        {
            Nd.ImageKey = That;
            Nd.SelectedImageKey = That;
        }

        /// <summary>
        /// Works like AddMainND but attaches to MainNd, and calls itself for each row whose parent
        /// column equals this row's key, so the tree can be any depth.
        /// </summary>
        private void AddND(DataRow di, TreeNode MainNd )
        {
            TreeNode wi = new TreeNode();
            wi.Name = di[KyFld].ToString();
            wi.Text = MakeText(di);
            DataView dv = new DataView(dtTreeData);
            dv.RowFilter = MnFld + "=" + di[KyFld].ToString() + "";
            foreach (DataRowView dri in dv)
            {
                AddND(dri.Row, wi);
            }

            if (MyImg.Length > 0)
                TagDefImg(ref wi, di[MyImg].ToString());
            else
            {
                if (wi.Nodes.Count > 0)
                    TagDefImg(ref wi, defMnImg);
                else
                    TagDefImg(ref wi, defImg);
            }

            MainNd.Nodes.Add(wi);
        }





        System.ComponentModel.IContainer components;

        /// <summary>
        /// The ImageList set up here becomes the tree's ImageList, so the image keys from the
        /// loaders and the indexes from AddNode refer to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MyImages = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // MyImages
            // 
            this.MyImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.MyImages.ImageSize = new System.Drawing.Size(16, 16);
            this.MyImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // HjAutoTreeView
            // 
            this.ImageIndex = 0;
            this.ImageList = this.MyImages;
            this.LineColor = System.Drawing.Color.Gray;
            this.SelectedImageIndex = 0;
            this.ShowLines = false;
            this.ResumeLayout(false);
        }
        public System.Windows.Forms.ImageList MyImages;

    }
}
