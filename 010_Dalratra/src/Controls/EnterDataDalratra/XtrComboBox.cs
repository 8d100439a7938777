using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.EnterDataDalratra
{
    using Dalratra.Forms.Inherits;

    public partial class XtrComboBox : Elegant.Ui.ComboBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object EditCaption { get; set; }
        public object Getkey1 { get; set; }
        public object Indexer { get; set; }
        public string CharsList { get; set; }
        public bool ClearOnNew { get; set; }
        public bool DropDownOnFocus { get; set; }
        public bool EditAble { get; set; }
        public object EditText { get; set; }
        public bool EnableAutoComplete { get; set; }
        public bool EnableFilter { get; set; }
        public string Field { get; set; }
        public string Filter { get; set; }
        public string Guid { get { return Id; } set { Id = value; } }
        public bool IsUniCode { get; set; }
        public string KeyPress_Word { get; set; }
        public string LabelFormat { get; set; }
        public string LabelStyle { get; set; }
        public string LabelWord { get; set; }
        public string LinkedField { get; set; }
        public string ListWord { get; set; }
        public bool MustGetInFocus { get; set; }
        public int TextWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public string ImageMember { get; set; }
        public bool ShowEffects { get; set; }
        // The chosen item's value, the list's changes and its source under the names the forms use.
        public object Value { get { return SelectedItem is XtrComboboxItem ? ((XtrComboboxItem)SelectedItem).Value : SelectedValue; } }
        public event EventHandler EvIndexChanged { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }
        public event EventHandler VchangedEvent { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }
        public void SetDataSource(object source) { DataSource = source; }

        // The helpers the combo classes call as Tools.X (the class is not in the tree): whether the control is in the designer,
        // and a field's value from the reader or row the combo is set from.
        protected static class Tools
        {
            public static bool InDesignMode(Control c) { return Statics.InDesignMode || (c.Site != null && c.Site.DesignMode); }
            public static object SqlTag(System.Data.IDataRecord record, string field) { return record[field]; }
            public static object SqlTag(System.Data.DataRowView row, string field) { return row[field]; }
        }

        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }

        #region "Properties"
        private string _text;
        /// <summary>
        /// Word keeps the untranslated term; it is shown raw until PrepareMe replaces the text with
        /// its translation.
        /// </summary>
        public string Word { get { return _text; } set { _text = value; base.Text = _text; } }
        #endregion

        #region "Helper routines"
        public void PrepareMe()
        {
            if (_text.Length > 0) base.Text = Translator.Term(_text);
            // At run time an empty selection clears the text and no handler is attached. Otherwise
            // every text change is passed through Functions.NetText.
            if (SelectedIndex < 0 && !Tools.InDesignMode(this)) Text = "";
            else base.TextChanged += new EventHandler(HoldEventHandler);
        }
        private void HoldEventHandler(object sender, EventArgs e)
        {
            Text = Functions.NetText(base.Text);
        }
        #endregion
        public XtrComboBox()
            : base()
        {
            _text = "";
            usesItemValues = false;
            _found = false;
        }
        #region "Content Managing"
        /// <summary>
        /// The untranslated term becomes the item key and its translation becomes the shown text.
        /// </summary>
        public XtrComboboxItem AddItem(string ItemTerm)
        {
            return AddItem(ItemTerm, Translator.Term(ItemTerm), null);
        }
        public XtrComboboxItem AddItem(object ItmKy, string Trm)
        {
            return AddItem(ItmKy, Translator.Term(Trm), null);
        }
        internal bool usesItemValues;
        private bool _found;

        /// <summary>
        /// The first call switches the control to item mode and sets the member names, draw mode
        /// and effects once. usesItemValues makes the value readers use XtrComboboxItem.Value.
        /// </summary>
        public XtrComboboxItem AddItem(object ItmKey, string Txt, System.Drawing.Image Img)
        {
            usesItemValues = true;
            if (!_found)
            {
                DisplayMember = StringTable.StringTable.GetString2(195810);
                DrawMode = DrawMode.Normal;
                ImageMember = StringTable.StringTable.GetString2(150364);
                ValueMember = StringTable.StringTable.GetString2(11838);
                ShowEffects = false;
                _found = true;
            }
            XtrComboboxItem itm = new XtrComboboxItem(Txt, ItmKey, Img);
            Items.Add(itm);
            return itm;
        }
        #endregion
    }
}
