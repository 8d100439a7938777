// Stand-in for TenTec iGrid.NET (TenTec.Windows.iGridLib): cell drop-downs (the interface and the plain list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    /// <summary>What a cell's drop-down editor provides to the grid.</summary>
    public interface IiGDropDownControl
    {
        object GetItemByValue(object value, bool firstByOrder);
        object GetItemByText(string text);
        int GetItemImageIndex(object item);
        object GetItemValue(object item);
        Control GetDropDownControl(iGrid grid, Font font, Type interfaceType);
        void OnShow();
        void OnHide();
        object SelectedItem { get; set; }
        int MinWidth { get; }
        int MaxWidth { get; }
        int Width { get; }
        int Height { get; }
        ImageList ImageList { get; }
        bool Sizeable { get; }
        bool CommitOnHide { get; }
        bool AutoSubstitution { get; }
    }

    public class iGDropDownListItem
    {
        public iGDropDownListItem() { }
        public iGDropDownListItem(object value, string text) { Value = value; Text = text; }
        public iGDropDownListItem(object value, string text, int imageIndex) : this(value, text) { ImageIndex = imageIndex; }
        public object Value { get; set; }
        public string Text { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public override string ToString() { return Text ?? Convert.ToString(Value); }
    }

    /// <summary>A list of value/text items shown under a cell; picking one sets the cell's value.</summary>
    public class iGDropDownList : Component, IiGDropDownControl
    {
        public iGDropDownList() { Items = new iGDropDownListItemCollection(); }
        public iGDropDownList(IContainer container) : this() { container?.Add(this); }

        public iGDropDownListItemCollection Items { get; private set; }
        public ImageList ImageList { get; set; }
        public int MaxVisibleRowCount { get; set; } = 8;
        public iGSearchAsType SearchAsType { get; private set; } = new iGSearchAsType();
        public object SelectedItem { get; set; }
        public bool Sorted { get; set; }

        ListBox box;

        public object GetItemByValue(object value, bool firstByOrder)
        {
            foreach (iGDropDownListItem i in Items) if (Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString())) return i;
            return null;
        }
        public object GetItemByText(string text)
        {
            foreach (iGDropDownListItem i in Items) if (string.Equals(i.Text, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return null;
        }
        public int GetItemImageIndex(object item) { iGDropDownListItem i = item as iGDropDownListItem; return i == null ? -1 : i.ImageIndex; }
        public object GetItemValue(object item) { iGDropDownListItem i = item as iGDropDownListItem; return i == null ? item : i.Value; }

        public Control GetDropDownControl(iGrid grid, Font font, Type interfaceType)
        {
            if (box == null)
            {
                box = new ListBox { BorderStyle = BorderStyle.None, IntegralHeight = false };
                box.MouseClick += (s, e) => { SelectedItem = box.SelectedItem; grid.CloseDropDown(true); };
                box.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter) { SelectedItem = box.SelectedItem; grid.CloseDropDown(true); }
                    else if (e.KeyCode == Keys.Escape) grid.CloseDropDown(false);
                };
            }
            box.Font = font;
            box.Items.Clear();
            foreach (iGDropDownListItem i in Items) box.Items.Add(i);
            box.SelectedItem = SelectedItem;
            return box;
        }
        void IiGDropDownControl.OnShow() { }
        void IiGDropDownControl.OnHide() { }
        int IiGDropDownControl.MinWidth { get { return -1; } }
        int IiGDropDownControl.MaxWidth { get { return -1; } }
        int IiGDropDownControl.Width { get { return -1; } }
        int IiGDropDownControl.Height
        {
            get { int h = box == null ? 16 : box.ItemHeight; return h * Math.Max(1, Math.Min(MaxVisibleRowCount, Items.Count)) + 4; }
        }
        ImageList IiGDropDownControl.ImageList { get { return ImageList; } }
        bool IiGDropDownControl.Sizeable { get { return false; } }
        bool IiGDropDownControl.CommitOnHide { get { return false; } }
        bool IiGDropDownControl.AutoSubstitution { get { return true; } }

        public class iGDropDownListItemCollection : IEnumerable<iGDropDownListItem>
        {
            readonly List<iGDropDownListItem> list = new List<iGDropDownListItem>();
            public int Count { get { return list.Count; } }
            public iGDropDownListItem this[int index] { get { return list[index]; } }
            public iGDropDownListItem Add(iGDropDownListItem item) { list.Add(item); return item; }
            /// <summary>Adds an item whose value and text are the given object.</summary>
            public iGDropDownListItem Add(object value) { return Add(new iGDropDownListItem(value, Convert.ToString(value))); }
            public iGDropDownListItem Add(object value, string text) { return Add(new iGDropDownListItem(value, text)); }
            /// <summary>Adds an item shown as its value's text beside the list's image of that index.</summary>
            public iGDropDownListItem Add(object value, int imageIndex) { return Add(new iGDropDownListItem(value, Convert.ToString(value), imageIndex)); }
            public iGDropDownListItem Add(object value, string text, int imageIndex) { return Add(new iGDropDownListItem(value, text, imageIndex)); }
            public void AddRange(iGDropDownListItem[] items) { list.AddRange(items); }
            /// <summary>The first item whose value reads as the key, or (when byText) whose text does, case ignored.</summary>
            public iGDropDownListItem Find(object key, bool byText)
            {
                string k = Convert.ToString(key);
                foreach (iGDropDownListItem i in list) if (Convert.ToString(i.Value) == k) return i;
                if (byText) foreach (iGDropDownListItem i in list) if (string.Equals(i.Text, k, StringComparison.CurrentCultureIgnoreCase)) return i;
                return null;
            }
            public void Remove(iGDropDownListItem item) { list.Remove(item); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void Clear() { list.Clear(); }
            public IEnumerator<iGDropDownListItem> GetEnumerator() { return list.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
        }
    }

    /// <summary>Lets a person drag rows within one grid to reorder them.</summary>
    public class iGDragDropManager
    {
        iGrid grid;
        int from = -1;
        public bool AllowMoveWithinOneGrid { get; set; } = true;
        /// <summary>Rows of the grid can be dragged away when allowDrag is true, and dropped on it when allowDrop is true.</summary>
        public void Manage(iGrid grid, bool allowDrag, bool allowDrop)
        {
            this.grid = grid;
            grid.MouseDown += (s, e) => { from = allowDrag && e.Button == MouseButtons.Left ? grid.RowAt(e.Location) : -1; };
            grid.MouseUp += (s, e) =>
            {
                int to = grid.RowAt(e.Location);
                if (allowDrop && AllowMoveWithinOneGrid && from >= 0 && to >= 0 && to != from) grid.MoveRow(from, to);
                from = -1;
            };
        }
    }
}
