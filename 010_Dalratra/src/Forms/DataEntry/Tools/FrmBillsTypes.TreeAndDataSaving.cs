using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms.Tools;
using Dalratra.Forms.Tools.RelatedForms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.SpControls;
using StringPool = Dalratra.Forms.DataEntry.Tools.StringLookup.StringPool;

namespace Dalratra.Forms.DataEntry.Tools
{
    /// <summary>
    /// Window for Bills Types Entry 
    /// </summary>
    public partial class FrmBillsTypes : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
		#region  Event Methods 

		/// <summary>
		/// Keeps the fixed item of BillsCheckBoxes checked
		/// Each check on BillsCheckBoxes must perform this routin
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnCheckBoxesItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
			// Checking the fixed item re-raises ItemChecked, which sets it again, so an uncheck by
			// the user never sticks.
			BillsCheckBoxes.Items[StringPool.GetString2(21854)].Checked = true;
        }//Event OnCheckBoxesItemChecked
		void OnTypesItemChecked(object sender, ItemCheckedEventArgs e)
        {
			// Re-entrancy guard: setting another item's Checked below raises this event again, and
			// without the flag the paired items would keep unchecking each other.
			if(!ChkInUpdateDetailsFlag)
            {
				ChkInUpdateDetailsFlag = true;
				string itemName = e.Item.Name;
				if (itemName == StringPool.GetString2(83114))
					NameText.Enabled = FlagCheckBoxes[StringPool.GetString2(83114)].Checked;
				else if (itemName == StringPool.GetString2(24890))
                {
					// Items 24890 and 23496 exclude each other, so checking one clears the other.
					if (e.Item.Checked) FlagCheckBoxes[StringPool.GetString2(23496)].Checked = false;
                }
				else if (itemName == StringPool.GetString2(23496))
                {
					// The reverse direction checks IndexOfKey first, because item 24890 may be
					// absent from FlagCheckBoxes and indexing a missing key would fail.
					if (e.Item.Checked && FlagCheckBoxes.Items.IndexOfKey(StringPool.GetString2(24890)) > -1) FlagCheckBoxes[StringPool.GetString2(24890)].Checked = false;
                }
				else if (itemName == StringPool.GetString2(24930))
                {
					// Items 24930 and 23532 form a second exclusive pair, handled the same way as
					// the first.
					if (e.Item.Checked) FlagCheckBoxes[StringPool.GetString2(23532)].Checked = false;
                }
				else if (itemName == StringPool.GetString2(23532))
                {
					// The presence check before clearing is needed here too, since item 24930 may
					// not exist.
					if (e.Item.Checked && FlagCheckBoxes.Items.IndexOfKey(StringPool.GetString2(24930)) > -1) FlagCheckBoxes[StringPool.GetString2(24930)].Checked = false;
                }
				// The flag is reset only on normal exit, so an exception above would leave it set
				// and silently turn off all later linking.
				ChkInUpdateDetailsFlag = false;
			}
        }//Fun OnTypesItemChecked
		/// <summary>
		/// Show or hide controls when check edit cards
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnActiveCheckChanged(object sender, System.EventArgs e)
        {
			// One assignment chain keeps the details group visibility and both searches' IsNeeded
			// equal to the active checkbox state.
			DetailsGroupBox.Visible = SecondarySearch.IsNeeded = PrimarySearch.IsNeeded = ActiveCheckData.Checked;
        }
		#endregion  Event Methods 

		#region  Items Viewing and Reviweing 

		/// <summary>
		/// Uncheck all items in the TreeView
		/// </summary>
		void ClearTreeChecks()
        {
			// InCheck stays set during the bulk uncheck so the tree can tell programmatic changes
			// from user clicks.
			TypesTree.InCheck = true;
        	for(int i = 0; i < TypesTree.Nodes.Count; i++) ClearNodeCheck(TypesTree.Nodes[i]);
			TypesTree.InCheck = false;
        }//Fun ClearTreeChecks
		/// <summary>
		/// Uncheck node and every sub node of this node
		/// </summary>
		/// <param name="tn">The node need unchecked</param>
		void ClearNodeCheck(TreeNode tn)
        {
			// The parent is cleared before its children, and the recursion reaches every depth.
			tn.Checked = false;
			for(int i = 0; i < tn.Nodes.Count; i++) ClearNodeCheck(tn.Nodes[i]);
		}//Fun ClearNodeCheck

		/// <summary>
		/// Save the checked items of the TreeView
		/// </summary>
		void SaveBillsSelection()
        {
			// Deletes the stored selection for this guide first, so the inserts below replace it
			// instead of adding to it.
			Functions.ExcuteThis(StringPool.GetString2(83136) + SqlText(CurrentGuide) + StringPool.GetString2(1378));
			// Every checked node at any depth gets its own row, whatever the state of its parent.
			for(int i = 0; i < TypesTree.Nodes.Count; i++) ExecuteCheckedNodes(TypesTree.Nodes[i]);
			// The bills query is rebuilt only after all rows are written, so it reflects the
			// complete new selection.
			DatabaseVoids.BuildNewBillsQry(CurrentGuide);
        }//Fun SaveBillsSelection
		
		/// <summary>
		/// Save node and every sub node of this node when checked
		/// </summary>
		/// <param name="tn">The node need saved</param>
		void ExecuteCheckedNodes(TreeNode tn)
        {
			if(tn.Checked) 
				Functions.ExcuteThis(StringPool.GetString2(83212) + SqlText(tn.Name) + StringPool.GetString2(3056) + SqlText(CurrentGuide) + StringPool.GetString2(2094));

			for(int i = 0; i < tn.Nodes.Count; i++) ExecuteCheckedNodes(tn.Nodes[i]);
		}//Fun ExecuteCheckedNodes

		/// <summary>
		/// Check all items in TreeView which saved in options after every enter data
		/// </summary>
		void LoadTreeData()
        {
			// Checks are applied with InCheck set, so loading saved state is not taken for user
			// edits.
			TypesTree.InCheck = true;

            System.Data.DataTable tdtChecked = Functions.GetTable(StringPool.GetString2(83314) + SqlText(CurrentGuide) + StringPool.GetString2(1378), DataAccessingType.Table);

            // One DataView is reused for every node, and only its RowFilter changes on each call.
            System.Data.DataView dv = new System.Data.DataView(tdtChecked);

			for(int i = 0; i < TypesTree.Nodes.Count; i++) ApplyTreeDataChecks(TypesTree.Nodes[i], tdtChecked, dv);
			TypesTree.InCheck = false;

			TypeSearch.Visible = true;
            TypeSearch.Value = Functions.GetString(StringPool.GetString2(83394) + SqlText(CurrentGuide) + StringPool.GetString2(1378), DataAccessingType.Scalar);
		}//Fun LoadTreeData
		/// <summary>
		/// Check node and every sub node of this node comparing with the saved table
		/// </summary>
		/// <param name="tn">The node need checked</param>
		void ApplyTreeDataChecks(TreeNode tn, System.Data.DataTable dt, System.Data.DataView dv)
        {
			// tn.Name goes into the filter through SqlText, so a node name holding a quote keeps
			// the filter expression intact.
			dv.RowFilter = StringPool.GetString2(83498) + SqlText(tn.Name) + StringPool.GetString2(1378);
			// A node is checked exactly when at least one saved row matches its name, so duplicate
			// rows give the same result.
			tn.Checked = (dv.ToTable().Rows.Count > 0);
			for(int i = 0; i < tn.Nodes.Count; i++) ApplyTreeDataChecks(tn.Nodes[i], dt, dv);
		}//Fun ApplyTreeDataChecks

		/// <summary>
		/// Doubles the single quotes of a value pasted into a query text
		/// </summary>
		static string SqlText(string value)
        {
			// Null is passed through unchanged. For example, O'Neil becomes O''Neil, which keeps
			// the quoted literal intact.
			return value == null ? null : value.Replace("'", "''");
        }//Fun SqlText
		#endregion  Items Viewing and Reviweing 

		/// <summary>
		/// Show the window of columns of details
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        void OnEditColumnsClick(object sender, System.EventArgs e)
        {
			BoolAnd5StringsInt result = new FrmEditCols().ShowMe(ICardType.NormalBills, CurrentGuide);
			// EditResult is replaced only when the dialog reports acceptance, so a cancel keeps
			// the earlier result.
			if(result.BoolValue) EditResult = result;
		}//Event OnEditColumnsClick

		/// <summary>
		/// Enable or disable controls by the selected mode
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        void OnModeChanged(object sender, System.EventArgs e)
        {
			// Index 0 disables the name, and only index 2 enables editing.
			NameText.Enabled = ModeCombo.SelectedIndex > 0;
			EditButton.Enabled = ModeCombo.SelectedIndex == 2;
			// Mode 2 forces both option items 29650 and 25046 unchecked.
			if(ModeCombo.SelectedIndex == 2)
            {
				ListViewItem item = FlagCheckBoxes[StringPool.GetString2(29650)];
				FlagCheckBoxes[StringPool.GetString2(25046)].Checked = false;
				item.Checked = false;
            }
		}//Event OnModeChanged
		
		/// <summary>
		/// Fills details templet columns
		/// </summary>
		SpDetailsColCollection GetSearchColumns()
        {
			// The templates are built once and cached, so later calls return the same collection.
			if(detailColumns == null)
            {
				detailColumns = new SpDetailsColCollection(ICardType.NormalBills, "");
				
				detailColumns.AddSearchCol(StringPool.GetString2(83526), StringPool.GetString2(12554), true, ICardType.NormalAccounts);
				
				// The combo values are -1, 1 and 2, each paired with a translated caption. These
				// numbers are the stored keys.
				yDataTable mtdl = new yDataTable();
				mtdl[0, StringPool.GetString2(5704)] = -1;
				mtdl[0, StringPool.GetString2(6924)] = ProgramLanguage.Term(StringPool.GetString2(29788));
				mtdl[1, StringPool.GetString2(5704)] = 1;
				mtdl[1, StringPool.GetString2(6924)] = ProgramLanguage.Term(StringPool.GetString2(83554));
				mtdl[2, StringPool.GetString2(5704)] = 2;
				mtdl[2, StringPool.GetString2(6924)] = ProgramLanguage.Term(StringPool.GetString2(83568));

				detailColumns.AddCombo(StringPool.GetString2(83620), StringPool.GetString2(6924), true, mtdl, StringPool.GetString2(5704), StringPool.GetString2(6924));

				detailColumns.AddNumber(StringPool.GetString2(34266), StringPool.GetString2(34266), true, "", "", DatabaseProperties.ValuesFormat);

				detailColumns.AddCheckCol(StringPool.GetString2(83640), StringPool.GetString2(83672));
				detailColumns.AddCheckCol(StringPool.GetString2(83724), StringPool.GetString2(83780));

				detailColumns.AddNumber(StringPool.GetString2(83846), StringPool.GetString2(36014), false, "", "", DatabaseProperties.ValuesFormat);
			}
			return detailColumns;
        }//Fun GetSearchColumns

		/// <summary>
		/// Fills details templet columns
		/// </summary>
		SpDetailsColCollection GetNumberColumns()
        {
			if(numberColumns == null)
            {
				numberColumns = new SpDetailsColCollection(ICardType.NormalBills, "");
				
				numberColumns.AddNumber(StringPool.GetString2(83874), StringPool.GetString2(11838), true);
				numberColumns.AddNumber(StringPool.GetString2(83894), StringPool.GetString2(77176), true);
			}
			return numberColumns;
        }//Fun GetNumberColumns
		
		/// <summary>
		/// Show Insert a Search Buy Options Data Fram
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnEnterMainDataClick(object sender, System.EventArgs e)
        {
			DataBoxResault Das = Functions.EnterData(MainTable, GetSearchColumns(), StringPool.GetString2(83914));
			if(Das.Accepted)  MainTable = Das.Data;
		}//Event OnEnterMainDataClick

		#region Save - Show - Delete/Return - ReSave

		/// <summary>
		/// Delete All data, that's all data
		/// </summary>
		void DeleteAllData()
        {
			// InitializeTables runs first so each table exists with its name and guide key before
			// the delete.
			InitializeTables();
			MainTable.SaveTools.DeleteData();
			ItemsTable.SaveTools.DeleteData();
			OptionsTable.SaveTools.DeleteData();
		}//Fun DeleteAllData

		/// <summary>
		/// Show All data, that's all data
		/// </summary>
		void  ShowAllData()
        {
			InitializeTables();
			MainTable.SaveTools.ShowData();		
			ItemsTable.SaveTools.ShowData();		
			OptionsTable.SaveTools.ShowData();		
		}//Fun ShowAllData
		
		/// <summary>
		/// Save All data, that's all data
		/// </summary>
		void SaveAllData()
        {
			InitializeTables();
			MainTable.SaveTools.ReSave();
			ItemsTable.SaveTools.ReSave();
			OptionsTable.SaveTools.ReSave();
			// Cost prices are recalculated only when Needcc is set, and the flag is cleared so the
			// next save skips it.
			if(Needcc)
			{
				DatabaseVoids.ResitCostPrices();
				Needcc = false;
			}
		}//Fun SaveAllData

		#endregion Save - Show - Delete/Return - ReSave

		/// <summary>
		/// Initial the data tables
		/// </summary>
		void InitializeTables()
        {
			// Columns are rebuilt only when a table is missing or has none, so loaded data and
			// columns stay in place.
			if(MainTable == null || MainTable.Cols.Count == 0)
            {
				MainTable = new yDataTable();
				MainTable.AddColumn(StringPool.GetString2(83526), StringPool.GetString2(12554), OptionType.DataSearch, true);
				MainTable.AddColumn(StringPool.GetString2(83620), StringPool.GetString2(6924), OptionType.DataSearch);
				MainTable.AddColumn(StringPool.GetString2(34266), StringPool.GetString2(34266), OptionType.Number);
				MainTable.AddColumn(StringPool.GetString2(83640), StringPool.GetString2(83672), OptionType.Boolean);
				MainTable.AddColumn(StringPool.GetString2(83724), StringPool.GetString2(83780), OptionType.Boolean);
				// The column keys and types match those in GetSearchColumns, so data entered there
				// lines up with this table.
				MainTable.AddColumn(StringPool.GetString2(83846), StringPool.GetString2(36014), OptionType.Number);
			}
			MainTable.Name = StringPool.GetString2(83926);
			// Extra save values are cleared before the guide is added, so repeated calls do not
			// stack duplicate values.
			MainTable.SaveTools.Clear();
			MainTable.SaveTools.AddExtraValueToSave(StringPool.GetString2(13880), CurrentGuide);

			if(ItemsTable == null || ItemsTable.Cols.Count == 0)
            {
				ItemsTable = new yDataTable();
				ItemsTable.AddColumn(StringPool.GetString2(83874), StringPool.GetString2(11838), OptionType.Number, true);
				ItemsTable.AddColumn(StringPool.GetString2(83894), StringPool.GetString2(77176), OptionType.Number, true);
			}
			ItemsTable.Name = StringPool.GetString2(83942);
			ItemsTable.SaveTools.Clear();
			ItemsTable.SaveTools.AddExtraValueToSave(StringPool.GetString2(13880), CurrentGuide);

			if(OptionsTable == null || OptionsTable.Cols.Count == 0)
            {
				OptionsTable = new yDataTable();
				OptionsTable.AddColumn(StringPool.GetString2(83958), StringPool.GetString2(83958), OptionType.Number, true);
				OptionsTable.AddColumn(StringPool.GetString2(83972), StringPool.GetString2(83972), OptionType.Boolean);
				OptionsTable.AddColumn(StringPool.GetString2(83986), StringPool.GetString2(83986), OptionType.Boolean);
			}
			OptionsTable.Name = StringPool.GetString2(84000);
			OptionsTable.SaveTools.Clear();
			OptionsTable.SaveTools.AddExtraValueToSave(StringPool.GetString2(13880), CurrentGuide);
			// OptionsTable alone gets a second fixed extra value of 1.
			OptionsTable.SaveTools.AddExtraValueToSave(StringPool.GetString2(84016), 1);
        }//Fun InitializeTables

		void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }//Event OnFormClosing
		void OnFormClosingSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
			// Objects are prepared for saving under the current guide when the form closes.
			PrepareObjectsToSave(CurrentGuide);
        }//Event OnFormClosingSave
    }//Class FrmBillsTypes
}//NameSpace Xtra.Forms.DataEntry.Tools
