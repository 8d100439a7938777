// Members of XtrEnterDataGrid (Controls/EnterDataXtra/XtrEnterDataGrid.cs) that callers use and no piece declares.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrEnterDataGrid
    {
        /// <summary>Key of the value column (ManufacturingForm.CalculateBalance); its text is not shown, so it holds its own name.</summary>
        public const string cnValue = "cnValue";

        /// <summary>The grid's current temporary object, beside TempObjects (BillsTools.ClearTempObjects compares the two).</summary>
        public object TempObject { get; set; }

        /// <summary>The grid the data-entry grid shows its rows in, which Functions.GetXtrEnterDataGridValue reads the current row's
        /// search or ID cell from: this grid is that grid itself (Functions.EnterData reads Cols and Rows on it directly).</summary>
        public XtrEnterDataGrid xTreeGrid
        {
            get { return this; }
        }
    }
}
