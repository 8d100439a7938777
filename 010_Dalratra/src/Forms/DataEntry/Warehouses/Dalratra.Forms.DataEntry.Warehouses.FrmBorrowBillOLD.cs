/*
 * Borrow-bill data entry form that sets agent pricing, builds its layout and attaches four grid
 * menu items plus the ellipsis button to handlers. Each row handler first checks that BillGrid has
 * a current row, then reads that row's value from one string-table-named column. It either passes
 * the value to DatabaseVoids.RunCommand or deletes the row.
 */
using System;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.DataEntry.Warehouses
{
	/// <summary>
	/// Xtra: Borrow Bills
	/// </summary>
	public partial class FrmBorrowBillOLD : FormDataEntry
	{
		#region Constructors & Destructors

			public FrmBorrowBillOLD()
			{
				components = null;

				myPriceType				= PriceType.AgentPrice;

				// isInitialized is cleared before BuildLayout runs, so it stays false while the
				// layout is built.
				isInitialized				= false;

				BuildLayout();

				// Menu 
				#region MyMainMenu.. stuff

					BillGrid.AddMenuItem(StringTable.StringTable.GetString2(446830), StringTable.StringTable.GetString2(182120)).Click	+= new EventHandler(ShowEmptyCard);
					BillGrid.AddMenuItem(StringTable.StringTable.GetString2(446872), StringTable.StringTable.GetString2(145542)).Click		+= new EventHandler(MnShowCard);
					BillGrid.AddMenuItem(StringTable.StringTable.GetString2(446848), StringTable.StringTable.GetString2(344004)).Click						+= new EventHandler(PrintSelectedItem);
					BillGrid.AddMenuItem(StringTable.StringTable.GetString2(4340), StringTable.StringTable.GetString2(115336)).Click				+= new EventHandler(RefreshSelectedRow);

					BillGrid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(OnEllipsisButtonClick);

				#endregion
			}

		#endregion

		#region MyMainMenu.. stuff

			private void PrintSelectedItem(object c, EventArgs e)
			{
				// Without a current row the click does nothing.
				if ((object)StateHolder28.Get(BillGrid, StateHolder28.CurRow) != null)
				{
					String id = Functions.CString(BillGrid[StringTable.StringTable.GetString2(21854), ProductCategories.Compare(StateHolder28.Get(BillGrid, StateHolder28.CurRow), ProductCategories.Index)]);

					// The command runs only when the code compares greater than
					// ProductCategories.Length; otherwise the click does nothing.
					if (ProductCategories.Compare(id, ProductCategories.Length) > 0) DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(344146), 0, id, "");
				}
			}

			private void OnEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
			{
				// The clicked row and column are wrapped in a new commit-edit event, so the
				// ellipsis button takes the same path as committing that cell.
				OnItemCellCommitted(sender, new iGAfterCommitEditEventArgs(e.RowIndex, e.ColIndex));
			}

			private void RefreshSelectedRow(object sender, EventArgs e)
			{
				// Removes the current row from BillGrid rather than reloading it.
				if ((object)StateHolder28.Get(BillGrid, StateHolder28.CurRow) != null) BillGrid.DeleteRow(ProductCategories.Compare(StateHolder28.Get(BillGrid, StateHolder28.CurRow), ProductCategories.Index));
			}

			private void MnShowCard(object sender, EventArgs e)
			{
				if ((object)StateHolder28.Get(BillGrid, StateHolder28.CurRow) == null) return;

				// Stops on an empty cell, so this command never runs with a blank value;
				// ShowEmptyCard covers that case.
				if (Functions.NoText(BillGrid[StringTable.StringTable.GetString2(21854), ProductCategories.Compare(StateHolder28.Get(BillGrid, StateHolder28.CurRow), ProductCategories.Index)])) return;

				// The cell value is upper-cased before it is passed to the command.
				DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(174560), 0, StringConversions.ToUpperText(BillGrid[StringTable.StringTable.GetString2(21854), ProductCategories.Compare(StateHolder28.Get(BillGrid, StateHolder28.CurRow), ProductCategories.Index)], StringConversions.ToStringCall), "");
			}

			private void ShowEmptyCard(object sender, EventArgs e)
			{
				// Same command as MnShowCard, but always with an empty argument and no row check.
				DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(174560), 0, "", "");
			}

		#endregion
		
	}
}
