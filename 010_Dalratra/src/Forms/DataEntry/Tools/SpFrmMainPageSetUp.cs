/*
 * Configures a main-page setup record in a data-entry form. A stack of side panels holds a
 * checkable tree of the main form's ribbon commands, checkbox lists of data items, entries and
 * bills, and an editable menu tree. On load, InitForm fills the lists from fixed strings and two
 * read-only tables, mirrors the ribbon into commandsTree and subscribes to the base form's record
 * events. When a record loads, the stored command names are re-checked and the owner tab and
 * command are found by walking up from the ribbon button. After insert or update, each checked
 * leaf of the tree is written back as one row.
 */
using System;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools
{
    public class SpFrmMainPageSetUp : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Auto-numbered, required and unique record number, bound to its SaveInField column.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numberId;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel tabPanel;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList panelList;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl commandsPanel;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText nameText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText descriptionText;
        /// <summary>
        /// Record type with values 1 to 3; its value decides which side panels ExpandPanels opens.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo typeCombo;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl dataPanel;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes dataChoices;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl tablePanel;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes tableChoices;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl firstPanel;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes firstChoices;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl secondPanel;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes secondChoices;
        /// <summary>
        /// Checkable mirror of the main form's ribbon. Node names are command names, so checked
        /// leaves can be saved and later found again by name.
        /// </summary>
        private Dalratra.Controls.ViewData.CompleteTree commandsTree;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl menuPanel;
        /// <summary>
        /// Editable menu tree. Group nodes use image 1 and carry a property collection in Tag;
        /// items added by the add-bill button use image 0.
        /// </summary>
        internal Dalratra.Controls.SpControls.SpDataControls.SpDataTreeView menuTree;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton addGroupButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton addBillButton;
        /// <summary>
        /// Tab part of the owner pair. Index 0 is a placeholder with value 0, and the rest are
        /// main-form tabs; choosing a tab refills commandCombo.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo tabCombo;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox ownerGroupBox;
        /// <summary>
        /// Owning command, saved through SaveInField and restored by LoadCommandOwner; its list
        /// depends on the tab chosen in tabCombo.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo commandCombo;

        public SpFrmMainPageSetUp()
        {
            // The string pool is initialised before InitializeComponent because the designer code
            // reads its captions, names and field names from that pool.
            StringLookup.StringPool.InitializeStrings();
            components = null;

            InitializeComponent();
            // Adds one entry to the inherited KeysToSave map once the controls exist.
            KeysToSave[StringLookup.StringPool.GetString2(14038)] = StringLookup.StringPool.GetString2(31510);
        }

        /// <summary>
        /// Wired to FormLoaded in InitializeComponent, so list filling and event hookup happen at
        /// load time rather than in the constructor.
        /// </summary>
        private void OnFormLoaded(object c, System.EventArgs e)
        {
            InitForm();
        }

        private void InitForm()
        {
            // The type combo is made non-editable so that only the three numeric choices added
            // below can be selected.
            BooleanPropertySetter.Apply(typeCombo, false, BooleanPropertySetter.Editable);
            typeCombo.AddItem((object)1, StringLookup.StringPool.GetString2(3468376));
            typeCombo.AddItem((object)2, StringLookup.StringPool.GetString2(4324212));
            typeCombo.AddItem((object)3, StringLookup.StringPool.GetString2(4324236));
            // Index 0 is the item with value 1, which is the ExpandPanels case that opens the
            // data, table and both bill panels.
            typeCombo.SelectedIndex = 0;

            // Fifteen fixed data choices are added, each one checked by default; several reuse the
            // same string as both key and caption.
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(788772), StringLookup.StringPool.GetString2(788806), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(12478), StringLookup.StringPool.GetString2(788842), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(12514), StringLookup.StringPool.GetString2(788868), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(12134), StringLookup.StringPool.GetString2(12134), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(30860), StringLookup.StringPool.GetString2(30860), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(31012), StringLookup.StringPool.GetString2(31012), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(12554), StringLookup.StringPool.GetString2(12554), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(13206), StringLookup.StringPool.GetString2(13206), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(788896), StringLookup.StringPool.GetString2(788926), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(36596), StringLookup.StringPool.GetString2(36596), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(36484), StringLookup.StringPool.GetString2(36484), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(30210), StringLookup.StringPool.GetString2(32698), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(32190), StringLookup.StringPool.GetString2(32144), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(32044), StringLookup.StringPool.GetString2(31998), true);
            dataChoices.AddChoice(StringLookup.StringPool.GetString2(235398), StringLookup.StringPool.GetString2(235398), true);

            // The three table-style lists receive identical first and second properties; only the
            // second string of the third, paired property differs between them.
            tableChoices.MyProperties[StringLookup.StringPool.GetString2(4324268)] = StringLookup.StringPool.GetString2(320692);
            firstChoices.MyProperties[StringLookup.StringPool.GetString2(4324268)] = StringLookup.StringPool.GetString2(320692);
            secondChoices.MyProperties[StringLookup.StringPool.GetString2(4324268)] = StringLookup.StringPool.GetString2(320692);

            tableChoices.MyProperties[StringLookup.StringPool.GetString2(4324294)] = StringLookup.StringPool.GetString2(13880);
            firstChoices.MyProperties[StringLookup.StringPool.GetString2(4324294)] = StringLookup.StringPool.GetString2(13880);
            secondChoices.MyProperties[StringLookup.StringPool.GetString2(4324294)] = StringLookup.StringPool.GetString2(13880);

            tableChoices.MyProperties[StringLookup.StringPool.GetString2(4324316)] = new TowStringsValue(StringLookup.StringPool.GetString2(298994), StringLookup.StringPool.GetString2(31510));
            firstChoices.MyProperties[StringLookup.StringPool.GetString2(4324316)] = new TowStringsValue(StringLookup.StringPool.GetString2(298994), StringLookup.StringPool.GetString2(74660));
            secondChoices.MyProperties[StringLookup.StringPool.GetString2(4324316)] = new TowStringsValue(StringLookup.StringPool.GetString2(298994), StringLookup.StringPool.GetString2(74550));

            DataTable dt;
            DataRow rw;
            // Read-only table whose first column is the key of each entry choice; EntryName turns
            // that key into the caption shown, and every choice starts checked.
            dt = Functions.GetTable(StringLookup.StringPool.GetString2(643902), DataAccessingType.OnlyRead);
            foreach (var rw_loopVariable in dt.Rows)
            {
                rw = (DataRow)rw_loopVariable;
                tableChoices.AddChoice(rw[0].ToString(), true, Classes.DatabaseValues.EntryName(rw[0].ToString()));
            }

            // A single read of the bill table feeds both bill lists, so firstChoices and
            // secondChoices always offer the same keys and captions.
            dt = Functions.GetTable(StringLookup.StringPool.GetString2(468838), DataAccessingType.OnlyRead);
            foreach (var rw_loopVariable in dt.Rows)
            {
                rw = (DataRow)rw_loopVariable;
                firstChoices.AddChoice(rw[0].ToString(), true, Classes.DatabaseValues.BillName(rw[0].ToString()));
                secondChoices.AddChoice(rw[0].ToString(), true, Classes.DatabaseValues.BillName(rw[0].ToString()));
            }

            // The ribbon tree is built before the record events are hooked, so OnRecordLoaded
            // always has nodes to check by name.
            FillRibbonTree();

            DataInsertedSuccessfully += new System.EventHandler(OnDataInserted);
            DataUpdateSuccessfully += new System.EventHandler(OnDataUpdated);
            DataRecordLoaded += new System.EventHandler(OnRecordLoaded);

            // Image order matters: index 0 is the bill or item icon and index 1 the group icon,
            // which OnEditNodeClick and OnAddGroupClick set by number.
            menuTree.AddImage(Dalratra.Properties.Resources.Group);
            menuTree.AddImage(Dalratra.Properties.Resources.Pic065);

            menuTree.AddMenuItem(StringLookup.StringPool.GetString2(188664)).Click += new System.EventHandler(OnEditNodeClick);
            menuTree.AddMenuItem(StringLookup.StringPool.GetString2(115336)).Click += new System.EventHandler(OnDeleteNodeClick);

            // Placeholder item with value 0 sits at index 0; OnTabChanged treats that index as "no
            // tab".
            tabCombo.AddItem((object)0, StringLookup.StringPool.GetString2(6306));
            foreach (TowStringsValue TS in Classes.ProgramProperties.PublicFormsProperties.GetMainFormTabs())
            {
                tabCombo.AddItem((object)TS.Value1, TS.Value2, (System.Drawing.Image)null);
            }
            // The placeholder is selected before OnTabChanged is subscribed, so the initial
            // selection does not run it and commandCombo starts empty.
            tabCombo.SelectedIndex = 0;
            tabCombo.ValueChanged += new System.EventHandler(OnTabChanged);
        }

        /// <summary>
        /// Rebuilds the command list for the chosen tab. The list is cleared and its text reset
        /// first, so a placeholder or missing selection leaves it empty.
        /// </summary>
        private void OnTabChanged(object c, System.EventArgs e)
        {
            commandCombo.Items.Clear();
            commandCombo.Text = StringLookup.StringPool.GetString2(8414);
            // A value below 1 means either the placeholder at index 0 or no selection (-1).
            if (tabCombo.SelectedIndex < 1)
                return;
            foreach (Strings5AndInt SI in Classes.ProgramProperties.PublicFormsProperties.GetCommandsInTab(tabCombo.Value))
            {
                commandCombo.AddItem((object)SI.Value1, SI.Value2, (System.Drawing.Image)null);
            }

            // The first command is selected only when the tab has any commands, which avoids
            // setting an index on an empty list.
            if (commandCombo.Items.Count > 0)
                commandCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Root nodes have no Parent, so they must be removed from the tree's own Nodes collection
        /// instead of a parent's collection.
        /// </summary>
        private void OnDeleteNodeClick(object c, System.EventArgs e)
        {
            if (menuTree.SelectedNode == null)
                return;
            if (menuTree.SelectedNode.Parent == null)
                menuTree.Nodes.Remove(menuTree.SelectedNode);
            else
                menuTree.SelectedNode.Parent.Nodes.Remove(menuTree.SelectedNode);
        }

        /// <summary>
        /// Edits a menu node through the value dialog. An existing property collection in Tag is
        /// reused, otherwise a fresh one is created, and the node text is seeded into it under a
        /// fixed key.
        /// </summary>
        private void OnEditNodeClick(object c, System.EventArgs e)
        {
            if (menuTree.SelectedNode == null)
                return;
            Classes.StringAndObjectCollection p = null;
            if (menuTree.SelectedNode.Tag is Classes.StringAndObjectCollection)
                p = ((Classes.StringAndObjectCollection)menuTree.SelectedNode.Tag);
            else
                p = new Classes.StringAndObjectCollection();
            p[StringLookup.StringPool.GetString2(195810)] = menuTree.SelectedNode.Text;

            iCardInfo ic = new Dalratra.Forms.DataEntry.NotificationTools.FrmAddNotificationValue().GetValue(p);
            // Changes are applied only when the dialog reports success. A null result collection
            // is replaced with an empty one, and the node is switched to the group image, index 1.
            if (ic.BoolValue)
            {
                p = ic.Properties;
                if (p == null)
                    p = new Classes.StringAndObjectCollection();
                menuTree.SelectedNode.ImageIndex = menuTree.SelectedNode.SelectedImageIndex = 1;
                menuTree.SelectedNode.Text = ic.Name;
                menuTree.SelectedNode.Tag = p;
            }
        }

        /// <summary>
        /// Sets the check state on a node and, recursively, on every descendant, so clearing the
        /// root nodes clears the whole tree.
        /// </summary>
        private void SetNodeChecked(System.Windows.Forms.TreeNode c, bool e)
        {
            c.Checked = e;
            foreach (System.Windows.Forms.TreeNode tn in c.Nodes)
                SetNodeChecked(tn, e);
        }

        /// <summary>
        /// Restores the checked commands for the current record. Every node is cleared first, then
        /// each name returned by a query keyed on the escaped CurrentGuide is searched through all
        /// levels, and every match is checked.
        /// </summary>
        private void OnRecordLoaded(object c, System.EventArgs e)
        {
            foreach (System.Windows.Forms.TreeNode tn in commandsTree.Nodes)
                SetNodeChecked(tn, false);

            Classes.TBReader MyReader;
            System.Windows.Forms.TreeNode[] tnc;

            MyReader = Functions.GetTBReader(StringLookup.StringPool.GetString2(4324338) + SqlText(CurrentGuide) + StringLookup.StringPool.GetString2(4324438), DataAccessingType.OnlyRead);

            while (MyReader.Read())
            {
                // Find with searchAllChildren true can return several nodes when a command appears
                // in more than one place, and all of them are checked.
                tnc = commandsTree.Nodes.Find(MyReader.GetString(0), true);
                if (tnc != null)
                {
                    foreach (System.Windows.Forms.TreeNode tn in tnc)
                        tn.Checked = true;
                }
            }
            LoadCommandOwner();
        }

        /// <summary>
        /// Reads the owner command from the field named by commandCombo.SaveInField. An empty value
        /// resets tabCombo to its placeholder.
        /// </summary>
        private void LoadCommandOwner()
        {
            string FN = MyReader.GetString(commandCombo.SaveInField);
            if (Functions.NoText(FN))
            {
                tabCombo.SelectedIndex = 0;
                return;
            }
            // The button is looked up on the main form; if nothing is found, both combos keep
            // their current values.
            Dalratra.Controls.Ribbon.ObdavoButton ic = Classes.ProgramProperties.PublicFormsProperties.FindButtonInMainForm(FN);
            if (ic != null)
            {
                System.Windows.Forms.Control pg = ic.Parent;
                // Climbs the parent chain until a ribbon tab page or the top is reached, because
                // the button can sit inside groups or panes below the page.
                while (!(pg is Elegant.Ui.RibbonTabPage) && pg != null)
                    pg = pg.Parent;
                if (pg is Elegant.Ui.RibbonTabPage)
                {
                    // The tab is set before the command because changing tabCombo runs
                    // OnTabChanged, which clears and refills commandCombo; in the reverse order
                    // the command would be lost.
                    tabCombo.SetValue((object)pg.Name);
                    commandCombo.SetValue((object)FN);
                }
            }
        }

        /// <summary>
        /// After an update, the checked commands are saved and then the record is reloaded through
        /// GotoRecord, so OnRecordLoaded re-checks the tree from the stored rows.
        /// </summary>
        private void OnDataUpdated(object c, System.EventArgs e)
        {
            SaveCheckedNodes();
            Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.GotoRecord(CurrentGuide, (Dalratra.Forms.InheritsDalratra.DataForm)this, true);
        }

        private void OnDataInserted(object c, System.EventArgs e)
        {
            SaveCheckedNodes();
        }

        /// <summary>
        /// Mirrors the main form's ribbon. Each tab page except the two named ones becomes a root
        /// node keyed by its index as text, and each control in its groups is added below it.
        /// </summary>
        private void FillRibbonTree()
        {
            int i;
            Dalratra.Controls.Ribbon.ObdavoRibbonGroup tab;
            System.Windows.Forms.Control c;

            for (i = 0; i <= Launcher.ProgramEntry.MainForm.RbMain.TabPages.Count - 1; i++)
            {
                var Txt = ((System.Windows.Forms.Control)(Launcher.ProgramEntry.MainForm.RbMain.TabPages[i])).Name;

                if ((Txt == StringLookup.StringPool.GetString2(621566)) || (Txt == StringLookup.StringPool.GetString2(581882)))
                    continue;

                // Node key is the page index, e.g. "2" for the third page. That same text is
                // passed on as tabName, and for buttons it becomes the node property saved by
                // SaveNode.
                commandsTree.AddNode(i.ToString(), ((System.Windows.Forms.Control)(Launcher.ProgramEntry.MainForm.RbMain.TabPages[i])).Text, StringLookup.StringPool.GetString2(90058));

                // Every child of a ribbon tab page is cast to ObdavoRibbonGroup, so any other control
                // placed directly on a tab throws here.
                foreach (object t_loopVariable in ((System.Windows.Forms.Control)Launcher.ProgramEntry.MainForm.RbMain.TabPages[i]).Controls)
                {
                    tab = (Dalratra.Controls.Ribbon.ObdavoRibbonGroup)t_loopVariable;
                    foreach (object c_loopVariable in ((System.Windows.Forms.Control)tab).Controls)
                    {
                        c = (System.Windows.Forms.Control)c_loopVariable;
                        AddControlNode(c, i.ToString(), i.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// Builds a tree node named by the button's command, so the stored rows and Find in
        /// OnRecordLoaded match on command names. The tab index is kept in a node property under a
        /// fixed key.
        /// </summary>
        private Dalratra.Controls.SpControls.SpTreeNode AddButtonNode(Dalratra.Controls.Ribbon.ObdavoButton ic, string mItem, string ParentName, string MyType)
        {
            Dalratra.Controls.SpControls.SpTreeNode RT = new Dalratra.Controls.SpControls.SpTreeNode();

            RT.Name = ic.MyCommand;
            RT.Text = ic.Text;
            RT.MyProperties[StringLookup.StringPool.GetString2(8296)] = MyType;
            RT.ImageKey = mItem;
            RT.SelectedImageKey = mItem;
            commandsTree.AddNode(RT, ParentName);

            return RT;
        }

        /// <summary>
        /// Only ribbon buttons and drop-downs are mirrored; any other control type is skipped
        /// without adding a node.
        /// </summary>
        private void AddControlNode(System.Windows.Forms.Control c, string PName, string tabName)
        {
            if ((c as object) is Dalratra.Controls.Ribbon.ObdavoButton)
            {
                AddButtonNode((Dalratra.Controls.Ribbon.ObdavoButton)(object)c, StringLookup.StringPool.GetString2(7000), PName, tabName);
            }
            else if ((c as object) is Elegant.Ui.DropDown)
            {
                AddDropDownNode((Elegant.Ui.DropDown)(object)c, PName, tabName);
            }
        }

        /// <summary>
        /// A drop-down becomes a branch only when its popup is one of the two menu types and has
        /// child controls; an empty popup adds nothing. Children are nested under the drop-down's
        /// name while keeping the original tab index.
        /// </summary>
        private void AddDropDownNode(Elegant.Ui.DropDown ic, string PName, string tabName)
        {
            if ((ic.Popup as object) is Elegant.Ui.ApplicationMenuRightPanePopupMenu)
            {
                var t = (Elegant.Ui.ApplicationMenuRightPanePopupMenu)(object)ic.Popup;
                if (t.Controls.Count > 0)
                {
                    commandsTree.AddNode(ic.Name, ic.Text, StringLookup.StringPool.GetString2(90058), PName);
                    foreach (System.Windows.Forms.Control c in t.Controls)
                        AddControlNode(c, ic.Name, tabName);
                }
            }
            else if ((ic.Popup as object) is Elegant.Ui.PopupMenu)
            {
                var t = (Elegant.Ui.PopupMenu)(object)ic.Popup;
                if (t.Controls.Count > 0)
                {
                    commandsTree.AddNode(ic.Name, ic.Text, StringLookup.StringPool.GetString2(90058), PName);
                    foreach (System.Windows.Forms.Control c in t.Controls)
                        AddControlNode(c, ic.Name, tabName);
                }
            }
        }

        /// <summary>
        /// Runs a statement keyed on the escaped CurrentGuide, then walks every root node and
        /// writes the checked leaves through SaveNode.
        /// </summary>
        private void SaveCheckedNodes()
        {
            Functions.ExcuteThis(StringLookup.StringPool.GetString2(4324502) + SqlText(CurrentGuide) + StringLookup.StringPool.GetString2(4324578));
            foreach (System.Windows.Forms.TreeNode tn in commandsTree.Nodes)
                SaveNode(tn);
        }

        /// <summary>
        /// Only leaves are written. A node with children is never saved itself, even when it is
        /// checked; its children are visited instead.
        /// </summary>
        private void SaveNode(System.Windows.Forms.TreeNode c)
        {
            if (c.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode tn in c.Nodes)
                    SaveNode(tn);
            }
            else if (c.Checked)
            {
                // Saved value priority: a numeric tab property on a button node, e.g. "2" for a
                // button on page index 2; otherwise the node's image index if set; otherwise a
                // fixed fallback string.
                string PValue = "";
                if ((c as object) is Dalratra.Controls.SpControls.SpTreeNode && Functions.IsNumber(((Dalratra.Controls.SpControls.SpTreeNode)(object)c).MyProperties[StringLookup.StringPool.GetString2(8296)]))
                    PValue = Functions.CString(((Dalratra.Controls.SpControls.SpTreeNode)(object)c).MyProperties[StringLookup.StringPool.GetString2(8296)]);
                else if (c.ImageIndex > -1)
                    PValue = Functions.CString((object)c.ImageIndex);
                else
                    PValue = StringLookup.StringPool.GetString2(10162);

                // One row per checked leaf is inserted, built from CurrentGuide, the node name
                // (the command) and the chosen value.
                Functions.InsertValues(123, StringLookup.StringPool.GetString2(4324618), StringLookup.StringPool.GetString2(1378) + CurrentGuide + StringLookup.StringPool.GetString2(4324708) + c.Name + StringLookup.StringPool.GetString2(4984) + PValue, true);
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, e.g. a'b becomes a''b; null
        /// passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void OnTypeChanged(object c, System.EventArgs e)
        {
            ExpandPanels();
        }

        /// <summary>
        /// Every panel is collapsed first and the commands panel is reopened. Type 1 also opens the
        /// data, table and both bill panels, type 3 opens the menu panel, and any other value
        /// leaves only the commands panel open.
        /// </summary>
        private void ExpandPanels()
        {
            firstPanel.IsExpand = tablePanel.IsExpand = secondPanel.IsExpand = menuPanel.IsExpand = dataPanel.IsExpand = false;
            commandsPanel.IsExpand = true;
            switch ((int)Classes.EnCoding.Val(typeCombo.Value))
            {
                case 1:
                    firstPanel.IsExpand = tablePanel.IsExpand = secondPanel.IsExpand = dataPanel.IsExpand = true;
                    break;
                case 3:
                    menuPanel.IsExpand = true;
                    break;

            }

        }

        /// <summary>
        /// Asks for a name and, if confirmed, adds a node with a new GUID key and image 0. The node
        /// goes under the selected node, or at the root when nothing is selected (empty parent
        /// name).
        /// </summary>
        private void OnAddBillClick(object c, System.EventArgs e)
        {

            StringAndBool sb = Functions.InpuBox(StringLookup.StringPool.GetString2(4324722));
            if (sb.BoolValue)
            {
                string VP = "";
                if (menuTree.SelectedNode != null)
                    VP = menuTree.SelectedNode.Name;
                menuTree.AddItem(Guid.NewGuid().ToString(), VP, sb.StringValue, 0);
            }

        }

        /// <summary>
        /// Opens the value dialog with no properties and, on success, adds a root node with a new
        /// GUID key, the dialog's name and image 1. Its Tag is a new, empty property collection.
        /// </summary>
        private void OnAddGroupClick(object c, System.EventArgs e)
        {
            iCardInfo ic = new Dalratra.Forms.DataEntry.NotificationTools.FrmAddNotificationValue().GetValue(null);
            if (ic.BoolValue)
            {
                Classes.DataPropertiesCollection dpc = new Classes.DataPropertiesCollection();
                menuTree.AddItem(Guid.NewGuid().ToString(), ic.Name, 1).Tag = (dpc);
            }

        }

        /// <summary>
        /// Runs before the record is updated. It builds a statement on the menu tree's save table
        /// and main field for the escaped CurrentGuide, adding a clause on TypeField and TypeID (5
        /// in the designer) only when TypeField is set.
        /// </summary>
        private void OnDataWillBeUpdated(object c, System.EventArgs e)
        {
            var q = StringLookup.StringPool.GetString2(18768) + menuTree.SaveInTable + StringLookup.StringPool.GetString2(18716) + menuTree.MainField + StringLookup.StringPool.GetString2(18708) + SqlText(CurrentGuide) + StringLookup.StringPool.GetString2(1378);
            if (!Classes.Functions.NoText(menuTree.TypeField)) q += StringLookup.StringPool.GetString2(19388) + menuTree.TypeField + StringLookup.StringPool.GetString2(8420) + menuTree.TypeID + StringLookup.StringPool.GetString2(130158) + menuTree.TypeField + StringLookup.StringPool.GetString2(4324754);
            Classes.Functions.ExcuteThis(q);
        }

        /// <summary>
        /// Releases the designer container before the base form disposes itself.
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
        /// Designer layout. Besides positions and styling, it wires typeCombo, tabCombo and
        /// commandCombo ValueChanged to OnTypeChanged, so choosing a tab or command also re-runs
        /// ExpandPanels. It also hooks DataWillBeUpdated and FormLoaded.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpFrmMainPageSetUp));
            numberId = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            tabPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            panelList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            commandsPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            commandsTree = new Dalratra.Controls.ViewData.CompleteTree();
            dataPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            dataChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            tablePanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            tableChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            firstPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            firstChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            secondPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            secondChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            menuPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            addGroupButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            addBillButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            menuTree = new Dalratra.Controls.SpControls.SpDataControls.SpDataTreeView();
            nameText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            descriptionText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            typeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            tabCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ownerGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            commandCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            tabPanel.SuspendLayout();
            panelList.SuspendLayout();
            commandsPanel.SuspendLayout();
            dataPanel.SuspendLayout();
            tablePanel.SuspendLayout();
            firstPanel.SuspendLayout();
            secondPanel.SuspendLayout();
            menuPanel.SuspendLayout();
            ownerGroupBox.SuspendLayout();
            SuspendLayout();
            BtnClose.Location = new System.Drawing.Point(668, 481);
            BtnDelete.Location = new System.Drawing.Point(574, 481);
            BtnUpdate.Location = new System.Drawing.Point(480, 481);
            BtnNew.Location = new System.Drawing.Point(386, 481);
            BtnInsert.Location = new System.Drawing.Point(292, 481);
            BtnPrint.Location = new System.Drawing.Point(292, 447);
            // numberId
            numberId.AllowNegative = true;
            numberId.AllowPart = false;
            numberId.AutoNumber = true;
            numberId.CharsList = "";
            numberId.ClearOnNew = true;
            numberId.DefaultValue = 0d;
            numberId.FormatCostom = StringLookup.StringPool.GetString2(10162);
            numberId.FormatType = IFormatetype.Custom;
            PropertySetter.Apply(numberId, StringLookup.StringPool.GetString2(4324764), PropertySetter.Id);
            numberId.IsNeeded = true;
            numberId.IsUnique = true;
            PropertySetter.Apply(numberId, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            PropertySetter.Apply(numberId, StringLookup.StringPool.GetString2(19184), PropertySetter.LabelText);
            numberId.Location = new System.Drawing.Point(295, 8);
            numberId.MaxLength = 256;
            numberId.Name = StringLookup.StringPool.GetString2(320316);
            numberId.RelatedLabel = null;
            numberId.ReserveWord = "";
            numberId.SaveInField = StringLookup.StringPool.GetString2(19160);
            numberId.Size = new System.Drawing.Size(222, 21);
            numberId.TabIndex = 13;
            numberId.TabStop = false;
            numberId.Text = StringLookup.StringPool.GetString2(31510);
            IntPropertySetter.Apply(numberId, 153, IntPropertySetter.TextEditorWidth);
            numberId.Value = 1d;
            numberId.ValueEquation = "";
            numberId.Word = StringLookup.StringPool.GetString2(19184);
            // tabPanel
            tabPanel.AllowMinimize = false;
            tabPanel.AssociatedSplitter = null;
            tabPanel.AutoSetDock = false;
            tabPanel.BackColor = System.Drawing.Color.Transparent;
            tabPanel.CaptionFont = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tabPanel.CaptionHeight = 27;
            tabPanel.ChangeOnIconClick = false;
            tabPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            tabPanel.Controls.Add(panelList);
            tabPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            tabPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            tabPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            tabPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            tabPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            tabPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            tabPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            tabPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            tabPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            tabPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            tabPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            tabPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            tabPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            tabPanel.Dock = System.Windows.Forms.DockStyle.Left;
            tabPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            tabPanel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(52990))));
            tabPanel.IsExpand = true;
            tabPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabPanel.Location = new System.Drawing.Point(0, 0);
            tabPanel.MinimumSize = new System.Drawing.Size(27, 27);
            tabPanel.Name = StringLookup.StringPool.GetString2(53020);
            tabPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            tabPanel.ShowExpandIcon = true;
            tabPanel.ShowXPanderPanelProfessionalStyle = true;
            tabPanel.Size = new System.Drawing.Size(286, 511);
            tabPanel.TabIndex = 34;
            tabPanel.Text = StringLookup.StringPool.GetString2(1102);
            tabPanel.ToolTipTextCloseIcon = null;
            tabPanel.ToolTipTextExpandIconPanelCollapsed = null;
            tabPanel.ToolTipTextExpandIconPanelExpanded = null;
            tabPanel.Word = StringLookup.StringPool.GetString2(1102);
            // panelList
            panelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            panelList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            panelList.Controls.Add(commandsPanel);
            panelList.Controls.Add(dataPanel);
            panelList.Controls.Add(tablePanel);
            panelList.Controls.Add(firstPanel);
            panelList.Controls.Add(secondPanel);
            panelList.Controls.Add(menuPanel);
            panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            panelList.GradientBackground = System.Drawing.Color.Empty;
            panelList.Location = new System.Drawing.Point(0, 28);
            panelList.Name = StringLookup.StringPool.GetString2(53038);
            panelList.PanelColors = null;
            panelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            panelList.ShowExpandIcon = true;
            panelList.Size = new System.Drawing.Size(286, 482);
            panelList.TabIndex = 0;
            panelList.Text = StringLookup.StringPool.GetString2(53052);
            // commandsPanel
            commandsPanel.AllowMinimize = true;
            commandsPanel.CaptionFont = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            commandsPanel.CaptionHeight = 26;
            commandsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            commandsPanel.Controls.Add(commandsTree);
            commandsPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            commandsPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            commandsPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            commandsPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            commandsPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            commandsPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            commandsPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            commandsPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            commandsPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            commandsPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            commandsPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            commandsPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            commandsPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            commandsPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            commandsPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            commandsPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            commandsPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            commandsPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            commandsPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            commandsPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            commandsPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            commandsPanel.Expand = true;
            commandsPanel.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            commandsPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            commandsPanel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(4324840))));
            commandsPanel.IsExpand = true;
            commandsPanel.Name = StringLookup.StringPool.GetString2(4324878);
            commandsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            commandsPanel.Size = new System.Drawing.Size(286, 352);
            commandsPanel.TabIndex = 4;
            commandsPanel.Text = StringLookup.StringPool.GetString2(342162);
            commandsPanel.ToolTipTextCloseIcon = null;
            commandsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            commandsPanel.ToolTipTextExpandIconPanelExpanded = null;
            commandsPanel.Word = StringLookup.StringPool.GetString2(342162);
            // commandsTree
            commandsTree.AutoCheck = true;
            commandsTree.AutoFillData = false;
            commandsTree.CardGuide = StringLookup.StringPool.GetString2(6330);
            commandsTree.CheckBoxes = true;
            commandsTree.DefaultChecked = true;
            commandsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            commandsTree.FullAutoLoad = false;
            commandsTree.GrupBy = "";
            commandsTree.ImageIndex = 0;
            commandsTree.Location = new System.Drawing.Point(1, 26);
            commandsTree.MainField = StringLookup.StringPool.GetString2(13880);
            commandsTree.Name = StringLookup.StringPool.GetString2(790470);
            commandsTree.OrderColumn = "";
            commandsTree.SaveCardField = "";
            commandsTree.SaveInTable = "";
            commandsTree.SaveMainField = "";
            commandsTree.SaveMainGroupField = "";
            commandsTree.SelectedImageIndex = 0;
            commandsTree.Size = new System.Drawing.Size(284, 326);
            commandsTree.SlaveCardGuide = "";
            commandsTree.SlaveMainField = "";
            commandsTree.SlaveSaveCardField = "";
            commandsTree.SlaveSaveInTable = "";
            commandsTree.SlaveSaveMainField = "";
            commandsTree.Slavetable = "";
            commandsTree.SlaveTextField1 = "";
            commandsTree.SlaveTextField2 = "";
            commandsTree.TabIndex = 1;
            commandsTree.TableName = StringLookup.StringPool.GetString2(234316);
            commandsTree.TextField1 = "";
            commandsTree.TextField2 = "";
            // dataPanel
            dataPanel.AllowMinimize = true;
            dataPanel.CaptionFont = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataPanel.CaptionHeight = 26;
            dataPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            dataPanel.Controls.Add(dataChoices);
            dataPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            dataPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            dataPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            dataPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            dataPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            dataPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            dataPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            dataPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            dataPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            dataPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            dataPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            dataPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            dataPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            dataPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            dataPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            dataPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            dataPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            dataPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            dataPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            dataPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            dataPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            dataPanel.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            dataPanel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(4324904))));
            dataPanel.IsExpand = false;
            dataPanel.Name = StringLookup.StringPool.GetString2(372292);
            dataPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            dataPanel.Size = new System.Drawing.Size(286, 26);
            dataPanel.TabIndex = 5;
            dataPanel.Text = StringLookup.StringPool.GetString2(58064);
            dataPanel.ToolTipTextCloseIcon = null;
            dataPanel.ToolTipTextExpandIconPanelCollapsed = null;
            dataPanel.ToolTipTextExpandIconPanelExpanded = null;
            dataPanel.Word = StringLookup.StringPool.GetString2(58064);
            // dataChoices
            dataChoices.CheckBoxes = true;
            dataChoices.DefaultValue = new string[0];
            dataChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            dataChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            dataChoices.LineAfter = -1;
            dataChoices.LineBefore = -1;
            dataChoices.Location = new System.Drawing.Point(1, 26);
            dataChoices.Name = StringLookup.StringPool.GetString2(58080);
            dataChoices.RightToLeftLayout = true;
            dataChoices.SaveInField = StringLookup.StringPool.GetString2(8320);
            dataChoices.Size = new System.Drawing.Size(284, 326);
            dataChoices.TabIndex = 35;
            dataChoices.UseCompatibleStateImageBehavior = false;
            dataChoices.Value = "";
            dataChoices.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            dataChoices.View = System.Windows.Forms.View.Details;
            // tablePanel
            tablePanel.AllowMinimize = true;
            tablePanel.CaptionFont = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tablePanel.CaptionHeight = 26;
            tablePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            tablePanel.Controls.Add(tableChoices);
            tablePanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            tablePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            tablePanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            tablePanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            tablePanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            tablePanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            tablePanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            tablePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            tablePanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            tablePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            tablePanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            tablePanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            tablePanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            tablePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            tablePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            tablePanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            tablePanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            tablePanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            tablePanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            tablePanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            tablePanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            tablePanel.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tablePanel.ForeColor = System.Drawing.SystemColors.ControlText;
            tablePanel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(4324936))));
            tablePanel.IsExpand = false;
            tablePanel.Name = StringLookup.StringPool.GetString2(4324976);
            tablePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            tablePanel.Size = new System.Drawing.Size(286, 26);
            tablePanel.TabIndex = 6;
            tablePanel.Text = StringLookup.StringPool.GetString2(3112);
            tablePanel.ToolTipTextCloseIcon = null;
            tablePanel.ToolTipTextExpandIconPanelCollapsed = null;
            tablePanel.ToolTipTextExpandIconPanelExpanded = null;
            tablePanel.Word = StringLookup.StringPool.GetString2(3112);
            // tableChoices
            tableChoices.CheckBoxes = true;
            tableChoices.DefaultValue = new string[0];
            tableChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            tableChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            tableChoices.LineAfter = -1;
            tableChoices.LineBefore = -1;
            tableChoices.Location = new System.Drawing.Point(1, 26);
            tableChoices.Name = StringLookup.StringPool.GetString2(4325004);
            tableChoices.RightToLeftLayout = true;
            tableChoices.SaveInField = StringLookup.StringPool.GetString2(321048);
            tableChoices.Size = new System.Drawing.Size(284, 326);
            tableChoices.TabIndex = 35;
            tableChoices.UseCompatibleStateImageBehavior = false;
            tableChoices.Value = "";
            tableChoices.ValueType = Dalratra.Controls.Explorer.IValueType.Table;
            tableChoices.View = System.Windows.Forms.View.Details;
            // firstPanel
            firstPanel.AllowMinimize = true;
            firstPanel.CaptionFont = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            firstPanel.CaptionHeight = 26;
            firstPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            firstPanel.Controls.Add(firstChoices);
            firstPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            firstPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            firstPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            firstPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            firstPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            firstPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            firstPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            firstPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            firstPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            firstPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            firstPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            firstPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            firstPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            firstPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            firstPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            firstPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            firstPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            firstPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            firstPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            firstPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            firstPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            firstPanel.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            firstPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            firstPanel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(4325024))));
            firstPanel.IsExpand = false;
            firstPanel.Name = StringLookup.StringPool.GetString2(4325064);
            firstPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            firstPanel.Size = new System.Drawing.Size(286, 26);
            firstPanel.TabIndex = 7;
            firstPanel.Text = StringLookup.StringPool.GetString2(3222);
            firstPanel.ToolTipTextCloseIcon = null;
            firstPanel.ToolTipTextExpandIconPanelCollapsed = null;
            firstPanel.ToolTipTextExpandIconPanelExpanded = null;
            firstPanel.Word = StringLookup.StringPool.GetString2(3222);
            // firstChoices
            firstChoices.CheckBoxes = true;
            firstChoices.DefaultValue = new string[0];
            firstChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            firstChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            firstChoices.LineAfter = -1;
            firstChoices.LineBefore = -1;
            firstChoices.Location = new System.Drawing.Point(1, 26);
            firstChoices.Name = StringLookup.StringPool.GetString2(4325092);
            firstChoices.RightToLeftLayout = true;
            firstChoices.SaveInField = StringLookup.StringPool.GetString2(321048);
            firstChoices.Size = new System.Drawing.Size(284, 326);
            firstChoices.TabIndex = 35;
            firstChoices.UseCompatibleStateImageBehavior = false;
            firstChoices.Value = "";
            firstChoices.ValueType = Dalratra.Controls.Explorer.IValueType.Table;
            firstChoices.View = System.Windows.Forms.View.Details;
            // secondPanel
            secondPanel.AllowMinimize = true;
            secondPanel.CaptionFont = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondPanel.CaptionHeight = 26;
            secondPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            secondPanel.Controls.Add(secondChoices);
            secondPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            secondPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            secondPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            secondPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            secondPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            secondPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            secondPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            secondPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            secondPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            secondPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            secondPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            secondPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            secondPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            secondPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            secondPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            secondPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            secondPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            secondPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            secondPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            secondPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            secondPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            secondPanel.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            secondPanel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(4325112))));
            secondPanel.IsExpand = false;
            secondPanel.Name = StringLookup.StringPool.GetString2(4325152);
            secondPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            secondPanel.Size = new System.Drawing.Size(286, 26);
            secondPanel.TabIndex = 8;
            secondPanel.Text = StringLookup.StringPool.GetString2(790158);
            secondPanel.ToolTipTextCloseIcon = null;
            secondPanel.ToolTipTextExpandIconPanelCollapsed = null;
            secondPanel.ToolTipTextExpandIconPanelExpanded = null;
            secondPanel.Word = StringLookup.StringPool.GetString2(790158);
            // secondChoices
            secondChoices.CheckBoxes = true;
            secondChoices.DefaultValue = new string[0];
            secondChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            secondChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            secondChoices.LineAfter = -1;
            secondChoices.LineBefore = -1;
            secondChoices.Location = new System.Drawing.Point(1, 26);
            secondChoices.Name = StringLookup.StringPool.GetString2(4325180);
            secondChoices.RightToLeftLayout = true;
            secondChoices.SaveInField = StringLookup.StringPool.GetString2(321048);
            secondChoices.Size = new System.Drawing.Size(284, 326);
            secondChoices.TabIndex = 35;
            secondChoices.UseCompatibleStateImageBehavior = false;
            secondChoices.Value = "";
            secondChoices.ValueType = Dalratra.Controls.Explorer.IValueType.Table;
            secondChoices.View = System.Windows.Forms.View.Details;
            // menuPanel
            menuPanel.AllowMinimize = true;
            menuPanel.CaptionFont = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuPanel.CaptionHeight = 26;
            menuPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            menuPanel.Controls.Add(addGroupButton);
            menuPanel.Controls.Add(addBillButton);
            menuPanel.Controls.Add(menuTree);
            menuPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            menuPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            menuPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            menuPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            menuPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            menuPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            menuPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            menuPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            menuPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            menuPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            menuPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            menuPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            menuPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            menuPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            menuPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            menuPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            menuPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            menuPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            menuPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            menuPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            menuPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            menuPanel.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            menuPanel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(4325210))));
            menuPanel.IsExpand = false;
            menuPanel.Name = StringLookup.StringPool.GetString2(4325248);
            menuPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            menuPanel.Size = new System.Drawing.Size(286, 26);
            menuPanel.TabIndex = 9;
            menuPanel.Text = StringLookup.StringPool.GetString2(15446);
            menuPanel.ToolTipTextCloseIcon = null;
            menuPanel.ToolTipTextExpandIconPanelCollapsed = null;
            menuPanel.ToolTipTextExpandIconPanelExpanded = null;
            menuPanel.Word = StringLookup.StringPool.GetString2(15446);
            // addGroupButton
            addGroupButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            PropertySetter.Apply(addGroupButton, StringLookup.StringPool.GetString2(4325274), PropertySetter.Id);
            addGroupButton.Location = new System.Drawing.Point(149, -5);
            addGroupButton.MyCommand = FormCommand.None;
            addGroupButton.Name = StringLookup.StringPool.GetString2(4325350);
            addGroupButton.Size = new System.Drawing.Size(127, 23);
            addGroupButton.TabIndex = 36;
            addGroupButton.Text = StringLookup.StringPool.GetString2(899034);
            addGroupButton.Word = StringLookup.StringPool.GetString2(899034);
            addGroupButton.Click += new System.EventHandler(OnAddGroupClick);
            // addBillButton
            addBillButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            PropertySetter.Apply(addBillButton, StringLookup.StringPool.GetString2(4325374), PropertySetter.Id);
            addBillButton.Location = new System.Drawing.Point(9, -5);
            addBillButton.MyCommand = FormCommand.None;
            addBillButton.Name = StringLookup.StringPool.GetString2(4325450);
            addBillButton.Size = new System.Drawing.Size(127, 23);
            addBillButton.TabIndex = 36;
            addBillButton.Text = StringLookup.StringPool.GetString2(4242);
            addBillButton.Word = StringLookup.StringPool.GetString2(4242);
            addBillButton.Click += new System.EventHandler(OnAddBillClick);
            // menuTree
            menuTree.AllowDrop = true;
            menuTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            menuTree.AutoDeleteData = false;
            menuTree.CheckAllChilds = false;
            menuTree.CheckBoxes = true;
            menuTree.CheckedField = StringLookup.StringPool.GetString2(8476);
            menuTree.FullTreeCheck = false;
            menuTree.ImageIndex = 0;
            menuTree.ImageIndexField = StringLookup.StringPool.GetString2(8452);
            menuTree.ImageSize = new System.Drawing.Size(16, 16);
            menuTree.Location = new System.Drawing.Point(1, 26);
            menuTree.MainField = StringLookup.StringPool.GetString2(13880);
            menuTree.Name = StringLookup.StringPool.GetString2(4325480);
            menuTree.ParentIDField = StringLookup.StringPool.GetString2(8296);
            menuTree.PropertyGuideField = StringLookup.StringPool.GetString2(321048);
            menuTree.PropertyNameField = StringLookup.StringPool.GetString2(8320);
            menuTree.PropertyNumberField = StringLookup.StringPool.GetString2(150334);
            menuTree.PropertyTextField = StringLookup.StringPool.GetString2(8426);
            menuTree.RecordIDField = "";
            menuTree.RecordIDIsGuide = false;
            menuTree.RightToLeftLayout = true;
            menuTree.SaveInTable = StringLookup.StringPool.GetString2(320692);
            menuTree.SaveTagAsProperty = true;
            menuTree.SaveTreeNodes = true;
            menuTree.SelectedImageIndex = 0;
            menuTree.Size = new System.Drawing.Size(284, 0);
            menuTree.TabIndex = 35;
            menuTree.TextField = StringLookup.StringPool.GetString2(8320);
            menuTree.TypeField = StringLookup.StringPool.GetString2(298994);
            menuTree.TypeID = 5;
            // nameText
            nameText.CharsList = "";
            nameText.ClearOnNew = true;
            PropertySetter.Apply(nameText, StringLookup.StringPool.GetString2(4325502), PropertySetter.Id);
            nameText.IsNeeded = true;
            nameText.IsUnique = true;
            PropertySetter.Apply(nameText, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            PropertySetter.Apply(nameText, StringLookup.StringPool.GetString2(19210), PropertySetter.LabelText);
            nameText.Location = new System.Drawing.Point(295, 38);
            nameText.MaxLength = 256;
            nameText.Name = StringLookup.StringPool.GetString2(46938);
            nameText.RelatedLabel = null;
            nameText.ReserveWord = "";
            nameText.SaveInField = StringLookup.StringPool.GetString2(7012);
            nameText.Size = new System.Drawing.Size(386, 21);
            nameText.TabIndex = 35;
            IntPropertySetter.Apply(nameText, 311, IntPropertySetter.TextEditorWidth);
            nameText.ValueEquation = "";
            nameText.Word = StringLookup.StringPool.GetString2(19210);
            // descriptionText
            descriptionText.CharsList = "";
            descriptionText.ClearOnNew = true;
            PropertySetter.Apply(descriptionText, StringLookup.StringPool.GetString2(4325578), PropertySetter.Id);
            descriptionText.IsNeeded = false;
            descriptionText.IsUnique = true;
            PropertySetter.Apply(descriptionText, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            PropertySetter.Apply(descriptionText, StringLookup.StringPool.GetString2(19254), PropertySetter.LabelText);
            descriptionText.Location = new System.Drawing.Point(295, 68);
            descriptionText.MaxLength = 256;
            descriptionText.Name = StringLookup.StringPool.GetString2(58958);
            descriptionText.RelatedLabel = null;
            descriptionText.ReserveWord = "";
            descriptionText.SaveInField = StringLookup.StringPool.GetString2(19232);
            descriptionText.Size = new System.Drawing.Size(386, 21);
            descriptionText.TabIndex = 35;
            IntPropertySetter.Apply(descriptionText, 311, IntPropertySetter.TextEditorWidth);
            descriptionText.ValueEquation = "";
            descriptionText.Word = StringLookup.StringPool.GetString2(19254);
            // typeCombo
            typeCombo.ClearOnNew = false;
            typeCombo.DataValue = null;
            typeCombo.DefaultValue = null;
            typeCombo.DisplayMemberIsTerm = false;
            typeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(typeCombo, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(typeCombo, false, BooleanPropertySetter.Editable);
            DataSourceSetter.Apply(typeCombo, null, DataSourceSetter.FormatInfo);
            PropertySetter.Apply(typeCombo, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(typeCombo, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(typeCombo, StringLookup.StringPool.GetString2(4325654), PropertySetter.Id);
            typeCombo.IsNeeded = false;
            PropertySetter.Apply(typeCombo, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            PropertySetter.Apply(typeCombo, StringLookup.StringPool.GetString2(4325730), PropertySetter.LabelText);
            typeCombo.Location = new System.Drawing.Point(295, 98);
            typeCombo.Name = StringLookup.StringPool.GetString2(4325742);
            typeCombo.OrderField = StringLookup.StringPool.GetString2(5704);
            typeCombo.ReserveWord = "";
            typeCombo.SaveInField = StringLookup.StringPool.GetString2(646672);
            typeCombo.SearchCondition = "";
            typeCombo.Size = new System.Drawing.Size(317, 21);
            typeCombo.Sorted = false;
            typeCombo.SourceStatement = "";
            typeCombo.TabIndex = 36;
            IntPropertySetter.Apply(typeCombo, 229, IntPropertySetter.TextEditorWidth);
            typeCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            typeCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            typeCombo.Word = StringLookup.StringPool.GetString2(4325730);
            typeCombo.ValueChanged += new System.EventHandler(OnTypeChanged);
            // tabCombo
            tabCombo.ClearOnNew = false;
            tabCombo.DataValue = null;
            tabCombo.DefaultValue = null;
            tabCombo.DisplayMemberIsTerm = false;
            tabCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(tabCombo, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(tabCombo, false, BooleanPropertySetter.Editable);
            DataSourceSetter.Apply(tabCombo, null, DataSourceSetter.FormatInfo);
            PropertySetter.Apply(tabCombo, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(tabCombo, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(tabCombo, StringLookup.StringPool.GetString2(4325760), PropertySetter.Id);
            tabCombo.IsNeeded = false;
            PropertySetter.Apply(tabCombo, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            PropertySetter.Apply(tabCombo, StringLookup.StringPool.GetString2(921164), PropertySetter.LabelText);
            tabCombo.Location = new System.Drawing.Point(15, 18);
            tabCombo.Name = StringLookup.StringPool.GetString2(4325836);
            tabCombo.OrderField = StringLookup.StringPool.GetString2(5704);
            tabCombo.ReserveWord = "";
            tabCombo.SaveInField = "";
            tabCombo.SearchCondition = "";
            tabCombo.Size = new System.Drawing.Size(317, 21);
            tabCombo.Sorted = false;
            tabCombo.SourceStatement = "";
            tabCombo.TabIndex = 36;
            IntPropertySetter.Apply(tabCombo, 229, IntPropertySetter.TextEditorWidth);
            tabCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            tabCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            tabCombo.Word = StringLookup.StringPool.GetString2(921164);
            tabCombo.ValueChanged += new System.EventHandler(OnTypeChanged);
            // ownerGroupBox
            ownerGroupBox.BackColor = System.Drawing.Color.Transparent;
            ownerGroupBox.Controls.Add(commandCombo);
            ownerGroupBox.Controls.Add(tabCombo);
            ownerGroupBox.Location = new System.Drawing.Point(292, 123);
            ownerGroupBox.Name = StringLookup.StringPool.GetString2(44076);
            ownerGroupBox.RelatedControl = null;
            ownerGroupBox.ReplasmentLabel = "";
            ownerGroupBox.Size = new System.Drawing.Size(460, 83);
            ownerGroupBox.TabIndex = 37;
            ownerGroupBox.TabStop = false;
            ownerGroupBox.Text = StringLookup.StringPool.GetString2(4325852);
            ownerGroupBox.Word = StringLookup.StringPool.GetString2(4325852);
            // commandCombo
            commandCombo.ClearOnNew = false;
            commandCombo.DataValue = null;
            commandCombo.DefaultValue = null;
            commandCombo.DisplayMemberIsTerm = false;
            commandCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(commandCombo, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(commandCombo, false, BooleanPropertySetter.Editable);
            DataSourceSetter.Apply(commandCombo, null, DataSourceSetter.FormatInfo);
            PropertySetter.Apply(commandCombo, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(commandCombo, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(commandCombo, StringLookup.StringPool.GetString2(4325886), PropertySetter.Id);
            commandCombo.IsNeeded = false;
            PropertySetter.Apply(commandCombo, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            PropertySetter.Apply(commandCombo, StringLookup.StringPool.GetString2(376774), PropertySetter.LabelText);
            commandCombo.Location = new System.Drawing.Point(15, 49);
            commandCombo.Name = StringLookup.StringPool.GetString2(4325962);
            commandCombo.OrderField = StringLookup.StringPool.GetString2(5704);
            commandCombo.ReserveWord = "";
            commandCombo.SaveInField = StringLookup.StringPool.GetString2(8426);
            commandCombo.SearchCondition = "";
            commandCombo.Size = new System.Drawing.Size(317, 21);
            commandCombo.Sorted = false;
            commandCombo.SourceStatement = "";
            commandCombo.TabIndex = 36;
            IntPropertySetter.Apply(commandCombo, 229, IntPropertySetter.TextEditorWidth);
            commandCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            commandCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            commandCombo.Word = StringLookup.StringPool.GetString2(376774);
            commandCombo.ValueChanged += new System.EventHandler(OnTypeChanged);
            // SpFrmMainPageSetUp
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(764, 511);
            this.Controls.Add(ownerGroupBox);
            this.Controls.Add(descriptionText);
            this.Controls.Add(nameText);
            this.Controls.Add(tabPanel);
            this.Controls.Add(numberId);
            this.Controls.Add(typeCombo);
            Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(3868), 8.5f);
            Name = StringLookup.StringPool.GetString2(4325986);
            SaveInTable = StringLookup.StringPool.GetString2(322198);
            Text = StringLookup.StringPool.GetString2(538474);
            Word = StringLookup.StringPool.GetString2(538474);
            DataWillBeUpdated += new System.EventHandler(OnDataWillBeUpdated);
            FormLoaded += new System.EventHandler(OnFormLoaded);
            this.Controls.SetChildIndex(typeCombo, 0);
            this.Controls.SetChildIndex(numberId, 0);
            this.Controls.SetChildIndex(tabPanel, 0);
            this.Controls.SetChildIndex(nameText, 0);
            this.Controls.SetChildIndex(descriptionText, 0);
            this.Controls.SetChildIndex(ownerGroupBox, 0);
            this.Controls.SetChildIndex(BtnPrint, 0);
            this.Controls.SetChildIndex(BtnClose, 0);
            this.Controls.SetChildIndex(BtnDelete, 0);
            this.Controls.SetChildIndex(BtnUpdate, 0);
            this.Controls.SetChildIndex(BtnNew, 0);
            this.Controls.SetChildIndex(BtnInsert, 0);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            tabPanel.ResumeLayout(false);
            panelList.ResumeLayout(false);
            commandsPanel.ResumeLayout(false);
            dataPanel.ResumeLayout(false);
            tablePanel.ResumeLayout(false);
            firstPanel.ResumeLayout(false);
            secondPanel.ResumeLayout(false);
            menuPanel.ResumeLayout(false);
            ownerGroupBox.ResumeLayout(false);
            ownerGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
