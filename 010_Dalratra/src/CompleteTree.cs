/*
 * Shows records from a self-referencing table as a checkable tree, optionally with slave records
 * hanging under each main node, and saves or restores which nodes are checked for a given owner
 * ID. Main nodes (image index 0) are built from rows of tableName, linked by MainField pointing at
 * a parent's CardGuide; slave nodes (image index 1) come from Slavetable and are added under their
 * main node. Children are loaded lazily through AutoCheckSlaves, which is called on load, on
 * selection, on save and on restore, so every path first makes sure a node's children exist before
 * using them. Check cascades run in the AfterCheck handler and are suppressed while InCheck is
 * true. PrepareMe must run after the field and table properties are set, because it fixes whether
 * slaves are used and may load the tree.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dalratra
{
    namespace Controls
    {
        namespace ViewData
        {
            public partial class CompleteTree : Dalratra.Controls.EnterData.ViewData.Tree.HjTreeView
            {
                #region SelfDeclared
                /// <summary>
                /// Set to true by every AfterCheck event and reset to false at the end of LoadData,
                /// so it reports user changes made since the last restore.
                /// </summary>
                public bool ValueChanged;
                private bool m_AutoFillData; public bool AutoFillData { get { return m_AutoFillData; } set { m_AutoFillData = value; } }
                private string m_SaveMainField; public string SaveMainField { get { return m_SaveMainField; } set { m_SaveMainField = value; } }
                private string m_SaveCardField; public string SaveCardField { get { return m_SaveCardField; } set { m_SaveCardField = value; } }
                private string m_SlaveSaveCardField; public string SlaveSaveCardField { get { return m_SlaveSaveCardField; } set { m_SlaveSaveCardField = value; } }
                private string m_SaveMainGroupField; public string SaveMainGroupField { get { return m_SaveMainGroupField; } set { m_SaveMainGroupField = value; } }
                private string m_SlaveSaveInTable; public string SlaveSaveInTable { get { return m_SlaveSaveInTable; } set { m_SlaveSaveInTable = value; } }
                private string m_SlaveSaveMainField; public string SlaveSaveMainField { get { return m_SlaveSaveMainField; } set { m_SlaveSaveMainField = value; } }
                private string m_SaveInTable; public string SaveInTable { get { return m_SaveInTable; } set { m_SaveInTable = value; } }
                /// <summary>
                /// Appended directly after the WHERE condition when loading root or all nodes, so
                /// it must begin with a space, such as " ORDER BY ...".
                /// </summary>
                public string MainOrderBy = "";
                /// <summary>
                /// TreeOrderBy is appended the same way to the cached full-table query and to each
                /// slave query.
                /// </summary>
                public string TreeOrderBy = ""; private string m_OrderColumn; public string OrderColumn { get { return m_OrderColumn; } set { m_OrderColumn = value; } }
                private bool m_AutoCheck = true; public bool AutoCheck { get { return m_AutoCheck; } set { m_AutoCheck = value; } }
                /// <summary>
                /// Re-entrancy guard: while true, TreeViewEvent does no cascading, so setting
                /// Checked from code does not spread to children or parents.
                /// </summary>
                public bool InCheck = false;
                private bool TreeIsReady = false; public bool TreeReady { get { return TreeIsReady; } }
                private bool m_FullAutoLoad = false; public bool FullAutoLoad { get { return m_FullAutoLoad; } set { m_FullAutoLoad = value; } }
                private string m_Slavetable = ""; public string Slavetable { get { return m_Slavetable; } set { m_Slavetable = value; } }
                /// <summary>
                /// Fixed by PrepareMe from Slavetable; when false, AutoCheckSlaves never adds slave
                /// nodes.
                /// </summary>
                bool m_HasSlaveDetail = false;
                private System.Windows.Forms.ImageList ImageList1;
                private System.ComponentModel.IContainer components;
                private string m_SlaveMainField = ""; public string SlaveMainField { get { return m_SlaveMainField; } set { m_SlaveMainField = value; } }
                private string m_SlaveCardGuide = ""; public string SlaveCardGuide { get { return m_SlaveCardGuide; } set { m_SlaveCardGuide = value; } }
                private string m_CardGuide; public string CardGuide { get { return m_CardGuide; } set { m_CardGuide = value; } }
                private string m_MainField; public string MainField { get { return m_MainField; } set { m_MainField = value; } }
                private string m_TextField1 = ""; public string TextField1 { get { return m_TextField1; } set { m_TextField1 = value; } }
                private string m_SlaveTextField1 = ""; public string SlaveTextField1 { get { return m_SlaveTextField1; } set { m_SlaveTextField1 = value; } }
                private string m_SlaveTextField2 = ""; public string SlaveTextField2 { get { return m_SlaveTextField2; } set { m_SlaveTextField2 = value; } }
                private string m_TextField2 = ""; public string TextField2 { get { return m_TextField2; } set { m_TextField2 = value; } }
                private bool m_DefaultChecked = true; public bool DefaultChecked { get { return m_DefaultChecked; } set { m_DefaultChecked = value; } }
                private DataTable m_DataTable;
                /// <summary>
                /// Loaded with one query on first use and cached; later calls return the same rows,
                /// so it does not pick up database changes made after that.
                /// </summary>
                private DataTable FDt
                {
                    get
                    {
                        if (m_DataTable == null) m_DataTable = Dalratra.Classes.Functions.GetTable(("SELECT * FROM " + tableName) + " WHERE 1=1" + TreeOrderBy);
                        return m_DataTable;
                    }
                }
                #endregion SelfDeclared

                #region Initialization
                public CompleteTree()
                {
                    InitializeComponent();
                    //To initialize the Controls Data
                    AutoFillData = true;
                    // Empty strings rather than null let the Length checks in SaveData, LoadData
                    // and SaveNode run before the caller sets these properties.
                    SaveMainField = SaveCardField = SlaveSaveCardField = SaveMainGroupField = SlaveSaveInTable = SlaveSaveMainField = SaveInTable = OrderColumn = "";
                    // Wires the check cascade; it fires for code-driven Checked changes too, which
                    // is why InCheck exists.
                    AfterCheck += TreeViewEvent;

                }
                /// <summary>
                /// Image index 0 marks main nodes and index 1 marks slave nodes; the rest of the
                /// class tells the two kinds apart by ImageIndex, not by type.
                /// </summary>
                private void InitializeComponent()
                {
                    this.components = new System.ComponentModel.Container();
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompleteTree));
                    this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
                    this.SuspendLayout();
                    // 
                    // ImageList1
                    // 
                    this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
                    this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
                    this.ImageList1.Images.SetKeyName(0, "");
                    this.ImageList1.Images.SetKeyName(1, "");
                    // 
                    // HjTreeView1
                    // 
                    this.CheckBoxes = true;
                    this.ImageIndex = 0;
                    this.ImageList = this.ImageList1;
                    this.SelectedImageIndex = 0;
                    this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
                    this.ResumeLayout(false);

                }
                #endregion

                #region Data
                /// <summary>
                /// Doubles single quotes so a value can sit inside a quoted SQL literal, for
                /// example O'Neil becomes O''Neil; null is passed back as null.
                /// </summary>
                private static string SqlText(string value)
                {
                    return value == null ? null : value.Replace("'", "''");
                }
                public void UpdateData(string MainID)
                {

                }
                /// <summary>
                /// Replaces all saved rows for MainID: it deletes them from both save tables first,
                /// then walks the tree and inserts one row per checked node.
                /// </summary>
                public void SaveData(string MainID)
                {

                    if (SaveInTable.Length > 0)
                    {
                        Dalratra.Classes.Functions.ExcuteThis(("DELETE FROM  " + SaveInTable) + " WHERE " + SaveMainField + " = '" + SqlText(MainID) + "'");
                    }
                    if (SlaveSaveInTable.Length > 0)
                    {
                        Dalratra.Classes.Functions.ExcuteThis(("DELETE FROM  " + SlaveSaveInTable) + " WHERE " + SlaveSaveMainField + " = '" + SqlText(MainID) + "'");
                    }
                    foreach (TreeNode n in this.Nodes)
                        SaveNode(null, MainID, n);
                }
                /// <summary>
                /// Restores checkboxes from saved rows for MainID, holding InCheck so that setting
                /// each node does not cascade onto its children.
                /// </summary>
                public void LoadData(string MainID)
                {
                    InCheck = true;
                    DataTable D = Dalratra.Classes.Functions.GetTable(("SELECT * FROM  " + SaveInTable) + " WHERE " + SaveMainField + " = '" + SqlText(MainID) + "'");
                    if (D.Rows.Count > 0)
                    {
                        // An empty view stands in for the slave rows when no slave save table is
                        // configured.
                        DataTable F = new DataTable();
                        DataView MainDt = new DataView(F);
                        if (SlaveSaveInTable.Length > 0)
                        {
                            F = Dalratra.Classes.Functions.GetTable(("SELECT * FROM  " + SlaveSaveInTable) + " WHERE " + SlaveSaveMainField + " = '" + SqlText(MainID) + "'");
                            MainDt = new DataView(F);
                        }
                        DataView dD = new DataView(D);
                        // Any exception while walking the nodes is swallowed, leaving the nodes
                        // handled so far restored and the rest as they were.
                        try
                        {
                            foreach (TreeNode n in this.Nodes) loadNode(n, dD, MainDt);
                        }
                        catch { }
                    }
                    else
                    {
                        // With no saved rows the guard is lowered first, so unchecking each root
                        // cascades through TreeViewEvent and clears its whole branch when
                        // AutoCheck is on.
                        InCheck = false;
                        foreach (TreeNode n in this.Nodes) n.Checked = false;
                    }
                    InCheck = false;
                    // Cleared last because the checks above raise AfterCheck, which sets
                    // ValueChanged to true.
                    ValueChanged = false;
                }
                /// <summary>
                /// A main node is checked when a saved row has its Name in SaveCardField; a slave
                /// node is checked when a saved slave row has its Name in SlaveSaveCardField.
                /// </summary>
                private void loadNode(TreeNode nd, DataView dD, DataView MainDt)
                {
                    if (nd.ImageIndex == 0)
                    {
                        dD.RowFilter = this.SaveCardField + "='" + nd.Name + "'";
                        nd.Checked = dD.Count > 0;
                        // Loads this node's children if they are missing, so a saved check on a
                        // branch never expanded can still be restored.
                        AutoCheckSlaves(nd);
                        foreach (TreeNode n in nd.Nodes)
                        {
                            loadNode(n, dD, MainDt);
                            // Depth limit: once a child deeper than level 100 is reached, the
                            // remaining siblings of that level are skipped.
                            if (n.Level > 100) return;
                        }
                    }
                    else
                    {
                        MainDt.RowFilter = this.SlaveSaveCardField + "='" + nd.Name + "'";
                        nd.Checked = MainDt.Count > 0;
                    }

                }
                /// <summary>
                /// NMain is the parent main node, or null for roots; it decides whether the group
                /// column is filled.
                /// </summary>
                private void SaveNode(TreeNode NMain, string ID, TreeNode n)
                {
                    if (n.ImageIndex == 0)
                    {
                        if (n.Checked)
                        {
                            // Example: root node A checked for ID M1 inserts M1 and A; if A is
                            // checked and SaveMainGroupField is G, its checked child B inserts M1,
                            // A and B into SaveMainField, G and SaveCardField.
                            if (NMain == null || !NMain.Checked) Dalratra.Classes.Functions.InsertValues(SaveInTable, SaveMainField + "," + SaveCardField, "'" + SqlText(ID) + "'" + ",'" + SqlText(n.Name) + "'");
                            else Dalratra.Classes.Functions.InsertValues(SaveInTable, SaveMainField + "," + (SaveMainGroupField.Length > 0 ? SaveMainGroupField + "," : "") + SaveCardField, "'" + SqlText(ID) + "'," + (SaveMainGroupField.Length > 0 ? "'" + SqlText(NMain.Name) + "'," : "") + "'" + SqlText(n.Name) + "'");
                        }
                        // Children not yet loaded are created here with the node's own checked
                        // state, so a checked branch is saved in full even if it was never
                        // expanded.
                        AutoCheckSlaves(n);
                        foreach (TreeNode nd in n.Nodes) SaveNode(n, ID, nd);
                    }
                    else
                    {
                        if (n.Checked)
                            Dalratra.Classes.Functions.InsertValues(SlaveSaveInTable, SlaveSaveMainField + "," + SlaveSaveCardField, "'" + SqlText(ID) + "'" + ",'" + SqlText(n.Name) + "'");
                    }
                }
                #endregion

                #region Loading
                public void LoadTreeData()
                {
                    // FullAutoLoad builds the whole tree now; otherwise only roots are built and
                    // deeper levels load on demand.
                    if (FullAutoLoad) LoadAllNodes(); else LoadMain();
                    TreeIsReady = true;
                }
                /// <summary>
                /// Builds every level of main nodes, all checked regardless of DefaultChecked, and
                /// adds no slave nodes.
                /// </summary>
                public void LoadAllNodes()
                {
                    this.Nodes.Clear();
                    Dalratra.Classes.TBReader R = Dalratra.Classes.Functions.GetTBReader("SELECT * FROM " + this.tableName + " WHERE 1=1" + this.MainOrderBy);
                    // Root rows are those with MainField null; LoadTreeNodes then recurses on rows
                    // whose MainField equals each row's CardGuide.
                    LoadTreeNodes(null, R, R.GetTable(this.MainField + " IS NULL"));
                    if (this.Nodes.Count > 0) this.SelectedNode = this.Nodes[0];
                }
                private void LoadTreeNodes(TreeNode NMain, Dalratra.Classes.TBReader T, DataTable t)
                {
                    foreach (DataRow r in t.Rows)
                    {
                        TreeNode nd = new TreeNode();
                        nd.Name = Dalratra.Classes.Functions.CString(r[this.CardGuide]);
                        if (this.TextField1.Length > 0) nd.Text = Dalratra.Classes.Functions.CString(r[this.TextField1]);
                        // With both text fields set, the node text is the two values joined by one
                        // space.
                        if (TextField2.Length > 0) nd.Text = (nd.Text + " ") + (Dalratra.Classes.Functions.CString(r[TextField2]));
                        nd.Checked = true;
                        nd.SelectedImageIndex = nd.ImageIndex = 0;
                        if (NMain == null) this.Nodes.Add(nd); else NMain.Nodes.Add(nd);
                        LoadTreeNodes(nd, T, T.GetTable(this.MainField + "='" + Dalratra.Classes.Functions.CString(r[this.CardGuide]) + "'"));
                    }
                }
                /// <summary>
                /// Builds only the root nodes, each with its direct children added by
                /// AutoCheckSlaves; nothing is loaded when tableName has no text.
                /// </summary>
                public void LoadMain()
                {
                    this.Nodes.Clear();
                    if (Dalratra.Classes.Functions.NoText(tableName)) return;
                    DataTable t = Dalratra.Classes.Functions.GetTable(("SELECT * FROM " + this.tableName) + " WHERE " + this.MainField + " IS NULL" + MainOrderBy);
                    foreach (DataRow r in t.Rows)
                    {
                        TreeNode nd = new TreeNode();
                        nd.Name = Dalratra.Classes.Functions.CString(r[this.CardGuide]);
                        if (this.TextField1.Length > 0) nd.Text = Dalratra.Classes.Functions.CString(r[this.TextField1]);
                        if (TextField2.Length > 0) nd.Text = (nd.Text + " ") + (Dalratra.Classes.Functions.CString(r[TextField2]));
                        nd.Checked = DefaultChecked;
                        nd.SelectedImageIndex = nd.ImageIndex = 0;
                        this.Nodes.Add(nd);
                        AutoCheckSlaves(nd);
                    }
                    if (this.Nodes.Count > 0) this.SelectedNode = this.Nodes[0];
                }
                /// <summary>
                /// Adds the direct children of a main node from the cached table, copying the
                /// parent's checked state, then its slave rows when slaves are in use.
                /// </summary>
                private void AutoCheckSlaves(TreeNode nd)
                {
                    // A node that already has children is left alone, which keeps repeated calls
                    // from adding duplicates.
                    if (nd.Nodes.Count > 0) return;
                    if (this.FDt.Columns.Count < 1) return;
                    DataView D = new DataView(this.FDt);
                    // Without a MainField column there is no parent link to filter on, so no
                    // children are added.
                    if (D.Table.Columns.IndexOf(this.MainField) < 0) return;
                    D.RowFilter = this.MainField + "='" + nd.Name + "'";
                    foreach (DataRow r in D.ToTable().Rows)
                    {
                        TreeNode n = new TreeNode();
                        n.Name = Dalratra.Classes.Functions.CString(r[this.CardGuide]);
                        if (this.TextField1.Length > 0) n.Text = Dalratra.Classes.Functions.CString(r[this.TextField1]);
                        if (TextField2.Length > 0) n.Text = (n.Text + " ") + (Dalratra.Classes.Functions.CString(r[TextField2]));
                        n.Checked = (nd.Checked);
                        n.SelectedImageIndex = n.ImageIndex = 0;
                        nd.Nodes.Add(n);
                    }
                    if (m_HasSlaveDetail)
                    {
                        CheckSlaveFromMain(nd);
                    }
                }
                private void TreeViewEvent(object sender, TreeViewEventArgs e)
                {
                    if (AutoCheck)
                    {
                        if (InCheck) return;
                        InCheck = true;
                        CheckAllSlaves(e.Node, e.Node.Checked);
                        // A slave node forces its parent main node to checked; because InCheck is
                        // still true, that does not cascade to the parent's other children.
                        if (e.Node.ImageIndex > 0) if (e.Node.Parent != null) e.Node.Parent.Checked = true;
                        InCheck = false;
                    }
                    ValueChanged = true;
                }


                /// <summary>
                /// Sets the node and each of its ancestors up to the root to the given state.
                /// </summary>
                private void OnCheckAll(TreeNode n, bool b)
                {
                    n.Checked = b; if (n.Parent != null) { OnCheckAll(n.Parent, b); }
                }
                /// <summary>
                /// Loads the grandchildren of the selected node, so the level below each visible
                /// child is ready before it is expanded.
                /// </summary>
                private void TV_AfterSelect(object sender, TreeViewEventArgs e)
                {
                    foreach (TreeNode n in e.Node.Nodes) { if (n.ImageIndex == 0) AutoCheckSlaves(n); }
                }
                #endregion

                public void PrepareMe()
                {
                    // Layout direction follows the program-wide language setting.
                    if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
                    {
                        this.RightToLeftLayout = true;
                        this.RightToLeft = RightToLeft.Yes;
                    }
                    else
                    {
                        this.RightToLeftLayout = false;
                        this.RightToLeft = RightToLeft.No;
                    }
                    this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
                    // Must be set before any nodes load, since AutoCheckSlaves reads it to decide
                    // whether to add slave nodes.
                    m_HasSlaveDetail = (this.Slavetable.Length > 0);
                    // AutoFillData is true from the constructor, so the tree loads here unless the
                    // caller turned it off first.
                    if (m_AutoFillData)
                    {
                        LoadTreeData();
                    }
                }
                #region Slaves
                /// <summary>
                /// Runs one query per main node and adds each matching slave row under it with
                /// image index 1, copying the node's checked state.
                /// </summary>
                private void CheckSlaveFromMain(TreeNode NMain)
                {
                    DataTable dD = Dalratra.Classes.Functions.GetTable(("SELECT * FROM " + this.Slavetable) + " WHERE " + this.SlaveMainField + "='" + SqlText(NMain.Name) + "'" + TreeOrderBy);
                    foreach (DataRow r in dD.Rows)
                    {
                        TreeNode nd = new TreeNode();
                        nd.Name = Dalratra.Classes.Functions.CString(r[this.SlaveCardGuide]);
                        if (this.SlaveTextField1.Length > 0) nd.Text = Dalratra.Classes.Functions.CString(r[this.SlaveTextField1]);
                        if (SlaveTextField2.Length > 0) nd.Text = (nd.Text + " ") + (Dalratra.Classes.Functions.CString(r[SlaveTextField2]));
                        nd.SelectedImageIndex = nd.ImageIndex = 1;
                        nd.Checked = NMain.Checked;
                        NMain.Nodes.Add(nd);
                    }
                }
                /// <summary>
                /// Sets every descendant, at any depth, to the given state.
                /// </summary>
                private void CheckAllSlaves(TreeNode n, bool b)
                {
                    foreach (TreeNode nd in n.Nodes)
                    {
                        nd.Checked = b; CheckAllSlaves(nd, b);
                    }
                }
                #endregion

                #region Tree
                /// <summary>
                /// MainNKy names the parent: Find searches the whole tree and takes the first
                /// match, and indexing [0] throws when no node has that key; an empty key adds a
                /// root.
                /// </summary>
                public Dalratra.Controls.SpControls.SpTreeNode AddNode(Dalratra.Controls.SpControls.SpTreeNode Nd, string MainNKy)
                {
                    if (MainNKy.Length > 0) this.Nodes.Find(MainNKy, true)[0].Nodes.Add(Nd); else this.Nodes.Add(Nd);
                    return Nd;
                }
                public TreeNode AddNode(string NKy, string NTerm, String ImgKey)
                {
                    return AddNode(NKy, NTerm, ImgKey, "");
                }
                public TreeNode AddNode(string NKy, string NTxt, String ImgKey, string MainNKy)
                {
                    if (MainNKy.Length > 0)
                    {
                        // ImgKey is used for both the normal and the selected image.
                        return this.Nodes.Find(MainNKy, true)[0].Nodes.Add(NKy, NTxt, ImgKey, ImgKey);
                    }
                    else
                    {
                        return this.Nodes.Add(NKy, NTxt, ImgKey, ImgKey);
                    }
                }
                #endregion
            }
        }
    }
}
