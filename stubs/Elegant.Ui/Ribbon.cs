// Stand-in for the Elegant.Ui library: the ribbon (tab pages of groups), the application menu and pop-up menus,
// built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WF = System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>A menu of controls stacked from the top.</summary>
    public class PopupMenu : Popup, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { }
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
    }

    /// <summary>Controls stacked from the top, shown as a pop-up.</summary>
    public class Popup : ControlBase
    {
        ToolStripDropDown host;
        ToolStripControlHost item;
        // The pop-up stays Visible while closed (it has no parent then, so nothing shows): its items' Visible then tells
        // their own state, which the program reads back to keep it.
        public Popup() { SetStyle(ControlStyles.ContainerControl, true); BackColor = SystemColors.Menu; }
        /// <summary>The controls of the menu.</summary>
        public ControlCollection Items { get { return Controls; } }
        public PopupPlacementMode PlacementMode { get; set; }
        public PopupPlacementMode PopupPlacementMode { get { return PlacementMode; } set { PlacementMode = value; } }
        public PopupPlacementMode PrimaryPlacementMode { get { return PlacementMode; } set { PlacementMode = value; } }
        public PopupPlacementArea PlacementArea { get; set; }
        public SizeToContentMode SizeToContentMode { get; set; } = SizeToContentMode.WidthAndHeight;
        public AnimationKind AnimationKind { get; set; }
        public PopupMenuImageBoxMeasurementMode ImageBoxMeasurementMode { get; set; }
        public bool IsOpen { get { return host != null && Parent == host && host.Visible; } }
        public event CancelEventHandler Opening;
        public event EventHandler Opened;
        public event EventHandler Closed;
        /// <summary>Raised just before the pop-up shows, after it has shown, and after it has closed.</summary>
        public event EventHandler Showing;
        public event EventHandler PopupOpened;
        public event EventHandler Hidden;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Hosted in a drop-down not shown yet, every item reads as hidden: the size taken before hosting stays.
            if (host != null && Parent == host && !host.Visible) return;
            int y = 2, w = 0;
            // A button is as wide as its text needs (with room for an image or a drop-down arrow).
            foreach (WF.Control c in Controls) if (c.Visible) w = Math.Max(w, c is Button ? TextRenderer.MeasureText(c.Text ?? "", c.Font).Width + 30 : c.Width);
            w = Math.Max(w, 120);
            foreach (WF.Control c in Controls)
            {
                if (!c.Visible) continue;
                c.SetBounds(2, y, SizeToContentMode == SizeToContentMode.None ? c.Width : w, c.Height);
                y += c.Height;
            }
            if (SizeToContentMode != SizeToContentMode.None) Size = new Size(w + 4, y + 2);
        }

        /// <summary>Shows the menu at a point of the screen (the mouse by default).</summary>
        public void Show() { Show(PlacementMode == PopupPlacementMode.ScreenCenter || PlacementMode == PopupPlacementMode.Center ? CenterOfScreen() : Cursor.Position); }
        public void Show(int x, int y) { Show(new Point(x, y)); }
        public void Show(WF.Control owner, Point location) { Show(owner == null ? location : owner.PointToScreen(location)); }
        public virtual void Show(Point screenLocation)
        {
            CancelEventArgs c = new CancelEventArgs();
            Opening?.Invoke(this, c);
            if (c.Cancel) return;
            Close();
            Showing?.Invoke(this, EventArgs.Empty);
            Visible = true;
            PerformLayout();
            // The drop-down takes the menu's font and direction (read while the menu has no parent), so the items keep
            // the font they were measured in.
            Font font = Font;
            RightToLeft rtl = RightToLeft;
            if (host == null)
            {
                // One drop-down for the menu's life, disposed with it: the drop-down's item, when finalized or
                // disposed, disposes the menu it hosts.
                host = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
                item = new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                host.Items.Add(item);
                host.Closed += (s, e) => { Release(); Closed?.Invoke(this, EventArgs.Empty); Hidden?.Invoke(this, EventArgs.Empty); };
                GC.SuppressFinalize(item);
                GC.SuppressFinalize(host);
            }
            else if (Parent != host) host.Controls.Add(this);
            host.Font = font;
            host.RightToLeft = rtl;
            item.Size = Size;
            host.Show(screenLocation);
            Opened?.Invoke(this, EventArgs.Empty);
            PopupOpened?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Closes the menu if it is shown.</summary>
        public void Close()
        {
            if (host == null || Parent != host) return;
            host.Close();
            Release();
        }
        // Takes the menu out of its closed drop-down (not disposed: the message loop may still be at it).
        void Release()
        {
            if (host != null && Parent == host) Parent = null;
        }
        public new void Hide() { Close(); }
        /// <summary>Disposes the menu's drop-down with it (the drop-down disposes the menu again: host is cleared first).</summary>
        protected override void Dispose(bool disposing)
        {
            ToolStripDropDown h = host;
            host = null;
            if (disposing && h != null) { if (Parent == h) Parent = null; h.Dispose(); }
            base.Dispose(disposing);
        }

        static Point CenterOfScreen()
        {
            Rectangle a = Screen.PrimaryScreen.WorkingArea;
            return new Point(a.Left + a.Width / 3, a.Top + a.Height / 3);
        }
    }

    public class ApplicationMenuRightPanePopupMenu : PopupMenu { }

    /// <summary>The menu behind the ribbon's application button.</summary>
    public class ApplicationMenu : PopupMenu
    {
                public ApplicationMenuRightPanePopupMenu RightPaneControl { get; set; }
        public string ExitButtonText { get; set; } = "Exit";
        public string OptionsButtonText { get; set; } = "Options";
        public bool OptionsButtonVisible { get; set; }
        /// <summary>Controls shown on the menu's left, above its items.</summary>
        public ControlCollection LeftPaneControls { get { return Controls; } }
        // Sizes, key tips, tool tips and accessibility texts the designer sets; kept, not drawn.
        public int AnimationDuration { get; set; }
        public int BottomPaneHeight { get; set; }
        public int ContentPaneWidth { get; set; }
        public bool KeepPopupsWithOffsetPlacementWithinPlacementArea { get; set; }
        public string ButtonsPaneAccessibleDescription { get; set; }
        public string ButtonsPaneAccessibleName { get; set; }
        public string ButtonsPaneKeyTip { get; set; }
        public string ExitButtonAccessibleDescription { get; set; }
        public string ExitButtonAccessibleName { get; set; }
        public string ExitButtonKeyTip { get; set; }
        public string OptionsButtonAccessibleDescription { get; set; }
        public string OptionsButtonAccessibleName { get; set; }
        public string OptionsButtonKeyTip { get; set; }
        public string OptionsButtonToolTip { get; set; }
        /// <summary>Set true once the program has opened its data; kept, the menu is drawn the same.</summary>
        public bool DrawImage { get; set; }

        WF.Control bottomPane;
        /// <summary>The control shown at the bottom of the menu, under its items; setting it replaces the one before.</summary>
        public WF.Control BottomPane
        {
            get { return bottomPane; }
            set
            {
                if (bottomPane != null) Controls.Remove(bottomPane);
                bottomPane = value;
                if (value == null) return;
                if (BottomPaneHeight > 0) value.Height = BottomPaneHeight;
                Controls.Add(value);
            }
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (bottomPane != null && e.Control != bottomPane) Controls.SetChildIndex(bottomPane, Controls.Count - 1);
        }
    }

    public class MenuItem : Button { }

    public class RecentDocumentsControlItemClickEventArgs : EventArgs
    {
        public RecentDocumentsControlItemClickEventArgs(object item) { Item = item; }
        public object Item { get; private set; }
    }

    /// <summary>A list of recently opened documents; clicking one raises ItemClick.</summary>
    public class RecentDocumentsControl : ControlBase
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
        public RecentDocumentsControl() { Controls.Add(list); list.Click += (s, e) => { if (list.SelectedItem != null) ItemClick?.Invoke(this, new RecentDocumentsControlItemClickEventArgs(list.SelectedItem)); }; }
        public ListBox.ObjectCollection Items { get { return list.Items; } }
        public event EventHandler<RecentDocumentsControlItemClickEventArgs> ItemClick;
    }

    /// <summary>A group of a ribbon tab: its controls with the caption under them.</summary>
    public class RibbonGroup : ControlBase, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
        public FlowDirection FlowDirection { get; set; } = FlowDirection.TopDown;
        /// <summary>When true the group takes the width its controls need; when false it keeps the width it was given.</summary>
        public bool AutoSizeToContent { get; set; } = true;
        public RibbonGroup() { SetStyle(ControlStyles.ContainerControl, true); Size = new Size(120, 90); }
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, r.Height - 16, r.Width, 16), SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            int x = RightToLeft == RightToLeft.Yes ? 0 : r.Width - 1;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, 3, x, r.Height - 3);
            base.OnPaint(e);
        }
        /// <summary>Places the controls in columns from the leading side and sizes the group to them.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int areaH = Math.Max(20, Height - 18), x = 3, y = 3, colW = 0;
            bool rtl = RightToLeft == RightToLeft.Yes;
            List<WF.Control> shown = new List<WF.Control>();
            foreach (WF.Control c in Controls) if (c.Visible) shown.Add(c);
            shown.Sort((a, b) => a.Left != b.Left ? a.Left.CompareTo(b.Left) : a.Top.CompareTo(b.Top));
            List<Rectangle> places = new List<Rectangle>();
            foreach (WF.Control c in shown)
            {
                if (y + c.Height > areaH + 3 && y > 3) { x += colW + 2; y = 3; colW = 0; }
                places.Add(new Rectangle(x, y, c.Width, c.Height));
                y += c.Height + 1;
                colW = Math.Max(colW, c.Width);
            }
            int w = Math.Max(TextRenderer.MeasureText(Text ?? "", Font).Width + 8, x + colW + 4);
            for (int i = 0; i < shown.Count; i++)
            {
                Rectangle p = places[i];
                shown[i].Location = new Point(rtl ? w - p.Right : p.X, p.Y);
            }
            if (AutoSizeToContent && Width != w) Width = w;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); PerformLayout(); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.VisibleChanged += (s, a) => PerformLayout(); }
    }

    /// <summary>A page of the ribbon: groups side by side.</summary>
    public class RibbonTabPage : ControlBase, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
        public RibbonTabPage() { SetStyle(ControlStyles.ContainerControl, true); }
        /// <summary>Whether the page shows a button for the groups that do not fit; kept, the page is drawn without it.</summary>
        public bool OverflowButtonVisible { get; set; } = true;
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = 2;
            bool rtl = RightToLeft == RightToLeft.Yes;
            foreach (WF.Control c in Controls)
            {
                if (!c.Visible || c.Dock != DockStyle.None) continue;
                c.SetBounds(rtl ? Width - x - c.Width : x, 1, c.Width, Math.Max(20, Height - 2));
                x += c.Width + 2;
            }
        }
        /// <summary>Raised when a control of the page's groups is clicked; the sender is that control.</summary>
        public event EventHandler ItemClick;
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += (s, a) => PerformLayout();
            e.Control.VisibleChanged += (s, a) => PerformLayout();
            HookClicks(e.Control);
        }
        void HookClicks(WF.Control c)
        {
            if (c is RibbonGroup) { foreach (WF.Control x in c.Controls) HookClicks(x); c.ControlAdded += (s, a) => HookClicks(a.Control); }
            else c.Click += (s, a) => ItemClick?.Invoke(s, a);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Parent?.Invalidate(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); Parent?.PerformLayout(); }
    }

    public class RibbonContextualTabGroup : Component
    {
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public List<RibbonTabPage> TabPages { get; } = new List<RibbonTabPage>();
        public List<RibbonTabPage> RibbonTabs { get { return TabPages; } }
    }

    /// <summary>The ribbon: the application button and the tab captions on top, the current page below.</summary>
    public class Ribbon : ControlBase, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
        const int TabStripHeight = 24;
        RibbonTabPage current;
        readonly List<Rectangle> tabRects = new List<Rectangle>();
        public Ribbon()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            Dock = DockStyle.Top;
            Height = 125;
            TabPages = new RibbonTabPageCollection(this);
        }
        public RibbonTabPageCollection TabPages { get; private set; }
        public RibbonTabPageCollection Tabs { get { return TabPages; } }
        public RibbonTabPageCollection Items { get { return TabPages; } }
        public ApplicationMenu ApplicationMenu { get; set; }
        public RibbonApplicationButtonStyle ApplicationButtonStyle { get; set; }
        public RibbonApplicationButtonStyle ApplicationMenuStyle { get { return ApplicationButtonStyle; } set { ApplicationButtonStyle = value; } }
        public QuickAccessToolbarPlacementMode QuickAccessToolbarPlacementMode { get; set; }
        public PopupMenu QuickAccessToolbarPopupContextMenu { get; set; }
        public Image ApplicationButtonImage { get; set; }
        public event EventHandler CurrentTabPageChanged;
        /// <summary>The pop-up of the application button (the application menu when none is set).</summary>
        public Popup ApplicationButtonPopup { get; set; }
        public bool ApplicationButtonEnabled { get; set; } = true;
        /// <summary>When true, double-clicking a tab caption folds the ribbon down to its captions and back.</summary>
        public bool AllowMinimize { get; set; } = true;
        bool minimized;
        int fullHeight;
        public bool Minimized
        {
            get { return minimized; }
            set
            {
                if (minimized == value) return;
                minimized = value;
                if (value) { fullHeight = Height; Height = TabStripHeight + 2; } else Height = fullHeight;
                MinimizedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler MinimizedChanged;
        public Popup PopupContextMenu { get; set; }
        public Popup ApplicationPopupContextMenu { get; set; }
        // Texts, key tips and appearance switches the designer sets; kept, not drawn.
        public string ApplicationText { get; set; }
        public string ButtonCaption { get; set; }
        public string ApplicationButtonDescription { get; set; }
        public string ApplicationButtonHeader { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public string ApplicationButtonAccessibleDescription { get; set; }
        public string ApplicationButtonAccessibleName { get; set; }
        public string HelpButtonAccessibleDescription { get; set; }
        public string HelpButtonAccessibleName { get; set; }
        public string HelpButtonKeyTip { get; set; }
        public string HelpButtonToolTip { get; set; }
        public string MinimizeButtonAccessibleDescription { get; set; }
        public string MinimizeButtonAccessibleName { get; set; }
        public string MinimizeButtonKeyTip { get; set; }
        public string MinimizeButtonToolTip { get; set; }
        public bool ActiveCommandsPreview { get; set; }
        public bool ApplicationButtonAutoSize { get; set; }
        public bool CustomizeQuickAccessToolbarButtonVisible { get; set; }
        public string Caption { get; set; }
        public MenuStrip MenuStrip { get; set; }

        /// <summary>The ribbon's colours: its background runs from the ribbon's back colour.</summary>
        public RibbonColorScheme ColorScheme { get { return new RibbonColorScheme(this); } }
        public class RibbonColorScheme
        {
            readonly Ribbon owner;
            internal RibbonColorScheme(Ribbon owner) { this.owner = owner; }
            public Gradient BackGround1 { get { return new Gradient(owner.BackColor); } }
        }
        public class Gradient
        {
            internal Gradient(Color start) { StartColor = start; }
            public Color StartColor { get; private set; }
        }

        public RibbonTabPage CurrentTabPage
        {
            get { return current; }
            set
            {
                if (value == current) return;
                current = value;
                foreach (RibbonTabPage p in TabPages) p.Visible = p == value;
                PerformLayout();
                Invalidate();
                CurrentTabPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public RibbonTabPage SelectedTabPage { get { return CurrentTabPage; } set { CurrentTabPage = value; } }
        public RibbonTabPage ActiveTab { get { return CurrentTabPage; } set { CurrentTabPage = value; } }

        Popup AppPopup { get { return (Popup)ApplicationMenu ?? ApplicationButtonPopup; } }
        int AppButtonWidth { get { return AppPopup == null ? 0 : 44; } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RibbonTabPage p = e.Control as RibbonTabPage;
            if (p == null) return;
            p.Visible = current == null || p == current;
            if (current == null) CurrentTabPage = p;
            Invalidate();
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == current) { current = null; foreach (RibbonTabPage p in TabPages) { CurrentTabPage = p; break; } }
            Invalidate();
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (current != null) current.SetBounds(0, TabStripHeight, Width, Math.Max(0, Height - TabStripHeight));
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool rtl = RightToLeft == RightToLeft.Yes;
            tabRects.Clear();
            if (AppPopup != null)
            {
                Rectangle ab = new Rectangle(rtl ? Width - AppButtonWidth + 2 : 2, 2, AppButtonWidth - 4, TabStripHeight - 4);
                if (ApplicationButtonImage != null) g.DrawImage(ApplicationButtonImage, ab);
                else ButtonRenderer.DrawButton(g, ab, "\u2630", Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            }
            int x = AppButtonWidth + 4;
            foreach (RibbonTabPage p in TabPages)
            {
                int w = TextRenderer.MeasureText(p.Text ?? "", Font).Width + 16;
                Rectangle r = new Rectangle(rtl ? Width - x - w : x, 2, w, TabStripHeight - 2);
                tabRects.Add(r);
                if (p == current) { g.FillRectangle(SystemBrushes.ControlLightLight, r); g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height); }
                TextRenderer.DrawText(g, p.Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                x += w + 2;
            }
            g.DrawLine(SystemPens.ControlDark, 0, TabStripHeight, Width, TabStripHeight);
            base.OnPaint(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y >= TabStripHeight) return;
            bool rtl = RightToLeft == RightToLeft.Yes;
            if (AppPopup != null && (rtl ? e.X > Width - AppButtonWidth : e.X < AppButtonWidth))
            {
                if (ApplicationButtonEnabled) AppPopup.Show(this, new Point(rtl ? Width - 2 - AppPopup.Width : 2, TabStripHeight));
                return;
            }
            int i = 0;
            foreach (RibbonTabPage p in TabPages)
            {
                if (i >= tabRects.Count) break;
                if (tabRects[i++].Contains(e.Location)) { CurrentTabPage = p; return; }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (AllowMinimize && e.Y < TabStripHeight && e.X >= AppButtonWidth) Minimized = !Minimized;
        }

        public class RibbonTabPageCollection : IEnumerable<RibbonTabPage>
        {
            readonly Ribbon owner;
            internal RibbonTabPageCollection(Ribbon owner) { this.owner = owner; }
            List<RibbonTabPage> Pages() { List<RibbonTabPage> l = new List<RibbonTabPage>(); foreach (WF.Control c in owner.Controls) if (c is RibbonTabPage) l.Add((RibbonTabPage)c); return l; }
            public int Count { get { return Pages().Count; } }
            public RibbonTabPage this[int index] { get { return Pages()[index]; } }
            public void Add(RibbonTabPage page) { owner.Controls.Add(page); }
            public void AddRange(RibbonTabPage[] pages) { foreach (RibbonTabPage p in pages) Add(p); }
            /// <summary>Adds the page so that it stands at the index among the pages (the end when the index is past them).</summary>
            public void Insert(int index, RibbonTabPage page)
            {
                List<RibbonTabPage> l = Pages();
                owner.Controls.Add(page);
                if (index >= 0 && index < l.Count) owner.Controls.SetChildIndex(page, owner.Controls.GetChildIndex(l[index]));
                owner.Invalidate();
            }
            public void Remove(RibbonTabPage page) { owner.Controls.Remove(page); }
            public bool Contains(RibbonTabPage page) { return owner.Controls.Contains(page); }
            public int IndexOf(RibbonTabPage page) { return Pages().IndexOf(page); }
            public IEnumerator<RibbonTabPage> GetEnumerator() { return Pages().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }
}
