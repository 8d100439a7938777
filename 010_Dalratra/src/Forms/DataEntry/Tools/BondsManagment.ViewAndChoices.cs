/*
 * Keeps the form's choice lists, combos, tree and grid in step with the view mode and writes the
 * form's settings back by guide. OnViewModeChanged removes every mode-specific choice from
 * BondChoices and ExtraChoices, adds back the set for the current mode, and then calls
 * AddMissingChoice, which adds or removes one more ExtraChoices entry. The routines that walk the
 * tree share one pattern: loop over completeTree's root nodes and recurse into each node's
 * children. CheckAllNodes and LoadSearchData set completeTree.InCheck to true while they walk and
 * back to false afterwards. Save and run build the same command text from CurrentGuide, so saving
 * also runs that command.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Forms.Tools.RelatedForms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Classes.Database;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class BondsManagment : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Removes before it adds, so switching modes does not keep entries that belonged to the
        /// previous mode. Each removal is guarded by a key lookup, so only keys that are present
        /// get removed.
        /// </summary>
        private void OnViewModeChanged(object sender, System.EventArgs e)
        {
            // SecondaryModeCombo is visible only for mode value 2 and DisplayCombo only for mode
            // value 1. Both also need the ExtraChoices entry under the shared key to exist and
            // WorkbookHolder.MoveNext with Checked to return false for it. && short-circuits, so a
            // missing entry hides the combo and null is never passed to MoveNext.
            SlotHolderV.Apply(SecondaryModeCombo, ProductCategories.Compare(ViewModeCombo, ProductCategories.SelectedIndex) == 2 && ExtraChoices[StringLookup.StringPool.GetString2(649566)] != null && !WorkbookHolder.MoveNext(ExtraChoices[StringLookup.StringPool.GetString2(649566)], WorkbookHolder.Checked), SlotHolderV.Visible);
            SlotHolderV.Apply(DisplayCombo, ProductCategories.Compare(ViewModeCombo, ProductCategories.SelectedIndex) == 1 && ExtraChoices[StringLookup.StringPool.GetString2(649566)] != null && !WorkbookHolder.MoveNext(ExtraChoices[StringLookup.StringPool.GetString2(649566)], WorkbookHolder.Checked), SlotHolderV.Visible);

            // Clears the single ExtraChoices entry that mode 3 adds, so it does not linger in
            // other modes.
            if (GridLayout.Invoke(ExtraChoices.Items, StringLookup.StringPool.GetString2(63086), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(ExtraChoices.Items, StringLookup.StringPool.GetString2(63086), MonsterRoster.RemoveByKey);
            // Every key that mode 3 or 4 adds below is removed in this block first, except the one
            // handled just after it. Two further keys are removed here as well.
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(11838), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(11838), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(235868), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(235868), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(242868), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(242868), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(284362), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(284362), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650352), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650352), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650374), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650374), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(253740), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(253740), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650396), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650396), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650420), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650420), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650444), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650444), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650468), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650468), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650492), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(650492), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(243684), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(243684), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(22656), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(22656), MonsterRoster.RemoveByKey);
            if (GridLayout.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(242566), GridLayout.IndexOfKey) > -1) MonsterRoster.Invoke(BondChoices.Items, StringLookup.StringPool.GetString2(242566), MonsterRoster.RemoveByKey);
            // LoadChoices lists this choice too, so only the copy a mode added after it is removed.
            ListViewItem[] ModeCopies = BondChoices.Items.Find(StringLookup.StringPool.GetString2(29764), false);
            // Find matches item names only, because searchAllSubItems is false. For example, going
            // from mode 3 to mode 1 finds two copies, and the later one is removed. With one copy
            // nothing happens.
            if (ModeCopies.Length > 1) BondChoices.Items.Remove(ModeCopies[ModeCopies.Length - 1]);

            // Mode value 3 adds fourteen BondChoices entries and one ExtraChoices entry. The first
            // five pass true as the third argument and the other nine pass false.
            if (ProductCategories.Compare(ViewModeCombo, ProductCategories.SelectedIndex) == 3)
            {
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(242868), StringLookup.StringPool.GetString2(150778), true);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(242566), StringLookup.StringPool.GetString2(31606), true);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(29764), StringLookup.StringPool.GetString2(33522), true);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(11838), StringLookup.StringPool.GetString2(11838), true);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(284362), StringLookup.StringPool.GetString2(252842), true);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(253740), StringLookup.StringPool.GetString2(650518), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(650352), StringLookup.StringPool.GetString2(650548), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(650374), StringLookup.StringPool.GetString2(650576), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(650396), StringLookup.StringPool.GetString2(650604), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(650420), StringLookup.StringPool.GetString2(650632), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(650444), StringLookup.StringPool.GetString2(650660), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(650468), StringLookup.StringPool.GetString2(650688), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(650492), StringLookup.StringPool.GetString2(650716), false);
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(243684), StringLookup.StringPool.GetString2(650746), false);
                ExtraChoices.AddChoice(StringLookup.StringPool.GetString2(63086), StringLookup.StringPool.GetString2(650772), false);
            }
            else if (ProductCategories.Compare(ViewModeCombo, ProductCategories.SelectedIndex) == 4)
            {
                // Mode value 4 adds only one of mode 3's keys, with the same label and flag as
                // mode 3 uses for it.
                BondChoices.AddChoice(StringLookup.StringPool.GetString2(284362), StringLookup.StringPool.GetString2(252842), true);
            }

            // Runs last, so it sees the rebuilt lists. The removal block above does not touch the
            // ExtraChoices key that this method manages.
            AddMissingChoice();
        }

        /// <summary>
        /// Adds the entry only in mode 2, when the checked-key entry exists, MoveNext with Checked
        /// returns true for it, and the entry is not already listed. This is the opposite of the
        /// condition that shows the combos. In every other case the entry is removed if present, so
        /// repeated calls never duplicate it.
        /// </summary>
        private void AddMissingChoice()
        {
            if (ProductCategories.Compare(ViewModeCombo, ProductCategories.SelectedIndex) == 2 && ExtraChoices[StringLookup.StringPool.GetString2(649566)] != null && WorkbookHolder.MoveNext(ExtraChoices[StringLookup.StringPool.GetString2(649566)], WorkbookHolder.Checked) && GridLayout.Invoke(ExtraChoices.Items, StringLookup.StringPool.GetString2(22656), GridLayout.IndexOfKey) < 0)
            {
                // The third argument is read from the Container source with a query built around
                // CurrentGuide only when the Length reading of CurrentGuide exceeds 5. At 5 or
                // less it is simply true and no query runs.
                ExtraChoices.AddChoice(StringLookup.StringPool.GetString2(22656), StringLookup.StringPool.GetString2(650800),
                                      ProductCategories.Compare(CurrentGuide, ProductCategories.Length) > 5
                                          ? Dalratra.Classes.Functions.GetBoolean(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(650830), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Container)
                                          : true);
            }
            else if (GridLayout.Invoke(ExtraChoices.Items, StringLookup.StringPool.GetString2(22656), GridLayout.IndexOfKey) > -1)
            {
                MonsterRoster.Invoke(ExtraChoices.Items, StringLookup.StringPool.GetString2(22656), MonsterRoster.RemoveByKey);
            }
        }

        /// <summary>
        /// Choices are loaded before the panel expands, so the panel opens already filled.
        /// </summary>
        private void OnChoicesPanelLoad(object sender, System.EventArgs e)
        {
            LoadChoices();
            expandPanel.IsExpand = true;
        }

        private void OnEditColumnsClicked(object sender, System.EventArgs e)
        {
            // columnSettings is replaced only when BoolValue is true. Otherwise the earlier
            // settings stay, and OnSaveClicked is what persists them.
            BoolAnd5StringsInt result = new Dalratra.Forms.Tools.RelatedForms.FrmEditCols().ShowMe(ICardType.NormalBonds, CurrentGuide);
            if (result.BoolValue) columnSettings = result;
        }

        private void OnTreeLoad(object sender, System.EventArgs e)
        {
            completeTree.LoadData(CurrentGuide);
        }

        /// <summary>
        /// Saves the tree, then the column values, then runs the same command as OnRunClicked for
        /// CurrentGuide.
        /// </summary>
        private void OnSaveClicked(object sender, System.EventArgs e)
        {
            completeTree.SaveData(CurrentGuide);
            Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.SaveColumndValues(columnSettings, CurrentGuide);
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(647480), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat));
        }

        private void OnRunClicked(object sender, System.EventArgs e)
        {
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(647480), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat));
        }

        /// <summary>
        /// Walks every root with ExpandNodeRecursive while InCheck is true and clears InCheck only
        /// after the whole walk.
        /// </summary>
        private void CheckAllNodes()
        {
            completeTree.InCheck = true;
            for (int i = 0; i < ProductCategories.Compare(StateHolder04.Invoke(completeTree, StateHolder04.Nodes), ProductCategories.Count); i++)
                ExpandNodeRecursive(StateHolder84.Invoke(StateHolder04.Invoke(completeTree, StateHolder04.Nodes), i, StateHolder84.Item));
            completeTree.InCheck = false;
        }

        /// <summary>
        /// Sets SearchItem to false on the node through MenuItems.Invoke and then recurses into
        /// each child. The whole subtree ends with the same value, and recursion depth equals tree
        /// depth.
        /// </summary>
        private void ExpandNodeRecursive(System.Windows.Forms.TreeNode node)
        {
            MenuItems.Invoke(node, false, MenuItems.SearchItem);
            for (int i = 0; i < ProductCategories.Compare(StateHolder04.Invoke(node, StateHolder04.Nodes), ProductCategories.Count); i++)
                ExpandNodeRecursive(StateHolder84.Invoke(StateHolder04.Invoke(node, StateHolder04.Nodes), i, StateHolder84.Item));
        }

        /// <summary>
        /// The first command runs before any node is visited, and BuildNewBillsQry runs only after
        /// the whole tree has been walked.
        /// </summary>
        private void OnRebuildClicked()
        {
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(83136), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat));
            for (int i = 0; i < ProductCategories.Compare(StateHolder04.Invoke(completeTree, StateHolder04.Nodes), ProductCategories.Count); i++)
                ProcessNodesRecursive(StateHolder84.Invoke(StateHolder04.Invoke(completeTree, StateHolder04.Nodes), i, StateHolder84.Item));
            Dalratra.Classes.DatabaseVoids.BuildNewBillsQry(CurrentGuide);
        }

        private void ProcessNodesRecursive(System.Windows.Forms.TreeNode node)
        {
            // A command is executed only for nodes that pass the Omicron test. Its text joins five
            // parts: pool strings around the node's Slot09 text (upper-cased) and CurrentGuide.
            // Children are visited whatever the parent's result.
            if (WorkbookHolder.MoveNext(node, WorkbookHolder.Omicron))
                Dalratra.Classes.Functions.ExcuteThis(
                    PrinterSetup.Join(new string[]{StringLookup.StringPool.GetString2(83212), TagHolder.ToUpperText(node, TagHolder.Slot09), StringLookup.StringPool.GetString2(3056), CurrentGuide, StringLookup.StringPool.GetString2(2094)}, PrinterSetup.Concat));
            for (int i = 0; i < ProductCategories.Compare(StateHolder04.Invoke(node, StateHolder04.Nodes), ProductCategories.Count); i++)
                ProcessNodesRecursive(StateHolder84.Invoke(StateHolder04.Invoke(node, StateHolder04.Nodes), i, StateHolder84.Item));
        }

        /// <summary>
        /// The table is fetched once. One DataView over it is passed to every node, and each node
        /// sets its own expression on it before reading.
        /// </summary>
        private void LoadSearchData()
        {
            completeTree.InCheck = true;
            System.Data.DataTable table = Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(83314), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Main);
            System.Data.DataView view = new System.Data.DataView(table);
            for (int i = 0; i < ProductCategories.Compare(StateHolder04.Invoke(completeTree, StateHolder04.Nodes), ProductCategories.Count); i++)
                FillNodeData(StateHolder84.Invoke(StateHolder04.Invoke(completeTree, StateHolder04.Nodes), i, StateHolder84.Item), table, view);
            completeTree.InCheck = false;
            // searchData is enabled and filled only after the tree walk has finished and InCheck
            // has been cleared.
            ProductFields.Invoke(searchData, true, ProductFields.Enabled);
            searchData.Value = Dalratra.Classes.Functions.GetString(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(83394), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Container);
        }

        private void FillNodeData(System.Windows.Forms.TreeNode node, System.Data.DataTable table, System.Data.DataView view)
        {
            // Builds the node's expression from a pool string and the node's Slot09 text and
            // applies it to the shared view through CommandHolder's Member. The next line sets
            // SearchItem to whether the row count read from the view is above zero.
            CommandHolder.Invoke(view, InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(83498), TagHolder.ToUpperText(node, TagHolder.Slot09), StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), CommandHolder.Member);
            MenuItems.Invoke(node, (ProductCategories.Compare(SlotHolder02.GetRows(SlotHolder06.Invoke(view, SlotHolder06.Table), SlotHolder02.Rows), ProductCategories.Count) > 0), MenuItems.SearchItem);
            for (int i = 0; i < ProductCategories.Compare(StateHolder04.Invoke(node, StateHolder04.Nodes), ProductCategories.Count); i++)
                FillNodeData(StateHolder84.Invoke(StateHolder04.Invoke(node, StateHolder04.Nodes), i, StateHolder84.Item), table, view);
        }

        /// <summary>
        /// When the form is first shown, every node's SearchItem is reset to false.
        /// </summary>
        private void OnFormShown(object sender, System.EventArgs e)
        {
            CheckAllNodes();
        }

        /// <summary>
        /// Reloads bonds through DatabaseOperations.LoadBonds after every close, whatever the close
        /// reason.
        /// </summary>
        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Dalratra.Classes.DatabaseOperations.LoadBonds();
        }

        private void OnClosingIgnored(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Closing is cancelled when ChangeAllowed returns false for the BondsManagment type,
        /// CurrentGuide, and the mode combo's field and value.
        /// </summary>
        private void OnClosingCheckPermission(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Dalratra.Classes.Database.AdministrationsPropertis.ChangeAllowed(Dalratra.Classes.Database.AdministrationsType.BondsManagment, CurrentGuide, ViewModeCombo.SaveInField, ViewModeCombo.Value))
            {
                SlotHolderV.Apply(e, true, SlotHolderV.Cancel);
            }
        }

        /// <summary>
        /// Adds a read-only-flagged text column of width 120 and a colour column of width 100 that
        /// uses the same string for both of its names. It then registers one key pair to save, and
        /// ResetExtraKeys runs after that key has been added.
        /// </summary>
        private void OnGridLoad(object sender, System.EventArgs e)
        {
            dataGrid.AddTextColumn(StringLookup.StringPool.GetString2(7012), StringLookup.StringPool.GetString2(112104), 120, true);
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddColorCol(dataGrid, StringLookup.StringPool.GetString2(52264), StringLookup.StringPool.GetString2(52264), 100);
            dataGrid.KeysToSave.Add(new TowStringsValue(StringLookup.StringPool.GetString2(84016), StringLookup.StringPool.GetString2(3104)));
            dataGrid.ResetExtraKeys();
        }
    }
}
