// Called on a grid row by XtrGridTools.SaveGrid (saving a grid's rows): GetSaveRowId() reads and
// SetRowCode(code) sets the saved record's guide of the row. The grids keep it in the row's Key (XtrAutoSaveGrid sets the
// Key from the RecordGuideField after an insert, XtrGridTools.RowChecksAndLoad takes a row with no Key for new).
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static class GridRowRecordKey
    {
        public static string GetSaveRowId(this iGRow row)
        {
            return row.Key;
        }

        public static void SetRowCode(this iGRow row, string code)
        {
            row.Key = code;
        }
    }
}
