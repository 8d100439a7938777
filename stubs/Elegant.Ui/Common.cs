// Stand-in for the Elegant.Ui library: images, lists, screen tips, themes, the form skinner, key spying.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>An image for one state of a control ("Normal", "Disabled", ...).</summary>
    public class ControlImage
    {
        public ControlImage() { }
        public ControlImage(string stateName, Image image) { StateName = stateName; Image = image; }
        public string StateName { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A list that tells when it changes.</summary>
    public class ListWithEvents<T> : Collection<T>
    {
        public event EventHandler Changed;
        public void AddRange(IEnumerable<T> items) { foreach (T i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The state images of a control.</summary>
    public class ControlImages
    {
        public ControlImages() { Images.Changed += (s, e) => Changed?.Invoke(this, e); }
        public ListWithEvents<ControlImage> Images { get; } = new ListWithEvents<ControlImage>();
        public event EventHandler Changed;
        /// <summary>The image of a state, else the first one.</summary>
        public void AddRange(ControlImage[] images) { Images.AddRange(images); }
        public Image this[string stateName]
        {
            get
            {
                foreach (ControlImage i in Images) if (i.StateName == stateName && i.Image != null) return i.Image;
                foreach (ControlImage i in Images) if (i.Image != null) return i.Image;
                return null;
            }
        }
    }

    public class ScreenTipData
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public enum EmbeddedTheme { System, Office2007Blue, Office2007Black, Office2007Silver, Office2010Blue, Office2010Silver, Office2010Black, Vista, Windows7, LightOrange }

    /// <summary>Keeps the theme in use; the controls draw with the system colours under every theme.</summary>
    public static class SkinManager
    {
        public static EmbeddedTheme CurrentTheme { get; private set; }
        public static event EventHandler ThemeChanged;
        public static void LoadEmbeddedTheme(EmbeddedTheme theme) { CurrentTheme = theme; ThemeChanged?.Invoke(null, EventArgs.Empty); }
    }

    /// <summary>The colours the current theme gives a control: the system colours, as under every theme here.</summary>
    public class ControlSkin
    {
        public Color ForeColor { get { return SystemColors.ControlText; } }
    }

    /// <summary>Draws a form's frame in the theme; here the form keeps its system frame.</summary>
    public class FormFrameSkinner : Component
    {
        public FormFrameSkinner() { }
        public FormFrameSkinner(IContainer container) { container?.Add(this); }
        public Form Form { get; set; }
        public bool AllowGlass { get; set; }
        /// <summary>The form whose frame is drawn (the Form).</summary>
        public Form ApplicationFrame { get { return Form; } set { Form = value; } }
    }

    /// <summary>Gives controls a context menu.</summary>
    [ProvideProperty("ContextMenu", typeof(System.Windows.Forms.Control))]
    public class ContextMenuExtenderProvider : Component, IExtenderProvider
    {
        readonly Dictionary<System.Windows.Forms.Control, Popup> menus = new Dictionary<System.Windows.Forms.Control, Popup>();
        public ContextMenuExtenderProvider() { }
        public ContextMenuExtenderProvider(IContainer container) { container?.Add(this); }
        public bool CanExtend(object extendee) { return extendee is System.Windows.Forms.Control; }
        public Popup GetContextMenu(System.Windows.Forms.Control control) { Popup m; menus.TryGetValue(control, out m); return m; }
        public void SetContextMenu(System.Windows.Forms.Control control, Popup menu)
        {
            if (control == null) return;
            if (!menus.ContainsKey(control)) control.MouseUp += OnMouseUp;
            menus[control] = menu;
        }
        void OnMouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Control c = (System.Windows.Forms.Control)sender;
            Popup m;
            if (e.Button == MouseButtons.Right && menus.TryGetValue(c, out m) && m != null) m.Show(c, e.Location);
        }
    }

    public class InputSpyKeyEventArgs : EventArgs
    {
        public InputSpyKeyEventArgs(Keys keyData) { KeyData = keyData; }
        public Keys KeyData { get; private set; }
        public Keys KeyCode { get { return KeyData & Keys.KeyCode; } }
        public Keys Key { get { return KeyCode; } }
        public int KeyValue { get { return (int)KeyCode; } }
        public bool Alt { get { return (KeyData & Keys.Alt) != 0; } }
        public bool Control { get { return (KeyData & Keys.Control) != 0; } }
        public bool Shift { get { return (KeyData & Keys.Shift) != 0; } }
        public Keys Modifiers { get { return KeyData & Keys.Modifiers; } }
        public bool Handled { get; set; }
    }

    /// <summary>Sees every key pressed in the application's windows before they do.</summary>
    public static class InputSpy
    {
        public static event EventHandler<InputSpyKeyEventArgs> OnKeyDown;
        public static event EventHandler<InputSpyKeyEventArgs> KeyDown { add { Filter.Start(); OnKeyDown += value; } remove { OnKeyDown -= value; } }
        public static void AddKeyDownEventHandler(EventHandler<InputSpyKeyEventArgs> handler) { Filter.Start(); OnKeyDown += handler; }
        public static void RemoveKeyDownEventHandler(EventHandler<InputSpyKeyEventArgs> handler) { OnKeyDown -= handler; }
        internal static bool Raise(Keys keys)
        {
            InputSpyKeyEventArgs e = new InputSpyKeyEventArgs(keys);
            OnKeyDown?.Invoke(null, e);
            Keyboard.Raise(e);
            return e.Handled;
        }
        static InputSpy() { Filter.Start(); }

        class Filter : IMessageFilter
        {
            static Filter instance;
            internal static void Start() { if (instance == null) { instance = new Filter(); Application.AddMessageFilter(instance); } }
            public bool PreFilterMessage(ref Message m)
            {
                const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
                return Raise((Keys)(int)m.WParam | System.Windows.Forms.Control.ModifierKeys);
            }
        }
    }

    /// <summary>Key presses of the application, raised after the windows got them.</summary>
    public static class Keyboard
    {
        public static event EventHandler<InputSpyKeyEventArgs> KeyDownAsync;
        internal static void Raise(InputSpyKeyEventArgs e)
        {
            EventHandler<InputSpyKeyEventArgs> h = KeyDownAsync;
            if (h == null) return;
            System.Windows.Forms.Form f = System.Windows.Forms.Form.ActiveForm;
            if (f != null && f.IsHandleCreated) f.BeginInvoke(h, null, e); else h(null, e);
        }
    }
}
