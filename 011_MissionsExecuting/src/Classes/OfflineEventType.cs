/*
 * Byte-backed enum of offline event kinds, with gaps between the record, API and statement values.
 */
namespace MissionsExecuting.Classes
{
    public enum OfflineEventType : byte
    {
        /// <summary>
        /// Zero belongs to RecordInsert, so default(OfflineEventType) is RecordInsert rather than
        /// None.
        /// </summary>
        None = 255,
        RecordInsert = 0,
        RecordUpdate = 1,
        RecordDelete = 2,
        ExecuteAPI = 20,
        ExecuteStatement = 30
    }
}
