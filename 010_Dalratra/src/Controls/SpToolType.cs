namespace Dalratra.Controls
{
    /// <summary>
    /// Device tool that an SpDinamicTool runs on a customized form (stored as a number).
    /// </summary>
    public enum SpToolType
    {
        None,
        FingerScan
    }
}
