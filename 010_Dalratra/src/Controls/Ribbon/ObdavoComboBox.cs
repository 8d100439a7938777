/*
 * An Elegant.Ui combo box subclass with an empty constructor; AccessLevelCombo derives from it.
 */
namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoComboBox : Elegant.Ui.ComboBox
    {
        public ObdavoComboBox()
        {
        }
    }
}
