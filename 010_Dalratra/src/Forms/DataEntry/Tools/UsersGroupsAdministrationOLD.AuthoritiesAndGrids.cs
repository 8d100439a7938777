/*
 * Loads and saves one user's permission settings, keyed by CurrentGuide, across eight authority
 * grids and two check-box trees for the menu and the ribbon. Loading reads each grid through
 * LoadAthTable and sets tree checks by matching node names against BUTTONS_GROUPS rows. Saving
 * writes each grid through SaveAthTable, then rewrites the tree rows by deleting them and
 * reinserting only the checked nodes. When CurrentID is 1, the load instead stamps default access
 * into the grid columns and hides the delete button. Save and Apply run the same full save, and
 * closing is refused while USERS_ACCESS still holds rows for CurrentGuide.
 */
namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class UsersGroupsAdministrationOLD : Dalratra.Forms.Inherits.FormDataEntry
    {
        private void UsersGroupsAdministration_FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any USERS_ACCESS row left for this national id cancels the close, so the form stays
            // open until those rows are gone.
            if (Dalratra.Classes.Functions.GetNumber("SELECT COUNT(*) CTU FROM USERS_ACCESS WHERE NATIONAL_ID = " + CurrentGuide,
                Dalratra.Classes.DataAccessingType.GlobalNoWhere) > 0)
            {
                e.Cancel = true;
                Dalratra.Classes.Functions.MsgBox("You should flush user accesses at first!");
            }
        }

        private void LoadTreeChecks(Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView tr, int tType, string idField, string buttonField, string authField, string filterField)
        {
            // InCheck stays set for the whole pass over the tree and is cleared only after every
            // node has been visited.
            tr.InCheck = true;
            // One query fetches every BUTTONS_GROUPS row for this tree type and id. Each node then
            // filters this in-memory table instead of querying again.
            System.Data.DataTable tb =
            Dalratra.Classes.Functions.GetTable("SELECT BUTTONS_GROUPS.* FROM BUTTONS_GROUPS WHERE BUTTON_TYPE = " +
                tType + " AND " + idField + " = " + filterField, Dalratra.Classes.DataAccessingType.Global);

            foreach (System.Windows.Forms.TreeNode ni in tr.Nodes)
            {
                ApplyNodeCheck(ni, tType, idField, buttonField, authField, filterField, tb);
            }
            tr.InCheck = false;
        }

        private void ApplyNodeCheck(System.Windows.Forms.TreeNode tn, int tType, string idField, string buttonField, string authField, string filterField, System.Data.DataTable tb)
        {
            // While the flag is set, a nested call returns at once. The flag is cleared again
            // before the recursion, so child nodes are still processed.
            if (isInitialized) return;

            isInitialized = true;

            System.Data.DataView dv = new System.Data.DataView(tb);
            // The node's Name is the key matched against the button column. A node with no
            // matching row is shown unchecked, which mirrors the save side, where unchecked nodes
            // get no row at all.
            dv.RowFilter = buttonField + " = " + tn.Name;

            if (dv.Count > 0)
            {
                // Only the first matching row is read if there are duplicates.
                tn.Checked = Dalratra.Classes.Functions.CBoolean(dv[0].Row[authField]);
            }
            else
            {
                tn.Checked = false;
            }

            isInitialized = false;

            foreach (System.Windows.Forms.TreeNode ni in tn.Nodes)
            {
                ApplyNodeCheck(ni, tType, idField, buttonField, authField, filterField, tb);
            }
        }

        private void SaveTreeAuthority(Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView tr, int tType, string idField, string buttonField, string authField, string filterField)
        {
            // Every existing row for this tree type and id is removed first. Without this, a node
            // unchecked since the last save would keep its old row.
            Dalratra.Classes.Functions.ExcuteThis("DELETE FROM BUTTONS_GROUPS WHERE BUTTON_TYPE = " + tType + " AND " + idField + " = " + filterField);
            foreach (System.Windows.Forms.TreeNode ni in tr.Nodes)
            {
                SaveNodeAuthority(ni, tType, idField, buttonField, authField, filterField);
            }
        }

        private void SaveNodeAuthority(System.Windows.Forms.TreeNode tn, int tType, string idField, string buttonField, string authField, string filterField)
        {
            // Only checked nodes are written, always with the authority value true. Unchecked ones
            // are recorded by their absence. Children are visited whether or not their parent is
            // checked.
            if (tn.Checked)
            {
                string inSql = idField + ", " + buttonField + ", " + authField;

                string valSql = "VALUES (" + filterField + ", " + tn.Name + ", true );";

                Dalratra.Classes.Functions.InsertValues(tType, inSql, valSql, true);
            }
            foreach (System.Windows.Forms.TreeNode ni in tn.Nodes)
            {
                SaveNodeAuthority(ni, tType, idField, buttonField, authField, filterField);
            }
        }

        private void SaveTrees(string filterField)
        {
            // The menu tree uses button type 61 and the ribbon tree uses 62. Both store rows in
            // the same three columns, keyed by the national id.
            SaveTreeAuthority(menuTree, 61, "NATIONAL_ID", "BUTTON_ID", "BUTTON_AUTH", filterField);
            SaveTreeAuthority(ribbonTree, 62, "NATIONAL_ID", "BUTTON_ID", "BUTTON_AUTH", filterField);
        }

        private void LoadTrees(string filterField)
        {
            LoadTreeChecks(menuTree, 61, "NATIONAL_ID", "BUTTON_ID", "BUTTON_AUTH", filterField);
            LoadTreeChecks(ribbonTree, 62, "NATIONAL_ID", "BUTTON_ID", "BUTTON_AUTH", filterField);
        }

        private void PopulateRibbonTree()
        {
            // Adds one node per tab page of the main form's ribbon, using the page Name as the
            // node key. That key is what the load and save code matches against BUTTON_ID.
            for (int i = 0; i < Launcher.ProgramEntry.MainForm.RbMain.TabPages.Count; i++)
            {
                Elegant.Ui.RibbonTabPage page = Launcher.ProgramEntry.MainForm.RbMain.TabPages[i];
                ribbonTree.AddNode(page.Name, page.Text, "");
            }
        }

        private void ApplyGridColumns(int GridAccess)
        {
            ApplyColumnTypes(groupAuthGrid, GridAccess);
            ApplyColumnTypes(secondaryAuthGrid, GridAccess);
            ApplyColumnTypes(adminAuthGrid, GridAccess);
            ApplyColumnTypes(adminAuthGrid, GridAccess);
            ApplyColumnTypes(reportAuthGrid, GridAccess);
            ApplyColumnTypes(formAuthGrid, GridAccess);
            ApplyColumnTypes(menuAuthGrid, GridAccess);
            ApplyColumnTypes(toolAuthGrid, GridAccess);
            ApplyColumnTypes(ribbonAuthGrid, GridAccess);
        }

        private void ApplyColumnTypes(Dalratra.Controls.ForProgram.AuthGrid grid, int GridAccess)
        {
            // Each column's Tag must hold a ColInfo. Column index 0 is skipped, so that column is
            // never changed.
            foreach (TenTec.Windows.iGridLib.iGCol col in grid.Cols)
            {
                if (col.Index <= 0)
                {
                    continue;
                }

                Dalratra.Controls.EnterData.EnterDataGrid.ColInfo ci = (Dalratra.Controls.EnterData.EnterDataGrid.ColInfo)col.Tag;

                if (ci.ColType == Dalratra.Controls.EnterData.EnterDataGrid.ColType.ComboBox)
                {
                    int gA = GridAccess;
                    string comboKey = Dalratra.Classes.Functions.CString((object)col.Key).Trim();

                    // These two combo columns are always set to the item whose value is 0. Any
                    // other combo column above 2 is set to 1. For example, GridAccess 4 gives 1,
                    // while GridAccess 2 stays 2.
                    if (comboKey == "Green Combo" || comboKey == "Red Combo")
                    {
                        gA = 0;
                    }
                    else if (gA > 2)
                    {
                        gA = 1;
                    }

                    foreach (TenTec.Windows.iGridLib.iGCell gc in col.Cells)
                    {
                        foreach (TenTec.Windows.iGridLib.iGDropDownListItem tiGDropDownListItem in ((TenTec.Windows.iGridLib.iGDropDownList)col.CellStyle.DropDownControl).Items)
                        {
                            // Each cell takes the Text and Value of the first list item whose
                            // value equals gA. If no item matches, the cell keeps its old value.
                            if (Dalratra.Classes.Functions.CInt(tiGDropDownListItem.Value) == gA)
                            {
                                gc.Value = tiGDropDownListItem.Text;
                                gc.AuxValue = tiGDropDownListItem.Value;

                                break;
                            }
                        }
                    }
                }
                else if (ci.ColType == Dalratra.Controls.EnterData.EnterDataGrid.ColType.CheckBoxes)
                {
                    foreach (TenTec.Windows.iGridLib.iGCell gc in col.Cells)
                    {
                        // Any positive access level ticks the box, so 1 through 4 all store 1 and
                        // only 0 stores 0.
                        if (GridAccess > 0)
                        {
                            gc.Value = 1;
                        }
                        else
                        {
                            gc.Value = 0;
                        }
                    }
                }
                else if (ci.ColType == Dalratra.Controls.EnterData.EnterDataGrid.ColType.Authority)
                {
                    foreach (TenTec.Windows.iGridLib.iGCell gc in col.Cells)
                    {
                        // GridAccess is used directly as a position in the drop-down items and as
                        // the image index, so it must be within the item count.
                        gc.Value = ((TenTec.Windows.iGridLib.iGDropDownList)col.CellStyle.DropDownControl).Items[GridAccess];
                        gc.ImageIndex = GridAccess;
                    }
                }
                else if (ci.ColType == Dalratra.Controls.EnterData.EnterDataGrid.ColType.NumberViewOnly)
                {
                    foreach (TenTec.Windows.iGridLib.iGCell gc in col.Cells)
                    {
                        // The shown number scales with the level. For example, GridAccess 4 shows
                        // 100.
                        gc.Value = 25 * GridAccess;
                    }
                }
            }
        }

        private void LoadAllGrids()
        {
            groupAuthGrid.LoadAthTable(CurrentGuide);
            secondaryAuthGrid.LoadAthTable(CurrentGuide);
            adminAuthGrid.LoadAthTable(CurrentGuide);
            reportAuthGrid.LoadAthTable(CurrentGuide);
            formAuthGrid.LoadAthTable(CurrentGuide);
            menuAuthGrid.LoadAthTable(CurrentGuide);
            toolAuthGrid.LoadAthTable(CurrentGuide);
            ribbonAuthGrid.LoadAthTable(CurrentGuide);

            // The trees are loaded after the grids, from the same CurrentGuide.
            LoadTrees(CurrentGuide);
        }

        private void SaveAllGrids()
        {
            DatabaseProperties.ClearProperties();

            groupAuthGrid.SaveAthTable(CurrentGuide, "");
            // The secondary and admin grids get a query that selects ROW_ID for this national id,
            // from CUSTOMERS and USERS_ACCESS respectively. Every other grid gets an empty string.
            secondaryAuthGrid.SaveAthTable(CurrentGuide, "SELECT ROW_ID FROM CUSTOMERS WHERE NATIONAL_ID = " + CurrentGuide);
            adminAuthGrid.SaveAthTable(CurrentGuide, "SELECT ROW_ID FROM USERS_ACCESS WHERE NATIONAL_ID = " + CurrentGuide);
            reportAuthGrid.SaveAthTable(CurrentGuide, "");
            formAuthGrid.SaveAthTable(CurrentGuide, "");
            menuAuthGrid.SaveAthTable(CurrentGuide, "");
            toolAuthGrid.SaveAthTable(CurrentGuide, "");
            ribbonAuthGrid.SaveAthTable(CurrentGuide, "");

            SaveTrees(CurrentGuide);
        }

        private void HandleFormLoad(object sender, System.EventArgs e)
        {
            // When CurrentID is 1, stored grid values are not loaded. Every grid column is stamped
            // with level 4 instead, the trees are loaded, and the tbUsersGroups menu node is
            // forced checked.
            if (CurrentID == 1)
            {
                ApplyGridColumns(4);

                LoadTrees(CurrentGuide);

                BtDelete.Visible = false;

                // Throws if the menu tree has no node keyed tbUsersGroups.
                menuTree.Nodes["tbUsersGroups"].Checked = true;
            }
            else
            {
                LoadAllGrids();
                // For any other record, the grids and trees are read from the database and then
                // the fields are filled.
                RealFillFields(true);
            }
        }

        private void HandleSaveClick(object sender, System.EventArgs e)
        {
            SaveAllGrids();
        }

        private void HandleApplyClick(object sender, System.EventArgs e)
        {
            // Apply and Save run the identical full save of all grids and both trees.
            SaveAllGrids();
        }
    }
}
