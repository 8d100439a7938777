using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.VSControls
{
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>
    /// A tool strip whose buttons work as tabs: one button is selected at a time, and its MyPanel
    /// shows while the other buttons' panels hide. FlipButtons lays the buttons out from the far
    /// side. PrepareThis translates the buttons' words.
    /// </summary>
    public class TabStrip : ToolStrip
    {
        private TabStripButton selectedTab;

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public TabStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public bool UseVisualStyles { get; set; }

        private ToolStripRenderMode renderStyle = ToolStripRenderMode.ManagerRenderMode;

        /// <summary>The render mode asked for; Custom (a renderer of its own) keeps the standard look.</summary>
        public ToolStripRenderMode RenderStyle
        {
            get { return renderStyle; }
            set { renderStyle = value; if (value != ToolStripRenderMode.Custom) RenderMode = value; }
        }

        public bool FlipButtons
        {
            get { return RightToLeft == RightToLeft.Yes; }
            set { RightToLeft = value ? RightToLeft.Yes : RightToLeft.No; }
        }

        public TabStripButton SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab) return;
                selectedTab = value;
                foreach (ToolStripItem item in Items)
                {
                    TabStripButton tab = item as TabStripButton;
                    if (tab != null) tab.IsSelected = tab == value;
                }
                if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(value));
            }
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            TabStripButton tab = e.ClickedItem as TabStripButton;
            if (tab != null) SelectedTab = tab;
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            TabStripButton tab = e.Item as TabStripButton;
            if (tab != null && tab.IsSelected) SelectedTab = tab;
        }

        public void PrepareThis()
        {
            foreach (ToolStripItem item in Items)
            {
                TabStripButton tab = item as TabStripButton;
                if (tab != null) tab.Prepare();
            }
        }
    }

    /// <summary>
    /// A tab of a TabStrip: selected it is checked, drawn with its selected font and colour, and
    /// shows its panel.
    /// </summary>
    public class TabStripButton : ToolStripButton
    {
        private bool isSelected;
        private Control myPanel;
        private string word = "";

        public Color HotTextColor { get; set; }
        private Color selectedTextColor;
        private Font selectedFont;

        public Color SelectedTextColor
        {
            get { return selectedTextColor; }
            set { selectedTextColor = value; ApplyLook(false); }
        }

        public Font SelectedFont
        {
            get { return selectedFont; }
            set { selectedFont = value; ApplyLook(false); }
        }

        public string Word
        {
            get { return word; }
            set { word = value ?? ""; Text = word; }
        }

        /// <summary>The panel shown while this tab is selected.</summary>
        public Control MyPanel
        {
            get { return myPanel; }
            set { myPanel = value; if (myPanel != null) myPanel.Visible = isSelected; }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                Checked = value;
                if (myPanel != null) myPanel.Visible = value;
                ApplyLook(false);
            }
        }

        public void Prepare()
        {
            Text = Translator.Term(word);
        }

        private Font normalFont;
        private Color normalFore;
        private bool lookSaved;

        /// <summary>Selected tabs take the selected font and colour, a hovered tab the hot colour.</summary>
        private void ApplyLook(bool hot)
        {
            if (!lookSaved) { normalFont = Font; normalFore = ForeColor; lookSaved = true; }
            Font = isSelected && selectedFont != null ? selectedFont : normalFont;
            if (isSelected && !selectedTextColor.IsEmpty) ForeColor = selectedTextColor;
            else if (hot && !HotTextColor.IsEmpty) ForeColor = HotTextColor;
            else ForeColor = normalFore;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ApplyLook(true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ApplyLook(false);
        }
    }
}
