using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterData.ViewData.Tree;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Tools
{
    /// <summary>
    ///     User, Group Basic Administration Form
    /// </summary>
    public partial class FrmUsersGroupsAdministration : FormDataEntryDalratra
    {
        #region Private Methods

        #region PermissionsLoad

        /// <summary>
        ///     Fills the ribbon tabs tree and the separable cards tree.
        /// </summary>
        private void PopulateTreeNodes()
        {
            // Each tab is added under its control Name, which is the key the stored rights refer
            // to, with Text shown to the user.
            for (int i = 0; i < Launcher.ProgramEntry.MainForm.RbMain.Tabs.Count; i++)
            {
                ribbonTabsTree.AddNode(Launcher.ProgramEntry.MainForm.RbMain.Tabs[i].Name, Launcher.ProgramEntry.MainForm.RbMain.Tabs[i].Text, StringLookup.StringPool.GetString2(538496));
            }
            foreach (TowStringsValue item in
                Dalratra.Classes.Database.UserProperties.Group.CardsCanBeSeparated)
            {
                // The first value is the node key and the second the displayed caption, passed
                // through Term.
                separableCardsTree.AddNode(item.Value1, Term(item.Value2), "");
            }
        }

        #endregion

        #region ControlPerformance

        /// <summary>
        ///     Cancels the deletion of a group that still has users.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ValidateGroupInput(object ctrl, System.ComponentModel.CancelEventArgs evvs)
        {
            // A group with at least one user cannot be deleted; cancelling the event stops the
            // delete and the message tells the operator why.
            if (Dalratra.Classes.Functions.GetNumber("select count(*) from Users where UserGroup=" + CurrentGuide + "", DataAccessingType.DataBase) > 0)
            {
                evvs.Cancel = true;
                Dalratra.Classes.Functions.MsgBox("No se puede eliminar, hay usuarios en este grupo");
            }
        }
        #endregion

        #region DataLoadAndSave

        /// <summary>
        ///     Loads the group information.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnFormLoad(object ctrl, EventArgs evvs)
        {
            generalSettingsGrid.LoadData(CurrentGuide);
            bondGrid.LoadData(CurrentGuide);
            groupGrid.LoadData(CurrentGuide);
            billGrid.LoadData(CurrentGuide);
            dataAccessGrid.LoadData(CurrentGuide);
            permissionsGrid.LoadData(CurrentGuide);
            dateGrid.LoadData(CurrentGuide);
            balanceGrid.LoadData(CurrentGuide);

            LoadTreesForGuide();

            separableCardsTree.LoadData(CurrentGuide);

            // LoadRights must run before the overrides below, otherwise the stored values would
            // replace them.
            if (CurrentID == 1)
            {
                LoadRights(CurrentGuide);
                BtnDelete.Visible = false;
                // Group 1 starts with every top-level node checked after its stored rights are
                // loaded, so these values override what LoadRights applied to those nodes.
                foreach (TreeNode node in permissionsTree.Nodes) node.Checked = true;
                // Indexing by key throws if the tree has no node with this name.
                permissionsTree.Nodes["ubicacion"].Checked = false;
                // Find searches the whole tree, and [0] throws if nothing matches; the node then
                // follows the global setting instead of the stored right.
                permissionsTree.Nodes.Find(StringLookup.StringPool.GetString2(539828), true)[0].Checked = Dalratra.Classes.DatabaseValues.OperationIsAllowedAllow(StringLookup.StringPool.GetString2(539828), false);
                ClearAdminGrids();
            }
            else
            {
                ReloadRights();
            }

            UpdateResultLimit();
        }

        /// <summary>
        ///     Reloads the permissions of the current group.
        /// </summary>
        private void ReloadRights()
        {
            // This reloads with CurrentGuide as the access code, the same key SaveRights writes
            // under.
            LoadRights(CurrentGuide);
        }

        /// <summary>
        ///     Actualiza los permisos.
        /// </summary>
        /// <param name="FormAccessCode">The form access code.</param>
        private void SaveRights(string FormAccessCode)
        {
            SaveTreeNodeRights(permissionsTree, 61, StringLookup.StringPool.GetString2(18150), "Main", "1", FormAccessCode);
            SaveTreeNodeRights(ribbonTabsTree, 62, StringLookup.StringPool.GetString2(18150), "MainMenu", "1", FormAccessCode);
        }

        /// <summary>
        ///     Loads the permissions into the trees.
        /// </summary>
        /// <param name="FormAccessCode">The form access code.</param>
        private void LoadRights(string FormAccessCode)
        {
            ApplyTreeChecks(permissionsTree, 61, StringLookup.StringPool.GetString2(18150), "Main", "1", FormAccessCode);
            ApplyTreeChecks(ribbonTabsTree, 62, StringLookup.StringPool.GetString2(18150), "MainMenu", "1", FormAccessCode);
        }

        /// <summary>
        ///     Clears the stored permissions of a tree and saves its checked nodes.
        /// </summary>
        /// <param name="tvAccesos">The tv accesos.</param>
        /// <param name="SQLCode">The SQL code.</param>
        /// <param name="Column">The column.</param>
        /// <param name="Condition">The condition.</param>
        /// <param name="Table">The table.</param>
        /// <param name="FormAccessCode">The form access code.</param>
        private void SaveTreeNodeRights(Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView tvAccesos, int SQLCode,
            string Column, string Condition, string Table, string FormAccessCode)
        {
            // The stored rows for this code and group are deleted first, then only checked nodes
            // are inserted again, so unchecking a node removes its right on the next save.
            Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[]
            {
                StringLookup.StringPool.GetString2(541486), SQLCode.ToString(StringLookup.StringPool.GetString2(3008)),
                StringLookup.StringPool.GetString2(18716), Column, StringLookup.StringPool.GetString2(18708), FormAccessCode, ""
            }));
            foreach (TreeNode nodo in tvAccesos.Nodes)
            {
                SaveChildNodeRights(nodo, SQLCode, Column, Condition, Table, FormAccessCode);
            }
        }

        /// <summary>
        ///     Saves the permission of a checked node and of its children.
        /// </summary>
        /// <param name="nodo">The nodo.</param>
        /// <param name="SQLCode">The SQL code.</param>
        /// <param name="Column">The column.</param>
        /// <param name="Condition">The condition.</param>
        /// <param name="Table">The table.</param>
        /// <param name="FormAccessCode">The form access code.</param>
        private void SaveChildNodeRights(TreeNode nodo, int SQLCode, string Column, string Condition, string Table,
            string FormAccessCode)
        {
            // An unchecked parent is not written, but its children are still visited, so a checked
            // child is saved under an unchecked parent.
            if (nodo.Checked)
            {
                string columns = Column + StringLookup.StringPool.GetString2(5004) + Condition + StringLookup.StringPool.GetString2(5004) + Table;
                string values = "" + FormAccessCode + StringLookup.StringPool.GetString2(3056) + nodo.Name + StringLookup.StringPool.GetString2(93214);
                Dalratra.Classes.Functions.InsertValues(SQLCode, columns, values, true);
            }
            foreach (TreeNode nodo1 in nodo.Nodes)
                SaveChildNodeRights(nodo1, SQLCode, Column, Condition, Table, FormAccessCode);
        }

        /// <summary>
        ///     Checks the nodes of a tree from the stored permissions.
        /// </summary>
        /// <param name="tvAccesos">The tv accesos.</param>
        /// <param name="SQLCode">The SQL code.</param>
        /// <param name="Column">The column.</param>
        /// <param name="Condition">The condition.</param>
        /// <param name="Table">The table.</param>
        /// <param name="FormAccessCode">The form access code.</param>
        private void ApplyTreeChecks(Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView tvAccesos, int SQLCode,
            string Column, string Condition, string Table, string FormAccessCode)
        {
            // InCheck stays true for the whole pass so the tree can tell programmatic checks apart
            // from user clicks; it is reset at the end, and an exception before that would leave
            // it set.
            tvAccesos.InCheck = true;
            System.Data.DataTable codigos =
                Dalratra.Classes.Functions.GetTable(
                    string.Concat(new string[]
                    {
                        StringLookup.StringPool.GetString2(541520), SQLCode.ToString(StringLookup.StringPool.GetString2(3008)),
                        StringLookup.StringPool.GetString2(18716), Column, StringLookup.StringPool.GetString2(18708), FormAccessCode, ""
                    }),
                    DataAccessingType.LocalCache);
            foreach (TreeNode nodo in tvAccesos.Nodes)
            {
                ApplyNodeCheck(nodo, SQLCode, Column, Condition, Table, FormAccessCode, codigos);
            }
            tvAccesos.InCheck = false;
        }

        /// <summary>
        ///     Checks a node and its children from the stored permissions.
        /// </summary>
        /// <param name="nodo">The nodo.</param>
        /// <param name="SQLCode">The SQL code.</param>
        /// <param name="Column">The column.</param>
        /// <param name="Condition">The condition.</param>
        /// <param name="Table">The table.</param>
        /// <param name="FormAccessCode">The form access code.</param>
        /// <param name="codigos">The codigos.</param>
        private void ApplyNodeCheck(TreeNode nodo, int SQLCode, string Column, string Condition, string Table,
            string FormAccessCode, System.Data.DataTable codigos)
        {
            // The isInitializing flag makes a nested call return at once, so a check handler that
            // re-enters this method while a node is being set does nothing; it is cleared before
            // the children are visited, so the recursion itself still runs for every node.
            if (isInitializing) return;
            isInitializing = true;
            System.Data.DataView dw = new System.Data.DataView(codigos);
            dw.RowFilter = Condition + StringLookup.StringPool.GetString2(18708) + nodo.Name + "";
            if (dw.Count > 0)
            {
                // Only the first matching row is used; if the cache holds several rows for the
                // same node name, the rest are ignored.
                nodo.Checked = Dalratra.Classes.Functions.CBoolean(dw.ToTable().Rows[0][Table]);
            }
            else
            {
                // A node with no stored row is unchecked, so loading also clears checks left from
                // a previous group rather than only adding new ones.
                nodo.Checked = false;
            }
            isInitializing = false;
            foreach (TreeNode nodo1 in nodo.Nodes)
                ApplyNodeCheck(nodo1, SQLCode, Column, Condition, Table, FormAccessCode, codigos);
        }

        /// <summary>
        ///     Saves the information.
        /// </summary>
        private void SaveAllData()
        {
            // Cached properties are cleared before the grids save, so values read during the save
            // come from the database and not from a previous load.
            DatabaseProperties.ClearProperties();
            generalSettingsGrid.SaveData(CurrentGuide);
            bondGrid.SaveData(CurrentGuide);
            groupGrid.SaveData(CurrentGuide, StringLookup.StringPool.GetString2(541558) + CurrentGuide + "");
            billGrid.SaveData(CurrentGuide, StringLookup.StringPool.GetString2(541778) + CurrentGuide + "");
            dataAccessGrid.SaveData(CurrentGuide);
            permissionsGrid.SaveData(CurrentGuide);
            dateGrid.SaveData(CurrentGuide);
            balanceGrid.SaveData(CurrentGuide);
            SaveTrees();
            separableCardsTree.SaveData(CurrentGuide);
            // Rights are saved after the trees and grids, and PrepareGroup runs last so it sees
            // everything written in this pass.
            SaveRights(CurrentGuide);

            // The login is only touched when the reset option is checked; otherwise the group user
            // keeps its name and password.
            if (resetPasswordCheckBox.Checked) SyncGroupUsers();

            Dalratra.Classes.DatabaseValues.GroupOperations.PrepareGroup(CurrentGuide, 0);
        }

        /// <summary>
        ///     Updates the user of the group, or creates it with its password.
        /// </summary>
        private void SyncGroupUsers()
        {
            TBReader dr = Dalratra.Classes.DatabaseValues.UsersOfGroup(CurrentGuide);
            // If the group already has a user, only the name is updated, using the first row read;
            // the password and expiry are left as they are.
            if (dr.Read())
            {
                Functions.ExcuteThis(string.Concat(new string[]
                {
                    StringLookup.StringPool.GetString2(541996), (userNameBox.Text ?? string.Empty).Replace("'", "''"),
                    StringLookup.StringPool.GetString2(52570), dr.GetString("PersonalCardID"), ""
                }));
            }
            else
            {
                // A new user's ID also serves as the base of the initial password, joined to the
                // expiry date as an OLE Automation number, e.g. an expiry of 45000.5 and ID 12
                // give "45000.512".
                string contrasenen = Dalratra.Classes.Database.UserProperties.NewUser.ID.ToString();
                // Single quotes are doubled so the name cannot end the SQL string literal early.
                Functions.InsertValues("Users", StringLookup.StringPool.GetString2(542060), "" + contrasenen + StringLookup.StringPool.GetString2(4972) + (userNameBox.Text ?? string.Empty).Replace("'", "''") + "");
                DataTable tbl = Functions.GetTable(StringLookup.StringPool.GetString2(52406) + contrasenen + "", DataAccessingType.DataBase);
                // tbl.Rows[0] throws if the newly inserted user cannot be read back.
                DateTime fechaCaduca = Convert.ToDateTime(tbl.Rows[0][StringLookup.StringPool.GetString2(52482)]);
                // ToOADate turns the date into days since 30 December 1899 with the time as the
                // fraction; ToString uses the current culture, so the decimal separator may vary
                // by machine.
                double numeroFecha = fechaCaduca.ToOADate();
                string nonCoded = numeroFecha.ToString() + contrasenen;
                Functions.ExcuteThis(string.Concat(new string[]
                {
                    StringLookup.StringPool.GetString2(52500), Dalratra.Classes.Functions.GetPass("", nonCoded),
                    StringLookup.StringPool.GetString2(52570), contrasenen, ""
                }));
                // The expiry is read again after the password update, and that value, not the one
                // used for the password, is used for the group code.
                fechaCaduca = Convert.ToDateTime(Functions.GetObject(StringLookup.StringPool.GetString2(52608) + contrasenen + "", DataAccessingType.DataBase));
                numeroFecha = fechaCaduca.ToOADate();
                UpdateGroupPassword(contrasenen, numeroFecha.ToString());
            }
        }
        /// <summary>
        ///     Stores the coded password of the group user.
        /// </summary>
        /// <param name="usuario">The usuario.</param>
        /// <param name="codigoCaducidad">The codigo caducidad.</param>
        private void UpdateGroupPassword(string usuario, string codigoCaducidad)
        {
            // Earlier rows for this user are removed first so the insert below leaves a single
            // coded entry.
            Functions.ExcuteThis(StringLookup.StringPool.GetString2(52696) + usuario + "");
            Functions.ExcuteThis(string.Concat(new string[]
            {
                StringLookup.StringPool.GetString2(52772), CurrentGuide, StringLookup.StringPool.GetString2(3056), usuario,
                StringLookup.StringPool.GetString2(3056), Dalratra.Classes.EnCoding.GroupCoding(CurrentGuide, usuario, codigoCaducidad),
                StringLookup.StringPool.GetString2(2094)
            }));
        }

        #endregion

        #region EventsOfControls

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnSaveButtonClick(object ctrl, EventArgs evvs)
        {
            SaveAllData();
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnApplyButtonClick(object ctrl, EventArgs evvs)
        {
            SaveAllData();
        }

        /// <summary>
        /// Initializes the choices and the fields of the form.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFormActivated(object ctrl, EventArgs evvs)
        {
            InitializeChoices();
            InitializeFormFields();
        }

        /// <summary>
        /// Clears the stored properties when the form is closed.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="FormClosedEventArgs" /> instance containing the event data.</param>
        private void OnFormClosed(object ctrl, FormClosedEventArgs evvs)
        {
            DatabaseProperties.ClearProperties();
        }

        /// <summary>
        /// Handles the selection change.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnSelectionChanged(object ctrl, EventArgs evvs)
        {
        }

        /// <summary>
        /// Resets the administration grids.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnAdminGridsReset(object ctrl, EventArgs evvs)
        {
            ClearAdminGrids();
        }

        /// <summary>
        /// Clears the grids.
        /// </summary>
        private void ClearAdminGrids()
        {
            // Only members of an admin group clear these grids; for others this does nothing.
            if (!Statics.IsAdminGroup) return;

            XtrEnterDataGrid[] grids = new XtrEnterDataGrid[] { groupGrid, bondGrid };

            for (int g = 0; g < grids.Length; g++)
            {
                XtrEnterDataGrid grid = grids[g];
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    // Each row of the group and bond grids gets 0 in the same named column; a grid
                    // with no rows is skipped.
                    grid[StringLookup.StringPool.GetString2(534332), i] = 0;
                }
            }
        }

        /// <summary>
        /// Updates the result limit when the search changes.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnSearchChanged(object ctrl, EventArgs evvs)
        {
            UpdateResultLimit();
        }

        private void UpdateResultLimit()
        {
            // An active search filter disables the result limit and sets it to 0; with no filter
            // the limit is enabled again and keeps its current value.
            if (!searchFilter.IsEmpty)
            {
                resultLimitNumber.Push(false);
                resultLimitNumber.Value = 0;
            }
            else
                resultLimitNumber.Push(true);
        }
        /// <summary>
        /// Marks the separate cards option when the group is separated.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="evvs">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void OnSeparateGroupValidating(object ctrl, System.ComponentModel.CancelEventArgs evvs)
        {
            // This only ever sets the option to true; it never clears it when the group is not
            // separated.
            if (Dalratra.Classes.Database.UserProperties.Group.SeparateGroup)
                separateCardsCheckBox.Push(true);
        }

        #endregion

        #endregion
    }
}
