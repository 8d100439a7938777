// XGrid.SetColForceLeftToRight hands it a column key; the column's cells then read from the left (codes and numbers in a
// right-to-left grid).
using System.Collections.Generic;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.XtraControls.XtrGrid
{
    public class GridColForceLeftToRight
    {
        private readonly iGrid grid;
        private readonly List<string> keys = new List<string>();

        public GridColForceLeftToRight(iGrid grid) { this.grid = grid; }

        public void SetColForceLeftToRight(string key)
        {
            if (!keys.Contains(key)) keys.Add(key);
            for (int i = 0; i < grid.Cols.Count; i++)
                if (grid.Cols[i].Key == key) grid.Cols[i].CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
        }
    }
}
