// Members of XtrEnterDataGrid (Controls/EnterDataXtra/XtrEnterDataGrid.cs) that the report designers set and that build on the
// grid's base, so they stand apart from XtrEnterDataGrid.Members.cs (in the build alone): RelationsQuantitiesMonitoring.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrEnterDataGrid
    {
        /// <summary>How rows are selected: the grid's SelectionMode, under the name the designers set it by.</summary>
        public TenTec.Windows.iGridLib.iGSelectionMode SelectMode
        {
            get { return SelectionMode; }
            set { SelectionMode = value; }
        }
    }
}
