namespace Dalratra.Classes.Database
{
    /// <summary>
    /// What happened to a record while the program works offline.
    /// </summary>
    public enum OfflineEventType
    {
        RecordInsert,
        RecordUpdate,
        RecordDelete
    }
}
