/*
 * Describes a report header cell created with the table data source object type, no main header
 * cell and zero SpinCols and SpinRows.
 */
namespace Dalratra.Controls.Report.ForFastReport
{
    public class FastGridHeaderCell : FastBlankControl
    {
        /// <summary>
        /// Null unless another header cell is assigned here.
        /// </summary>
        public FastGridHeaderCell MainHeaderCell;
        public int SpinCols;
        public int SpinRows;

        public FastGridHeaderCell()
            : base(FastObjectType.TableDataSource)
        {
            MainHeaderCell = null;
            SpinCols = 0;
            SpinRows = 0;
        }
    }
}
