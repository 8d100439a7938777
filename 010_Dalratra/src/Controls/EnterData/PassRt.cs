namespace Dalratra.Controls.EnterData
{
    /// <summary>
    /// The passwords typed in the password dialog: the old one and the new one.
    /// </summary>
    public class PassRt
    {
        public string OldPass;
        public string NewPass;
    }
}
