/*
 * Keeps a tree of bill groups and items in step with BILGTITC rows for the current guide.
 * LoadBillTree checks each node whose Name matches a row with GC_BGC1248=1. ReloadBills writes the
 * tree's checks back to those rows and then calls SetBillGroupsAndItems. Bulk check changes run
 * with billTree.InCheck set to true. The constructor also adds a hidden column-editing button
 * whose dialog result is kept in columnSaveKey.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Tools.RelatedForms;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class BillsManagment : FormDataEntry
    {
        /// <summary>
        /// Clears every check in the tree, setting InCheck around the bulk change the same way
        /// LoadBillTree does.
        /// </summary>
        private void CollapseAllNodes()
        {
            billTree.InCheck = true;
            for (int i = 0; i < billTree.Nodes.Count; i++) SetInsertedClass(billTree.Nodes[i]);
            billTree.InCheck = false;
        }
        
        /// <summary>
        /// Walks depth-first and unchecks t and all of its descendants.
        /// </summary>
        private void SetInsertedClass(TreeNode t)
        {
            t.Checked = false;
            for (int i = 0; i < t.Nodes.Count; i++) SetInsertedClass(t.Nodes[i]);
        }
        
        /// <summary>
        /// Order matters: every flag for the guide is reset to 0, each checked node then sets its
        /// own row back to 1, and only after that does SetBillGroupsAndItems run on the updated
        /// flags.
        /// </summary>
        private void ReloadBills()
        {
            Functions.ExcuteThis("UPDATE GLOBAL SET QT_0=0 WHERE GUIDE='" + CurrentGuide + "'");
            Functions.ExcuteThis("UPDATE BILGTITC SET GC_BGC1248=0 WHERE GUIDE='" + CurrentGuide + "'");
            for (int i = 0; i < billTree.Nodes.Count; i++) GetInsertedClass(billTree.Nodes[i]);
            Dalratra.Classes.DatabaseVoids.SetBillGroupsAndItems(CurrentGuide);
        }
        
        private void LoadBillTree()
        {
            billTree.InCheck = true;
            // One DataView over this result is shared by every LoadNodes call, and each call
            // replaces its RowFilter.
            DataTable t = Dalratra.Classes.Functions.GetTable("SELECT * FROM BILGTITC WHERE GC_BGC1248=1 AND GUIDE='" + CurrentGuide + "' ORDER BY ID_0", DataAccessingType.Normal);
            DataView v = new DataView(t);
            for (int i = 0; i < billTree.Nodes.Count; i++) LoadNodes(billTree.Nodes[i], t, v);
            billTree.InCheck = false;
            searchInput.AllowSearch = true;
            // Lists rows with IL_0=2 together with their group name, sorted by the third column,
            // BNAME. The current value is read from TC_BIC0 in GLOBAL.
            searchInput.SearchSource = "SELECT B.ID_0 as ID, B.TD_0 as BCODE, B.TD_1 as BNAME, G.TD_0 as GNAME FROM BILGTITC B INNER JOIN BILGRC G ON B.GC_BGC1248=G.GC_BGC1248 WHERE B.IL_0=2 AND B.GUIDE='" + CurrentGuide + "' ORDER BY 3 ASC";
            searchInput.Value = Dalratra.Classes.Functions.GetString("SELECT TC_BIC0 FROM GLOBAL WHERE GUIDE='" + CurrentGuide + "'", DataAccessingType.Direct);
        }
        
        /// <summary>
        /// A node's Name holds an ID_0 value. For example, a node named "15" ends up checked only
        /// if row 15 was among the flagged rows.
        /// </summary>
        private void LoadNodes(TreeNode c, DataTable t, DataView v)
        {
            v.RowFilter = "[ID_0]='" + c.Name + "'";
            c.Checked = (v.Count > 0);
            for (int i = 0; i < c.Nodes.Count; i++) LoadNodes(c.Nodes[i], t, v);
        }
        
        private void GetInsertedClass(TreeNode c)
        {
            // Only checked nodes are written; ReloadBills sets every entry back to 0 beforehand,
            // so unchecked entries stay at 0.
            if (c.Checked) Functions.ExcuteThis("UPDATE BILGTITC SET GC_BGC1248=1 WHERE ID_0=" + c.Name + " AND GUIDE='" + CurrentGuide + "'");
            // Children are visited whatever the parent's state, so a checked child under an
            // unchecked parent is still written.
            for (int i = 0; i < c.Nodes.Count; i++) GetInsertedClass(c.Nodes[i]);
        }
        
        private void SetupBillTree()
        {
            // PrepareMe is called only after the table and field bindings are set and the tree has
            // been docked inside expando.
            billTree.TableName = "BILGTITC";
            billTree.MainField = "TD_1";
            billTree.TextField1 = "TD_0";
            billTree.TextField2 = "ID_0";
            billTree.Dock = DockStyle.Fill;
            expando.Controls.Add(billTree);
            expando.Height = 200;
            billTree.PrepareMe();
            explorerTree.Controls.Add(expando);
            expando.Text = Translator.Term("BillsGroupsAndItems");
        }
        
        public BillsManagment() : base() //constructor
        {
            components = null;
            expando  = new ObdavoExpando();
            billTree = new CompleteTree();
            editColumnsButton = new global::Elegant.Ui.Button();
            columnSaveKey = new BoolAnd5StringsInt();
            isLoaded = false;

            InitializeComponent();
            optionsPanel.Visible = false;
            firstSearch.QuickLeft = secondSearch.QuickLeft = 35;
            editColumnsButton.Size = new System.Drawing.Size(135, 23);
            // Placed 314 px to the right of nameInput's left edge and 68 px above the form's
            // bottom, anchored bottom-right. It is added to the panel hidden.
            editColumnsButton.Location = new System.Drawing.Point(this.nameInput.Left + 314, this.Height - 68);
            editColumnsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.obdavoPanel1.Controls.Add(this.editColumnsButton);
            editColumnsButton.Click += editColumnsButton_Click;
            this.editColumnsButton.Visible = false;
            editColumnsButton.Text = Dalratra.Classes.ProgramLanguage.Term("EditColumns");
            InitializeControls();
        }

        void editColumnsButton_Click(object sender, EventArgs e)
        {
            BoolAnd5StringsInt information = new FrmEditCols().ShowMe(ICardType.NormalBills, CurrentGuide);
            // columnSaveKey is replaced only when the dialog returns BoolValue true. Otherwise the
            // earlier value stays.
            if (information.BoolValue) columnSaveKey = information;
        }
    }
}
