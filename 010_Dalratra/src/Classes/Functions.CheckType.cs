// Functions.CheckType(combo, Check.IsCheckBox): asked by SpHTMLTools when it writes a form's combo as HTML (a combo that counts
// as a check box becomes a text input, any other a select of its items).
namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>The kinds of control CheckType tells.</summary>
        public enum Check
        {
            IsCheckBox
        }

        // nothing at its call sites shows which combos count as check boxes: none does, so every combo is written as a select.
        public static bool CheckType(Elegant.Ui.ComboBox combo, Check kind)
        {
            return false;
        }
    }
}
