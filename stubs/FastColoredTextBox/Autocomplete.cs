// Stand-in for the FastColoredTextBox code editor (FastColoredTextBoxNS): the autocomplete list shown while typing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    /// <summary>One entry of the list: the text put in place of the typed fragment.</summary>
    public class AutocompleteItem
    {
        public AutocompleteItem() { }
        public AutocompleteItem(string text) { Text = text; }
        public string Text { get; set; }
        public int ImageIndex { get; set; } = -1;
        public virtual string GetTextForReplace() { return Text; }
        /// <summary>Whether the item is offered for the typed fragment.</summary>
        public virtual bool Matches(string fragment) { return Text != null && fragment.Length > 0 && Text.StartsWith(fragment, StringComparison.OrdinalIgnoreCase) && Text != fragment; }
        public override string ToString() { return Text; }
    }

    /// <summary>A code snippet: "$NAME" marks are left for the person to fill in; the caret goes to "$END".</summary>
    public class SnippetAutocompleteItem : AutocompleteItem
    {
        public SnippetAutocompleteItem(string snippet) : base(snippet.Replace("\r", "")) { }
        public override string ToString() { return Text.Replace("\n", " ").Replace("$END", ""); }
        public override string GetTextForReplace() { return Text.Replace("$END", ""); }
    }

    /// <summary>Offered after a word followed by a dot: the members typed before in the text.</summary>
    public class PatternAutocompleteItem : AutocompleteItem
    {
        public PatternAutocompleteItem() : base("") { }
        public PatternAutocompleteItem(string text) : base(text) { }
        public override bool Matches(string fragment) { return !string.IsNullOrEmpty(Text) && base.Matches(fragment); }
    }

    /// <summary>Closes the bracket just opened.</summary>
    public class BraceAutocompleteItem : AutocompleteItem
    {
        public BraceAutocompleteItem() : base("()") { }
        public override bool Matches(string fragment) { return fragment.EndsWith("("); }
        public override string GetTextForReplace() { return "()"; }
    }

    public class AutocompleteListView
    {
        internal readonly List<AutocompleteItem> items = new List<AutocompleteItem>();
        public ImageList ImageList { get; set; }
        public void SetAutocompleteItems(IEnumerable<AutocompleteItem> list) { items.Clear(); items.AddRange(list); }
        public int Count { get { return items.Count; } }
    }

    /// <summary>Pops a list of matching items under the caret as the person types; Enter or a click puts one in.</summary>
    public class AutocompleteMenu
    {
        readonly FastColoredTextBox tb;
        readonly ListBox list = new ListBox { IntegralHeight = false, Width = 250, Height = 150 };
        readonly ToolStripDropDown drop = new ToolStripDropDown { AutoClose = false, Padding = Padding.Empty };
        Range fragment;

        public AutocompleteMenu(FastColoredTextBox tb)
        {
            this.tb = tb;
            drop.Items.Add(new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = list.Size });
            tb.TextChangedDelayed += (s, e) => Show();
            tb.KeyDown += OnKeyDown;
            list.MouseDoubleClick += (s, e) => Put();
        }
        public AutocompleteListView Items { get; } = new AutocompleteListView();
        public string SearchPattern { get; set; } = @"[\w\.]";
        public int MinFragmentLength { get; set; } = 2;
        public bool AllowsTabKey { get; set; }

        void Show()
        {
            Range sel = tb.Selection;
            if (!sel.IsEmpty) { drop.Close(); return; }
            fragment = sel.GetFragment(SearchPattern);
            string text = fragment.Text;
            list.Items.Clear();
            if (text.Length >= MinFragmentLength)
                foreach (AutocompleteItem i in Items.items) if (i.Matches(text)) list.Items.Add(i);
            if (list.Items.Count == 0) { drop.Close(); return; }
            list.SelectedIndex = 0;
            Point p = tb.PointToScreen(new Point(0, tb.Height / 2));
            drop.Show(p);
            tb.Focus();
        }

        void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (!drop.Visible) return;
            switch (e.KeyCode)
            {
                case Keys.Down: if (list.SelectedIndex < list.Items.Count - 1) list.SelectedIndex++; e.Handled = true; break;
                case Keys.Up: if (list.SelectedIndex > 0) list.SelectedIndex--; e.Handled = true; break;
                case Keys.Escape: drop.Close(); e.Handled = true; break;
                case Keys.Enter: Put(); e.Handled = e.SuppressKeyPress = true; break;
                case Keys.Tab: if (AllowsTabKey) { Put(); e.Handled = e.SuppressKeyPress = true; } break;
            }
        }

        void Put()
        {
            AutocompleteItem i = list.SelectedItem as AutocompleteItem;
            drop.Close();
            if (i == null || fragment == null) return;
            tb.Selection = fragment;
            SendKeysFree(i.GetTextForReplace());
        }

        void SendKeysFree(string text)
        {
            string all = tb.Text;
            int from = Math.Min(fragment.From, all.Length), to = Math.Min(fragment.To, all.Length);
            tb.Text = all.Substring(0, from) + text + all.Substring(to);
            tb.Selection = new Range(tb, from + text.Length, from + text.Length);
        }
    }
}
