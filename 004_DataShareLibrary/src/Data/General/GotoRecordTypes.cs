/*
 * Declares byte-backed record-navigation targets, implicitly numbered 0 through 5 in declaration
 * order.
 */
namespace DataShareLibrary.Data.General
{
    public enum GotoRecordTypes : byte
    {
        New,
        Next,
        Previous,
        Last,
        First,
        Current
    }
}
