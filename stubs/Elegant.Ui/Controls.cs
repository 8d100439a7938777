// Stand-in for the Elegant.Ui library: the base control, buttons, labels, editors with a caption, separators,
// panels, progress bar and status bar, built on Windows Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WF = System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>Base of the library's controls (010 names it only through its subclasses): an id, a key tip and a screen tip shown on hover.</summary>
    public class ControlBase : WF.Control
    {
        static readonly ToolTip tips = new ToolTip();
        public ControlBase()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }
        public string Id { get; set; } = "";
        public string KeyTip { get; set; }
        public bool ContextMenuEnabled { get; set; } = true;
        public ScreenTipData ScreenTip { get; set; } = new ScreenTipData();
        public ScreenTipData ScreenTipData { get { return ScreenTip; } set { ScreenTip = value; } }
        /// <summary>Plain tool tip text (the screen tip's text).</summary>
        public string ToolTip { get { return ScreenTip.Text; } set { ScreenTip.Text = value; } }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            string t = ScreenTip == null ? null : string.IsNullOrEmpty(ScreenTip.Text) ? ScreenTip.Caption : ScreenTip.Caption + "\n" + ScreenTip.Text;
            if (!string.IsNullOrEmpty(t)) tips.SetToolTip(this, t.Trim());
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        internal static TextFormatFlags Flags(ContentAlignment a, bool rtl)
        {
            TextFormatFlags f = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            string n = a.ToString();
            f |= n.StartsWith("Top") ? TextFormatFlags.Top : n.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            f |= n.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : n.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.Left;
            if (rtl) f |= TextFormatFlags.RightToLeft;
            return f;
        }
    }

    /// <summary>A push button with a small or large image; a large one (in a ribbon) shows its image above the text.</summary>
    public class Button : ControlBase, IButtonControl, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
        bool hot, pressed;
        Image smallImage, largeImage;
        public Button()
        {
            SmallImages.Changed += (s, e) => Invalidate();
            LargeImages.Changed += (s, e) => Invalidate();
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            Size = new Size(75, 23);
        }
        public ControlImages SmallImages { get; } = new ControlImages();
        public ControlImages LargeImages { get; } = new ControlImages();
        /// <summary>The space kept around the button's content (FormHolderButton sets 5): the control's Padding.</summary>
        public Padding GripMargin { get { return Padding; } set { Padding = value; } }
        /// <summary>Back to the theme's look: the stand-in draws focus in the system colours, so only the control's own colours are reset.</summary>
        public void ResetFocusedColors() { }
        public void ResetStyle() { ResetBackColor(); ResetForeColor(); }
        public Image SmallImage { get { return smallImage; } set { smallImage = value; Invalidate(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; Invalidate(); } }
        public Image Image { get { return SmallImage; } set { SmallImage = value; } }
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; Invalidate(); } }
        public string ToolTipText { get { return ToolTip; } set { ToolTip = value; } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;
        public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.ImageBeforeText;
        public bool DrawFocusRectangle { get; set; } = true;
        public DialogResult DialogResult { get; set; }
        public bool UseVisualStyleBackColor { get; set; } = true;
        /// <summary>False: the button at rest shows its own back colour instead of the theme's button face.</summary>
        public bool UseVisualThemeForBackground { get; set; } = true;
        /// <summary>The image list the button takes over from its context menu strip; kept, not drawn.</summary>
        public ImageList ImageList { get; set; }
        /// <summary>Raised when the button is pressed and then again and again while it is held down.</summary>
        public event EventHandler ClickContinue;
        Timer repeat;
        public void SetSmallResource(Image image) { SmallImage = image; }
        public void SetLargeResource(Image image) { LargeImage = image; }
        public void NotifyDefault(bool value) { }
        public void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }

        internal Image ShownImage(bool large)
        {
            string state = Enabled ? "Normal" : "Disabled";
            return large ? (LargeImage ?? LargeImages[state] ?? SmallImage ?? SmallImages[state]) : (SmallImage ?? SmallImages[state] ?? LargeImage ?? LargeImages[state]);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            if (pressed || hot || ShownPressed) ButtonRenderer.DrawButton(g, r, pressed || ShownPressed ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : System.Windows.Forms.VisualStyles.PushButtonState.Hot);
            else if (BorderAlways && UseVisualThemeForBackground) ButtonRenderer.DrawButton(g, r, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            bool large = Height >= 50 && Width < Height * 2;
            Image img = ShownImage(large);
            Rectangle tr = Rectangle.Inflate(r, -3, -2);
            if (img != null)
            {
                Size s = large ? new Size(Math.Min(32, img.Width), Math.Min(32, img.Height)) : new Size(Math.Min(16, img.Width), Math.Min(16, img.Height));
                if (large || string.IsNullOrEmpty(Text) || TextImageRelation == TextImageRelation.ImageAboveText)
                {
                    Rectangle ir = new Rectangle(r.Left + (r.Width - s.Width) / 2, string.IsNullOrEmpty(Text) ? r.Top + (r.Height - s.Height) / 2 : r.Top + 3, s.Width, s.Height);
                    DrawImage(g, img, ir);
                    tr = new Rectangle(r.Left + 2, ir.Bottom + 1, r.Width - 4, Math.Max(0, r.Bottom - ir.Bottom - 2));
                }
                else
                {
                    bool rtl = RightToLeft == RightToLeft.Yes;
                    Rectangle ir = new Rectangle(rtl ? r.Right - s.Width - 4 : r.Left + 4, r.Top + (r.Height - s.Height) / 2, s.Width, s.Height);
                    DrawImage(g, img, ir);
                    tr = rtl ? new Rectangle(r.Left + 2, r.Top, r.Width - s.Width - 10, r.Height) : new Rectangle(ir.Right + 3, r.Top, Math.Max(0, r.Right - ir.Right - 5), r.Height);
                }
            }
            TextRenderer.DrawText(g, Text, Font, tr, Enabled ? ForeColor : SystemColors.GrayText, Flags(img != null && !large ? ContentAlignment.MiddleLeft : TextAlign, RightToLeft == RightToLeft.Yes));
            if (Focused && DrawFocusRectangle && ShowFocusCues) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -2, -2));
            base.OnPaint(e);
        }

        void DrawImage(Graphics g, Image img, Rectangle r)
        {
            if (Enabled) g.DrawImage(img, r);
            else ControlPaint.DrawImageDisabled(g, new Bitmap(img, r.Size), r.X, r.Y, BackColor);
        }

        internal virtual bool ShownPressed { get { return false; } }
        internal virtual bool BorderAlways { get { return !(Parent is RibbonGroup) && !(Parent is Popup); } }
        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                Invalidate();
                if (ClickContinue != null && Enabled)
                {
                    ClickContinue(this, EventArgs.Empty);
                    if (repeat == null) { repeat = new Timer(); repeat.Tick += (s, a) => { repeat.Interval = 80; if (pressed && Enabled) ClickContinue?.Invoke(this, EventArgs.Empty); else repeat.Stop(); }; }
                    repeat.Interval = 400;
                    repeat.Start();
                }
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; repeat?.Stop(); Invalidate(); base.OnMouseUp(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) PerformClick(); }
        /// <summary>An item of a pop-up menu closes the menu before its Click runs (which may open a dialog).</summary>
        protected override void OnClick(EventArgs e)
        {
            if (Parent is Popup) ((Popup)Parent).Close();
            base.OnClick(e);
            Form f = FindForm();
            if (f != null && DialogResult != DialogResult.None) f.DialogResult = DialogResult;
        }
    }

    /// <summary>A button that stays pressed until clicked again.</summary>
    public class ToggleButton : Button
    {
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                // Pressing one button of a radio group releases the others of the group under the same parent.
                if (value && !string.IsNullOrEmpty(RadioGroupName) && Parent != null)
                    foreach (WF.Control c in Parent.Controls)
                    {
                        ToggleButton t = c as ToggleButton;
                        if (t != null && t != this && t.RadioGroupName == RadioGroupName) t.Checked = false;
                    }
                Invalidate();
                OnCheckedChanged(EventArgs.Empty);
            }
        }
        public event EventHandler CheckedChanged;
        public event EventHandler PressedChanged { add { CheckedChanged += value; } remove { CheckedChanged -= value; } }
        public string RadioGroupName { get; set; }
        public string RadioButtonGroupName { get { return RadioGroupName; } set { RadioGroupName = value; } }
        public bool Pushed { get { return Checked; } set { Checked = value; } }
        protected virtual void OnCheckedChanged(EventArgs e) { CheckedChanged?.Invoke(this, e); }
        public bool Pressed { get { return Checked; } set { Checked = value; } }
        internal override bool ShownPressed { get { return isChecked; } }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public bool IsPressed { get { return Checked; } set { Checked = value; } }
        protected override void OnClick(EventArgs e) { Checked = string.IsNullOrEmpty(RadioGroupName) ? !Checked : true; base.OnClick(e); }
    }

    /// <summary>A button that opens a pop-up menu below itself.</summary>
    public class DropDown : Button
    {
        public Popup Popup { get; set; }
        public PopupMenu PopupMenu { get { return Popup as PopupMenu; } set { Popup = value; } }
        public Popup DropDownControl { get { return Popup; } set { Popup = value; } }
        public Popup DropDownMenu { get { return Popup; } set { Popup = value; } }
        public Popup MenuPopup { get { return Popup; } set { Popup = value; } }
        public Popup PopupContainer { get { return Popup; } set { Popup = value; } }
        public Popup Menu { get { return Popup; } set { Popup = value; } }
        /// <summary>The image of the drop-down's arrow side (shown as its small image when no other is set).</summary>
        public Image Image2 { get; set; }
        /// <summary>Opens the pop-up below the button; in a pop-up menu (which the click closes) beside the item instead.</summary>
        protected override void OnClick(EventArgs e)
        {
            Point at = PointToScreen(Parent is Popup ? new Point(RightToLeft == RightToLeft.Yes ? -(Popup == null ? 0 : Popup.Width) : Width, 0) : new Point(0, Height));
            base.OnClick(e);
            if (Popup != null) Popup.Show(at);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle a = new Rectangle(Width - 11, Height / 2 - 2, 7, 4);
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new[] { new Point(a.Left, a.Top), new Point(a.Right, a.Top), new Point(a.Left + a.Width / 2, a.Bottom) });
        }
    }

    public class Label : ControlBase
    {
        ContentAlignment align = ContentAlignment.MiddleLeft;
        public Label() { SetStyle(ControlStyles.Selectable, false); TabStop = false; Size = new Size(100, 20); }
        public ContentAlignment TextAlign { get { return align; } set { align = value; Invalidate(); } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment Alignment { get { return TextAlign; } set { TextAlign = value; } }
        public void SetAlignment(ContentAlignment alignment) { TextAlign = alignment; }
        public bool UseMnemonic { get; set; } = true;
        public bool AutoEllipsis { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            TextFormatFlags f = Flags(align, RightToLeft == RightToLeft.Yes);
            if (!UseMnemonic) f |= TextFormatFlags.NoPrefix;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, f);
            base.OnPaint(e);
        }
        public override Size GetPreferredSize(Size proposed) { return TextRenderer.MeasureText(Text ?? "", Font) + new Size(4, 4); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (AutoSize) Size = GetPreferredSize(Size.Empty); }
    }

    /// <summary>A caption (LabelText) beside a Windows Forms editor that takes TextEditorWidth (0: all the room).</summary>
    public abstract class LabeledControl<T> : ControlBase where T : WF.Control, new()
    {
        protected readonly T editor = new T();
        readonly WF.Label caption = new WF.Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        int editorWidth;
        protected LabeledControl()
        {
            caption.Visible = false;
            Controls.Add(editor);
            Controls.Add(caption);
            editor.TextChanged += (s, e) => OnTextChanged(e);
            editor.KeyDown += (s, e) => OnKeyDown(e);
            editor.KeyPress += (s, e) => OnKeyPress(e);
            editor.KeyUp += (s, e) => OnKeyUp(e);
            editor.Enter += (s, e) => OnEnter(e);
            editor.Leave += (s, e) => OnLeave(e);
            editor.GotFocus += (s, e) => OnGotFocus(e);
            editor.LostFocus += (s, e) => OnLostFocus(e);
            editor.Click += (s, e) => OnClick(e);
            editor.DoubleClick += (s, e) => OnDoubleClick(e);
            editor.MouseDown += (s, e) => OnMouseDown(e);
            editor.MouseUp += (s, e) => OnMouseUp(e);
            editor.Validated += (s, e) => OnValidated(e);
            Size = new Size(150, 21);
        }
        public virtual string LabelText { get { return caption.Text; } set { caption.Text = value; caption.Visible = !string.IsNullOrEmpty(value); PerformLayout(); } }
        public string Caption { get { return LabelText; } set { LabelText = value; } }
        public int TextEditorWidth { get { return editorWidth; } set { editorWidth = value; PerformLayout(); } }
        public override string Text { get { return editor.Text; } set { editor.Text = value; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; editor.Font = value; caption.Font = value; } }
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; editor.ForeColor = value; caption.ForeColor = value; } }
        public new bool Focus() { return editor.Focus(); }
        public new void Select() { editor.Select(); }
        public override bool Focused { get { return editor.Focused; } }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = caption.Visible ? (editorWidth > 0 ? Math.Min(editorWidth, Width) : Math.Max(20, Width * 2 / 3)) : Width;
            bool rtl = RightToLeft == RightToLeft.Yes;
            editor.Bounds = new Rectangle(rtl ? 0 : Width - w, 0, w, Math.Max(editor.Height, Height));
            if (editor is WF.TextBox && !((WF.TextBox)(WF.Control)editor).Multiline) editor.Top = (Height - editor.Height) / 2;
            caption.Bounds = new Rectangle(rtl ? w : 0, 0, Math.Max(0, Width - w), Height);
            caption.RightToLeft = RightToLeft;
        }
        protected override void OnRightToLeftChanged(EventArgs e) { base.OnRightToLeftChanged(e); PerformLayout(); }
    }

    public class TextBox : LabeledControl<WF.TextBox>
    {
        WF.Label banner;
        PopupMenu contextMenu;
        public TextBox()
        {
            editor.ReadOnlyChanged += (s, e) => ReadOnlyChanged?.Invoke(this, e);
            editor.TextChanged += (s, e) => ShowBanner();
            editor.GotFocus += (s, e) => ShowBanner();
            editor.LostFocus += (s, e) => ShowBanner();
            editor.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right && contextMenu != null && ContextMenuEnabled) contextMenu.Show(editor, e.Location); };
        }
        public event EventHandler ReadOnlyChanged;
        /// <summary>The grey hint shown in the box while it is empty and not focused.</summary>
        public string BannerText
        {
            get { return banner == null ? "" : banner.Text; }
            set
            {
                if (banner == null)
                {
                    banner = new WF.Label { AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.GrayText, UseMnemonic = false };
                    banner.Click += (s, e) => editor.Focus();
                    editor.Controls.Add(banner);
                }
                banner.Text = value;
                ShowBanner();
            }
        }
        void ShowBanner()
        {
            if (banner == null) return;
            banner.BackColor = editor.BackColor;
            banner.Visible = editor.Text.Length == 0 && !editor.Focused && !string.IsNullOrEmpty(banner.Text);
        }
        /// <summary>The library's pop-up menu, shown where the box is right-clicked.</summary>
        public new PopupMenu ContextMenu { get { return contextMenu; } set { contextMenu = value; } }
        public bool ReadOnly { get { return editor.ReadOnly; } set { editor.ReadOnly = value; } }
        public bool Multiline { get { return editor.Multiline; } set { editor.Multiline = value; PerformLayout(); } }
        public int MaxLength { get { return editor.MaxLength; } set { editor.MaxLength = value; } }
        public char PasswordChar { get { return editor.PasswordChar; } set { editor.PasswordChar = value; } }
        public HorizontalAlignment TextAlign { get { return editor.TextAlign; } set { editor.TextAlign = value; } }
        public int SelectionStart { get { return editor.SelectionStart; } set { editor.SelectionStart = value; } }
        public int SelectionLength { get { return editor.SelectionLength; } set { editor.SelectionLength = value; } }
        public string SelectedText { get { return editor.SelectedText; } set { editor.SelectedText = value; } }
        public ScrollBars ScrollBars { get { return editor.ScrollBars; } set { editor.ScrollBars = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return editor.AutoCompleteMode; } set { editor.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return editor.AutoCompleteSource; } set { editor.AutoCompleteSource = value; } }
        public AutoCompleteStringCollection AutoCompleteCustomSource { get { return editor.AutoCompleteCustomSource; } set { editor.AutoCompleteCustomSource = value; } }
        /// <summary>The box's check state when it is used as an option (kept with the box).</summary>
        public bool Checked { get; set; }
        /// <summary>When set, only digits, one decimal point and a leading minus can be typed.</summary>
        public bool JustNumbers { get; set; }
        public void SelectAll() { editor.SelectAll(); }
        public void Select(int start, int length) { editor.Select(start, length); }
        /// <summary>Types one character into the box as if from the keyboard.</summary>
        public void SendChar(char c)
        {
            if (ReadOnly) return;
            if (c == '\b') { if (editor.SelectionLength == 0 && editor.SelectionStart > 0) editor.Select(editor.SelectionStart - 1, 1); editor.SelectedText = ""; }
            else editor.SelectedText = c.ToString();
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (JustNumbers && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '.' && !editor.Text.Contains(".")) && !(e.KeyChar == '-' && editor.SelectionStart == 0)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class ComboBox : LabeledControl<WF.ComboBox>
    {
        public ComboBox()
        {
            editor.SelectedIndexChanged += (s, e) => OnSelectedIndexChanged(e);
            editor.SelectedValueChanged += (s, e) => SelectedValueChanged?.Invoke(this, e);
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected virtual void OnSelectedIndexChanged(EventArgs e) { SelectedIndexChanged?.Invoke(this, e); }
        public ComboBoxItemCollection Items { get { return new ComboBoxItemCollection(editor.Items); } }
        public object DataSource { get { return editor.DataSource; } set { editor.DataSource = value; } }
        public string DisplayMember { get { return editor.DisplayMember; } set { editor.DisplayMember = value; } }
        public string ValueMember { get { return editor.ValueMember; } set { editor.ValueMember = value; } }
        public int SelectedIndex { get { return editor.SelectedIndex; } set { editor.SelectedIndex = value; } }
        public object SelectedItem { get { return editor.SelectedItem; } set { editor.SelectedItem = value; } }
        public object SelectedValue { get { return editor.SelectedValue; } set { editor.SelectedValue = value; } }
        public bool Sorted { get { return editor.Sorted; } set { editor.Sorted = value; } }
        /// <summary>False: only items of the list can be chosen.</summary>
        public bool Editable { get { return editor.DropDownStyle != ComboBoxStyle.DropDownList; } set { editor.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; } }
        public int ItemHeight { get { return editor.ItemHeight; } set { editor.ItemHeight = value; } }
        public bool IntegralHeight { get { return editor.IntegralHeight; } set { editor.IntegralHeight = value; } }
        public string FormatString { get { return editor.FormatString; } set { editor.FormatString = value; } }
        public IFormatProvider FormatInfo { get { return editor.FormatInfo; } set { editor.FormatInfo = value; } }
        public DrawMode DrawMode { get { return editor.DrawMode; } set { editor.DrawMode = value; } }
        public bool FormattingEnabled { get { return editor.FormattingEnabled; } set { editor.FormattingEnabled = value; } }
        public ComboBoxStyle DropDownStyle { get { return editor.DropDownStyle; } set { editor.DropDownStyle = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return editor.AutoCompleteMode; } set { editor.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return editor.AutoCompleteSource; } set { editor.AutoCompleteSource = value; } }
        public AutoCompleteStringCollection AutoCompleteCustomSource { get { return editor.AutoCompleteCustomSource; } set { editor.AutoCompleteCustomSource = value; } }
        public bool DroppedDown { get { return editor.DroppedDown; } set { editor.DroppedDown = value; } }
        public int DropDownWidth { get { return editor.DropDownWidth; } set { editor.DropDownWidth = value; } }
        public int DropDownHeight { get { return editor.DropDownHeight; } set { editor.DropDownHeight = value; } }
        public int MaxDropDownItems { get { return editor.MaxDropDownItems; } set { editor.MaxDropDownItems = value; } }
        public IFormatProvider FormatProvider { get { return FormatInfo; } set { FormatInfo = value; } }
        // Whether the open list keeps the focus and can be resized by its corner; kept, the list is the plain Windows one.
        public bool DropDownHoldsFocus { get; set; }
        public bool DropDownResizable { get; set; }
        // The size of the drop-down button and of the items' large images in the ribbon's theme; kept, the box is drawn plainly.
        public Size ButtonSize { get; set; }
        public int LargeImageSize { get; set; }
        /// <summary>Fills the list with the lines stored under a key (by SaveStoredItems) in the user's settings.</summary>
        public void LoadStoredItems(string key)
        {
            Items.Clear();
            string v = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Elegant.Ui\StoredItems", key, null) as string;
            if (v != null) foreach (string s in v.Split('\n')) if (s.Length > 0) Items.Add(s);
        }
        public void SaveStoredItems(string key)
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            foreach (object o in Items) b.Append(editor.GetItemText(o)).Append('\n');
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Elegant.Ui\StoredItems", key, b.ToString());
        }
    }

    /// <summary>The items of a ComboBox: the list of its Windows combo box.</summary>
    public class ComboBoxItemCollection : IList
    {
        readonly WF.ComboBox.ObjectCollection items;
        internal ComboBoxItemCollection(WF.ComboBox.ObjectCollection items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return items.IsReadOnly; } }
        public object this[int index] { get { return items[index]; } set { items[index] = value; } }
        public int Add(object item) { return items.Add(item); }
        public void AddRange(object[] newItems) { items.AddRange(newItems); }
        public void Clear() { items.Clear(); }
        public bool Contains(object value) { return items.Contains(value); }
        public void CopyTo(object[] destination, int arrayIndex) { items.CopyTo(destination, arrayIndex); }
        public int IndexOf(object value) { return items.IndexOf(value); }
        public void Insert(int index, object item) { items.Insert(index, item); }
        public void Remove(object value) { items.Remove(value); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
    }

    public class CheckBox : ControlBase
    {
        protected readonly WF.CheckBox box = new WF.CheckBox { Dock = DockStyle.Fill };
        public CheckBox()
        {
            Controls.Add(box);
            box.CheckedChanged += (s, e) => OnCheckedChanged(e);
            box.Click += (s, e) => OnClick(e);
            Size = new Size(100, 20);
        }
        public event EventHandler CheckedChanged;
        protected virtual void OnCheckedChanged(EventArgs e) { CheckedChanged?.Invoke(this, e); }
        public bool Checked { get { return box.Checked; } set { box.Checked = value; } }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public CheckState CheckState { get { return box.CheckState; } set { box.CheckState = value; } }
        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; box.Font = value; } }
    }

    public class RadioButton : ControlBase
    {
        protected readonly WF.RadioButton box = new WF.RadioButton { Dock = DockStyle.Fill, AutoCheck = false };
        public RadioButton()
        {
            Controls.Add(box);
            box.Click += (s, e) => { Checked = true; OnClick(e); };
            Size = new Size(100, 20);
        }
        public event EventHandler CheckedChanged;
        public bool Checked
        {
            get { return box.Checked; }
            set
            {
                if (box.Checked == value) return;
                box.Checked = value;
                if (value && Parent != null) foreach (WF.Control c in Parent.Controls) if (c != this && c is RadioButton) ((RadioButton)c).Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public override string Text { get { return box.Text; } set { box.Text = value; } }
    }

    public class NumericUpDown : LabeledControl<WF.NumericUpDown>, ISupportInitialize
    {
        public NumericUpDown()
        {
            editor.Maximum = 100;
            editor.ValueChanged += (s, e) => OnValueChanged(e);
        }
        void ISupportInitialize.BeginInit() { ((ISupportInitialize)editor).BeginInit(); }
        void ISupportInitialize.EndInit() { ((ISupportInitialize)editor).EndInit(); }
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        public decimal Value { get { return editor.Value; } set { editor.Value = Math.Max(editor.Minimum, Math.Min(editor.Maximum, value)); } }
        public decimal Minimum { get { return editor.Minimum; } set { editor.Minimum = value; } }
        public decimal Maximum { get { return editor.Maximum; } set { editor.Maximum = value; } }
        public decimal Increment { get { return editor.Increment; } set { editor.Increment = value; } }
        public decimal MaxValue { get { return Maximum; } set { Maximum = value; } }
        public decimal MinValue { get { return Minimum; } set { Minimum = value; } }
        public int DecimalPlaces { get { return editor.DecimalPlaces; } set { editor.DecimalPlaces = value; } }
        public IFormatProvider FormatProvider { get; set; }
        public HorizontalAlignment TextAlign { get { return editor.TextAlign; } set { editor.TextAlign = value; } }
        public bool ReadOnly { get { return editor.ReadOnly; } set { editor.ReadOnly = value; } }
        /// <summary>A format for the shown value; kept, the box shows the value with its decimal places.</summary>
        public string FormatString { get; set; }
        public FontStyle FontStyle { get { return Font.Style; } set { Font = new Font(Font, value); } }
    }

    public class DateTimePicker : LabeledControl<WF.DateTimePicker>
    {
        DateTimePickerFormat format = DateTimePickerFormat.Short;
        public DateTimePicker() { editor.ValueChanged += (s, e) => OnValueChanged(e); }
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        public DateTime Value { get { return editor.Value; } set { editor.Value = value; } }
        public string CustomFormat { get { return editor.CustomFormat; } set { editor.CustomFormat = value; } }
        public DateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                switch (value)
                {
                    case DateTimePickerFormat.Long: case DateTimePickerFormat.LongDate: editor.Format = WF.DateTimePickerFormat.Long; break;
                    case DateTimePickerFormat.Short: editor.Format = WF.DateTimePickerFormat.Short; break;
                    case DateTimePickerFormat.Time: editor.Format = WF.DateTimePickerFormat.Time; editor.ShowUpDown = true; break;
                    case DateTimePickerFormat.Custom: editor.Format = WF.DateTimePickerFormat.Custom; break;
                    default: editor.Format = WF.DateTimePickerFormat.Custom; editor.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern; break;
                }
            }
        }
        public bool ShowCheckBox { get { return editor.ShowCheckBox; } set { editor.ShowCheckBox = value; } }
        public bool Checked { get { return editor.Checked; } set { editor.Checked = value; } }
        public DateTime MinDate { get { return editor.MinDate; } set { editor.MinDate = value; } }
        public DateTime MaxDate { get { return editor.MaxDate; } set { editor.MaxDate = value; } }
    }

    public class ProgressBar : ControlBase
    {
        int minimum, maximum = 100, value;
        public ProgressBar() { SetStyle(ControlStyles.Selectable, false); Size = new Size(100, 16); }
        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        public int MaxValue { get { return Maximum; } set { Maximum = value; } }
        public int Value { get { return value; } set { this.value = Math.Max(minimum, Math.Min(maximum, value)); Invalidate(); Update(); } }
        public int DesiredWidth { get { return Width; } set { Width = value; } }
        /// <summary>The look's number in the theme; kept, the bar is drawn the same.</summary>
        public int Appearance { get; set; }
        /// <summary>False: the bar's ground is its own back colour instead of the theme's.</summary>
        public bool UseVisualStyleBackColor { get; set; } = true;
        ProgressBarStyle style = ProgressBarStyle.Blocks;
        Timer marquee;
        int marqueeLeft;
        /// <summary>Marquee: a block runs along the bar over and over, whatever the value.</summary>
        public ProgressBarStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                if (value == ProgressBarStyle.Marquee)
                {
                    if (marquee == null)
                    {
                        marquee = new Timer { Interval = 50 };
                        marquee.Tick += (s, e) => { marqueeLeft = (marqueeLeft + 4) % Math.Max(1, Width); Invalidate(); };
                    }
                    marquee.Start();
                }
                else marquee?.Stop();
                Invalidate();
            }
        }
        protected override void Dispose(bool disposing) { if (disposing) marquee?.Dispose(); base.Dispose(disposing); }
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (ProgressBarRenderer.IsSupported && UseVisualStyleBackColor) ProgressBarRenderer.DrawHorizontalBar(e.Graphics, r);
            else { using (SolidBrush b = new SolidBrush(UseVisualStyleBackColor ? SystemColors.Window : BackColor)) e.Graphics.FillRectangle(b, r); ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid); }
            int span = Math.Max(1, maximum - minimum);
            Rectangle f = style == ProgressBarStyle.Marquee ? new Rectangle(r.X + 1 + marqueeLeft, r.Y + 1, Math.Min(r.Width / 4, r.Width - 2 - marqueeLeft), r.Height - 2)
                : new Rectangle(r.X + 1, r.Y + 1, (int)((long)(r.Width - 2) * (value - minimum) / span), r.Height - 2);
            if (f.Width > 0) e.Graphics.FillRectangle(SystemBrushes.Highlight, f);
            if (!string.IsNullOrEmpty(Text)) TextRenderer.DrawText(e.Graphics, Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnPaint(e);
        }
    }

    public class Separator : ControlBase
    {
        SeparatorOrientation orientation = SeparatorOrientation.Horizontal;
        public Separator() { SetStyle(ControlStyles.Selectable, false); TabStop = false; Size = new Size(100, 6); }
        public SeparatorOrientation Orientation { get { return orientation; } set { orientation = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (orientation == SeparatorOrientation.Vertical)
            {
                int x = Width / 2;
                g.DrawLine(SystemPens.ControlDark, x, 0, x, Height);
                g.DrawLine(SystemPens.ControlLightLight, x + 1, 0, x + 1, Height);
            }
            else
            {
                Size ts = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, Font);
                int y = orientation == SeparatorOrientation.Bottom ? Height - 2 : Math.Max(ts.Height, Height) / 2;
                if (ts.Width > 0) TextRenderer.DrawText(g, Text, Font, new Point(RightToLeft == RightToLeft.Yes ? Width - ts.Width : 0, 0), ForeColor);
                int x0 = RightToLeft == RightToLeft.Yes ? 0 : ts.Width + (ts.Width > 0 ? 4 : 0);
                int x1 = RightToLeft == RightToLeft.Yes ? Width - ts.Width - (ts.Width > 0 ? 4 : 0) : Width;
                g.DrawLine(SystemPens.ControlDark, x0, y, x1, y);
                g.DrawLine(SystemPens.ControlLightLight, x0, y + 1, x1, y + 1);
            }
            base.OnPaint(e);
        }
    }

    /// <summary>A plain container.</summary>
    public class Panel : ControlBase
    {
        public Panel() { SetStyle(ControlStyles.ContainerControl, true); }
    }

    public class ButtonGroup : Panel
    {
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = 0;
            foreach (WF.Control c in Controls) { if (!c.Visible) continue; c.Location = new Point(x, 0); x += c.Width; }
        }
    }

    public class StatusBarPane : Panel { }
    public class StatusBarControlsArea : StatusBarPane { }
    public class StatusBarNotificationsArea : StatusBarPane { }

    /// <summary>The bar at the bottom of a form: controls on one side, notifications on the other.</summary>
    public class StatusBar : Panel
    {
        public StatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 22;
            ControlsArea = new StatusBarControlsArea { Dock = DockStyle.Fill };
            NotificationsArea = new StatusBarNotificationsArea { Dock = DockStyle.Right, Width = 150 };
        }
        StatusBarControlsArea controlsArea;
        StatusBarNotificationsArea notificationsArea;
        public StatusBarControlsArea ControlsArea { get { return controlsArea; } set { if (controlsArea != null) Controls.Remove(controlsArea); controlsArea = value; if (value != null) Controls.Add(value); } }
        public StatusBarNotificationsArea NotificationsArea { get { return notificationsArea; } set { if (notificationsArea != null) Controls.Remove(notificationsArea); notificationsArea = value; if (value != null) Controls.Add(value); } }
        public bool LaunchButtonVisible { get; set; }
        protected override void OnPaint(PaintEventArgs e) { e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0); base.OnPaint(e); }
    }

    /// <summary>A bar of links or buttons stacked from the top.</summary>
    public class NavigationBar : Panel
    {
        // Appearance switches the designer sets; kept, the bar is drawn plainly.
        public bool ShowCaption { get; set; }
        public bool ShowPanelOnClick { get; set; }
        public bool TextShadowVisible { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool UseAnimation { get; set; }
        public bool UseCustomBackground { get; set; }
        public bool UseExtendedControls { get; set; }
        public bool UseRightBorder { get; set; }
        public bool UseSeparatorsInMenus { get; set; }
        public bool UseSmoothScroll { get; set; }
        public bool UseTopBorder { get; set; }
        public bool UseVisualStyle { get; set; }
        public bool UseVisualStyleBackColor { get; set; }
        public bool UseVisualThemeForBackground { get; set; }
        public bool UseVisualThemeForBorder { get; set; }
        public bool UseVisualThemeForForeground { get; set; }
        public bool UseWaterMark { get; set; }
    }

    public class TabPage : Panel { }

    /// <summary>Tabs across the top; one page shows at a time.</summary>
    public class TabControl : ControlBase
    {
        readonly WF.TabControl tabs = new WF.TabControl { Dock = DockStyle.Fill };
        public TabControl()
        {
            Controls.Add(tabs);
            TabPages = new TabPageCollection(this);
            tabs.SelectedIndexChanged += (s, e) => SelectedTabPageChanged?.Invoke(this, e);
        }
        public event EventHandler SelectedTabPageChanged;
        public TabPageCollection TabPages { get; private set; }
        public TabPage SelectedTabPage
        {
            get { return tabs.SelectedTab == null || tabs.SelectedTab.Controls.Count == 0 ? null : tabs.SelectedTab.Controls[0] as TabPage; }
            set { foreach (WF.TabPage p in tabs.TabPages) if (p.Controls.Contains(value)) tabs.SelectedTab = p; }
        }
        public class TabPageCollection : IEnumerable
        {
            readonly TabControl owner;
            internal TabPageCollection(TabControl owner) { this.owner = owner; }
            public int Count { get { return owner.tabs.TabPages.Count; } }
            public TabPage this[int i] { get { return (TabPage)owner.tabs.TabPages[i].Controls[0]; } }
            public void Add(TabPage page)
            {
                WF.TabPage p = new WF.TabPage(page.Text);
                page.Dock = DockStyle.Fill;
                page.TextChanged += (s, e) => p.Text = page.Text;
                p.Controls.Add(page);
                owner.tabs.TabPages.Add(p);
            }
            public void AddRange(TabPage[] pages) { foreach (TabPage p in pages) Add(p); }
            public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        }
    }
}
