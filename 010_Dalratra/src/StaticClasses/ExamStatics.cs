// FrmAutoSaveGrid.SaveData gives a new grid row a new record id (ExamStatics.GetNewRecordID) when the grid's guide field is
// the record id column (StaticClasses.SpecParameterNames.RecordIDName: "RecordID", the column FrmAutoSaveGrid orders its
// rows by).
namespace StaticClasses
{
    public static class SpecParameterNames
    {
        public const string RecordIDName = "RecordID";
    }
}

namespace Dalratra.Classes
{
    public static class ExamStatics
    {
        // Seeded from the clock (in seconds), so ids handed out in an earlier run are not handed out again (as
        // FrmCostomizeOrder's Code.EndNumber).
        private static long last = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerSecond;

        /// <summary>A record id no earlier call gave.</summary>
        public static long GetNewRecordID()
        {
            return System.Threading.Interlocked.Increment(ref last);
        }
    }
}
