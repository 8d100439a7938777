namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// Record navigation step of a data-entry form.
    /// </summary>
    public enum RecordAction
    {
        First,
        Previous,
        Next,
        Last
    }
}
