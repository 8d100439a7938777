/*
 * Event handlers for a point-of-sale management form. They set up the form's controls, show the
 * print button only in one mode, and open related forms. They write grid and tree selections back
 * to database tables by building SQL text for Functions.ExcuteThis. BuildReportTable adds grid
 * columns, binds a lookup table and loads data. ChooseColor and OpenAccessories use the selected
 * tree node's Name as the record key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.DataEntry.Warehouses.POSItems;
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.DataEntry.Tools
{
	public partial class PointOfSaleManagmentOLD : FormDataEntry
	{
		#region Codes

		#region Methodes

		/// <summary>
		/// Locks the add, print and search controls, resets both font options, and selects the
		/// fourth period entry (index 3).
		/// </summary>
		private void InitializeControls(object section, CancelEventArgs e)
		{
			AddButton.Enabled = false;
			PrintButton.Enabled = false;
			ProductSearch.Enabled = false;
			CustomerSearch.Enabled = false;
			HeaderFontOptions.LoadNew();
			BodyFontOptions.LoadNew();
			PeriodCombo.SelectedIndex = 3;
		}

		private void DisablePrintButton()
		{
			PrintButton.Visible = false;
		}

		private void OnModeChanged(object section, EventArgs e)
		{
			// The button is hidden first so that every mode other than 2 leaves it hidden.
			DisablePrintButton();
			if ((int)EnCoding.Val(ModeCombo.GetValue) != 2) return;
			PrintButton.Visible = true;
		}

		private void OpenRestaurantDesign(object section, EventArgs e)
		{
			POSRestaurantDesign posRestaurantDesign = new POSRestaurantDesign();
			posRestaurantDesign.ShowMe(this, CurrentGuide, DescriptionText.GetText);
		}


		/// <summary>
		/// QuantityInput is reset to 1. Then each selected row gets its own update:
		/// Invoicing_State_ID takes that row's Incoming_Id cell value, keyed by the row Key as
		/// Saloon_Id.
		/// </summary>
		private void ProcessSelectedRows(object section, EventArgs e)
		{
			QuantityInput.Number = 1;
			foreach (iGRow tIgRow in ItemGrid.SelectedRows)
				Functions.ExcuteThis(
					string.Concat(new object[]
					{
						"Update Customers Set Last_Time_Update=GetDate() ,Invoicing_State_ID=",
						EnCoding.Val(tIgRow.Cells["Incoming_Id"].Value),
						" Where Saloon_Id=",
						tIgRow.Key,
						";"
					}));
		}

		private void BuildReportTable(object section, EventArgs e)
		{
			pHaveFindCustom();
			InitializeChoices();
			LimitInput.Number = 3;
			// The IDs are not in display order: 0, 4 and 5 are the Incoing variants and 1, 2 and 6
			// are the TableNo variants. The combo therefore stores the ID, not the row position.
			DataTable tDataTable = new DataTable();
			tDataTable.Columns.Add("ID", typeof(int));
			tDataTable.Columns.Add("Name", typeof(string));
			DataRowCollection tDataRowCollection = tDataTable.Rows;
			tDataRowCollection.Add(0, Translator.Term("Incoing"));
			tDataRowCollection = tDataTable.Rows;
			tDataRowCollection.Add(4, string.Concat(Translator.Term("Incoing"), " (2)"));
			tDataRowCollection = tDataTable.Rows;
			tDataRowCollection.Add(5, string.Concat(Translator.Term("Incoing"), " (3)"));
			tDataRowCollection = tDataTable.Rows;
			tDataRowCollection.Add(1, Translator.Term("TableNo"));
			tDataRowCollection = tDataTable.Rows;
			tDataRowCollection.Add(2, string.Concat(Translator.Term("TableNo"), " (2)"));
			tDataRowCollection = tDataTable.Rows;
			tDataRowCollection.Add(6, string.Concat(Translator.Term("TableNo"), " (3)"));
			CategoryCombo.BindGridComboColumn(tDataTable);
			CategoryCombo.DisplayMember = "Name";
			CategoryCombo.ValueMember = "ID";
			ItemGrid.AddText("Tel_No", Translator.Term("TelNo"), 125, true);
			ItemGrid.AddNumber("Incoming_Id", Translator.Term("InncomingID"), false, 50, "0", "", "", "");
			// Takes the highest Indexer from the table named by sourceCombo's current value.
			QuantityInput.Number = Functions.GetNumber(string.Concat("Select Max (Indexer) From ", sourceCombo.GetValue, ";"), DataAccessingType.Main);
			LoadTable();
			LoadIncomings();
			pOrderSettings.Visible = false;
			MainSplitContainer.SplitterDistance = 190;
		}

		private void UpdateMenuState(object section, CancelEventArgs e)
		{
			// The null check runs first, so Level is read only when a node is selected. The menu
			// is enabled only for top-level (Level 0) nodes.
			ItemContextMenu.Enabled = ItemTree.SelectedNode != null;
			if (ItemContextMenu.Enabled)
				ItemContextMenu.Enabled = ItemTree.SelectedNode.Level == 0;
		}

		private void OpenAccessories(object section, EventArgs e)
		{
			FrmAccessories frmAccessories = new FrmAccessories();
			frmAccessories.ShowMe(ItemTree.SelectedNode.Name);
		}

		private void ChooseColor(object section, EventArgs e)
		{
			// The dialog opens on the stored Color_Side value, which is read as an ARGB integer.
			ColorDialog tColorDialog = new ColorDialog
			{
				Color = Color.FromArgb((int)
					Functions.GetNumber(
						string.Concat("Select Color_Side From Customers_Coloring Where Saloon_Id=", ItemTree.SelectedNode.Name, ";"),
						DataAccessingType.Main))
			};
			// Cancelling leaves the stored colour unchanged. On OK, the choice is written back
			// with ToArgb, the same integer form it was read in.
			if (tColorDialog.ShowDialog() != DialogResult.OK) return;
			string[] tQuery = { "Update Customers_Coloring Set Color_Side=", tColorDialog.Color.ToArgb().ToString(),
				" Where Saloon_Id=", ItemTree.SelectedNode.Name, ";" };
			Functions.ExcuteThis(string.Concat(tQuery));
		}

		#endregion

		#endregion
	}
}
