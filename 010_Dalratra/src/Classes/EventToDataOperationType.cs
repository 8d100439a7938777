// The event ids DatabaseVoids.AddEventToData logs (FormSearcher.SearchAndRecords's LogLoadEvent names one). The other callers pass them as
// numbers: 1 a save, 2 a delete, 3 data shown (a record loaded, DataEntryMethods.RecordNavigation; a report run, FinalReport.RunReport),
// 4 a print. The search window logs when it opens and shows the form's records: a showing of data, 3.
namespace Dalratra.Classes
{
    public static class EventToDataOperationType
    {
        public const int FormSearcher = 3;
    }
}
