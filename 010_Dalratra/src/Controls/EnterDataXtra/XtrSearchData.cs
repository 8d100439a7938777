/*
 * Binds a text box to a card key held in a database table. Setting Value looks the key up in the
 * search source, fills the text with the returned fields joined by " - ", and raises ValueChanged,
 * whose built-in handler shows card info on the owning form. The user picks a value by pressing
 * Enter, by leaving the box after typing, or by clicking a "..." button placed beside the box on
 * its parent. Each of these runs StartSearch, which opens a tree picker or a list search and
 * applies the first key it returns. SearchAutoType must be set after the program has loaded so the
 * lookup has its fields, key field and source, and PrepareMe wires the handlers and the button.
 * The _SettingValue and _Searching flags keep the value setter, text-change tracking and search
 * from re-triggering one another.
 */
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Controls.EnterDataXtra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Forms;
    using Dalratra.Forms.DataEntry.Custumize.Tools;
    using Dalratra.Forms.InheritsXtra;
    using Dalratra.Forms.Tools.Messages;

    [DefaultEvent("ValueChanged")]
    public partial class XtrSearchData : ObdavoTextBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public global::Dalratra.Forms.DataEntry.DalratraDataTypes TypeOfData { get; set; }
        public object MethodToChoice { get; set; }
        public string GridType { get; set; }
        public string RelatedRadType { get; set; }
        public int Txw1 { get; set; }
        public bool CanEmpty { get; set; }
        public bool CodesOnly { get; set; }
        public string DropDwonName { get; set; }
        public string ExMsgEn { get; set; }
        public string ExplaneText { get; set; }
        public string FieldGuid { get; set; }
        public string FieldTitle { get; set; }
        public string FieldToRequired { get; set; }
        public string FieldX { get; set; }
        public string FieldsProperties { get; set; }
        public string FromTable { get; set; }
        public string GuidField { get; set; }
        public string HelpTopicId { get; set; }
        public string HintField { get; set; }
        public string JalaliFormat { get; set; }
        public string Key { get; set; }
        public string KeyTermField { get; set; }
        public string Lable { get { return LabelText; } set { LabelText = value; } }
        public string LayoutCssClass { get; set; }
        public bool NeedUpdateRelated { get; set; }
        public System.Drawing.Font ObdavoTextFont { get; set; }
        public int SecondLabelWidth { get; set; }
        public int Styles { get; set; }
        public bool TabStopAdvanced { get; set; }
        public int TextLeft { get; set; }
        public string ToolbarText { get; set; }
        public string ValidationField { get; set; }
        public string ValuesFormat { get; set; }
        public int Type { get; set; }
        // The value and the box's state under the names the forms use.
        public bool HasValue { get { return !IsEmpty; } }
        public string ValueCode { get { return Value; } }
        public void SetFocus() { Focus(); }
        public bool IsDisabled { get { return !Enabled; } set { Enabled = !value; } }
        public void VisibleAndEnabled(bool value) { Visible = value; Enabled = value; }
        public string DisplayMember { get; set; }
        // The search button beside the box.
        public Elegant.Ui.Button mBt { get { return searchButton; } }
        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }
        // The box's caption, which the forms print before its value in their headers.
        public string SearchText { get { return LabelText; } }

        /// <summary>
        /// Starts as Normal; the first search replaces Normal with the card type's default and
        /// keeps it, so later searches reuse that choice.
        /// </summary>
        private SearchType searchType;
        public bool PreventSearchMainCards;
        /// <summary>
        /// Command that SetNew runs once to compute a default when no fixed DefaultValue is set.
        /// </summary>
        private string _ValueEquation;
        /// <summary>
        /// NeedToSet is resolved on the first search from the kind of form the control sits on, and
        /// the result is kept.
        /// </summary>
        private CustomSecurityFilter _CostomFilter;
        /// <summary>
        /// True until PrepareMe finds a parent; while it stays true, a parent change places the
        /// search button.
        /// </summary>
        public bool MainCrUnKnown;
        public bool IsVisible;
        private bool _IsUnique;
        private ICardType _SearchAutoType;
        public SpCardType CutomNewCard;
        public ICardType ShowCardType;
        private EventHandler _ValueChanged;
        private Control _MyControl;
        /// <summary>
        /// Together with _idField and _srhsource this builds the lookup "Select _retFlds From
        /// _srhsource Where _idField='key'"; _idField defaults to Card_Key.
        /// </summary>
        public string _retFlds;
        public string _idField;
        public string _srhsource;
        /// <summary>
        /// Created in the constructor and added to the parent's controls only once, by
        /// AddAnchButton.
        /// </summary>
        public Elegant.Ui.Button searchButton;
        /// <summary>
        /// Set when the user edits the text; the Leave handler then searches. Applying a value
        /// clears it.
        /// </summary>
        private bool _PreventSearchInCome0;
        private bool _MadRight;
        /// <summary>
        /// Holds whether the layout is right to left, taken from the parent (or the program setting
        /// when there is no parent) in PrepareMe. Together with _MadRight it decides which side the
        /// button sits on.
        /// </summary>
        private bool _Focused;
        private bool _IsNeeded;
        private EventHandler _IsNeededChanged;
        private string _DefaultValue;
        private bool _ClearOnNew;
        private string _Word;
        private string _SaveInField;
        /// <summary>
        /// Re-entrancy guard for SetValueInternal; it also stops the text it writes from counting
        /// as a user edit.
        /// </summary>
        private bool _SettingValue;
        private string _value;
        public byte CurrentSecurityLevel;
        /// <summary>
        /// Re-entrancy guard for StartSearch; key and leave handlers skip searching while it is
        /// set.
        /// </summary>
        private bool _Searching;
        /// <summary>
        /// Text shown after the last applied value; Leave skips the search when the text still
        /// equals it.
        /// </summary>
        private string _LastInComeValue;
        /// <summary>
        /// Ensures ValueEquation is evaluated at most once.
        /// </summary>
        private bool _NewIniti;
        public string OLDValue;
        public bool AutoSetEnable;
        /// <summary>Set while the text is filled from a value, cleared when the card may not be shown; nothing reads it.</summary>
        private bool SetAuto;
        /// <summary>
        /// Cache for LastSearchKey, built lazily as "FormName.ControlName".
        /// </summary>
        private string _LastSearchInForm;
        /// <summary>
        /// One-time guard for the event wiring in PrepareMe.
        /// </summary>
        private bool SetText;
        /// <summary>
        /// One-time guard so the search button is configured and added to the parent once.
        /// </summary>
        private bool _PreventAnchPut;
        private Form _myFf;
        /// <summary>
        /// When non-empty, these override the list search's source and search fields; the tree
        /// search does not use them.
        /// </summary>
        public string CustomSearchSource;
        public string CustomFiendInFields;
        private System.ComponentModel.CancelEventHandler _BeforeRightClickSearch;
        /// <summary>
        /// Key applied when the search returns the new-code marker text.
        /// </summary>
        public string TempKey;
        private string _SearchCondition;

        public SearchType SearchType
        {
            get { return searchType; }
            set { searchType = value; }
        }
        /// <summary>
        /// ANDs a condition onto the current search condition. For example, "A=1" plus "B=2" gives
        /// "(A=1) And (B=2)", and an empty current condition becomes just the new one.
        /// </summary>
        public void AddDataValidation(string Cnd)
        {
            if (!Functions.NoText(this._SearchCondition))
                this._SearchCondition = "(" + this._SearchCondition + ") And (" + Cnd + ")";
            else
                this._SearchCondition = Cnd;
        }
        public string ValueEquation
        {
            get { return _ValueEquation; }
            set { _ValueEquation = value; }
        }
        public CustomSecurityFilter CostomFilter
        {
            get { return _CostomFilter; }
            set { _CostomFilter = value; }
        }
        public bool IsEmpty
        {
            get { return Functions.NoText(this.Value); }
        }
        public override string ToString()
        {
            return this.Value;
        }
        public bool IsUnique
        {
            get { return _IsUnique; }
            set { _IsUnique = value; }
        }

        /// <summary>
        /// Records this control as the current search control when Windows sends the mouse-activate
        /// message (0x21), then lets the base class handle the message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x21)
                ControlsLibraries.CurrentSrhCr = this;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns the lookup strings in this order: field list, key field, source.
        /// </summary>
        public ThreeStringsValues GetInfo()
        {
            return new ThreeStringsValues(_retFlds, _idField, _srhsource);
        }
        public ICardType SearchAutoType
        {
            get { return _SearchAutoType; }
            // The lookup strings are refreshed only once the program has loaded; before that they
            // keep their previous values. A non-empty field list from Statics.GetTypeFields
            // replaces the one from the search information.
            set
            {
                _SearchAutoType = value;
                if (ProgramProperties.ProgramLoaded)
                {
                    ThreeStringsValues vals = Functions.GetSearchInformation(_SearchAutoType);
                    string _fileds = Statics.GetTypeFields(_SearchAutoType);
                    _retFlds = _fileds.Length > 0 ? _fileds : vals.Value1;
                    _idField = vals.Value2;
                    _srhsource = vals.Value3;
                }
            }
        }
        /// <summary>
        /// Admin users see every card. The account, center, project, branch, item and category
        /// types listed first are checked against the current key through
        /// DatabaseValues.AllowShowCardValue. Every other type, listed or not, is allowed.
        /// </summary>
        private bool IsAllowedCard()
        {
            if (Statics.IsAdminGroup) return true;
            switch (_SearchAutoType)
            {
                case ICardType.ClosingAccounts:
                case ICardType.CostCenters:
                case ICardType.Branches:
                case ICardType.Projects:
                case ICardType.MainAccounts:
                case ICardType.AgentsGroups:
                case ICardType.ItemsGroups:
                case ICardType.Stores:
                case ICardType.NormalAccounts:
                case ICardType.Items:
                case ICardType.AgentsCards:
                case ICardType.AllAccounts:
                case ICardType.Category:
                case ICardType.CategoriesTypes:
                case ICardType.CostCentersNormal:
                case ICardType.ProjectsNormal:
                case ICardType.BranchesNormal:
                case ICardType.CostCentersAllWithMain:
                case ICardType.ProjectsAllWithMain:
                case ICardType.BranchesAllWithMain:
                    return DatabaseValues.AllowShowCardValue(_SearchAutoType, _value);
                case ICardType.ItemsTree:
                    return true;
                case ICardType.NormalBonds:
                    return true;
                case ICardType.Contracts:
                    return true;
                case ICardType.ItemUnits:
                    return true;
                case ICardType.CreditCards:
                    return true;
                case ICardType.GeneralLedger:
                    return true;
                case ICardType.DynamicAccounts:
                    return true;
                case ICardType.MunefactureMethod:
                    return true;
                case ICardType.ArchiveCards:
                    return true;
                case ICardType.ArchiveCostCards:
                    return true;
            }
            return true;
        }
        /// <summary>
        /// The constructor adds HandleValueChanged first, so it runs before any subscriber added
        /// later.
        /// </summary>
        public event EventHandler ValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this._ValueChanged = (EventHandler)Delegate.Combine(this._ValueChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this._ValueChanged = (EventHandler)Delegate.Remove(this._ValueChanged, value); }
        }
        /// <summary>
        /// True means the user changed the text and a search is still pending for Leave.
        /// </summary>
        private bool PreventSearchInCome
        {
            get { return this._PreventSearchInCome0; }
            set { this._PreventSearchInCome0 = value; }
        }
        public bool IsNeeded
        {
            get { return _IsNeeded; }
            set
            {
                // Raises IsNeededChanged with null arguments on every set, even when the value
                // does not change.
                _IsNeeded = value;
                if (_IsNeededChanged != null) _IsNeededChanged(this, null);
            }
        }
        public event EventHandler IsNeededChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this._IsNeededChanged = (EventHandler)Delegate.Combine(this._IsNeededChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this._IsNeededChanged = (EventHandler)Delegate.Remove(this._IsNeededChanged, value); }
        }
        public string DefaultValue
        {
            get { return this._DefaultValue; }
            set { this._DefaultValue = value; }
        }
        public bool ClearOnNew
        {
            get { return this._ClearOnNew; }
            set { this._ClearOnNew = value; }
        }
        public string Word
        {
            get { return this._Word; }
            set
            {
                // The raw word goes to the label here; PrepareMe later replaces it with its
                // translated term.
                this._Word = value;
                this.LabelText = _Word;
            }
        }
        public string SaveInField
        {
            get { return this._SaveInField; }
            set { this._SaveInField = value; }
        }
        /// <summary>
        /// Sizes the button as a square of the box's height and places it 5 px beside the box. For
        /// example, with Left 100, Width 200 and Height 20 it lands at Left 305, or at 100 - 25 =
        /// 75 in right-to-left layouts. The parent must already be set, since the button is added
        /// to it.
        /// </summary>
        private void AddAnchButton()
        {
            if (_PreventAnchPut) return;
            _PreventAnchPut = true;
            _MadRight = Functions.IsMadRight(this.Parent);
            searchButton.Top = this.Top;
            searchButton.Text = "...";
            searchButton.Click += new EventHandler(SearchButton_Click);
            searchButton.MouseEnter += new EventHandler(SearchButton_MouseEnter);
            searchButton.Size = new Size(this.Height, this.Height);
            searchButton.TabStop = false;
            searchButton.Font = this.Font;
            searchButton.Enabled = !this.ReadOnly;
            if (_Focused && _MadRight)
            {
                searchButton.Left = this.Left - (searchButton.Width + 5);
                // When the box stretches between left and right, the button is anchored to the
                // side it sits on so it follows that edge on resize.
                switch (this.Anchor)
                {
                    case (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top):
                        searchButton.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                        break;
                    case (AnchorStyles.Top | AnchorStyles.Right):
                        searchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        break;
                    default:
                        searchButton.Anchor = this.Anchor;
                        break;
                }
            }
            else
            {
                searchButton.Left = this.Left + this.Width + 5;
                switch (this.Anchor)
                {
                    case (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top):
                        searchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        break;
                    case (AnchorStyles.Top | AnchorStyles.Right):
                        searchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        break;
                    default:
                        searchButton.Anchor = this.Anchor;
                        break;
                }
            }
            // The button copies the box's visibility and read-only state at placement time.
            searchButton.Visible = this.Visible;
            searchButton.Enabled = !this.ReadOnly;
            this.Parent.Controls.Add(searchButton);
        }
        private void SearchButton_MouseEnter(object sender, EventArgs e)
        {
        }
        public string Value
        {
            get { return this._value; }
            // Goes through ApplyValue, so setting Value always runs the lookup and raises
            // ValueChanged.
            set { ApplyValue(value); }
        }
        /// <summary>
        /// Evaluates ValueEquation as a scalar command against the owning form the first time no
        /// fixed default exists, and stores the result as the default. It then applies the default,
        /// or clears the value when ClearOnNew is set. Both paths raise ValueChanged.
        /// </summary>
        public void SetNew()
        {
            if (!_NewIniti && DefaultValue.Length == 0 && ValueEquation.Length > 0)
            {
                _DefaultValue = Functions.GetString(StatementsTools.GetCommand(ValueEquation, (Control)this.FindForm()), DataAccessingType.ExecuteScaler);
                _NewIniti = true;
            }
            if (DefaultValue.Length > 0)
                SetValueInternal(_DefaultValue, true);
            else if (ClearOnNew)
                SetValueInternal("", true);
        }
        private void ApplyValue(string c)
        {
            SetValueInternal(c, true);
        }
        /// <summary>
        /// The flag e chooses whether ValueChanged is raised; SetValue passes false. Before the
        /// program has loaded, only OLDValue is updated and the text and value stay as they were.
        /// </summary>
        private void SetValueInternal(string c, bool e)
        {
            if (_SettingValue) return;
            _SettingValue = true;
            this.OLDValue = _value;
            if (ProgramProperties.ProgramLoaded)
            {
                if (AutoSetEnable) SetAuto = true;
                // Clearing the text first does not mark a user edit, because _SettingValue is
                // already set.
                this.Text = "";
                _value = Functions.CString(c);
                // Keys that begin with "_" are mapped through Functions.GetPublicKey before the
                // lookup.
                if (_value.Length > 0 && _value.StartsWith("_"))
                    _value = Functions.GetPublicKey(_value);
                if (_value.Length > 0)
                {
                    DataTable _dt = Functions.GetTable("Select " + _retFlds + " From " + _srhsource + " Where " + _idField +
                        "='" + _value.Replace("'", "''") + "'", DataAccessingType.Arr);
                    // When the query returns no table, the method leaves with the text cleared,
                    // the new key kept, no event raised and the pending-search flag unchanged.
                    if (_dt == null)
                    {
                        _SettingValue = false;
                        return;
                    }
                    if (_dt.Rows.Count > 0)
                    {
                        if (this.IsAllowedCard())
                        {
                            // Joins every returned column of the first row, so Code "101" and Name
                            // "Cash" show as "101 - Cash".
                            foreach (DataColumn _d in _dt.Columns)
                            {
                                if (this.Text.Length > 0)
                                    this.Text = this.Text + " - ";
                                this.Text = this.Text + _dt.Rows[0][_d].ToString();
                            }
                        }
                        else
                        {
                            SetAuto = false;
                            this.Text = Translator.Term("Your is not authorize to show this card...");
                        }
                    }
                    else
                    {
                        // A key with no matching row is cleared, but ValueChanged is still raised
                        // below.
                        _value = "";
                    }
                }
                // Records the shown text and clears the pending flag so Leave does not search
                // again for this value.
                _LastInComeValue = this.Text;
                this.PreventSearchInCome = false;
                if (e)
                    _ValueChanged(this, null);
            }
            _SettingValue = false;
        }
        /// <summary>
        /// A length under 3 means the cache is still empty; building it needs the control to be on
        /// a form.
        /// </summary>
        private string LastSearchKey
        {
            get
            {
                if (_LastSearchInForm.Length < 3)
                    _LastSearchInForm = this.FindForm().Name + "." + this.Name;
                return _LastSearchInForm;
            }
        }
        /// <summary>
        /// Lists all entries (an empty search term), then returns focus to the box.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            StartSearch(true);
            this.Focus();
        }
        /// <summary>
        /// Loads the key from the reader column named by SaveInField without raising ValueChanged;
        /// it does nothing when SaveInField is empty.
        /// </summary>
        public void SetValue(TBReader Ord)
        {
            if (_SaveInField.Length > 0)
                SetValueInternal(Functions.CString(Ord[_SaveInField]), false);
        }
        /// <summary>
        /// May be called more than once. The label translation and the right-to-left reading repeat
        /// on each call, while the handlers are wired only the first time. With no parent yet,
        /// placing the button waits for ParentChanged.
        /// </summary>
        public void PrepareMe()
        {
            _MyControl = this.Parent;
            MainCrUnKnown = _MyControl == null;
            _Focused = _MyControl == null ? ProgramProperties.RightToLeft == RightToLeft.Yes : _MyControl.RightToLeft == RightToLeft.Yes;
            if (_Word.Length > 0)
                this.LabelText = Translator.Term(_Word);
            if (SetText) return;
            SetText = true;
            if (!MainCrUnKnown)
            {
                _MadRight = Functions.IsMadRight(this.Parent);
                AddAnchButton();
            }
            this.TextChanged += new EventHandler(_TextChanged);
            this.Leave += new EventHandler(_Leave);
            this.KeyDown += new KeyEventHandler(IKeyDown);
            this.ContextMenu = (ObdavoRibbonContexMenu)Statics.PublicTools["contextMenuShowCardValue"];
            this.DoubleClick += new EventHandler(ShowCardInfo);
            this.LocationChanged += new EventHandler(_LocationChanged);
            this.ParentChanged += new EventHandler(_ParentChanged);
        }
        /// <summary>
        /// AddAnchButton guards itself, so repeated parent changes place the button only once.
        /// </summary>
        void _ParentChanged(object sender, EventArgs e)
        {
            if (this.MainCrUnKnown)
            {
                AddAnchButton();
            }
        }
        /// <summary>
        /// Keeps the button 5 px beside the box on the same side AddAnchButton chose.
        /// </summary>
        void _LocationChanged(object sender, EventArgs e)
        {
            if (this._Focused && _MadRight)
                searchButton.Left = this.Left - (searchButton.Width + 5);
            else
                searchButton.Left = this.Left + this.Width + 5;
            searchButton.Top = this.Top;
        }
        private void HandleReadOnlyChanged(object sender, EventArgs e)
        {
            if ((object)searchButton != null)
                searchButton.Enabled = !this.ReadOnly;
        }
        private void ShowCardInfo(object sender, EventArgs e)
        {
            Classes.DatabaseVoids.ShowInfo(Value, _SearchAutoType, MyForm);
        }
        /// <summary>
        /// Caches the first non-null form found, so later moves to another form are not seen.
        /// </summary>
        public Form MyForm
        {
            get
            {
                if (_myFf == null) _myFf = this.FindForm();
                return _myFf;
            }
        }
        public event System.ComponentModel.CancelEventHandler BeforeStartSearch
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this._BeforeRightClickSearch = (System.ComponentModel.CancelEventHandler)Delegate.Combine(this._BeforeRightClickSearch, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this._BeforeRightClickSearch = (System.ComponentModel.CancelEventHandler)Delegate.Remove(this._BeforeRightClickSearch, value); }
        }
        /// <summary>
        /// Returns at once while a search is running. AnyWay lists everything with an empty term;
        /// otherwise the lowercased text is the term. The first returned element is the key; an
        /// empty or missing result clears the value. Each path ends in ApplyValue, so ValueChanged
        /// follows every completed search.
        /// </summary>
        public void StartSearch(bool AnyWay)
        {
            if (_Searching) return;
            _Searching = true;
            string[] retArr = new string[0];
            Statics.LastSearchInForm = this.FindForm();
            // A data-entry form (DataForm) resolves to CardUsing and any other form to Browsing.
            if (_CostomFilter == CustomSecurityFilter.NeedToSet)
                _CostomFilter = Statics.LastSearchInForm is DataForm ? CustomSecurityFilter.CardUsing : CustomSecurityFilter.Browsing;
            if (searchType == SearchType.Normal)
                searchType = DatabaseValues.GetDefultSearchType(_SearchAutoType);
            // Passes the new-card kind to the search through a shared static.
            Statics.TempSpCardType = CutomNewCard;
            Form _myFF = this.FindForm();
            switch (searchType)
            {
                // The tree picker gets neither the custom source, the custom fields nor the
                // BeforeStartSearch relay.
                case SearchType.Tree:
                    FrmInputByTree tre = new FrmInputByTree(_myFF, SearchAutoType, _myFF.Name, this._SearchCondition, _CostomFilter);
                    if (AnyWay)
                        retArr = tre.SearchThisAnyWay("", false);
                    else retArr = tre.SearchThisAnyWay(this.Text.ToLower(), false);
                    break;
                default:
                    XtrSearchClass srh = new XtrSearchClass(_myFF, _SearchAutoType, _myFF.Name, this._SearchCondition, _CostomFilter);
                    srh.BeforeStartSearch += new System.ComponentModel.CancelEventHandler(Frmsrh_BeforeStartSearch);
                    if (CustomFiendInFields.Length > 0) srh.SearchInFields = CustomFiendInFields;
                    if (CustomSearchSource.Length > 0) srh.SearchSource = CustomSearchSource;
                    if (AnyWay)
                    {
                        retArr = srh.SearchThisAnyWay("", false, LastSearchKey);
                    }
                    else retArr = srh.SearchThis(this.Text.ToLower(), false, LastSearchKey);
                    break;
            }
            if (retArr.Length > 0)
            {
                if (retArr[0].Length > 0)
                {
                    // This marker text from the search means a new card was requested, so TempKey
                    // is applied instead.
                    if (retArr[0].Trim() == "You ordered to get a new code and info for this field")
                        ApplyValue(this.TempKey);
                    else
                        ApplyValue(retArr[0]);
                }
                else
                {
                    ApplyValue("");
                }
            }
            else
            {
                ApplyValue("");
            }
            _Searching = false;
        }
        /// <summary>
        /// Relays the search's BeforeStartSearch to this control's subscribers with this control as
        /// sender, then copies their Cancel back. With no subscriber, e.Cancel is left as it was.
        /// </summary>
        private void Frmsrh_BeforeStartSearch(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.ComponentModel.CancelEventArgs _ee = new System.ComponentModel.CancelEventArgs();
            if (_BeforeRightClickSearch != null)
            {
                _BeforeRightClickSearch(this, _ee);
                e.Cancel = _ee.Cancel;
            }
        }
        private void IKeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches on the typed text unless a search is running or the box is read-only.
            if (e.KeyCode == Keys.Return)
            {
                if (!_Searching && !this.ReadOnly)
                {
                    this.StartSearch(false);
                    // Runs only when the resulting key is longer than 5 characters.
                    if (this._value.Length > 5)
                        AdminToSql.Prepare("Card Values");
                }
            }
        }

        /// <summary>
        /// Acts only after a user edit. Non-empty text that differs from the last shown text starts
        /// a search, and empty text clears the value. Unchanged text does nothing and leaves the
        /// pending flag set.
        /// </summary>
        private void _Leave(object sender, EventArgs e)
        {
            if (this.PreventSearchInCome && !_Searching)
            {
                if (this.Text.Length > 0)
                {
                    if (this.Text != _LastInComeValue)
                        this.StartSearch(false);
                }
                else
                {
                    ApplyValue("");
                }
            }
        }
        /// <summary>
        /// Only edits made outside value setting and searching mark a search as pending.
        /// </summary>
        private void _TextChanged(object sender, EventArgs e)
        {
            if (!_SettingValue && !_Searching)
                this.PreventSearchInCome = true;
        }
        /// <summary>
        /// Fills in defaults: ClearOnNew and AutoSetEnable start true, the key field starts as
        /// Card_Key, and the card type starts as None until SearchAutoType is set.
        /// </summary>
        public XtrSearchData()
        {
            this.searchType = SearchType.Normal;
            PreventSearchMainCards = false;
            _ValueEquation = "";
            _CostomFilter = CustomSecurityFilter.NeedToSet;
            MainCrUnKnown = true;
            IsVisible = true;
            _IsUnique = false;
            _SearchAutoType = ICardType.None;
            CutomNewCard = SpCardType.Normal;
            ShowCardType = ICardType.None;
            _retFlds = "";
            _idField = "Card_Key";
            _srhsource = "";
            searchButton = new Elegant.Ui.Button();
            _PreventSearchInCome0 = false;
            _MadRight = false;
            _Focused = false;
            _IsNeeded = false;
            _DefaultValue = "";
            _ClearOnNew = true;
            _Word = "";
            _SaveInField = "";
            _SettingValue = false;
            _value = "";
            CurrentSecurityLevel = 0;
            _Searching = false;
            _LastInComeValue = "";
            _NewIniti = false;
            OLDValue = "";
            AutoSetEnable = true;
            _LastSearchInForm = "";
            SetText = false;
            _PreventAnchPut = false;
            _myFf = null;
            CustomSearchSource = "";
            CustomFiendInFields = "";
            _SearchCondition = "";
            this.Text = "";
            this.Name = "XtrSearchData";
            _ValueChanged = (EventHandler)Delegate.Combine(this._ValueChanged, new EventHandler(HandleValueChanged));
            this.VisibleChanged += new EventHandler(_VisibleChanged);
            this.ReadOnlyChanged += new EventHandler(HandleReadOnlyChanged);
            this.EnabledChanged += new EventHandler(_EnabledChanged);
            this.FontChanged += new EventHandler(_FontChanged);
        }

        private void _FontChanged(object sender, EventArgs e)
        {
            if ((object)searchButton != null)
                searchButton.Font = this.Font;
        }

        /// <summary>
        /// The button follows Enabled here but ReadOnly in HandleReadOnlyChanged, so whichever
        /// changed last decides its state.
        /// </summary>
        private void _EnabledChanged(object sender, EventArgs e)
        {
            searchButton.Enabled = this.Enabled;
        }

        /// <summary>
        /// Any exception from setting the button's visibility is ignored.
        /// </summary>
        private void _VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                searchButton.Visible = this.Visible;
            }
            catch { }
        }
        /// <summary>
        /// Does nothing while a Dalratra data-entry form is not ready for input; otherwise it shows
        /// the card info for the new value.
        /// </summary>
        private void HandleValueChanged(object sender, EventArgs e)
        {
            if (MyForm != null)
            {
                if (MyForm is FormDataEntryDalratra)
                {
                    if (!((FormDataEntryDalratra)MyForm).ReadyForEnterData)
                        return;
                }
                Classes.DatabaseVoids.ShowInfo(this.Value, _SearchAutoType, MyForm);
            }
        }
        /// <summary>
        /// Replaces the whole condition, whereas AddDataValidation ANDs onto it.
        /// </summary>
        public string SearchCondition
        {
            get { return _SearchCondition; }
            set { _SearchCondition = value; }
        }
    }
}
