// A drop-down list of completions under the caret of a text box. The fragment is the run of characters before the
// caret that each match SearchPattern; at MinFragmentLength characters the items that match it are listed; Enter (and
// Tab when AllowsTabKey) puts the chosen one in, Escape closes the list.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
    public class AutocompleteMenu : Component
    {
        private static readonly Dictionary<Control, AutocompleteMenu> menus = new Dictionary<Control, AutocompleteMenu>();

        /// <summary>The items added to the menu, in the order added.</summary>
        public List<AutocompleteItem> sourceItems = new List<AutocompleteItem>();

        private ToolStripDropDown dropDown;
        private ListBox list;
        private TextBoxBase target;
        private bool selecting;

        public AutocompleteMenu()
        {
            SearchPattern = @"[\w\.]";
            MinFragmentLength = 2;
        }

        public bool AllowsTabKey { get; set; }
        public ImageList ImageList { get; set; }
        public string SearchPattern { get; set; }
        public int MinFragmentLength { get; set; }
        public RightToLeft RightToLeft { get; set; }

        /// <summary>The box the menu is attached to.</summary>
        public ITextBoxWrapper TargetControlWrapper { get; private set; }

        /// <summary>The typed fragment the list was built for.</summary>
        public Range Fragment { get; private set; }

        public event EventHandler<SelectedEventArgs> Selected;

        public void AddItem(AutocompleteItem item)
        {
            item.Parent = this;
            sourceItems.Add(item);
        }

        /// <summary>Attaches menu to control (null: detaches the menu the control had).</summary>
        public void SetAutocompleteMenu(Control control, AutocompleteMenu menu)
        {
            AutocompleteMenu old;
            if (menus.TryGetValue(control, out old))
            {
                old.Detach();
                menus.Remove(control);
            }
            TextBoxBase box = control as TextBoxBase;
            if (menu != null && box != null)
            {
                menus[control] = menu;
                menu.Attach(box);
            }
        }

        private void Attach(TextBoxBase box)
        {
            target = box;
            TargetControlWrapper = new TextBoxWrapper(box);
            box.KeyDown += OnTargetKeyDown;
            box.KeyPress += OnTargetKeyPress;
            box.TextChanged += OnTargetTextChanged;
            box.LostFocus += OnTargetLostFocus;
        }

        private void Detach()
        {
            Close();
            if (target == null) return;
            target.KeyDown -= OnTargetKeyDown;
            target.KeyPress -= OnTargetKeyPress;
            target.TextChanged -= OnTargetTextChanged;
            target.LostFocus -= OnTargetLostFocus;
            target = null;
            TargetControlWrapper = null;
        }

        private bool IsShown
        {
            get { return dropDown != null && dropDown.Visible; }
        }

        private void OnTargetLostFocus(object sender, EventArgs e)
        {
            if (list == null || !list.Focused) Close();
        }

        private void OnTargetKeyDown(object sender, KeyEventArgs e)
        {
            if (!IsShown) return;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    if (list.SelectedIndex < list.Items.Count - 1) list.SelectedIndex++;
                    e.Handled = true;
                    break;
                case Keys.Up:
                    if (list.SelectedIndex > 0) list.SelectedIndex--;
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    Close();
                    e.Handled = true;
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    if (e.KeyCode == Keys.Tab && !AllowsTabKey) break;
                    SelectItem();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        private void OnTargetKeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsShown && (e.KeyChar == '\r' || (e.KeyChar == '\t' && AllowsTabKey))) e.Handled = true;
        }

        private void OnTargetTextChanged(object sender, EventArgs e)
        {
            ShowIfNeeded();
        }

        private void ShowIfNeeded()
        {
            if (selecting || target == null || !target.Focused) return;
            string text = target.Text;
            int end = target.SelectionStart;
            int start = end;
            while (start > 0 && Regex.IsMatch(text[start - 1].ToString(), SearchPattern)) start--;
            Fragment = new Range(TargetControlWrapper) { Start = start, End = end };
            string fragment = text.Substring(start, end - start);
            if (fragment.Length < MinFragmentLength)
            {
                Close();
                return;
            }
            var shown = new List<AutocompleteItem>();
            int selected = -1;
            foreach (AutocompleteItem item in sourceItems)
            {
                CompareResult r = item.Compare(fragment);
                if (r == CompareResult.Hidden) continue;
                if (r == CompareResult.VisibleAndSelected && selected < 0) selected = shown.Count;
                shown.Add(item);
            }
            if (shown.Count == 0)
            {
                Close();
                return;
            }
            EnsureList();
            list.BeginUpdate();
            list.Items.Clear();
            foreach (AutocompleteItem item in shown) list.Items.Add(item);
            list.EndUpdate();
            list.SelectedIndex = selected < 0 ? 0 : selected;
            list.Height = Math.Min(shown.Count, 10) * list.ItemHeight + 4;
            dropDown.RightToLeft = RightToLeft;
            Point caret = target.GetPositionFromCharIndex(Math.Max(0, start));
            caret.Y += target.Font.Height + 2;
            dropDown.Show(target, caret);
            target.Focus();
        }

        private void EnsureList()
        {
            if (dropDown != null) return;
            list = new ListBox { DrawMode = DrawMode.OwnerDrawFixed, IntegralHeight = false, Width = 220, TabStop = false };
            list.DrawItem += OnDrawItem;
            list.MouseDoubleClick += delegate { SelectItem(); };
            var host = new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
            host.Size = list.Size;
            list.SizeChanged += delegate { host.Size = list.Size; };
            dropDown = new ToolStripDropDown { AutoClose = false, Padding = Padding.Empty };
            dropDown.Items.Add(host);
        }

        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            var item = (AutocompleteItem)list.Items[e.Index];
            int x = e.Bounds.X + 2;
            if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
            {
                e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], x, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
                x += e.Bounds.Height + 2;
            }
            TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Point(x, e.Bounds.Y), e.ForeColor);
            e.DrawFocusRectangle();
        }

        private void SelectItem()
        {
            var item = list != null ? list.SelectedItem as AutocompleteItem : null;
            if (item == null || Fragment == null) return;
            Close();
            selecting = true;
            try { Fragment.Text = item.GetTextForReplace(); }
            finally { selecting = false; }
            var e = new SelectedEventArgs { Item = item, Control = target };
            item.OnSelected(e);
            Selected?.Invoke(this, e);
        }

        private void Close()
        {
            if (dropDown != null && dropDown.Visible) dropDown.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var pair in new List<KeyValuePair<Control, AutocompleteMenu>>(menus))
                    if (pair.Value == this) menus.Remove(pair.Key);
                Detach();
                if (dropDown != null) dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
