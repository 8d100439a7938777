// Members of EGrid (Controls/ForProgram/EGrid.cs) that FrmRelatedItems' designer sets and no piece declares; the values are
// kept with the grid, as the other designer-set values are.
namespace Dalratra.Controls.ForProgram
{
    public partial class EGrid
    {
        private readonly TotalRowSettings _bottomTotalRow = new TotalRowSettings();
        /// <summary>The totals row under the grid (its Height is set).</summary>
        public TotalRowSettings BottomTotalRow
        {
            get { return _bottomTotalRow; }
        }

        /// <summary>Settings of the grid's totals row.</summary>
        public class TotalRowSettings
        {
            public int Height { get; set; }
        }

        /// <summary>The table the grid's rows come from (the designer sets null).</summary>
        public string TableName { get; set; }

        /// <summary>SearchClass shows the current row's info on it; nothing in the tree shows when the grid raises it.</summary>
        public event System.EventHandler SaveChanges;
    }
}
