namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// The program's panel: an Elegant.Ui panel that holds other controls.
    /// </summary>
    public class ObdavoPanel : Elegant.Ui.Panel
    {
        public ObdavoPanel()
        {
        }
    }
}
