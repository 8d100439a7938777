// Members of XtrEnterDataGrid (Controls/EnterDataXtra/XtrEnterDataGrid.cs) that the Warehouses forms use and no piece declares
// (BillsTools.WiringAndQuantityRules, FrmGetPriceAgent, ReciptBill, POS.AddItemAndSaving, FrmPOS6, FrmPOS7); they need the grid's own members, so they stand apart
// from XtrEnterDataGrid.Members.cs.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrEnterDataGrid
    {
        /// <summary>Raised when a row has been calculated; nothing in the grid calculates rows, so nothing raises it (BillsTools keeps the last rate on it).</summary>
        public event System.EventHandler RowCalculate;

        /// <summary>The grid's current row changed (FrmGetPriceAgent): the grid's CurRowChanged.</summary>
        public event System.EventHandler EnterDataGridCurrentRowChanged
        {
            add { CurRowChanged += value; }
            remove { CurRowChanged -= value; }
        }

        private System.EventHandler _afterHeaderClick;
        /// <summary>Raised after a column header is clicked (ReciptBill then reads the selected bill's amount).</summary>
        public event System.EventHandler AfterHeaderClickEvent
        {
            add
            {
                if (_afterHeaderClick == null) ColHdrMouseUp += RaiseAfterHeaderClick;
                _afterHeaderClick += value;
            }
            remove { _afterHeaderClick -= value; }
        }

        private void RaiseAfterHeaderClick(object sender, TenTec.Windows.iGridLib.iGColHdrMouseUpEventArgs e)
        {
            if (_afterHeaderClick != null) _afterHeaderClick(this, System.EventArgs.Empty);
        }

        /// <summary>Saves the vertical scroll position; nothing reads a saved position back, so it keeps nothing (POS calls it for a new bill).</summary>
        public void SaveVerticalScroll()
        {
        }

        private readonly GridCustomSettings _customSettings = new GridCustomSettings();
        /// <summary>Style values the designers set (FrmPOS6: NormalBackColor); kept with the grid, read by nothing.</summary>
        public GridCustomSettings CustomSettings
        {
            get { return _customSettings; }
        }

        /// <summary>Style values of the grid, as the designers set them.</summary>
        public class GridCustomSettings
        {
            public System.Drawing.Color NormalBackColor { get; set; }
        }

        private readonly GridAppearance _appearance = new GridAppearance();
        /// <summary>The grid's appearance values the forms set (FrmPOS7: BackColorAlphaMode); kept with the grid, read by nothing.</summary>
        public GridAppearance Appearance
        {
            get { return _appearance; }
        }

        /// <summary>Appearance values of the grid, as the forms set them.</summary>
        public class GridAppearance
        {
            public Elegant.Ui.AlphaMode BackColorAlphaMode { get; set; }
        }
    }
}
