// SecurityComboBox.Word, which FrmMergeBills sets and no piece declares (beside SecurityComboBox.Members.cs, which is in the build
// without its class).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class SecurityComboBox
    {
        /// <summary>The box's caption word, shown as its label (FrmMergeBills sets it, also to a translated text).</summary>
        public string Word { get { return LabelText; } set { LabelText = value; } }
    }
}
