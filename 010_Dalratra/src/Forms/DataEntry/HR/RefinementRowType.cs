namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// Kind of a row of the HR refinement grid; LayOff marks the rows added for a lay-off.
    /// </summary>
    public enum RefinementRowType
    {
        Normal,
        LayOff
    }
}
