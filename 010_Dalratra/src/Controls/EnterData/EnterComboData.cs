using System;
using Dalratra.Classes;
using System.Data;
using Dalratra.Controls.Ribbon;
using System.Windows.Forms;
using System.Drawing;
using Dalratra;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterComboData : ObdavoComboBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Windows.Forms.DrawMode BackGroundStyle { get; set; }
        public System.Windows.Forms.DrawMode CbDrawMode { get; set; }
        public object CbMaxDropDownItems { get; set; }
        public object EntryForm { get; set; }
        public object ErrorProvider { get; set; }
        public object Feedback { get; set; }
        public object RelatedCtrl { get; set; }
        public object StartIndex { get; set; }
        public bool IgnorItems { get; set; }
        public bool CbFormattingEnabled { get; set; }
        public bool CbIntegralHeight { get; set; }
        public string CbSetCustomValue { get; set; }
        public bool CbSetCustomValueFirst { get; set; }
        public bool ClearOnNew { get; set; }
        public string ColumnName { get; set; }
        public bool Elegant { get; set; }
        public bool EmptyIsValid { get; set; }
        public bool EnableAdd { get; set; }
        public bool EnableEdit { get; set; }
        public bool EnableEmpty { get; set; }
        public bool EnableTranslate { get; set; }
        public string ErrorText { get; set; }
        public string ExMsgEn { get; set; }
        public bool ExceptionBoundNames { get; set; }
        public string ExplaneText { get; set; }
        public string ExtraFilter { get; set; }
        public bool FastSearch { get; set; }
        public string FieldDefaultValue { get; set; }
        public bool FillOnLoad { get; set; }
        public string HeaderText { get; set; }
        public string HelpText { get; set; }
        public System.Drawing.Size ImageSize { get; set; }
        public bool InternalChange { get; set; }
        public bool IsUnique { get; set; }
        public string KeyField { get; set; }
        public string Label { get { return LabelText; } set { LabelText = value; } }
        public string LabelKey { get; set; }
        public string Language { get; set; }
        public string RelatedId { get; set; }
        public bool SortList { get; set; }
        public bool Status { get; set; }
        public int TabNumber1 { get; set; }
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TextWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TitleWidth { get; set; }
        public int To { get; set; }
        public bool ToContainsRelatedItems { get; set; }
        public int TxtWidth { get; set; }
        public string ValueDisplay { get; set; }
        public string heClass { get; set; }
        // The list's changes, source, value and term field under the names the forms use.
        public event EventHandler ValueChanged { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }
        public event EventHandler CvChanged { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }
        public void LoadFromDataTable(DataTable table) { DataSource = table; }
        public object ValueFind { get { return Value; } }
        public void SetTerm(string termField) { TermValueMember = termField; }
        // The chosen value as a number, under the names the forms read it by.
        public int IntValue { get { return Functions.CInt(SelectedValue); } }
        public int InMyValue { get { return IntValue; } }
        public int Val() { return IntValue; }
        public void SetValue(object value) { SelectedValue = value; }
        // The chosen item's value (its ValueMember field).
        public object Value { get { return SelectedValue; } set { SelectedValue = value; } }
        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }

        #region Types
        private ComboValueType _ValueType = ComboValueType.Text;
        /// <summary>
        /// Get or set value type
        /// </summary>
        public ComboValueType ValueType
        {
            get { return _ValueType; }
            set { _ValueType = value; }
        }

        string _CharsList = "";
        /// <summary>
        /// Get or set characters allowed to be typed
        /// </summary>
        public string CharsList
        {
            get
            {
                return _CharsList;
            }
            set
            {
                _CharsList = value;
            }
        }

        /// <summary>
        /// Indicate if a character must be in combo text
        /// </summary>
        /// <returns></returns>
        bool MustBeInTheList()
        {
            // An empty list after Fstr means no restriction, so any character may be typed.
            return _CharsList.Fstr().Length > 0;
        }

        void EnterComboData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (MustBeInTheList())
            {
                // Character 8 (backspace) always passes, so text can still be erased when typing
                // is restricted.
                if (e.KeyChar == (char)8)// Is delete key
                    return;
                string Lst = _CharsList;
                for (int I = 0; I < Lst.Fstr().Length; I++)
                {
                    char C = Lst.Fstr()[I];
                    // Each typed character is compared against the allowed characters one at a
                    // time, in the same Fstr form.
                    if (e.KeyChar.ToString().Fstr() == C.ToString().Fstr())
                    {
                        return;
                    }
                }
                // No allowed character matched, so the keystroke is replaced with the null
                // character instead of being passed through.
                e.KeyChar = '\x0';
            }
        }

        private string _SaveInField = "";

        /// <summary>
        /// Set or get field to save data in
        /// </summary>
        public string SaveInField
        {
            get { return _SaveInField; }
            set { _SaveInField = value; }
        }

        private bool _IsNeeded = false;

        /// <summary>
        /// Get or set whether a value is required
        /// </summary>
        public bool IsNeeded
        {
            get
            {
                return _IsNeeded;
            }
            set
            {
                _IsNeeded = value;
            }
        }
        #endregion
        public EnterComboData()
            : base()
        {
            InitializeComponent();
            this.TextChanged += new EventHandler(EnterComboData_TextChanged);
            this.KeyPress += new KeyPressEventHandler(EnterComboData_KeyPress);
        }

        private string _LoadFromTable = "";

        /// <summary>
        /// Set or get table to load data from
        /// </summary>
        public string LoadFromTable
        {
            get { return _LoadFromTable; }
            set { _LoadFromTable = value; }
        }
        

        string _TermValueMember = "";
        /// <summary>
        /// Get or set field whose value is translated for display
        /// </summary>
        public string TermValueMember
        {
            get
            {
                return _TermValueMember;
            }
            set
            {
                _TermValueMember = value;
            }
        }

        private DataTable TempTable;
        // The list's display and value members under the names this class sets them by.
        private string DisplayMemberField { get { return DisplayMember; } set { DisplayMember = value; } }
        private string ValueMemberField { get { return ValueMember; } set { ValueMember = value; } }

        void EnterComboData_TextChanged(object sender, EventArgs e)
        {
            // The text is rewritten through NetText only when the event is raised off the
            // control's own thread, and the rewrite is passed to that thread. On the UI thread it
            // is left as typed.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(delegate { this.Text = Classes.Functions.NetText(this.Text); }));
        }

        #region Methods
       
        /// <summary>
        /// Appends straight to Items, bypassing TempTable, and returns the new item's index.
        /// </summary>
        public int Add(object Itm)
        {
            return Items.Add(Itm);
        }

        /// <summary>
        /// The label is translated first, then the source table is bound. Rows added through
        /// AddItem or AddThisItem replace that binding, because TempTable is assigned last.
        /// </summary>
        public void PrepareThis()
        {
            TranslateLabel();
            LoadFromSourceTable();
            if (TempTable != null)
            {
                DataSource = TempTable;
            }
        }

        /// <summary>
        /// Quote a table name for use in a query
        /// </summary>
        private static string QuoteName(string Name)
        {
            // A null name yields an empty string. Each dot-separated part is bracketed unless it
            // already is, and closing brackets are doubled: "dbo.a]b" becomes "[dbo].[a]]b]".
            if (Name == null)
                return "";
            string[] Parts = Name.Split('.');
            for (int I = 0; I < Parts.Length; I++)
            {
                if (!(Parts[I].StartsWith("[") && Parts[I].EndsWith("]")))
                    Parts[I] = "[" + Parts[I].Replace("]", "]]") + "]";
            }
            return string.Join(".", Parts);
        }

        /// <summary>
        /// Load some data to the control
        /// </summary>
        private void LoadFromSourceTable()
        {
            if (LoadFromTable.Fstr().Length > 0)
            {
                DataTable Dt = Functions.GetTable("SELECT * FROM " + QuoteName(LoadFromTable));
                if (TermValueMember.Fstr().Length > 0)//Add term
                {
                    // The source table must not already have a Term1 column, because DataTable
                    // rejects a duplicate column name. TermValueMember must name an existing
                    // column.
                    Dt.Columns.Add("Term1", typeof(string));
                    foreach (DataRow DW in Dt.Rows)
                    {
                        DW["Term1"] = Translator.Term(DW[TermValueMember].ToString());
                    }
                    // Only the display member is set here. The value member keeps whatever it held
                    // before.
                    DisplayMemberField = "Term1";
                }


                DataSource = Dt;
            }
        }

        public void LoadData(string Tbl , string IDFld , string TrmFld)
        {
            DataTable Dt = Functions.GetTable("SELECT * FROM " + QuoteName(Tbl));
            // As above, Tbl must not already contain a Term1 column, and TrmFld must exist.
            Dt.Columns.Add("Term1", typeof(string));
            foreach (DataRow DW in Dt.Rows)
            {
                DW["Term1"] = Translator.Term(Functions.CString(DW[TrmFld]));
            }
            LoadData(Dt, "Term1", IDFld);
        }

       
        public void LoadData(DataTable Dt , string DsMem  , string VlMem)
        {          
            DisplayMemberField = DsMem;
            ValueMemberField = VlMem;
            DataSource = Dt;
        }

        private void TranslateLabel()
        {
            LabelText = Translator.Term(Word);
        }
        #endregion

        string _Word = "";
        /// <summary>
        /// Get or set term shown as label
        /// </summary>
        public string Word
        {
            get
            {
                return _Word;
            }
            set
            {
                _Word = value;
            }
        }
        public bool ManualSet = false;

        #region Initialize
        private void InitializeComponent()
        {
            Size = new Size(150, 21);
        }

        /// <summary>
        /// Get or set value of combo
        /// </summary>
        public string ValueText
        {
            get
            {
                // Reading trims the text, but writing stores it unchanged.
                return this.Text.Trim();
            }
            set
            {
                this.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// Add a Row to table
        /// </summary>
        /// <param name="Itm"></param>
        /// <param name="Trm"></param>
        public void AddItem(string Itm , string Trm)
        {
            // The first call creates a two-column table (Value1, Term1) and points the members at
            // it. The rows appear only after PrepareThis binds TempTable.
            if (TempTable != null)
                TempTable.Rows.Add(new object[] { Itm, Translator.Term(Trm) });
            else
            {
                TempTable = new DataTable();
                TempTable.Columns.Add("Value1", typeof(string));
                TempTable.Columns.Add("Term1", typeof(string));
                DisplayMemberField = "Term1";
                ValueMemberField = "Value1";
                TempTable.Rows.Add(new object[] { Itm, Translator.Term(Trm) });
            }
        }

        /// <summary>
        /// Add one item
        /// </summary>
        /// <param name="Itm"></param>
        /// <param name="Txt"></param>
        public void AddThisItem(string Itm , string Txt)
        {
            // Same as AddItem, but the display text is stored as given, without translation.
            if (TempTable != null)
                TempTable.Rows.Add(new object[] { Itm, Txt });
            else
            {
                TempTable = new DataTable();
                TempTable.Columns.Add("Value1", typeof(string));
                TempTable.Columns.Add("Term1", typeof(string));
                DisplayMemberField = "Term1";
                ValueMemberField = "Value1";
                TempTable.Rows.Add(new object[] { Itm, Txt });
            }
        }

        /// <summary>
        /// Completely like LoadData
        /// </summary>
        /// <param name="Dt"></param>
        /// <param name="DisplayMember"></param>
        /// <param name="ValueMember"></param>
        public void LoadTable(DataTable Dt, string DisplayMember, string ValueMember)
        {
            DataSource = Dt;
            DisplayMemberField = DisplayMember;
            ValueMemberField = ValueMember;
        }
    }
}
