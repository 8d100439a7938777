using System;
using System.Drawing;
using System.Windows.Forms;

namespace TransactionsController.Controls
{
    /// <summary>
    /// A tool strip used as a tab bar: selecting a TabStripButton shows its MyControl and hides
    /// the other buttons' controls.
    /// </summary>
    public class TabStrip : ToolStrip
    {
        public bool FlipButtons = false;
        public bool UseVisualStyles = true;
        public ToolStripRenderMode RenderStyle { get { return RenderMode; } set { RenderMode = value; } }
        private TabStripButton _sel = null;

        public TabStripButton SelectedTab
        {
            get { return _sel; }
            set
            {
                _sel = value;
                foreach (ToolStripItem Im in Items)
                {
                    TabStripButton Bt = Im as TabStripButton;
                    if (Bt == null) continue;
                    Bt.IsSelected = Bt == value;
                }
            }
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem is TabStripButton)
                SelectedTab = (TabStripButton)e.ClickedItem;
            base.OnItemClicked(e);
        }

        public void PrepareMe()
        {
            foreach (ToolStripItem Im in Items)
                if (Im is TabStripButton) ((TabStripButton)Im).PrepareMe();
        }
    }

    public class TabStripButton : ToolStripButton
    {
        private string wrd = "";
        private bool _isSelected = false;
        private Control _cr = null;
        public Color HotTextColor = SystemColors.ControlText;
        public Color SelectedTextColor = SystemColors.ControlText;
        public Font SelectedFont = null;

        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }

        public Control MyControl
        {
            get { return _cr; }
            set { _cr = value; if (_cr != null) _cr.Visible = _isSelected; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                Checked = value;
                if (_cr != null) _cr.Visible = value;
            }
        }

        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
        }
    }
}
