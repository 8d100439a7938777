/*
 * Extends the combo into a list filled from the database or through AddItem, which is read and set
 * either by its text or by a value member. ValueType picks the mode. ValueMember makes the list
 * non-editable, and Value, DataValue and SetValue then work on the chosen item's key; Text mode
 * works on the shown text instead. LoadFromTable builds and runs a select from a statement or
 * table name, adds SearchCondition and OrderField, and binds the result. PrepareMe does this load
 * on its first call when AutoLoadParameters is set, then runs the base PrepareMe. SetNew and the
 * SetValue overloads put a default, a reader's SaveInField column or any value back into the list,
 * and a change of the chosen index also raises ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.Forms;

namespace Dalratra.Controls.EnterDataDalratra
{
    using Dalratra.Forms.Inherits;

    public partial class XtrDataCombo : XtrComboBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public int CSeletedValue { get; set; }
        public object Database { get; set; }
        public object DefValueRelated { get; set; }
        public object DropDownControl { get; set; }
        public object DropDownSource { get; set; }
        public object DynamicParent { get; set; }
        public object EmptyFirstRow { get; set; }
        public object EntryPossibilities { get; set; }
        public object ErrorLabel { get; set; }
        public object ExecludeFromRetriving { get; set; }
        public object ExtraFilter { get; set; }
        public object ExtraStatement { get; set; }
        public object ExtraValue { get; set; }
        public object FetchDataFromSource { get; set; }
        public object FieldImage { get; set; }
        public string FieldName { get; set; }
        public object FilterControl { get; set; }
        public string FilterText { get; set; }
        public object FocusReset { get; set; }
        public object FormToOpen { get; set; }
        public object GetFromField { get; set; }
        public object GetValueFunction { get; set; }
        public bool HaveAddButton { get; set; }
        public object HaveSearchButton { get; set; }
        public object HelpImage { get; set; }
        public object HelpTopicId { get; set; }
        public object HideIfOneItemFrom { get; set; }
        public object IgnoreDupTextChange { get; set; }
        public object ImageList { get; set; }
        public object IsFillOnPress { get; set; }
        public object ItemList { get; set; }
        public object ItemsComboList { get; set; }
        public object ItemsSource { get; set; }
        public string KeyField { get; set; }
        public object KeyTermField { get; set; }
        public object LabelSearchOnInsert { get; set; }
        public object LinkedCaptionControl { get; set; }
        public object LookupDialog { get; set; }
        public object MethodToChoice { get; set; }
        public object Multiple { get; set; }
        public object NullSource { get; set; }
        public object OrigenClass { get; set; }
        public bool ShowImages { get; set; }
        public bool AreDuplicationDenied { get; set; }
        public bool AutoSearch { get; set; }
        public bool AutoValueMode { get; set; }
        public bool Checked { get; set; }
        public string DataNameField { get; set; }
        public string DataValueField { get; set; }
        public bool EnableReset { get; set; }
        public bool FocusOnShow { get; set; }
        /// <summary>
        /// Maps onto Id, as the base class's Guid does, so Guide and Guid read and write the same
        /// value.
        /// </summary>
        public string Guide { get { return Id; } set { Id = value; } }
        /// <summary>
        /// Maps onto the editor width, the same value the base class's TextWidth uses.
        /// </summary>
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public bool AcceptNotFound { get; set; }
        public bool AddItemPublic { get; set; }
        public bool AllowNull { get; set; }
        public string AltTextMember { get; set; }
        public int ComboIndex { get; set; }
        public string CueBanner { get; set; }
        public bool DescriptionFromRow { get; set; }
        public bool DropDownAutoSize { get; set; }
        public bool DropDownAutoWidth { get; set; }
        public bool DropDownGridLines { get; set; }
        public bool DropDownList { get; set; }
        public bool DropDownStyleChangeable { get; set; }
        public bool DropDownStyleEditOnly { get; set; }
        public bool DropDownWidthSet { get; set; }
        public bool DynamicLoad { get; set; }
        public bool EditControl { get; set; }
        public bool EditMode { get; set; }
        public bool EmptyIfInvalidValue { get; set; }
        public bool EmptyOption { get; set; }
        public bool EmptyType { get; set; }
        public bool EmptyValue { get; set; }
        public bool EnableDataChecking { get; set; }
        public bool EnableNegative { get; set; }
        public bool EnableSearch { get; set; }
        public bool EnableSearchButtons { get; set; }
        public bool EnabledTextBox { get; set; }
        public bool EnterActionPermission { get; set; }
        public bool EnterAsTab { get; set; }
        public bool EnterCausesTab { get; set; }
        public bool EnterKeyPressed { get; set; }
        public bool EnterMoveNext { get; set; }
        public string ErrorText { get; set; }
        public bool EscActionPermission { get; set; }
        public bool ExecludeComboWhiteClick { get; set; }
        public bool FillOnEnter { get; set; }
        public bool FillOnLoad { get; set; }
        public bool FilterByGroup { get; set; }
        public string FilterBySql { get; set; }
        public string FilterCondition { get; set; }
        public string FilterField { get; set; }
        public bool FilterIsNeeded { get; set; }
        public bool FilterOnType { get; set; }
        public bool FilteredBy { get; set; }
        public bool FirstTime { get; set; }
        public bool FirstTimeBranch { get; set; }
        public bool FixValue { get; set; }
        public bool Fixed { get; set; }
        public bool Focusable { get; set; }
        public System.Drawing.Font FontB { get; set; }
        public string FormToOpenKey { get; set; }
        public string FormulaForSQlCondition { get; set; }
        public bool ForwordSendKey { get; set; }
        public bool FullSearch { get; set; }
        public string GetFromTable { get; set; }
        public bool GetPercentWidthFromParent { get; set; }
        public string GroupField { get; set; }
        public string GuideField { get; set; }
        public bool HasEmptyValue { get; set; }
        public bool HasImages { get; set; }
        public bool HasSelectetIndexChangedEvent { get; set; }
        public string HaveViewButton { get; set; }
        public string Header { get; set; }
        public string HelpGuideField { get; set; }
        public string HelpText { get; set; }
        public bool HelpVisible { get; set; }
        public bool HideIfOneItem { get; set; }
        public string HidingField { get; set; }
        public string IDLocation { get; set; }
        public string IDRadialValue { get; set; }
        public string Identifier { get; set; }
        public bool IgnoreDupChangeEvents { get; set; }
        public bool IgnoreOrder { get; set; }
        public string ImageForButton { get; set; }
        public System.Drawing.Size ImageSize { get; set; }
        public bool InOpositeCondition { get; set; }
        public bool IncludeNullAndBlank { get; set; }
        public string InfoField { get; set; }
        public string InsertEmptyValue { get; set; }
        public string InsertText { get; set; }
        public string InvalidMessage { get; set; }
        public bool IsActive { get; set; }
        public bool IsCheckKeyEnabled { get; set; }
        public bool IsCommandComboBox { get; set; }
        public bool IsDefine { get; set; }
        public bool IsDirty { get; set; }
        public bool IsDistinct { get; set; }
        public bool IsForBigNumbers { get; set; }
        public bool IsForOrderConditions { get; set; }
        public bool IsHided { get; set; }
        public bool IsLookUp { get; set; }
        public bool IsMasterFilter { get; set; }
        public bool IsMatchField { get; set; }
        public bool IsMenu { get; set; }
        public bool IsNeed { get; set; }
        public bool IsRecord { get; set; }
        public string IsRequired { get; set; }
        public string IsSpeacial { get; set; }
        public string IsUniqueMessage { get; set; }
        public bool IsUrlColumn { get; set; }
        public int ItemRows { get; set; }
        public string Key { get; set; }
        public string KeyBuffer { get; set; }
        public string KeyWord { get; set; }
        public global::Dalratra.Forms.DataEntry.Warehouses.RelatedTools.KeyboardOptions Keyboard { get; set; }
        public string KeyboardLanguage { get; set; }
        public string KeyboardLayout { get; set; }
        public string LabelDisplayWord { get; set; }
        public string LabelEnglish { get; set; }
        public string LabelGroup { get; set; }
        public string LabelPosition { get; set; }
        public string Language { get; set; }
        public string LanguageWord { get; set; }
        public string LinkedList { get; set; }
        public string LookupSource { get; set; }
        public string LoseMethodName { get; set; }
        public string MainMessageBoardItem { get; set; }
        public bool MaterialFlatAppearance { get; set; }
        public bool Memorize { get; set; }
        public bool MultiSelect { get; set; }
        public string NeedToSearch { get; set; }
        public bool NullItem { get; set; }
        public string NullItemText { get; set; }
        public string OtherSelect { get; set; }
        public string ParameterName { get; set; }
        public bool QueryInterface { get; set; }
        public string RadialValue { get; set; }
        public string RadialValueField { get; set; }
        public bool ReadOnly { get; set; }
        public string RecordInfoField { get; set; }
        public string RecordOrderField { get; set; }
        public bool ResetWhenUpdate { get; set; }
        public bool SaveInTable { get; set; }
        public bool SetOnceBranch { get; set; }
        public bool SetOnceSaveInField { get; set; }
        public bool SetOnceWord { get; set; }
        public bool SkinDropDown { get; set; }
        public bool SmallChanges { get; set; }
        public bool SmartSearch { get; set; }
        public bool SorceOnlyWords { get; set; }
        public bool SortAutoList { get; set; }
        public bool SortByCode { get; set; }
        public bool SortColumns { get; set; }
        public bool SortComboItems { get; set; }
        public bool SortOnNew { get; set; }
        public bool SortedByOrder { get; set; }
        public bool SortedItems { get; set; }
        public bool SorterField { get; set; }
        public bool SourceEnterController { get; set; }
        public string SourceEquation { get; set; }
        public bool SourceFilterSort { get; set; }
        public bool SpicialColor { get; set; }
        public bool SuppressSearchMessage { get; set; }
        public int Tag2 { get; set; }
        public string Tep { get; set; }
        public string TermName { get; set; }
        public string TextMember { get; set; }
        public int TitleWidth { get; set; }
        public int TitleWidth2 { get; set; }
        public int TopIndex { get; set; }
        public int TypeInformation { get; set; }
        public bool UseColorAsBackground { get; set; }
        public int ValueMemberDefaultWhenNew { get; set; }
        public int ValueMemberField { get; set; }
        public int ValueMemberFieldName { get; set; }
        public int ValueMemberIndex { get; set; }
        public int ValueNum { get; set; }
        public string id { get; set; }
        public int Count { get { return Items.Count; } }
        public int Index { get { return SelectedIndex; } set { SelectedIndex = value; } }
        /// <summary>
        /// This is Number, so it is the string Value below turned into an int, not the chosen
        /// index.
        /// </summary>
        public int CurrentValue { get { return Number; } }
        public string Hint { get; set; }
        public string ParentName { get; set; }
        /// <summary>
        /// Returns the string Value declared in this class, which hides the base class's object
        /// Value and follows ValueType.
        /// </summary>
        public object GetValue() { return Value; }
        public int RowsCount { get { return Items.Count; } }
        /// <summary>
        /// Returns the whole shown text, not just a highlighted part of it.
        /// </summary>
        public string SelectedText { get { return Text; } }
        // The chosen value as a number, the chosen index, and a table as the list's source, under the names the forms use.
        public int ValueAsInt { get { return Number; } }
        public int SelectIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
        public void SelectItemIndex(int index) { SelectedIndex = index; }
        public void SetDataSource(DataTable table) { DataSource = table; }
        // The chosen row (DatabaseVoids' search by code) and the chosen value as a number (Workflow; the designer sets null: nothing chosen).
        public int CurrentRow { get { return SelectedIndex; } set { SelectedIndex = value; } }
        /// <summary>
        /// Setting a number passes it boxed to SetValue(object), so it is matched by ValueType like
        /// any other value. Setting null chooses no item at index -1.
        /// </summary>
        public int? IntValue { get { return Number; } set { if (value.HasValue) SetValue(value.Value); else SelectedIndex = -1; } }
        // Whether the items' words go through the translator (FunctionsEditor turns it off); kept with the control.
        public bool UseTranslate { get; set; } = true;
        // Only the list's values may be chosen: the list cannot be typed in (CustomizeTools' "MustValid" option).
        public bool AllowValidValuesOnly { get { return !Editable; } set { Editable = !value; } }
        // The "RToL" option: right-aligned text reads right to left.
        public System.Windows.Forms.HorizontalAlignment XtrHorizontalAlignment
        {
            // Only RightToLeft.Yes reads as Right. No and Inherit both read as Left.
            get { return RightToLeft == System.Windows.Forms.RightToLeft.Yes ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left; }
            // Any alignment other than Right, Center included, sets RightToLeft.No.
            set { RightToLeft = value == System.Windows.Forms.HorizontalAlignment.Right ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
        }
        /// <summary>Clears the choice; the items go too when ClearItems (CustomizeTools keeps the list it has just loaded).</summary>
        public void Clear(bool ClearItems)
        {
            // The choice is dropped first in both cases, so a call with false keeps the items but
            // leaves nothing chosen.
            SelectedIndex = -1;
            // The data source is detached before the items are cleared, so a bound list ends up
            // empty and unbound.
            if (ClearItems) { DataSource = null; Items.Clear(); }
        }

        #region "Properties"
        /// <summary>
        /// Backing fields for the properties below. The constructor gives the strings "" so the
        /// Length checks in PrepareMe and LoadFromTable never meet null.
        /// </summary>
        private string _keyWord;
        public string ReserveWord { get { return _keyWord; } set { _keyWord = value; } }
        private string _source;
        public string SourceStatement { get { return _source; } set { _source = value; } }
        private string _condition;
        public string SearchCondition { get { return _condition; } set { _condition = value; } }
        private string _savein;
        public string SaveInField { get { return _savein; } set { _savein = value; } }
        /// <summary>
        /// A public field, set true in the constructor. Nothing in this class reads it.
        /// </summary>
        public bool IsVisible;
        private object _useDef;
        public object DefaultValue { get { return _useDef; } set { _useDef = value; } }
        private bool _needed;
        public bool IsNeeded { get { return _needed; } set { _needed = value; } }
        private bool _startup;
        /// <summary>
        /// Only the String case is handled in SetNew; any other type leaves the combo as it is on a
        /// new record.
        /// </summary>
        private XtrValueMemberType _DefType;
        public XtrValueMemberType ValueMemberType { get { return _DefType; } set { _DefType = value; } }
        private bool _clearOnNew;
        public bool ClearOnNew { get { return _clearOnNew; } set { _clearOnNew = value; } }
        /// <summary>
        /// LoadFromTable sets it to the display field with a separator string-table piece taken
        /// out.
        /// </summary>
        public string MyDisplayField;
        // The value field beside MyDisplayField (the forms set and read it).
        public string MyValueField = "";
        /// <summary>
        /// Called for a new record. A non-empty DefaultValue is selected through SetValue;
        /// otherwise the text is cleared only for the String type with ClearOnNew set.
        /// </summary>
        public void SetNew()
        {
            // Functions.NoText decides what counts as "no default". Any other default, of any
            // type, goes to SetValue(object).
            if (Functions.NoText(_useDef))
            {
                switch (_DefType)
                {
                    case XtrValueMemberType.String:
                        if (_clearOnNew) Text = "";
                        break;
                }
            }
            else SetValue(_useDef);
        }
        /// <summary>
        /// Starts as Text in the constructor. The setter below changes Editable together with the
        /// mode.
        /// </summary>
        private XtrComboValueType _method;
        /// <summary>
        /// Lets PrepareMe load from SourceStatement. LoadFromTable(DataTable, ...) turns it off, so
        /// a table given directly is not overwritten later.
        /// </summary>
        public bool AutoLoadParameters;
        /// <summary>
        /// Editable is also driven by AllowValidValuesOnly, so whichever of the two is set last
        /// decides whether the list can be typed in.
        /// </summary>
        public XtrComboValueType ValueType
        {
            set
            {
                _method = value;
                // ValueMember mode locks the list so only its keyed items can be chosen. Every
                // other mode allows typing, which Text mode needs because Value returns the typed
                // text.
                if (_method == XtrComboValueType.ValueMember)
                {
                    base.Editable = false;
                }
                else
                {
                    base.Editable = true;
                }
            }
            get { return _method; }
        }
        #endregion

        // Raised when the chosen item, and so Value, changes (the forms subscribe to it).
        public event EventHandler ValueChanged;
        /// <summary>
        /// The base is called first so the selection is already updated when ValueChanged handlers
        /// read Value or DataValue.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The handler is raised only when someone has subscribed; with none the null check
            // skips it.
            if (ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>
        /// Defaults: Text mode, auto-loading on, no condition, no save-in field, no default value,
        /// and the String type. OrderField comes from the string table.
        /// </summary>
        public XtrDataCombo()
            : base()
        {
            _keyWord = "";
            IsVisible = true;
            AutoLoadParameters = true;
            _source = "";
            _condition = "";
            _savein = "";
            _useDef = null;
            _needed = false;
            _DefType = XtrValueMemberType.String;
            _clearOnNew = false;
            _method = XtrComboValueType.Text;
            _startup = false;
            // Off by default, so LoadFromTable shows the column as it is unless a form asks for
            // translated terms.
            DisplayMemberIsTerm = false;
            OrderField = StringTable.StringTable.GetString2(5704);
            MyDisplayField = "";
        }

        #region "Data Managing"
        /// <summary>
        /// The value column also serves as the display column, e.g. LoadFromTable("Units", "Name")
        /// shows and returns Name.
        /// </summary>
        public void LoadFromTable(string Statement, string ValueField)
        {
            LoadFromTable(Statement, ValueField, ValueField);
        }
        /// <summary>
        /// Hides the base PrepareMe. A call through an XtrComboBox reference runs only the base
        /// version and skips the loading here.
        /// </summary>
        public new void PrepareMe()
        {
            //This consumes much time.Then controlled!
            //By controling it, Dalratra Combo box will not load results , while new data entry seesion is needed.
            if (_startup) return;
            // The flag is set before loading, so a second call returns at once even if this one
            // loads nothing, and the list is not queried again.
            _startup = true;
            // In the running program a source longer than one character is loaded when ValueMember
            // or DisplayMember names a column. The display member falls back to the value member
            // when it is empty or one character long.
            if (AutoLoadParameters)
            {
                if (!Tools.InDesignMode(this) && _source.Length > 1)
                {
                    //Just load from table!
                    if (ValueMember.Length > 1 || DisplayMember.Length > 1)
                        LoadFromTable(_source, ValueMember, DisplayMember.Length > 1 ? DisplayMember : ValueMember);
                }
                else if (Tools.InDesignMode(this) && _savein.Length > 1)
                {
                    ///In design mode!
                    ///We evaluate the parent page to use its info for this combo box.
                    ///If parent is Data form, so this combo is going to complete its items by
                    ///data from the column it is saved in.
                    XtrForm _f = this.Parent as XtrForm;
                    // Only a parent that is a DataForm has SaveInTable. Any other parent, or a
                    // null one, leaves the combo unfilled.
                    if (_f is DataForm)
                    {
                        this.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        // Every non-null value of the save-in column in the form's table is read,
                        // and each row is added to the autocomplete list, repeats included.
                        DataTable dt = Functions.GetTable("Select " + _savein +
                            " From " + ((DataForm)_f).SaveInTable + " Where " + _savein + " Is Not Null", DataAccessingType.ReadOnly);
                        foreach (DataRow r in dt.Rows) base.AutoCompleteCustomSource.Add(Functions.CString(r[0]));
                        // The same table is also bound, and its single column serves as both value
                        // and display member.
                        base.DataSource = dt;
                        this.ValueMember = this.DisplayMember = _savein;
                    }
                }
            }
            // Runs once, after any loading, so the base can translate the caption and handle the
            // text against the items just bound.
            base.PrepareMe();
        }
        #region "Managed values"

        /// <summary>
        /// Binds a ready table with no query. Turning AutoLoadParameters off keeps a later
        /// PrepareMe from replacing it with a SourceStatement load.
        /// </summary>
        public void LoadFromTable(DataTable Dt, string ValueField, string DisplayField)
        {
            AutoLoadParameters = false;
            base.DataSource = Dt;
            ValueMember = ValueField;
            DisplayMember = DisplayField;
        }

        /// <summary>
        /// Column or expression placed after " Order By " in every LoadFromTable query. It must
        /// always be valid for the queried table, since it is added unconditionally.
        /// </summary>
        public string OrderField { get; set; }

        /// <summary>
        /// If prepared with display member as term then true
        /// </summary>
        public bool DisplayMemberIsTerm { get; set; }

        public void LoadFromTable(string Statement, string ValueField, string DisplayField)
        {
            // The string-table piece is taken out of the display field here and below, so
            // MyDisplayField holds the bare column name.
            MyDisplayField = DisplayField.Replace(StringTable.StringTable.GetString2(5004), "");
            // Text not starting with "select" in any case is taken as a table name. A select is
            // built from it, with the value field, the piece and the bare display field aliased "
            // as Term". Text already starting with "select" is run as written.
            if (!Statement.ToLower().StartsWith("select"))
                Statement = "Select " + ValueField + StringTable.StringTable.GetString2(5004) +
                    DisplayField.Replace(StringTable.StringTable.GetString2(5004), "") +
                     " as Term From " + Statement;
            // The display member is set to a fixed string-table name before loading. The
            // DisplayMemberIsTerm step below reads its column from this name.
            this.DisplayMember = StringTable.StringTable.GetString2(7012);
            string Cond = "";
            // A condition of up to two characters is ignored. A longer one is appended as " Where
            // ...", so the statement itself must not end in its own Where clause.
            if (_condition.Length > 2) Cond = " Where " + _condition;
            // The query always ends with " Order By " and OrderField, so OrderField must never be
            // empty.
            DataTable Dt = Functions.GetTable(Statement + Cond + " Order By " + OrderField, DataAccessingType.ReadOnly);
            base.DataSource = Dt;
            // Adds a "Term" column filled row by row with the translated text of the source
            // column, then displays that column instead.
            if (DisplayMemberIsTerm)
            {
                Dt.Columns.Add("Term");
                // The source column is the display member set above, unless Functions.NoText finds
                // it empty, in which case the given display field is used.
                string tx = Functions.NoText(this.DisplayMember) ? DisplayField : this.DisplayMember;
                for (int i = 0; i < Dt.Rows.Count; i++)
                    Dt.Rows[i]["Term"] = Translator.Term(Functions.CString(Dt.Rows[i][tx]));
                DisplayField = "Term";
            }
            ///We need And force Value member and display member !For only initialization later load value success!
            if (_method != XtrComboValueType.Text)
            {
                // Any mode other than Text binds the value and display fields as given, and the
                // first row is then chosen when there is one, so a load always leaves a value
                // selected.
                base.ValueMember = ValueField;
                base.DisplayMember = DisplayField;
            }
            //force display member as text to make an optional selection for user!
            if (_method == XtrComboValueType.Text)
            {
                // Text mode clears the autocomplete settings, then sets them again to suggest from
                // the list's items.
                base.AutoCompleteMode = AutoCompleteMode.None;
                base.AutoCompleteSource = AutoCompleteSource.None;
                base.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                base.AutoCompleteSource = AutoCompleteSource.ListItems;
                // Both members point at the value field, so the text shown and the text read back
                // by Value are the same column. Nothing is selected, so the user's typing starts
                // from an empty choice.
                base.ValueMember = ValueField;
                base.DisplayMember = ValueField;
                base.Refresh();
            }
            else if ((Dt != null) && (Dt.Rows.Count > 0))
                base.SelectedIndex = 0;
        }
        /// <summary>
        /// The raw chosen value. It is null when nothing is chosen in ValueMember mode, and the
        /// text in any other mode. Setting it goes through SetValue.
        /// </summary>
        public object DataValue
        {
            get
            {
                switch (_method)
                {
                    case XtrComboValueType.ValueMember:
                        if (base.SelectedItem != null)
                        {
                            // After AddItem, each item is an XtrComboboxItem whose own key is
                            // returned. A bound list gives SelectedValue from its ValueMember
                            // column.
                            if (usesItemValues) return ((XtrComboboxItem)base.SelectedItem).Value;
                            else return base.SelectedValue;
                        }
                        else return null;
                    // Text mode, and any other mode, returns the text as typed or shown, even if
                    // it matches no item.
                    default:
                        return base.Text;
                }
            }
            set { SetValue(value); }
        }
        /// <summary>
        /// Converts the string Value. In Text mode it is the typed text, so the result depends on
        /// how Functions.CInt treats text that is not a number.
        /// </summary>
        public int Number { get { return Functions.CInt(Value); } }
        /// <summary>
        /// Hides the base object Value with a string. It reads the same way as DataValue, but as
        /// the string Functions.CString makes, and gives "" instead of null when nothing is chosen.
        /// </summary>
        public string Value
        {
            get
            {
                switch (_method)
                {
                    case XtrComboValueType.ValueMember:
                        if (base.SelectedItem != null)
                        {
                            if (usesItemValues) return Functions.CString(((XtrComboboxItem)base.SelectedItem).Value);
                            else return Functions.CString(base.SelectedValue);
                        }
                        else return "";
                    default:
                        return base.Text;
                }
            }
        }
        /// <summary>
        /// Reads the SaveInField column from the reader's current row. The reader must therefore be
        /// positioned on a row and have that column.
        /// </summary>
        public void SetValue(System.Data.SqlClient.SqlDataReader Ord)
        {
            SetValue(Tools.SqlTag(Ord, _savein));
        }
        /// <summary>
        /// How a value is matched depends on ValueType. In Text mode it matches an item's text; in
        /// ValueMember mode it matches an item's key or the bound value column.
        /// </summary>
        public void SetValue(Object Ord)
        {
            switch (_method)
            {
                case XtrComboValueType.Text:
                    // The designer only shows the value as text; no item is looked up.
                    if (Tools.InDesignMode(this))
                        Text = Functions.CString(Ord);
                    else
                    {
                        string Tm = Functions.CString(Ord);
                        // The first item whose text exactly equals the value is chosen. Without a
                        // match the earlier choice stays.
                        for (int i = 0; i < this.Items.Count; i++)
                        {
                            // The search stops at the first item that is not an XtrComboboxItem. A
                            // data-bound list is therefore never searched by text here.
                            if (this.Items[i] is XtrComboboxItem)
                            {
                                if (((XtrComboboxItem)this.Items[i]).Text.Equals(Tm))
                                {
                                    this.SelectedIndex = i;
                                    break;
                                }
                            }
                            else break;
                        }
                    }
                    break;
                case XtrComboValueType.ValueMember:
                    // The choice is cleared first, so a value that matches no item leaves nothing
                    // chosen rather than the old item.
                    this.SelectedItem = null;
                    // Every item is cast to XtrComboboxItem, so this branch expects the list to
                    // hold only items added through AddItem.
                    if (usesItemValues)
                    {
                        for (int N = 0; N < this.Items.Count; N++)
                        {
                            // A DataRowView is matched by its SaveInField column, and any other
                            // value by itself. Both sides are compared as the strings
                            // Functions.CString makes, e.g. a key 7 and the value 7 meet as "7".
                            if (Ord is DataRowView)
                            {
                                if (Functions.CString(((XtrComboboxItem)this.Items[N]).Value).Equals(
                                                Functions.CString(Tools.SqlTag((DataRowView)Ord, _savein))))
                                {
                                    this.SelectedItem = this.Items[N];
                                    break;
                                }
                            }
                            else if (Functions.CString(((XtrComboboxItem)this.Items[N]).Value).Equals(
                                Functions.CString(Ord)))
                            {
                                this.SelectedItem = this.Items[N];
                                break;
                            }
                        }
                    }
                    else
                    {
                        // For a bound list an empty value clears the text and the selected value.
                        // Anything else is handed to SelectedValue to find in the ValueMember
                        // column.
                        if (Functions.NoText(Ord))
                        {
                            Text = "";
                            this.SelectedValue = "";
                            this.SelectedValue = "";
                        }
                        else this.SelectedValue = Ord;
                    }
                    break;
            }
        }
        #endregion
        #endregion
    }

}
