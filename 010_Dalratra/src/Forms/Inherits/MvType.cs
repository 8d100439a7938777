namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// Kind of document a report row moves to: a bill, a bond or an entry.
    /// </summary>
    public enum MvType
    {
        Bill,
        Bond,
        Entry
    }
}
