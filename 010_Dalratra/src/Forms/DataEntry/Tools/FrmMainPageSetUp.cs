/*
 * Lets the current user pick which ribbon screens appear on their main page, and fills several
 * choice lists. On load, the four expandable checkbox lists get fixed choices and rows from
 * BillsSettingOptions. Saved values are restored into the Screens panel, and a checkbox tree is
 * built from the main window's ribbon, with screens already stored for the user checked. The OK
 * button saves the panel's controls under saveKey, deletes the user's UserViewScreens rows, and
 * re-adds one row per checked leaf node. Tree node names (tab index, drop-down name, button
 * command) are the ids that loading and saving both rely on.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Tools
{
    /// <summary>
    /// Main page setup screen.
    /// </summary>
    public partial class FrmMainPageSetUp : FlashDataForm
    {
        /// <summary>
        /// Key passed to SaveAllControls when the Screens panel's values are saved on OK.
        /// </summary>
        private string saveKey = "MainPageSetUp";

        #region Initiate Form

        public FrmMainPageSetUp()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.LoadCustomQuickBills();
        }

        #endregion

        #region Custom Methods !

        public void LoadCustomQuickBills()
        {
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal built by
        /// concatenation, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void LoadChoices()
        {
            // The first three choices carry a SQL query as their value, while the rest carry a
            // caption-like or key string.
            obdavoCheckboxesTabControls1.AddChoice("خدمه الضيافة"         , "SELECT Nameslang_, ID_ FROM CostCenters WHERE CstCentKind_ = 0 AND IsParent = 0"  , true);
            obdavoCheckboxesTabControls1.AddChoice("اماكن الخدمه"         , "SELECT Nameslang_, ID_ FROM CostCenters WHERE CstCentKind_ = 2 AND IsParent = 0"  , true);
            obdavoCheckboxesTabControls1.AddChoice("القسم"                , "SELECT Nameslang_, ID_ FROM CostCenters WHERE CstCentKind_ = 5 AND IsParent = 0 "  , true);

            obdavoCheckboxesTabControls1.AddChoice(@"الخزينه"             , @"الخزينه"             , true);
            obdavoCheckboxesTabControls1.AddChoice(@"نوع الدفع"           , @"نوع الدفع"           , true);
            obdavoCheckboxesTabControls1.AddChoice(@"الموظف"              , @"الموظف"              , true);
            obdavoCheckboxesTabControls1.AddChoice(@"البند"               , @"البند"               , true);

            obdavoCheckboxesTabControls1.AddChoice(@"حسابات الصندوق"      , @"حسابات الصندوق"      , true);

            obdavoCheckboxesTabControls1.AddChoice("Option 9"             , "Option_9"             , true);
            obdavoCheckboxesTabControls1.AddChoice("Option 10"            , "Option 10"            , true);
            obdavoCheckboxesTabControls1.AddChoice("Option 11"            , "Option 11"            , true);
            obdavoCheckboxesTabControls1.AddChoice("Option 12"            , "Option_12"            , true);
            obdavoCheckboxesTabControls1.AddChoice("Option 13"            , "Option_13"            , true);
            obdavoCheckboxesTabControls1.AddChoice("Option 14"            , "Option_14"            , true);
            obdavoCheckboxesTabControls1.AddChoice("Option 15"            , "Option 15"            , true);

            // Each category 29 row becomes one choice in the second list, labelled through
            // EntryName.
            DataTable dt             = Functions.GetTable("SELECT ID_ From BillsSettingOptions WHERE BillsCategory_ = 29", DataAccessingType.ExecuteDataRow);
            foreach (DataRow dr in dt.Rows)
            {
                obdavoCheckboxesTabControls2.AddChoice(dr[0].ToString(), true, DatabaseValues.EntryName(dr[0].ToString()));
            }

            // Only column 0 (ID_) is read below; both the third and fourth lists get the same
            // category 30 ids, labelled through BillName.
            dt               = Functions.GetTable("SELECT ID_, Namee_, REPLACE(Nameslang_, CHAR(10), '| ') As Nameslang_ From BillsSettingOptions WHERE BillsCategory_ = 30", DataAccessingType.ExecuteDataRow);
            foreach (DataRow dr in dt.Rows)
            {
                obdavoCheckboxesTabControls3.AddChoice(dr[0].ToString(), true, DatabaseValues.BillName (dr[0].ToString()));
                obdavoCheckboxesTabControls4.AddChoice(dr[0].ToString(), true, DatabaseValues.BillName (dr[0].ToString()));
            }
        }

        #endregion

        #region Loading / Data Entry 

        /// <summary>
        /// The tree is built after ShowAllData, so node check states come from the stored procedure
        /// and overwrite anything restored into the panel.
        /// </summary>
        private void FrmMainPageSetUp_Load(object sender, EventArgs e)
        {
            this.LoadChoices();
            Classes.Voids.ShowAllData(obdavoPanel2);
            this.LoadMyTreeView();
        }

        /// <summary>
        /// Wired to OkButton.Click in the designer file; panel values are saved before the tree's
        /// screen rows are rewritten.
        /// </summary>
        private void FrmMainPageSetUp_BackingControl(object sender, EventArgs e)
        {
            Classes.Voids.SaveAllControls(obdavoPanel2, saveKey);
            this.SaveMyTreeView();
        }

        #endregion

        #region Loading / Data Entry 

        private void LoadMyTreeView()
        {
            // Runs the stored procedure with the current user as its one argument; its rows must
            // have a ScreenId column for the filter in GoInDeepTree.
            DataTable dt          = Functions.GetTable("LoadObdavoTreeView_ByScreenIdAndUserId '" + EscapeLiteral(Statics.CurrentUser) + "'", DataAccessingType.Stored);
            DataView  dv          = new DataView(dt);

            xtrCheckBox1.Checked  = DatabaseProperties.GetXtrBoolOption("MAIN_PAGE_SHOW_ONLY_MY_SCREENS");

            // The tab's index, as a string, names its top-level node and becomes the parent id
            // saved later, so reordering ribbon tabs changes what stored ids point to.
            for (int i = 0; i < Launcher.ProgramEntry.MainForm.RbMain.TabPages.Count; i++)
            {
                Elegant.Ui.RibbonTabPage tabPage = Launcher.ProgramEntry.MainForm.RbMain.TabPages[i];
                // Skipped tabs keep their index unused, so top-level node names can have gaps,
                // e.g. "0", "2".
                if (tabPage.Name == "منتجاتي" || tabPage.Name == "من قبل")
                {
                    continue;
                }

                this.treeView1.AddNode(i.ToString(), tabPage.Text, "Main");
                // Every control on a tab must be an ObdavoRibbonGroup. Anything else makes this
                // foreach throw InvalidCastException.
                foreach (ObdavoRibbonGroup group in tabPage.Controls)
                {
                    foreach (Control control in group.Controls)
                    {
                        this.GoInDeepTree(control, dv, i.ToString());
                    }
                }
            }
        }

        private void GoInDeepTree(Control control, DataView dv, string parentId)
        {
            if (control is ObdavoButton)
            {
                // The node is named by the button's command. Filtering the shared view on that
                // name checks the node only when the user has at least one stored row for it.
                TreeNode treeNode = treeView1.AddNode(((ObdavoButton)control).MyCommand, control.Text, "Screen", parentId);
                dv.RowFilter      = "ScreenId = '" + EscapeLiteral(treeNode.Name) + "'";

                treeNode.Checked  = dv.Count > 0;
            }
            else if (control is Elegant.Ui.DropDown)
            {
                this.GoInBarDeep((Elegant.Ui.DropDown)control, parentId, dv);
            }
        }

        private void GoInBarDeep(Elegant.Ui.DropDown dropDown, string parentId, DataView dv)
        {
            // Only drop-downs whose popup is this menu type and has at least one item get a node;
            // any other drop-down, and everything inside it, is left out of the tree.
            if ((dropDown.Popup is Elegant.Ui.ApplicationMenuRightPanePopupMenu) && ((Elegant.Ui.ApplicationMenuRightPanePopupMenu)dropDown.Popup).Items.Count > 0)
            {
                // Items are added under the drop-down's own node, and nested drop-downs recurse
                // through GoInDeepTree, so the tree can be deeper than two levels.
                this.treeView1.AddNode(dropDown.Name, dropDown.Text, "Main", parentId);

                foreach (Control control in ((Elegant.Ui.ApplicationMenuRightPanePopupMenu)dropDown.Popup).Items)
                {
                    this.GoInDeepTree(control, dv, dropDown.Name);
                }
            }
        }

        private void SaveMyTreeView()
        {
            // Every row of the user is removed first, so unchecked screens drop out and only
            // checked leaves are written back.
            Functions.ExcuteThis("DELETE From UserViewScreens WHERE UserId = '" + EscapeLiteral(Statics.CurrentUser) + "'");
            DatabaseProperties.SetXtrBoolOption("MAIN_PAGE_SHOW_ONLY_MY_SCREENS", xtrCheckBox1.Checked);

            // Top-level tab nodes are never stored themselves; only their descendants are, with
            // the tab node's name as the parent id.
            foreach (TreeNode ParentNode in treeView1.Nodes) foreach (TreeNode ChildNode in ParentNode.Nodes)
            {
                // A child with its own children is a drop-down node. Its own check box is ignored
                // and only its items are stored, at every depth.
                if (ChildNode.Nodes.Count > 0)
                {
                    this.SaveDropDownItems(ChildNode, ParentNode.Name);
                }
                else if (ChildNode.Checked)
                {
                    // A checked leaf directly under a tab is stored with the tab index as its
                    // parent and the button command as its screen id.
                    Functions.ExcuteThis("Check_UserViewScreens '" + EscapeLiteral(Statics.CurrentUser) + "', '" + EscapeLiteral(ParentNode.Name) + "', '" + EscapeLiteral(ChildNode.Name) + "', 0");
                }
            }
        }

        /// <summary>
        /// Walks a drop-down node recursively and stores every checked leaf under the tab id passed
        /// down, whatever its depth.
        /// </summary>
        private void SaveDropDownItems(TreeNode dropDownNode, string tabId)
        {
            foreach (TreeNode ItemNode in dropDownNode.Nodes)
            {
                if (ItemNode.Nodes.Count > 0)
                {
                    this.SaveDropDownItems(ItemNode, tabId);
                }
                else if (ItemNode.Checked)
                {
                    // tabId is the ribbon tab index, so an item under the third
                    // ribbon tab is stored with "2" as its parent.
                    Functions.ExcuteThis("Check_UserViewScreens '" + EscapeLiteral(Statics.CurrentUser) + "', '" + EscapeLiteral(tabId) + "', '" + EscapeLiteral(ItemNode.Name) + "', 0");
                }
            }
        }

        #endregion

    }
}
