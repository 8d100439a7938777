/*
 * Represents the span from Start up to End (End not included) in the text of an ITextBoxWrapper.
 * Reading Text gives that substring, and assigning Text replaces the span by selecting it and
 * setting SelectedText.
 */
namespace AutocompleteMenuNS
{
    public class Range
    {
        public ITextBoxWrapper TargetWrapper;
        public int Start;
        public int End;

        public Range(ITextBoxWrapper targetWrapper)
        {
            TargetWrapper = targetWrapper;
        }

        public string Text
        {
            get
            {
                var txt = TargetWrapper.Text;
                // A null text, or a span that starts at or past the end of the text, reads as "".
                // A span that ends beyond the text also reads as "", so the getter does not throw
                // on a stale range.
                if (txt == null)
                    return "";
                if (Start >= txt.Length)
                    return "";
                if (End > txt.Length)
                    return "";
                return TargetWrapper.Text.Substring(Start, End - Start);
            }
            set
            {
                // The selection has to be set before SelectedText, because SelectedText replaces
                // whatever is currently selected.
                TargetWrapper.SelectionStart = Start;
                TargetWrapper.SelectionLength = End - Start;
                TargetWrapper.SelectedText = value;
            }
        }
    }
}
