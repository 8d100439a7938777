/*
 * Finds the next grid cell whose value or text contains a search string, ignoring case, and makes
 * that cell current. FindNext uppercases the text and calls PrepareSearch. PrepareSearch rejects
 * empty grids and empty text, collects the keys of the searchable columns, and sets startRow to
 * the row after the current one. The search then runs row by row through SearchRow and
 * CellMatches, wrapping to the top of the grid once.
 */
namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses {
	public class XtrGridSearcherClass {
		private Dalratra.Controls.XtraControls.XtrGrid.xGrid grid;
		/// <summary>
		/// This is the row where the next scan begins. It is kept between calls and is left
		/// unchanged when the grid has no current row.
		/// </summary>
		private int startRow;
		private System.Collections.Generic.List<string> columnKeys;
		public XtrGridSearcherClass(Dalratra.Controls.XtraControls.XtrGrid.xGrid Grd) {
			StringTable.StringTable.InitializeStrings();RuntimeBootstrap.ModuleBootstrap.Initialize();startRow = 0;
			columnKeys = null;
			grid = Grd;
		}
		private bool PrepareSearch(string text) {
			if (LambdaTwoStateHolder.GetCount(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty) == 0 || ProductCategories.Compare(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.ColsProperty), ProductCategories.Count) == 0 || Dalratra.Classes.Functions.NoText(text)) return false; else {
				// The key list is rebuilt on every search, so column changes between calls are
				// picked up. Columns with an empty key are left out and never searched.
				if (columnKeys == null) columnKeys = new System.Collections.Generic.List<string>(); else columnKeys.Clear();
				for (int col = 0; col < ProductCategories.Compare(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.ColsProperty), ProductCategories.Count); col++) {
					if (!Dalratra.Classes.Functions.NoText(TextHelper.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.ColsProperty), col, CalendarView.Item), TextHelper.Key))) columnKeys.Add(TextHelper.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.ColsProperty), col, CalendarView.Item), TextHelper.Key));
				}
				// With no current row, the top-left cell becomes current and startRow keeps its
				// earlier value.
				if (StateHolder28.Get(grid, StateHolder28.CurRow) == null) OrderStates.Apply(grid, SupplierOptions.CellAt(GridAccess.GetGridCells(grid, GridAccess.CellsKey), 0, 0, SupplierOptions.ItemProperty), OrderStates.CurCell); else {
					// The search starts one row below the current row, wrapping to 0 from the last
					// row. With 5 rows and current row 2, startRow is 3.
					if (ProductCategories.Compare(StateHolder28.Get(grid, StateHolder28.CurRow), ProductCategories.Index) < LambdaTwoStateHolder.GetCount(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty) - 1) startRow = ProductCategories.Compare(StateHolder28.Get(grid, StateHolder28.CurRow), ProductCategories.Index) + 1; else startRow = 0;
				}
				return true;
			}
		}
		public bool FindNext(string Tt) {
			bool firstPass = true;Tt = TextHelper.ToUpperText(Dalratra.Classes.Functions.NetText(Tt), TextHelper.ToUpper);
			if (!PrepareSearch(Tt)) return false; else {
				// The first pass scans from startRow to the end. The second pass starts at row 0
				// and covers the whole grid, so rows from the first pass are checked again before
				// giving up.
				while (true) {
					for (int row = startRow; row < LambdaTwoStateHolder.GetCount(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); row++) {
						if (SearchRow(Tt, row, false)) return true;
					}
					if (!firstPass) {
						break;
					}
					firstPass = false;startRow = 0;
				}
				return false;
			}
		}
		/// <summary>
		/// Columns are tried in key-list order, or in reverse when backwards is set. The first
		/// matching cell becomes the current cell and ends the search.
		/// </summary>
		private bool SearchRow(string text, int row, bool backwards) {
			int index;
			if (backwards) {
				index = columnKeys.Count - 1;
				for (; index > -1; index--) {
					if (CellMatches(text, PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, columnKeys[index], PropertyHolder.Item))) {
						OrderStates.Apply(grid, PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, columnKeys[index], PropertyHolder.Item), OrderStates.CurCell);
						return true;
					}
				}
			} else {
				index = 0;
				for (; index < columnKeys.Count; index++) {
					if (CellMatches(text, PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, columnKeys[index], PropertyHolder.Item))) {
						OrderStates.Apply(grid, PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, columnKeys[index], PropertyHolder.Item), OrderStates.CurCell);
						return true;
					}
				}
			}
			return false;
		}
		private bool CellMatches(string text, TenTec.Windows.iGridLib.iGCell cell) {
			// A cell matches if either its uppercased value or its uppercased display text
			// contains the already uppercased search text.
			return ShapeLibrary.HasFlag(TextHelper.ToUpperText(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(cell, SlotHolderA.Value)), TextHelper.ToUpper), text, ShapeLibrary.Contains) || ShapeLibrary.HasFlag(TextHelper.ToUpperText(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(cell, SlotHolderA.Text2)), TextHelper.ToUpper), text, ShapeLibrary.Contains);
		}
	}
}
