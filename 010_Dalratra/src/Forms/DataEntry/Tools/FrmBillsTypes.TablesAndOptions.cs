/*
 * Handles saving, editing and choice logic for the bill-types form's three tables (main, items,
 * options) and its option controls. Before a save, the stored BillsTypes row is read so that a
 * change in any of four flag check boxes can be recorded, and then the three tables are queued in
 * ObjectsToSave. The edit handlers open a data-entry box on the items or options table and replace
 * that table only when the user accepts. The option check box drives the state combo and the pays
 * flag, and the choice combo rebuilds the _MakeInvS flag entry once defaults are applied.
 */
#region Using ...
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;

using System.Resources;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Explorer;

#endregion

namespace Dalratra.Forms.DataEntry.Tools
{
	/// <summary>
	/// FrmBillsTypes.
	/// </summary>
	public partial class FrmBillsTypes : FormDataEntryDalratra
    {
        private XtrDataCombo ChoiceCombo;
        private EnterCheckBoxData OptionCheckBox;
        private XtrDataText ReferenceText;
        /// <summary>
        /// While false, RefreshChoices returns at once and leaves the flag list untouched.
        /// </summary>
        private bool defaultsApplied = false;
        private yDataTable MainTable;
        private yDataTable ItemsTable;
        private yDataTable OptionsTable;
        /// <summary>
        /// Set by PrepareObjectsToSave when any compared flag differs from the stored row; nothing
        /// here resets it.
        /// </summary>
        private bool mb_BillsTypesChanged = false;

        private void PrepareObjectsToSave(string id)
        {
            // Get the needed data
            TBReader lrdr = Functions.GetTBReader(@"Select * From BillsTypes Where ID = " + (id ?? string.Empty).Replace("'", "''") + @" And UserID = ", DataAccessingType.CacheOrMemory);
            // With no row read, the changed flag keeps its earlier value and only the save list is
            // rebuilt.
            if (lrdr.Read())
            {
                // Compair the previous boolien values with the new
                if (FlagCheckBoxes[_AutoIncreasesS].Checked != lrdr.GetBoolean(_AutoIncreasesS)
                || FlagCheckBoxes[_StopChargeS].Checked != lrdr.GetBoolean(_StopChargeS)
                || FlagCheckBoxes[_HasPaysS].Checked != lrdr.GetBoolean(_HasPaysS)
                || FlagCheckBoxes[_MakeInvS].Checked != lrdr.GetBoolean(_MakeInvS))
                    mb_BillsTypesChanged = true;
            }

            // Clearing first keeps repeated saves from queuing the tables twice.
            ObjectsToSave.Clear();
            ObjectsToSave.Add(new ObjectValue(ValueType.Table, MainTable.Name, MainTable));
            ObjectsToSave.Add(new ObjectValue(ValueType.Table, ItemsTable.Name, ItemsTable));
            ObjectsToSave.Add(new ObjectValue(ValueType.Table, OptionsTable.Name, OptionsTable));
        }

        private void EditTypesClick(object c, EventArgs e)
        {
            DataBoxResault lres_User = Functions.EnterData(ItemsTable,
                GetNumberColumns(), LanguageManager.GetString(StringResourceKey.RelationsExceptions));
            // A cancel keeps the old table, and because PrepareObjectsToSave reads the field at
            // save time, an accepted table is the one queued.
            if (lres_User.Accepted) ItemsTable = lres_User.Data;
        }
        private void OnOptionChanged(object c, EventArgs e)
        {
            // The reference text is enabled again only in the checked branch.
            ReferenceText.Enabled = false;
            if (OptionCheckBox.Checked)
            {
                StateCombo.Enabled = false;
                FlagCheckBoxes[_HasPaysS].Checked = true;
                ReferenceText.Enabled = true;
                StateCombo.SetValue(4);
            }
            else if (!InShowData)
            {
                // This branch runs only for user edits, so values loaded while InShowData are not
                // overwritten.
                StateCombo.Enabled = true;
                FlagCheckBoxes[_HasPaysS].Checked = false;
                StateCombo.SetValue(3);
            }
        }
        private void EditRelationsClick(object c, EventArgs e)
        {
            DataBoxResault lres_User = Functions.EnterData(OptionsTable,
                BillStaticTools.GetRelationsExceptionsFields(ICardType.NormalBills), LanguageManager.GetString(StringResourceKey.RelationsExceptions));
            if (lres_User.Accepted) OptionsTable = lres_User.Data;
        }
        private void RefreshChoices(object sender, EventArgs e)
        {
            if (!defaultsApplied)
            {
                return;
            }
            // The loop removes every entry keyed _MakeInvS, so repeated refreshes can't leave
            // duplicates.
            int i = FlagCheckBoxes.Items.IndexOfKey(_MakeInvS);
            while (i >= 0)
            {
                FlagCheckBoxes.Items.RemoveAt(i);
                i = FlagCheckBoxes.Items.IndexOfKey(_MakeInvS);
            }
            // The entry comes back unchecked only for a negative value, e.g. -1, while 0 or 5
            // leaves it out.
            if (Functions.CInt(ChoiceCombo.Value) < 0)
            {
                FlagCheckBoxes.AddChoice(_MakeInvS, "دفتر الأستاذ", false);
            }
        }
    }
}
