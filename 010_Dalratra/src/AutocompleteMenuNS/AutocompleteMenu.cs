/*
 * Two kinds of autocomplete entries are defined here. The method item matches only the text after
 * the last dot of the typed fragment and replaces the fragment with the part before the dot, a dot
 * and its own text. The snippet item offers text that starts with the fragment; after it is
 * inserted, the first '^' marker is removed so the caret stays at that spot. Compare stores the
 * prefix that GetTextForReplace then uses, so the replacement matches the most recently compared
 * fragment.
 */
using System;
using System.Windows.Forms;
using FastColoredTextBoxNS;

namespace AutocompleteMenuNS
{
    /// <summary>
    /// Represents a item of autocomplete list
    /// </summary>
    public class MethodAutocompleteItem : AutocompleteItem
    {
        string firstPart;
        string lowercaseText;

        public MethodAutocompleteItem(string text)
            : base(text)
        {
            lowercaseText = Text.ToLower();
        }

        /// <summary>
        /// Example: fragment "obj.Fo" gives firstPart "obj" and lastPart "Fo"; an item "Foo" is
        /// VisibleAndSelected, and an item "getfoo" is only Visible through the lowercase
        /// containment test. A fragment with no dot hides the item.
        /// </summary>
        public override CompareResult Compare(string fragmentText)
        {
            var i = fragmentText.LastIndexOf('.');

            if (i < 0)
                return CompareResult.Hidden;

            var lastPart = fragmentText.Substring(i + 1);
            firstPart = fragmentText.Substring(0, i);

            // A fragment ending in a dot, such as "obj.", shows every method item without
            // selecting any.
            if(lastPart == "")
                return CompareResult.Visible;

            if (Text.StartsWith(lastPart, StringComparison.InvariantCultureIgnoreCase))
                return CompareResult.VisibleAndSelected;

            if (lowercaseText.Contains(lastPart.ToLower()))
                return CompareResult.Visible;

            return CompareResult.Hidden;
        }

        public override string GetTextForReplace()
        {
            return firstPart + "." + Text;
        }
    }

    public class SnippetAutocompleteItem : AutocompleteItem
    {
        public SnippetAutocompleteItem(string snippet)
        {
            // Carriage returns are dropped so lines are separated by '\n' alone, which ToString
            // turns into spaces for the menu.
            Text = snippet.Replace("\r", "");
            ToolTipTitle = "Snippet:";
            ToolTipText = Text;
        }

        public override string ToString()
        {
            return MenuText ?? Text.Replace("\n", " ").Replace("^", "");
        }

        /// <summary>
        /// Returns text for replace into textbox
        /// </summary>
        public override string GetTextForReplace()
        {
            return Text;
        }


        /// <summary>
        /// If the snippet holds a '^', the first '^' at or after the fragment start is selected and
        /// replaced with empty text, which deletes it and leaves the caret where it stood.
        /// </summary>
        public override void OnSelected(SelectedEventArgs e)
        {
            ITextBoxWrapper tb = Parent.TargetControlWrapper;
            if (!Text.Contains("^"))
                return;
            string text = tb.Text;
            for (int i = Parent.Fragment.Start; i < text.Length; i++)
                if (text[i] == '^')
                {
                    tb.SelectionStart = i;
                    tb.SelectionLength = 1;
                    tb.SelectedText = "";
                    break;
                }
        }

        /// <summary>
        /// Compares fragmentText with text of this item
        /// </summary>
        /// <returns>Comparing result</returns>
        public override CompareResult Compare(string fragmentText)
        {
            // An exact match is hidden, so the snippet stops being offered once it has been typed
            // in full.
            if (Text.StartsWith(fragmentText, StringComparison.InvariantCultureIgnoreCase) && Text != fragmentText)
                return CompareResult.Visible;

            return CompareResult.Hidden;
        }
    }
}
