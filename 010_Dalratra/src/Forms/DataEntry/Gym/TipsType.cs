namespace Dalratra.Forms.DataEntry.Gym
{
    /// <summary>
    /// Kind of tool tip a settings button gets.
    /// </summary>
    public enum TipsType
    {
        Save,
        Cancel
    }
}
