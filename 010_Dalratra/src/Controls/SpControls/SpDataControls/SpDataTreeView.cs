/*
 * Keeps a WinForms tree's contents in a database table keyed by one main record value, with column
 * names set through string properties. It has two modes, chosen by SaveTreeNodes. In checked mode
 * the tree is built elsewhere, and only checked nodes are written, each with its record ID and any
 * ExtraToSave columns. In tree mode every node is inserted under its parent's generated identity,
 * and each node's Tag collection is stored as property rows with type -1. SaveData can delete the
 * existing rows first and then calls the mode's writer, while LoadData calls the matching reader;
 * isLoading links the loader to the AfterCheck handler.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Customize;
using System.ComponentModel;
using Dalratra.Controls.VSControls;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.SpControls.SpDataControls
{
    public class SpDataTreeView : YXTreeView
    {
        /// <summary>
        /// Name/value pairs added as extra columns to every checked-node insert; the constructor
        /// replaces the null default with an empty collection.
        /// </summary>
        public StringAndObjectCollection ExtraToSave = null;
        /// <summary>
        /// Backing field for FullTreeCheck: when true, a check still spreads to the node's
        /// descendants during LoadCheckedNodes.
        /// </summary>
        bool OfullTreeCheck = false;
        
        private ObdavoContexMenuStrip contextMenu;
        private string saveInTable = "";
        private string textField = "";
        private string typeField = "";
        private int typeID = 0;
        private string mainField = "";
        private string parentIDField = "";
        private string recordIDField = "";
        private bool saveTagAsProperty = false;
        private bool saveTreeNodes = false;
        private string checkedField = "";
        private bool autoDeleteData = true;
        private bool isLoading = false;
        private bool recordIDIsGuide = false;
        private string propertyTextField = "";
        private string propertyNumberField = "";
        private string propertyGuideField = "";
        private string propertyNameField = "";
        private string imageIndexField = "";

        public SpDataTreeView()
            : base()
        {
            this.AfterCheck += new TreeViewEventHandler(SpDataTreeView_AfterCheck);
            this.ExtraToSave = new StringAndObjectCollection();
        }

        /// <summary>
        /// Spreads a node's checked state to its whole subtree.
        /// </summary>
        void SpDataTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Outside loading a check always spreads; while LoadCheckedNodes restores saved checks
            // it spreads only with FullTreeCheck, so a saved parent does not check children that
            // were not saved.
            if ((!this.isLoading) || (this.OfullTreeCheck))
                CheckChildren(e.Node);
        }

        void CheckChildren(TreeNode SourceNode)
        {
            foreach (TreeNode item in SourceNode.Nodes)
            {
                // Setting a child's Checked can raise AfterCheck again, but the explicit recursion
                // on the next line reaches the whole subtree either way.
                item.Checked = SourceNode.Checked;
                CheckChildren(item);
            }
        }

        public bool FullTreeCheck
        {
            get { return this.OfullTreeCheck; }
            set { this.OfullTreeCheck = value; }
        }

        public ObdavoToolStripItem AddMenuItem(string Trm)
        {
            return this.AddMenuItem("",Trm);
        }

        public ObdavoToolStripItem AddMenuItem(string MnName, string Trm)
        {
            // The menu is created on the first AddMenuItem call and takes RightToLeft as it is at
            // that moment; later changes to the tree's RightToLeft are not copied to it.
            if (this.contextMenu == null)
            {
                this.contextMenu = new ObdavoContexMenuStrip();
                this.contextMenu.RightToLeft = this.RightToLeft;
                this.contextMenu.PrepareMe();
                this.ContextMenuStrip = this.contextMenu;
            }
            return this.contextMenu.AddButton(MnName,Trm);
        }

        [Category("SpData")]
        public string SaveInTable
        {
            get { return this.saveInTable; }
            set { this.saveInTable = value; }
        }

        [Category("SpData")]
        public string TextField
        {
            get { return this.textField; }
            set { this.textField = value; }
        }

        [Category("SpData")]
        public string TypeField
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [Category("SpData")]
        public int TypeID
        {
            get { return this.typeID; }
            set { this.typeID = value; }
        }

        [Category("SpData")]
        public string MainField
        {
            get { return this.mainField; }
            set { this.mainField = value; }
        }

        [Category("SpData")]
        public string ParentIDField
        {
            get { return this.parentIDField; }
            set { this.parentIDField = value; }
        }

        [Category("SpData")]
        public string RecordIDField
        {
            get { return this.recordIDField; }
            set { this.recordIDField = value; }
        }

        [Category("SpData")]
        public bool SaveTagAsProperty
        {
            get { return this.saveTagAsProperty; }
            set { this.saveTagAsProperty = value; }
        }

        [Category("SpData")]
        public bool SaveTreeNodes
        {
            get { return this.saveTreeNodes; }
            set { this.saveTreeNodes = value; }
        }

        [Category("SpData")]
        public string CheckedField
        {
            get { return this.checkedField; }
            set { this.checkedField = value; }
        }

        /// <summary>
        /// Resets the tree for a blank record. Tree mode drops every node. Checked mode keeps the
        /// fixed structure and only clears the checks.
        /// </summary>
        public void NewRecord()
        {
            if (saveTreeNodes) this.Nodes.Clear();
            else UncheckNodes(null);
        }

        public bool AutoDeleteData
        {
            get { return this.autoDeleteData; }
            set { this.autoDeleteData = value; }
        }

        public void SaveData(string MainGD)
        {
            if (this.AutoDeleteData)
            {
                // Example: with table T, main field M and MainGD a'b, this gives DELETE FROM T
                // WHERE M='a''b'.
                string SQLtxt = "DELETE FROM " + this.saveInTable + " WHERE " + this.mainField + "='" + SqlText(MainGD) + "'";
                if (!Functions.NoText(this.typeField))
                    SQLtxt += " AND (" + this.typeField + "=" + this.typeID + " OR " + this.typeField + "=-1)";
                Functions.ExcuteThis(SQLtxt);
            }
            if (saveTreeNodes) SaveTreeNodesData(MainGD);
            else SaveCheckedNodes(MainGD);
        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string Vl)
        {
            return Functions.CString(Vl).Replace("'", "''");
        }

        void SaveCheckedNodes(string MainGD)
        {
            // Checked mode stores only record IDs, so with no record ID column nothing is written.
            if (Functions.NoText(this.recordIDField)) return;
            // The foreach cast requires every root node to be an SpTreeNode, or it throws
            // InvalidCastException.
            foreach (SpTreeNode SoNode in this.Nodes)
            {
                SaveCheckedNode(MainGD, SoNode);
            }
        }

        /// <summary>
        /// Inserts one row for a checked node, then recurses into all its children whatever the
        /// node's own state, so a checked child under an unchecked parent is still saved.
        /// </summary>
        private void SaveCheckedNode(string MainGD, SpTreeNode WS)
        {
            if (WS.Checked)
            {
                string SVl = this.mainField + "," + this.recordIDField;
                string KVl = "'" + SqlText(MainGD) + "','" + SqlText(WS.RecordID) + "'";
                foreach (StringAndObject Stx in ExtraToSave.Items)
                {
                    // Extras with an empty value are left out of both the column list and the
                    // value list, so the two stay aligned.
                    if (!Functions.NoText(Stx.Value))
                    {
                        SVl += "," + Stx.Name;
                        KVl += ",'" + Functions.CString(Stx.Value).Replace("'", "''") + "'";
                    }
                }
                Functions.InsertValues(this.saveInTable, SVl, KVl);
            }
            foreach (SpTreeNode nnode in WS.Nodes)
            {
                SaveCheckedNode(MainGD, nnode);
            }
        }

        /// <summary>
        /// Roots are passed parent 0, which SaveNode turns into no parent column. This matches the
        /// loader's root filter of 0 or NULL.
        /// </summary>
        void SaveTreeNodesData(string MainGD)
        {
            foreach (SpTreeNode i in this.Nodes)
            {
                SaveNode(0, i, MainGD);
            }
        }

        public void LoadData(string MainGD)
        {
            if (this.saveTreeNodes) LoadTreeNodes(MainGD);
            else LoadCheckedNodes(MainGD);
        }

        private void LoadCheckedNodes(string MainGD)
        {
            // The flag stays set until every saved check is restored, so AfterCheck does not
            // spread these checks to the children.
            this.isLoading = true;
            UncheckNodes(null);
            TBReader TbRd = Functions.GetTBReader("SELECT " + recordIDField +
                " FROM " + saveInTable + " WHERE " + this.mainField + "='" + SqlText(MainGD) + "'", DataAccessingType.LocalPersonalDatabase);
            while (TbRd.Read())
            {
                // Find matches TreeNode.Name at any depth, so nodes must be named with their
                // record ID; every node with that name gets checked.
                TreeNode[] TrOg = this.Nodes.Find(TbRd.GetString(this.recordIDField), true);
                foreach (TreeNode jS in TrOg)
                {
                    jS.Checked = true;
                }
            }
            this.isLoading = false;
        }

        /// <summary>
        /// A null argument starts from the root collection. Otherwise only the descendants of mn
        /// are cleared, not mn itself.
        /// </summary>
        private void UncheckNodes(TreeNode mn)
        {
            if (mn == null)
            {
                foreach (TreeNode uMn in this.Nodes)
                {
                    if (uMn.Checked) uMn.Checked = false;
                    UncheckNodes(uMn);
                }
            }
            else
            {
                foreach (TreeNode fDGh in mn.Nodes)
                {
                    if (fDGh.Checked) fDGh.Checked = false;
                    UncheckNodes(fDGh);
                }
            }
        }

        private void LoadTreeNodes(string MainGD)
        {
            // Only called in tree mode, so NewRecord clears all nodes before they are rebuilt.
            this.NewRecord();
            string KbLnn = "SELECT * FROM " + saveInTable + " WHERE " + this.mainField + "='" + SqlText(MainGD) + "'";
            if (!Functions.NoText(this.typeField)) KbLnn += " AND " + this.typeField + " = " + this.typeID;
            // Reading in ID order keeps siblings in the order they were inserted.
            KbLnn += " ORDER BY ID";
            TBReader TbRd = Functions.GetTBReader(KbLnn, DataAccessingType.LocalPersonalDatabase);
            // A second reader holds this main key's property rows, the type -1 rows written by
            // SaveProperties.
            TBReader TbSub = Functions.GetTBReader("SELECT * FROM " + saveInTable + " WHERE " +
                this.mainField + "='" + SqlText(MainGD) + "' AND " + this.typeField + "=-1", DataAccessingType.LocalPersonalDatabase);
            // Roots are the rows whose parent is 0 or NULL, since SaveNode leaves the parent
            // column out for top-level nodes.
            FillNodes(TbRd, TbSub, TbRd.GetTable(this.parentIDField + "=0 OR " + this.parentIDField + " IS NULL"), this.Nodes);
        }

        /// <summary>
        /// Builds one SpTreeNode per row and adds it to the collection. Its Tag is filled from the
        /// property rows whose parent equals the row's ID, then the method recurses over the node
        /// rows with that same parent ID. The recursion goes as deep as the stored tree.
        /// </summary>
        private void FillNodes(TBReader TbRd, TBReader TbSub, System.Data.DataTable drSg, TreeNodeCollection spNd)
        {
            foreach (System.Data.DataRow dr in drSg.Rows)
            {
                SpTreeNode SvTN = new SpTreeNode();
                // RecordID is restored only in GUID mode, which is the only mode in which SaveNode
                // writes it.
                if (this.recordIDIsGuide) SvTN.RecordID = Functions.CString(dr[recordIDField]);
                if (!Functions.NoText(this.textField)) SvTN.Text = Functions.CString(dr[textField]);
                if (!Functions.NoText(this.imageIndexField))
                {
                    SvTN.ImageIndex = Functions.CInt(dr[imageIndexField]);
                    SvTN.SelectedImageIndex = SvTN.ImageIndex;
                }
                if (!Functions.NoText(this.checkedField)) SvTN.Checked = Functions.CBoolean(dr[this.checkedField]);
                spNd.Add(SvTN);
                SvTN.Tag = LoadProperties(TbSub.GetTable(this.parentIDField + "=" + Functions.CInt(dr["ID"])), TbRd);
                FillNodes(TbRd, TbSub, TbRd.GetTable(this.parentIDField + "=" + Functions.CInt(dr["ID"])), SvTN.Nodes);
            }
        }

        /// <summary>
        /// Picks each property's type from the first filled column: text, then GUID as SearshData,
        /// otherwise the number column as Number. Example: empty text and a GUID of x gives
        /// SearshData with value x. Value2 gets any related table, and a table with columns changes
        /// the type to Table.
        /// </summary>
        private StringAndObjectCollection LoadProperties(System.Data.DataTable drSg, TBReader RdTb)
        {
            StringAndObjectCollection SCl = new StringAndObjectCollection();
            foreach (System.Data.DataRow dr in drSg.Rows)
            {
                object vl = null;
                XtrColType tpe = XtrColType.Number;
                if (!Functions.NoText(dr[propertyTextField]))
                {
                    tpe = XtrColType.Text;
                    vl = dr[propertyTextField];
                }
                else if (!Functions.NoText(dr[propertyGuideField]))
                {
                    tpe = XtrColType.SearshData;
                    vl = dr[propertyGuideField];
                }
                else vl = dr[propertyNumberField];
                StringAndObject NewSo = new StringAndObject(Functions.CString(dr[propertyNameField]), vl, tpe);
                NewSo.Value2 = GetRelatedObject(Functions.CInt(dr["ID"]), Functions.CInt(dr["Type"]), RdTb);
                if (NewSo.Value2 is yDataTable)
                    if (((yDataTable)NewSo.Value2).ColsCount > 0) NewSo.ValueType = XtrColType.Table;
                SCl.Items.Add(NewSo);
            }
            return SCl;
        }

        /// <summary>
        /// Only the Table type gives an object. Each row of XtraOBDataTable with this ID fills the
        /// next row index of a yDataTable with its four _C columns. Every other type returns null.
        /// </summary>
        public object GetRelatedObject(int ID, int CType, TBReader ADt)
        {
            switch ((XtrColType)CType)
            {
                case XtrColType.Table:
                    int Rw = 0;
                    yDataTable DtTbl = new yDataTable();
                    foreach (System.Data.DataRow dr in ADt.GetTable("SELECT * FROM XtraOBDataTable WHERE ID=" + ID).Rows)
                    {
                        DtTbl[Rw, "_C1"] = dr["_C1"];
                        DtTbl[Rw, "_C2"] = dr["_C2"];
                        DtTbl[Rw, "_C3"] = dr["_C3"];
                        DtTbl[Rw, "_C4"] = dr["_C4"];
                        Rw++;
                    }
                    return DtTbl;
                default:
                    break;
            }
            return null;
        }

        [Category("SpData")]
        public bool RecordIDIsGuide
        {
            get { return this.recordIDIsGuide; }
            set { this.recordIDIsGuide = value; }
        }

        [Category("SpData")]
        public string PropertyTextField
        {
            get { return this.propertyTextField; }
            set { this.propertyTextField = value; }
        }

        [Category("SpData")]
        public string PropertyNumberField
        {
            get { return this.propertyNumberField; }
            set { this.propertyNumberField = value; }
        }

        [Category("SpData")]
        public string PropertyGuideField
        {
            get { return this.propertyGuideField; }
            set { this.propertyGuideField = value; }
        }

        [Category("SpData")]
        public string PropertyNameField
        {
            get { return this.propertyNameField; }
            set { this.propertyNameField = value; }
        }

        [Category("SpData")]
        public string ImageIndexField
        {
            get { return this.imageIndexField; }
            set { this.imageIndexField = value; }
        }

        private void SaveNode(int spv, SpTreeNode sNode, string GDs)
        {
            string SCd = this.MainField;
            string SVl = "'" + SqlText(GDs) + "'";
            if (this.recordIDIsGuide)
            {
                SCd += "," + this.recordIDField;
                // A node without a record ID gets a new GUID, written back to the node so that
                // later saves reuse it.
                if (Functions.NoText(sNode.RecordID)) sNode.RecordID = Guid.NewGuid().ToString();
                SVl += ",'" + SqlText(sNode.RecordID) + "'";                
            }
            if (!Functions.NoText(this.typeField))
            {
                SCd += "," + this.typeField;
                SVl += "," + this.typeID;
            }
            // Roots arrive with spv 0, so their parent column is left to the table's default,
            // which the loader's 0-or-NULL filter accepts.
            if (spv > 0)
            {
                SCd += "," + this.parentIDField;
                SVl += "," + spv;
            }
            if (!Functions.NoText(this.imageIndexField))
            {
                SCd += "," + this.imageIndexField;
                SVl += "," + sNode.ImageIndex;
            }
            if (!Functions.NoText(this.textField))
            {
                SCd += "," + this.TextField;
                SVl += ",'" + sNode.Text.Replace("'", "''") + "'";                
            }
            // Only checked nodes write the checked column; unchecked ones leave it to the column
            // default.
            if (sNode.Checked && !Functions.NoText(this.checkedField))
            {
                SCd += "," + this.checkedField;
                SVl += ",TRUE";
            }
            Functions.InsertValues(123, SCd, SVl);
            spv = (int)Functions.GetNumber("SELECT @@IDENTITY", DataAccessingType.LocalPersonalDatabase);
            // spv now holds this node's identity, so properties and children link to it rather
            // than to the incoming parent.
            if (sNode.Tag is StringAndObjectCollection)
                SaveProperties(spv, GDs, (StringAndObjectCollection)sNode.Tag);
            foreach (SpTreeNode iSn in sNode.Nodes)
            {
                SaveNode(spv, iSn, GDs);
            }
        }

        /// <summary>
        /// Writes one insert per table row: the four fixed columns, then one column for each table
        /// column, with values formatted by ValueToSQLText.
        /// </summary>
        private void SaveTable(string Tbl, int ID, string GD, yDataTable DtB)
        {
            foreach (yDataRow dr in DtB.Rows)
            {
                string cln = this.mainField + "," + this.parentIDField + "," + this.typeField + "," + this.propertyNameField;
                string vls = "'" + SqlText(Tbl) + "'," + ID + "," + this.typeID + ",'" + Functions.CString(GD).Replace("'", "''") + "'";
                foreach (yDataColumn dc in DtB.Cols)
                {
                    cln += "," + dc.Name;
                    vls += "," + Functions.ValueToSQLText(dr[dc]);
                }
                Functions.InsertValues(123, cln, vls, true);
            }
        }

        /// <summary>
        /// Each property with a non-empty value becomes a row under the node's ID, with type -1 and
        /// a type code taken from ValueType. The value goes to the column for that type. A Table
        /// property has no value column, and its rows are saved after the property row is inserted.
        /// </summary>
        private void SaveProperties(int spv, string GD, StringAndObjectCollection sAOs)
        {
            foreach (StringAndObject SA in sAOs.Items)
            {
                if (!Functions.NoText(SA.Value))
                {
                    object objT = null;
                    string cln = this.mainField + "," + this.parentIDField + "," + this.typeField + "," + this.propertyNameField + ",'Type'";
                    string vls = "'" + SqlText(GD) + "'," + spv + ",-1,'" + Functions.CString(SA.Name).Replace("'", "''") + "'," + (byte)SA.ValueType;
                    switch (SA.ValueType)
                    {
                        case XtrColType.Table:
                            // Uses Value first and falls back to Value2, which is where
                            // LoadProperties puts a loaded table.
                            if (SA.Value is yDataTable) objT = SA.Value;
                            else if (SA.Value2 is yDataTable) objT = SA.Value2;
                            break;
                        case XtrColType.SearshData:
                            cln += "," + propertyGuideField;
                            vls += ",'" + Functions.CString(SA.Value).Replace("'", "''") + "'";
                            break;
                        case XtrColType.Number:
                            cln += "," + propertyNumberField;
                            double CVl = Functions.CNumber(SA.Value);
                            vls += "," + CVl;
                            break;
                        default:
                            cln += "," + propertyTextField;
                            vls += ",'" + Functions.CString(SA.Value).Replace("'", "''") + "'";
                            break;
                    }
                    Functions.InsertValues(123, cln, vls, true);
                    // Runs after the property insert so that @@IDENTITY refers to the property row
                    // just written.
                    if (objT is yDataTable)
                    {
                        SaveTable(GD, (int)Functions.GetNumber("SELECT @@IDENTITY", DataAccessingType.LocalPersonalDatabase), SA.Name, (yDataTable)objT);
                    }
                }
            }
        }
    }
}
