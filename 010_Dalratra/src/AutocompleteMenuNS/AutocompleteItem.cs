// An entry of an autocomplete menu.
namespace AutocompleteMenuNS
{
    public class AutocompleteItem
    {
        /// <summary>The text put into the box.</summary>
        public string Text { get; set; }

        /// <summary>The text shown in the menu (null: Text).</summary>
        public string MenuText { get; set; }

        public string ToolTipTitle { get; set; }
        public string ToolTipText { get; set; }

        /// <summary>The image of the menu's ImageList shown beside the item (-1: none).</summary>
        public int ImageIndex { get; set; }

        /// <summary>The inner name the shown Text stands for (ScriptingControlSet's parameters).</summary>
        public string ItemName { get; set; }

        /// <summary>The menu the item was added to.</summary>
        public AutocompleteMenu Parent { get; internal set; }

        public AutocompleteItem()
        {
            ImageIndex = -1;
        }

        public AutocompleteItem(string text)
            : this()
        {
            Text = text;
        }

        public AutocompleteItem(string text, int imageIndex)
            : this(text)
        {
            ImageIndex = imageIndex;
        }

        public AutocompleteItem(string text, int imageIndex, string menuText, string toolTipTitle, string toolTipText)
            : this(text, imageIndex)
        {
            MenuText = menuText;
            ToolTipTitle = toolTipTitle;
            ToolTipText = toolTipText;
        }

        public AutocompleteItem(string text, int imageIndex, string menuText, string toolTipTitle, string toolTipText, string itemName)
            : this(text, imageIndex, menuText, toolTipTitle, toolTipText)
        {
            ItemName = itemName;
        }

        /// <summary>Shown when Text begins with the typed fragment (case ignored) and is not that fragment itself.</summary>
        public virtual CompareResult Compare(string fragmentText)
        {
            if (Text != null && Text.StartsWith(fragmentText, System.StringComparison.InvariantCultureIgnoreCase) && Text != fragmentText)
                return CompareResult.VisibleAndSelected;
            return CompareResult.Hidden;
        }

        /// <summary>The text that replaces the fragment when the item is chosen.</summary>
        public virtual string GetTextForReplace()
        {
            return Text;
        }

        /// <summary>Runs after the item's text was put into the box.</summary>
        public virtual void OnSelected(SelectedEventArgs e)
        {
        }

        public override string ToString()
        {
            return MenuText ?? Text;
        }
    }
}
