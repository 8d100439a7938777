// The text box an autocomplete menu works on, seen through its text and selection.
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
    public interface ITextBoxWrapper
    {
        Control TargetControl { get; }
        string Text { get; }
        string SelectedText { get; set; }
        int SelectionLength { get; set; }
        int SelectionStart { get; set; }
    }

    /// <summary>ITextBoxWrapper over a WinForms text box or rich text box.</summary>
    public class TextBoxWrapper : ITextBoxWrapper
    {
        private readonly TextBoxBase target;

        public TextBoxWrapper(TextBoxBase target)
        {
            this.target = target;
        }

        public Control TargetControl { get { return target; } }
        public string Text { get { return target.Text; } }
        public string SelectedText { get { return target.SelectedText; } set { target.SelectedText = value; } }
        public int SelectionLength { get { return target.SelectionLength; } set { target.SelectionLength = value; } }
        public int SelectionStart { get { return target.SelectionStart; } set { target.SelectionStart = value; } }
    }
}
