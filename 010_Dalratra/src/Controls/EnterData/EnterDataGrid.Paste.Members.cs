// EnterDataGrid members that its PasteData (EnterDataGrid.PasteAndColInfo.cs) calls for every cell it writes: GetValue(row, col), the cell's
// value, and OnValueChanged, which raises CellValuePasted with the grid, that value and the cell's row and column.
namespace Dalratra.Controls.EnterData
{
    public delegate void GridCellValueEventHandler(object sender, object value, int row, int col);

    public partial class EnterDataGrid
    {
        /// <summary>Raised for every cell a paste writes.</summary>
        public event GridCellValueEventHandler CellValuePasted;

        public object GetValue(int row, int col)
        {
            return Cells[row, col].Value;
        }

        protected void OnValueChanged(object sender, object value, int row, int col)
        {
            if (CellValuePasted != null) CellValuePasted(sender, value, row, col);
        }
    }
}
