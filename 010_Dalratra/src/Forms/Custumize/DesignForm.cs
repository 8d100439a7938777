/*
 * Lets the user manage saved form designs grouped by card type. A tree lists fixed root
 * categories, with one child under its category for each row of the Registery table. The side
 * buttons create, open, delete, export and import designs against the node that is selected. Each
 * button that changes data calls GetSettings afterwards, which rebuilds the whole tree. CardType
 * turns the selected node's root into an ICardType value that picks which editor opens. When the
 * form closes, DatabaseOperations.LoadCustomizeForms is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterData.ViewData.Tree;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.Custumize
{
    /// <summary>
    /// Window for browsing and editing customized form designs; the tree on the left holds the
    /// categories and designs, and the buttons on the right act on the current selection.
    /// </summary>
    public class DesignForm : XtrForm
    {
        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        private XtrButton BtClose;
        private ObdavoSplitContainer obdavoSplitContainer1;
        /// <summary>
        /// Two-level tree: the roots are categories added by TreeViewSettings, and the children are
        /// Registery rows whose node Name is the row's Name column.
        /// </summary>
        private HjStyledTreeView treeViewBluePathOfExplorer1;
        private XtrButton BtNew;
        /// <summary>
        /// Labelled "Open" and wired to BtOpen_Click, not to a handler named after the field.
        /// </summary>
        private XtrButton BtDesign;
        private XtrButton BtDelete;
        private XtrButton BtImport;
        private XtrButton BtExport;

        #region Constructor
        /// <summary>
        /// The image setup below must come after InitializeComponent, because that call creates the
        /// tree view whose ImageList is filled here.
        /// </summary>
        public DesignForm()
        {
            components = null;
            InitializeComponent();

            // The list is emptied and given a 32x32 size before any images are added, so it holds
            // only the keys below at that size.
            treeViewBluePathOfExplorer1.ImageList.Images.Clear();
            treeViewBluePathOfExplorer1.ImageList.ImageSize = new Size(32, 32);

            // These keys are the image keys that TreeViewSettings and GetSettings pass to AddNode,
            // so a key used there must also be added here.
            treeViewBluePathOfExplorer1.ImageList.Images.Add("AgentsCards", ProgramIcons.CardsAgents);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("ArchiveCards", ProgramIcons.Picture004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("CostCentersImage", ProgramIcons.Picture004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("Projects", ProgramIcons.Picture004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("Branches", ProgramIcons.Picture004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("Items", ProgramIcons.Picture004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("ItemsGroups", ProgramIcons.Picture004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("Stores", ProgramIcons.Picture004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("EntryBills", Properties.Resources.Bills);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("StockTransfer", Properties.Resources.Pic002);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("Category", Properties.Resources.Pic004);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("DialogWindow", Properties.Resources.Pic060);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("Tools", Properties.Resources.Pic023);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("BoxView", Properties.Resources.Pic023);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("ListView", Properties.Resources.Pic023);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("NormalAccounts", ProgramIcons.CardsAccount);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("Users", Properties.Resources.Pic097);
            treeViewBluePathOfExplorer1.ImageList.Images.Add("CreditCards", Properties.Resources.Pic149);

            BtNew.SetResourceImage(Dalratra.Classes.ProgramResource.BtNew);
            BtDelete.SetResourceImage(Dalratra.Classes.ProgramResource.BtCancel);
            BtDesign.SetResourceImage(Dalratra.Classes.ProgramIcons.ServiceMaintenanceSittings);

            // Re-evaluates button visibility every time the tree selection changes.
            this.treeViewBluePathOfExplorer1.AfterSelect += new TreeViewEventHandler(this.SetVisibility);

            this.FormClosed += new FormClosedEventHandler(DesignForm_FormClosed);
        }

        /// <summary>
        /// Runs however the form is closed, so customize forms are loaded again after any edits
        /// made here.
        /// </summary>
        private void DesignForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            DatabaseOperations.LoadCustomizeForms();
        }    

        /// <summary>
        /// Design, Delete and Export act on a saved design, so they show only for child nodes
        /// (Level above 0). Selecting a root such as "Items" hides them, and selecting a design
        /// under it shows them. New and Import stay visible at all times.
        /// </summary>
        private void SetVisibility(object sender, TreeViewEventArgs e)
        {
            var enb = e.Node.Level > 0;
            BtDesign.Visible = enb;
            BtDelete.Visible = enb;
            BtExport.Visible = enb;
        }

        /// <summary>
        /// Rebuilds only the root level. The first AddNode argument is the node Name that CardType
        /// switches on and that GetSettings uses as parentKey, so these names must match both
        /// switches. The order also sets each root's Index, which CardType uses.
        /// </summary>
        private void TreeViewSettings()
        {
            treeViewBluePathOfExplorer1.Nodes.Clear();
            
            treeViewBluePathOfExplorer1.AddNode("NormalAccounts", Translator.Term("د Account cards"), "NormalAccounts");
            treeViewBluePathOfExplorer1.AddNode("AgentsCards", Translator.Term("د العملاء"), "AgentsCards");            
            treeViewBluePathOfExplorer1.AddNode("ArchiveCards", Translator.Term("د تصنيفات الحسابات"), "ArchiveCards");            
            // The node name and image key differ here: the node is "CostCenters" and the image is
            // "CostCentersImage".
            treeViewBluePathOfExplorer1.AddNode("CostCenters", Translator.Term("Cost Centers"), "CostCentersImage");
            treeViewBluePathOfExplorer1.AddNode("Projects", Translator.Term("Projects"), "Projects");
            treeViewBluePathOfExplorer1.AddNode("Branches", Translator.Term("Branches"), "Branches");
            treeViewBluePathOfExplorer1.AddNode("Items", Translator.Term("Items"), "Items");
            treeViewBluePathOfExplorer1.AddNode("ItemsGroups", Translator.Term("Items Groups"), "ItemsGroups");
            treeViewBluePathOfExplorer1.AddNode("Stores", Translator.Term("Stores"), "Stores");
            treeViewBluePathOfExplorer1.AddNode("EntryBills", Translator.Term("EntryBills"), "EntryBills");
            treeViewBluePathOfExplorer1.AddNode("StockTransfer", Translator.Term("تسجيل قبوض التسليم"), "StockTransfer");
            treeViewBluePathOfExplorer1.AddNode("Category", Translator.Term("Category"), "Category");
            treeViewBluePathOfExplorer1.AddNode("Users", Translator.Term("Program Users"), "Users");
            treeViewBluePathOfExplorer1.AddNode("CreditCards", Translator.Term("تسجيل بطاقات الإئتمان"), "CreditCards");
            treeViewBluePathOfExplorer1.AddNode("DialogWindow", ProgramLanguage.Term("      تسجيل مربع حوار قائمة      "), "DialogWindow");
            // The "MultiTypes" root has no image of its own and reuses the "Tools" image.
            treeViewBluePathOfExplorer1.AddNode("MultiTypes", ProgramLanguage.Term("تسجيل النماذج المتعددة الانواع"), "Tools");
            treeViewBluePathOfExplorer1.AddNode("BoxView", ProgramLanguage.Term("      تسجيل صندوق العرض      "), "BoxView");
            treeViewBluePathOfExplorer1.AddNode("ListView", ProgramLanguage.Term("      تسجيل قائمة العرض       "), "ListView");

            // Leaves the first root selected after each rebuild, so any earlier selection is lost.
            treeViewBluePathOfExplorer1.SelectedNode = treeViewBluePathOfExplorer1.Nodes[0];
        }

        /// <summary>
        /// Raised through the base form's FormLoaded event, which InitializeComponent wires up, and
        /// fills the tree for the first time.
        /// </summary>
        void DesignForm_FormLoaded(object sender, EventArgs e)
        {
            GetSettings();
        }

        /// <summary>
        /// First clears the tree back to its roots, then reads every Registery row. TypeID is
        /// mapped to an image key and to the Name of a root node, and a child node is added there
        /// whose Name and text come from the row's Name and Caption columns. For example, a row
        /// whose TypeID is ICardType.Stores lands under the "Stores" root with the "ArchiveCards"
        /// image. Rows whose TypeID matches no case are skipped.
        /// </summary>
        private void GetSettings()
        {
            TreeViewSettings();

            TBReader reader = Functions.GetTBReader("SELECT * FROM Registery", DataAccessingType.Reader);
            while (reader.Read())
            {
                string imageKey;
                string parentKey;
                // CInt converts the column value, and the result is cast straight to the enum, so
                // the numeric values of ICardType must match what is stored in the table.
                switch ((ICardType) Functions.CInt(reader["TypeID"]))
                {
                    case ICardType.DialogWindow:
                        imageKey = "DialogWindow";
                        parentKey = "DialogWindow";
                        break;
                    case ICardType.ListView:
                        imageKey = "Tools";
                        parentKey = "ListView";
                        break;
                    case ICardType.BoxView:
                        imageKey = "Tools";
                        parentKey = "BoxView";
                        break;
                    case ICardType.MultiTypes:
                        imageKey = "Tools";
                        parentKey = "MultiTypes";
                        break;
                    case ICardType.CostCenters:
                        imageKey = "ArchiveCards";
                        parentKey = "CostCenters";
                        break;
                    case ICardType.Branches:
                        imageKey = "ArchiveCards";
                        parentKey = "Branches";
                        break;
                    case ICardType.Projects:
                        imageKey = "ArchiveCards";
                        parentKey = "Projects";
                        break;
                    case ICardType.ItemsGroups:
                        imageKey = "ArchiveCards";
                        parentKey = "ItemsGroups";
                        break;
                    case ICardType.Stores:
                        imageKey = "ArchiveCards";
                        parentKey = "Stores";
                        break;
                    case ICardType.NormalAccounts:
                        imageKey = "NormalAccounts";
                        parentKey = "NormalAccounts";
                        break;
                    case ICardType.Items:
                        imageKey = "ArchiveCards";
                        parentKey = "Items";
                        break;
                    case ICardType.AgentsCards:
                        imageKey = "AgentsCards";
                        parentKey = "AgentsCards";
                        break;
                    case ICardType.CreditCards:
                        imageKey = "CreditCards";
                        parentKey = "CreditCards";
                        break;
                    case ICardType.Category:
                        imageKey = "Category";
                        parentKey = "Category";
                        break;
                    case ICardType.ArchiveCards:
                        imageKey = "ArchiveCards";
                        parentKey = "ArchiveCards";
                        break;
                    case ICardType.Users:
                        imageKey = "Users";
                        parentKey = "Users";
                        break;
                    case ICardType.EntryBills:
                        imageKey = "EntryBills";
                        parentKey = "EntryBills";
                        break;
                    case ICardType.StockTransfer:
                        imageKey = "StockTransfer";
                        parentKey = "StockTransfer";
                        break;
                    case ICardType.EntryBonds:
                        imageKey = "EntryBonds";
                        parentKey = "EntryBonds";
                        break;
                    // Any unknown type ID skips the row, so it never appears in the tree.
                    default:
                        continue;
                }

                // The row's Name becomes the node key, and the open, delete and export handlers
                // later pass that key on.
                treeViewBluePathOfExplorer1.AddNode(Functions.CString(reader["Name"]), Functions.CString(reader["Caption"]), imageKey, parentKey);
            }
        }

        /// <summary>
        /// If nothing is selected, the first root is selected. For a child node, the parent's Index
        /// is used, which assumes the tree is only two levels deep. The root's trimmed Name is then
        /// matched against the cases. For example, a design under "Stores" gives the Stores root
        /// index and returns ICardType.Stores. "AgentsCards" has no case, so it is returned through
        /// the fallback at the end.
        /// </summary>
        ICardType CardType
        {
            get
            {                
                if ((treeViewBluePathOfExplorer1.SelectedNode == null)) treeViewBluePathOfExplorer1.SelectedNode = treeViewBluePathOfExplorer1.Nodes[0];

                var number = treeViewBluePathOfExplorer1.SelectedNode.Index;
                if (treeViewBluePathOfExplorer1.SelectedNode.Level > 0) number = treeViewBluePathOfExplorer1.SelectedNode.Parent.Index;

                var func = treeViewBluePathOfExplorer1.Nodes[number].Name.Trim();
                if ((null != func))
                {
                    switch(func)
                    {
                        case "DialogWindow":
                            return ICardType.DialogWindow;
                        case "ListView":
                            return ICardType.ListView;
                        case "BoxView":
                            return ICardType.BoxView;
                        case "MultiTypes":
                            return ICardType.MultiTypes;
                        case "CreditCards":
                            return ICardType.CreditCards;
                        case "Users":
                            return ICardType.Users;
                        case "StockTransfer":
                            return ICardType.StockTransfer;
                        case "ArchiveCards":
                            return ICardType.ArchiveCards;
                        case "EntryBonds":
                            return ICardType.EntryBonds;
                        case "EntryBills":
                            return ICardType.EntryBills;
                        case "Category":
                            return ICardType.Category;
                        case "NormalAccounts":
                            return ICardType.NormalAccounts;
                        case "Stores":
                            return ICardType.Stores;
                        case "Items":
                            return ICardType.Items;
                        case "ItemsGroups":
                            return ICardType.ItemsGroups;
                        case "Projects":
                            return ICardType.Projects;
                        case "Branches":
                            return ICardType.Branches;
                        case "CostCenters":
                            return ICardType.CostCenters;
                    }
                }

                // Fallback for the "AgentsCards" root and for any root name not listed above.
                return ICardType.AgentsCards;
            }
        } 

        /// <summary>
        /// The list view, box view and multi-type kinds open their own editors with an empty name.
        /// Every other type opens FormDesigner with a new GUID string as the design's name. The
        /// tree is rebuilt afterwards so that any new row can show up.
        /// </summary>
        void BtNew_Click(object sender, EventArgs e)
        {
            switch((ICardType) CardType)
            {
                case ICardType.ListView:
                    new FrmListViewTypes().ShowMe("");
                    break;
                case ICardType.BoxView:
                    new BoxViewTypes().ShowMe("");
                    break;
                case ICardType.MultiTypes:
                    new MultiTypesFormsPr().ShowMe("");
                    break;
                default:
                    new FormDesigner(CardType, Guid.NewGuid().ToString()).ShowMeAsDialog();
                    break;
            }

            GetSettings();
        }

        /// <summary>
        /// Passes the selected node's Name, which is the Registery Name of a design, to the editor
        /// that matches its category. The tree is then rebuilt to reflect any changes.
        /// </summary>
        void BtOpen_Click(object sender, EventArgs e)
        {
            var cN = treeViewBluePathOfExplorer1.SelectedNode.Name;
            switch((ICardType) CardType)
            {
                case ICardType.ListView:
                    new FrmListViewTypes().ShowMe(cN);                    
                    break;
                case ICardType.BoxView:
                    new BoxViewTypes().ShowMe(cN);
                    break;
                case ICardType.MultiTypes:
                    new MultiTypesFormsPr().ShowMe(cN);
                    break;
                default:
                    new FormDesigner(CardType, cN).ShowMeAsDialog();
                    break;
            }

            GetSettings();
        }

        void BtDelete_Click(object sender, EventArgs e)
        {
            // The delete goes ahead only if the user confirms the message box. Otherwise the
            // method returns and nothing is changed.
            if (!Functions.BooleanMessege("هل تريد حذف هذا القسم من النوافذ التي قمت بتعديلها")) return;
            // The node name is matched against the Name column of Registery.
            var cmd = new System.Data.SqlClient.SqlCommand("DELETE FROM Registery WHERE Name = @Name");
            // The name is sent as a parameter instead of being joined into the SQL text.
            cmd.Parameters.AddWithValue("@Name", treeViewBluePathOfExplorer1.SelectedNode.Name);
            Functions.ExcuteThis(cmd);
            // Rebuilds the tree so the deleted design disappears and the selection returns to the
            // first root.
            GetSettings();
        }

        /// <summary>
        /// Writes the selected design to an XML file through DatabaseVoids.ExportToFile, keyed by
        /// the node name and the "CustomizeForms" table.
        /// </summary>
        void BtExport_Click(object sender, EventArgs e)
        {
            var cN = treeViewBluePathOfExplorer1.SelectedNode.Name;
            // Names of five characters or fewer return silently. For example, "Items" (5) is
            // ignored, while a 36-character GUID name made by BtNew passes.
            if (cN.Length <= 5) return;
            var li = new SaveFileDialog();
            Voids.PrepareFileDialog(li, "Export form design", "XML Files (*.xml)|*.xml");

            if (li.ShowDialog() == DialogResult.OK)
                DatabaseVoids.ExportToFile(li.FileName, cN, "CustomizeForms");
        }

        /// <summary>
        /// Reads an XML file into the "CustomizeForms" table chosen through the file dialog.
        /// </summary>
        void BtImport_Click(object sender, EventArgs e)
        {
            var li = new OpenFileDialog();
            var text = "يرجى تحديد مسار الملف الذي يحمل اسم الجدول المراد نسخه ";
            Voids.PrepareFileDialog(li, string.Concat(text, " ( الملحق xml ) "), "XML Files (*.xml)|*.xml");

            if (li.ShowDialog() == DialogResult.OK)
                DatabaseVoids.ImportFromFile(li.FileName, "CustomizeForms");
            // This runs even when the dialog is cancelled, so the tree is rebuilt either way.
            GetSettings();
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose with a non-null container,
        /// and then always hands off to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the tree fills the left panel and the five action buttons sit in the
        /// right one. BtDesign, BtDelete and BtExport start hidden until SetVisibility shows them.
        /// BtClose is the CancelButton and returns DialogResult.Cancel, so Esc closes the form. The
        /// Click handlers and FormLoaded are wired here, so renaming a handler means updating this
        /// method too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.BtClose = new XtrButton();
            this.obdavoSplitContainer1 = new ObdavoSplitContainer();
            this.treeViewBluePathOfExplorer1 = new HjStyledTreeView();
            this.BtImport = new XtrButton();
            this.BtExport = new XtrButton();
            this.BtDesign = new XtrButton();
            this.BtDelete = new XtrButton();
            this.BtNew = new XtrButton();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.obdavoSplitContainer1.Panel1.SuspendLayout();
            this.obdavoSplitContainer1.Panel2.SuspendLayout();
            this.obdavoSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.BtClose.DialogResult = DialogResult.Cancel;
            this.BtClose.Id = "00000000-0000-0000-0000-000000000001";
            this.BtClose.Location = new Point(466, 344);
            this.BtClose.MyCommand = FormCommand.CloseForm;
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new Size(110, 23);
            this.BtClose.TabIndex = 1;
            this.BtClose.Text = "Close";
            this.BtClose.Word = "Close";
            // 
            // obdavoSplitContainer1
            // 
            this.obdavoSplitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.obdavoSplitContainer1.BackColor = Color.Transparent;
            this.obdavoSplitContainer1.Location = new Point(5, 5);
            this.obdavoSplitContainer1.Name = "obdavoSplitContainer1";
            // 
            // obdavoSplitContainer1.Panel1
            // 
            this.obdavoSplitContainer1.Panel1.Controls.Add(this.treeViewBluePathOfExplorer1);
            this.obdavoSplitContainer1.Panel1Word = "";
            // 
            // obdavoSplitContainer1.Panel2
            // 
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.BtImport);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.BtExport);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.BtDesign);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.BtDelete);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.BtNew);
            this.obdavoSplitContainer1.Panel2Word = "";
            this.obdavoSplitContainer1.Size = new Size(573, 332);
            this.obdavoSplitContainer1.SplitterDistance = 308;
            this.obdavoSplitContainer1.TabIndex = 2;
            // 
            // treeViewBluePathOfExplorer1
            // 
            this.treeViewBluePathOfExplorer1.Dock = DockStyle.Fill;
            this.treeViewBluePathOfExplorer1.ImageIndex = 0;
            this.treeViewBluePathOfExplorer1.Location = new Point(0, 0);
            this.treeViewBluePathOfExplorer1.Name = "treeViewBluePathOfExplorer1";
            this.treeViewBluePathOfExplorer1.SelectedImageIndex = 0;
            this.treeViewBluePathOfExplorer1.Size = new Size(308, 332);
            this.treeViewBluePathOfExplorer1.TabIndex = 0;
            // 
            // BtImport
            // 
            this.BtImport.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.BtImport.Id = "00000000-0000-0000-0000-000000000002";
            this.BtImport.TextAlign = ContentAlignment.MiddleLeft;
            this.BtImport.Location = new Point(19, 77);
            this.BtImport.MyCommand = FormCommand.None;
            this.BtImport.Name = "BtImport";
            this.BtImport.Size = new Size(223, 47);
            this.BtImport.TabIndex = 4;
            this.BtImport.Text = "Import";
            this.BtImport.Word = "Import";
            this.BtImport.Click += new EventHandler(this.BtImport_Click);
            // 
            // BtExport
            // 
            this.BtExport.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.BtExport.Id = "00000000-0000-0000-0000-000000000003";
            this.BtExport.TextAlign = ContentAlignment.MiddleLeft;
            this.BtExport.Location = new Point(19, 261);
            this.BtExport.MyCommand = FormCommand.None;
            this.BtExport.Name = "BtExport";
            this.BtExport.Size = new Size(223, 47);
            this.BtExport.TabIndex = 3;
            this.BtExport.Text = "Export";
            this.BtExport.Visible = false;
            this.BtExport.Word = "Export";
            this.BtExport.Click += new EventHandler(this.BtExport_Click);
            // 
            // BtDesign
            // 
            this.BtDesign.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.BtDesign.Id = "00000000-0000-0000-0000-000000000004";
            this.BtDesign.TextAlign = ContentAlignment.MiddleLeft;
            this.BtDesign.Location = new Point(19, 198);
            this.BtDesign.MyCommand = FormCommand.None;
            this.BtDesign.Name = "BtDesign";
            this.BtDesign.Size = new Size(223, 47);
            this.BtDesign.TabIndex = 2;
            this.BtDesign.Text = "Open";
            this.BtDesign.Visible = false;
            this.BtDesign.Word = "Open";
            this.BtDesign.Click += new EventHandler(this.BtOpen_Click);
            // 
            // BtDelete
            // 
            this.BtDelete.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.BtDelete.Id = "00000000-0000-0000-0000-000000000005";
            this.BtDelete.TextAlign = ContentAlignment.MiddleLeft;
            this.BtDelete.Location = new Point(19, 134);
            this.BtDelete.MyCommand = FormCommand.None;
            this.BtDelete.Name = "BtDelete";
            this.BtDelete.Size = new Size(223, 47);
            this.BtDelete.TabIndex = 1;
            this.BtDelete.Text = "Delete";
            this.BtDelete.Visible = false;
            this.BtDelete.Word = "Delete";
            this.BtDelete.Click += new EventHandler(this.BtDelete_Click);
            // 
            // BtNew
            // 
            this.BtNew.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.BtNew.Id = "00000000-0000-0000-0000-000000000006";
            this.BtNew.TextAlign = ContentAlignment.MiddleLeft;
            this.BtNew.Location = new Point(19, 18);
            this.BtNew.MyCommand = FormCommand.None;
            this.BtNew.Name = "BtNew";
            this.BtNew.Size = new Size(223, 47);
            this.BtNew.TabIndex = 0;
            this.BtNew.Text = "New";
            this.BtNew.Word = "New";
            this.BtNew.Click += new EventHandler(this.BtNew_Click);
            // 
            // DesignForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtClose;
            this.ClientSize = new Size(583, 375);
            this.Controls.Add(this.obdavoSplitContainer1);
            this.Controls.Add(this.BtClose);
            this.Font = new Font("Tahoma", 8.5F);
            this.Name = "DesignForm";
            this.Text = "Forms Design";
            this.Word = "Forms Design";
            this.FormLoaded += new EventHandler(this.DesignForm_FormLoaded);
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.obdavoSplitContainer1.Panel1.ResumeLayout(false);
            this.obdavoSplitContainer1.Panel2.ResumeLayout(false);
            this.obdavoSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
