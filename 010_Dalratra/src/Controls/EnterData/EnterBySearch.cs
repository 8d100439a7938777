/*
 * Holds a record key in a text box, shows fields from the matching row, and keeps a search button
 * beside the box. LoadMe attaches the button to a container, picks the search type from
 * SearchSource when none is set, and fetches a security level; after that the button follows the
 * box's position, size, enabled state and visibility. Pressing Enter, clicking the button, or
 * leaving the box after an edit runs StartSearch, which passes the typed text to SearchClass and
 * stores any non-blank key it returns through Value. Setting Value looks the key up and refills
 * Text, and _SearchClicked records whether the user has edited Text since the last fill.
 */
namespace Dalratra.Controls.EnterData
{
    using Classes;
    using Search;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;
    using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
    using Dalratra.Controls.Ribbon;


    /// <summary>
    /// Makes ValueChanged the event the forms designer picks by default for this control.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class EnterBySearch : ObdavoTextBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string Ext { get; set; }
        public string Lang { get; set; }
        public int TakeOnlySelectedValues { get; set; }
        public object HintText { get; set; }
        public bool AllowSearch { get; set; }
        public string DefaultValue { get; set; }
        public string FilterString { get; set; }
        public string IsNeededMessage { get; set; }
        public string MTitle { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int SplitterDistance { get; set; }
        public int TextBoxLeft { get; set; }
        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }

        private bool _AutoSave;
        private bool _AlwaysSearch;
        /// <summary>
        /// Starts at -1 and is replaced in LoadMe unless the search type is Others or Currencies;
        /// StartSearch passes whatever it holds to SearchClass.
        /// </summary>
        private int _SecurityLevel;
        private string _Value;
        /// <summary>
        /// True once Text changes, reset at the end of every SetValue; Leave only searches or
        /// clears while it is true.
        /// </summary>
        private bool _SearchClicked;
        private string _SearchInFields;
        private string _SearchIDField;
        private string _ReturnFields;
        private string _SearchSource;
        private string _SaveInField;
        private bool _IsNeeded;
        private EventHandler ValueChangedEvent;
        private Elegant.Ui.Button SearchButton;
        /// <summary>
        /// Used only in AttachToContainer's second branch, and only when greater than zero.
        /// </summary>
        public int QuickLeft;
        private bool _AutoSetButtonLeft;
        private string _DefaultKey;
        private Control _MainForm;
        private SearchControlType _SearchFor;
        /// <summary>
        /// Guards StartSearch against running again while a search is already in progress.
        /// </summary>
        private bool _NeedShowInfoV;
        private string _OrderByColumn;
        private string _Word;

        public bool AlwaysSearch
        {
            get { return _AlwaysSearch; }
            set { _AlwaysSearch = value; }
        }
        public bool AutoSave
        {
            get { return _AutoSave; }
            set { _AutoSave = value; }
        }

        public bool WhithValue
        {
            // Reflects the stored key, which SetValue empties when its lookup fails, so typed text
            // with no accepted key gives false.
            get { return (Value.Length > 0); }
        }

        public string Value
        {
            get { return _Value; }
            // Raises ValueChanged on every assignment, even when the key is unchanged or the
            // lookup cleared it; the constructor's empty handler keeps the delegate non-null for
            // this call.
            set { SetValue(value); ValueChangedEvent(this, new EventArgs()); }
        }
        private void SetValue(string newValue)
        {
            _Value = newValue;
            // Clearing Text here raises TextChanged, which sets _SearchClicked; the reset at the
            // end of the method undoes that, so a fill done in code does not trigger a search on
            // Leave.
            Text = "";
            // With no SearchSource the key is kept as given and Text stays empty, with no lookup.
            if (_SearchSource.Length > 0 && _Value.Length > 0)
            {
                System.Data.DataTable t = null;
                decimal key;
                // Only keys that parse as an invariant-culture number (sign, decimal point and
                // surrounding spaces allowed) are queried; anything else leaves t null, so the key
                // is cleared below.
                if (decimal.TryParse(_Value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out key))
                {
                    t = Functions.GetTable("select " + _ReturnFields + " from " + _SearchSource + " where " + _SearchIDField + " = " + _Value, DataAccessingType.WithOpenCloseConnection);
                }

                if (t != null && t.Rows.Count > 0)
                {
                    // Joins every returned column of the first row with four spaces: a row ("A1",
                    // "Cash") from ReturnFields "code, name" gives Text "A1    Cash".
                    foreach (System.Data.DataColumn x in t.Columns)
                    {
                        if (Text.Length > 0) Text = Text + "    ";
                        Text = Text + t.Rows[0][x].ToString();
                    }
                }
                else _Value = "";
            }
            _SearchClicked = false;
        }
        public string SearchinFields { get { return _SearchInFields; } set { _SearchInFields = value; } }
        public string SearchIDField { get { return _SearchIDField; } set { _SearchIDField = value; } }
        public string ReturnFields { get { return _ReturnFields; } set { _ReturnFields = value; } }
        public string SearchSource { get { return _SearchSource; } set { _SearchSource = value; } }
        public string SaveInField { get { return _SaveInField; } set { _SaveInField = value; } }
        public bool IsNeeded { get { return _IsNeeded; } set { _IsNeeded = value; } }
        public event EventHandler ValueChanged
        {
            add { ValueChangedEvent = (EventHandler)Delegate.Combine(ValueChangedEvent, value); }
            remove { ValueChangedEvent = (EventHandler)Delegate.Remove(ValueChangedEvent, value); }
        }
        public EnterBySearch()
        {
            _AutoSave = true;
            _AlwaysSearch = false;
            _SecurityLevel = -1;
            _Value = "";
            _SearchClicked = false;
            _SearchInFields = "";
            _SearchIDField = "";
            _ReturnFields = "";
            _SearchSource = "";
            _SaveInField = "";
            _IsNeeded = false;
            SearchButton = new Elegant.Ui.Button();
            QuickLeft = 0;
            _AutoSetButtonLeft = true;
            _DefaultKey = "";
            _ClearOnNew = true;
            _SearchFor = SearchControlType.None;
            _NeedShowInfoV = false;
            _OrderByColumn = "";
            _Word = "";
            // Subscribes an empty handler so ValueChangedEvent is never null when the Value setter
            // invokes it.
            ValueChangedEvent = (EventHandler)Delegate.Combine(ValueChangedEvent, new EventHandler(EnterBySearch_ValueChanged));
            TextChanged += new EventHandler(EnterBySearch_TextChanged);
            Name = "sss";
            Leave += new EventHandler(EnterBySearch_Leave);
            LocationChanged += new EventHandler(EnterBySearch_LocationChanged);
            SizeChanged += new EventHandler(EnterBySearch_SizeChanged);
            KeyDown += new System.Windows.Forms.KeyEventHandler(EnterBySearch_KeyDown);
            EnabledChanged += new EventHandler(EnterBySearch_EnabledChanged);
            Enter += new EventHandler(EnterBySearch_Enter);
            VisibleChanged += new EventHandler(EnterBySearch_VisibleChanged);
        }
        private void EnterBySearch_VisibleChanged(object sender, System.EventArgs e)
        {
            // Mirrors the box's visibility onto the button, which lives in the container rather
            // than inside this control.
            if (SearchButton != null) SearchButton.Visible = Visible;
        }
        private void EnterBySearch_Enter(object sender, System.EventArgs e)
        {
            // Runs each time the box gains focus, using the key and search type as they stand.
            DatabaseVoids.ShowInfo(_Value, _SearchFor);
        }
        private void EnterBySearch_EnabledChanged(object sender, System.EventArgs e)
        {
            SearchButton.Enabled = Enabled;
        }
        private void EnterBySearch_SizeChanged(object sender, System.EventArgs e)
        {
            // Only height and top are kept in step here; horizontal placement is handled by
            // AttachToContainer and Container_Resize.
            SearchButton.Height = Height;
        }
        private void EnterBySearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter uses the AlwaysSearch setting, whereas the button forces the search with True.
            if (e.KeyCode == Keys.Return) StartSearch(SpBoolean.NotSet);
        }
        /// <summary>
        /// Call once, after SearchSource and Word are set, because detection and the banner read
        /// them here; each call subscribes to Resize again and adds the button to the container.
        /// </summary>
        public void LoadMe(Control MnCr)
        {
            AttachToContainer(MnCr);
            BannerText = Translator.Term(_Word);
            if (_SearchFor == SearchControlType.None) DetectSearchFor();
            if (_SearchFor != SearchControlType.Others && _SearchFor != SearchControlType.Currencies) _SecurityLevel = DatabaseValues.SecurityLevel(_SearchFor);
        }
        private void EnterBySearch_LocationChanged(object sender, System.EventArgs e)
        {
            SearchButton.Top = Top;
        }

        public bool AutoSetButtonLeft
        {
            get { return _AutoSetButtonLeft; }
            set { _AutoSetButtonLeft = value; }
        }
        private void AttachToContainer(Control container)
        {
            container.Resize += new EventHandler(Container_Resize);
            // The width is set first because every Left formula below subtracts it.
            SearchButton.Width = 25;
            // && binds tighter than ||, so a right-to-left XtrAnderControl takes this branch even
            // when AutoSetButtonLeft is false. With container width 400 and box width 200 the
            // button goes at 400 - (18 + 200 + 25) = 157.
            if (_AutoSetButtonLeft && container.GetType() == typeof(ObdavoGroupBox) && container.RightToLeft == RightToLeft.Yes || container.GetType() == typeof(XtrAnderControl) && container.RightToLeft == RightToLeft.Yes)
            {
                SearchButton.Left = container.Width - (18 + Width + SearchButton.Width);
            }
            else if (!_AutoSetButtonLeft && container.RightToLeft == RightToLeft.Yes || container.GetType() == typeof(EnterRelatedForm) && container.RightToLeft == RightToLeft.Yes)
            {
                if (QuickLeft > 0) SearchButton.Left = QuickLeft;
                else SearchButton.Left = container.Width - 12 - Width - SearchButton.Width;
            }
            else
            {
                // Left-to-right case: the button sits 3 pixels to the right of the box.
                SearchButton.Left = Left + Width + 3;
            }
            SearchButton.TabStop = false;
            SearchButton.Click += new EventHandler(SearchButton_Click);
            // The button is also kept out of the tab order, and its Enter handler passes focus
            // straight back to the box.
            SearchButton.Enter += new EventHandler(SearchButton_Enter);
            SearchButton.Text = "string_655";
            _MainForm = container;
            container.Controls.Add(SearchButton);
        }
        /// <summary>
        /// Runs on every container resize and ignores AutoSetButtonLeft and QuickLeft, so a
        /// QuickLeft position is replaced by the computed one on the first resize.
        /// </summary>
        private void SetButtonLeft(Control container)
        {
            if (container.GetType() == typeof(ObdavoGroupBox) && container.RightToLeft == RightToLeft.Yes || container.GetType() == typeof(XtrAnderControl) && container.RightToLeft == RightToLeft.Yes)
            {
                SearchButton.Left = container.Width - 18 - Width - SearchButton.Width;
            }
            else if (container.GetType() == typeof(EnterRelatedForm) && container.RightToLeft == RightToLeft.Yes)
            {
                SearchButton.Left = container.Width - 12 - Width - SearchButton.Width;
            }
            else
            {
                SearchButton.Left = Left + Width + 3;
            }
        }
        private void Container_Resize(object sender, System.EventArgs e)
        {
            SetButtonLeft((Control)sender);
        }
        public string DefaultKey
        {
            get { return _DefaultKey; }
            set { _DefaultKey = value; }
        }
        /// <summary>
        /// Goes through the Value setter, so the default key is looked up like any other (a
        /// non-numeric one is cleared when SearchSource is set) and ValueChanged fires.
        /// </summary>
        public void SetNew()
        {
            if (_ClearOnNew)
            {
                if (_DefaultKey.Length > 0) Value = _DefaultKey;
                else Value = "";
            }
        }
        private void SearchButton_Click(object sender, System.EventArgs e)
        {
            StartSearch(SpBoolean.True);
        }
        private bool _ClearOnNew;
        public bool ClearOnNew
        {
            get { return _ClearOnNew; }
            set { _ClearOnNew = value; }
        }

        public SearchControlType SearchFor
        {
            get { return _SearchFor; }
            set { _SearchFor = value; }
        }
        /// <summary>
        /// Exact, case-sensitive match on the source name; any other name, including an empty one,
        /// is treated as Accounts.
        /// </summary>
        private void DetectSearchFor()
        {
            switch (_SearchSource)
            {
                case "val_as_groups":
                    _SearchFor = SearchControlType.Groups;
                    break;
                case "val_as_agents":
                    _SearchFor = SearchControlType.Agents;
                    break;
                case "expensecenters":
                    _SearchFor = SearchControlType.CostCenters;
                    break;
                case "items":
                case "items_remains":
                    _SearchFor = SearchControlType.Items;
                    break;
                case "stors":
                    _SearchFor = SearchControlType.Stors;
                    break;
                case "val_as_closingaccounts":
                    _SearchFor = SearchControlType.ClosingAccounts;
                    break;
                case "val_as_projects":
                    _SearchFor = SearchControlType.Projects;
                    break;
                case "val_as_branches":
                    _SearchFor = SearchControlType.Branches;
                    break;
                default:
                    _SearchFor = SearchControlType.Accounts;
                    break;
            }
        }

        public string OrderByColumn
        {
            get { return _OrderByColumn; }
            set { _OrderByColumn = value; }
        }
        public void StartSearch(SpBoolean SAnyWay)
        {
            if (_NeedShowInfoV) return;
            _NeedShowInfoV = true;
            // FindForm must return a form here; its name joined with this control's name is the
            // last argument given to SearchClass.
            Search.SearchClass S = new Search.SearchClass(_SearchSource, _SearchInFields, _SearchIDField, _SearchFor, _OrderByColumn, _SecurityLevel, FindForm().Name + Name);
            string Ss = "";
            switch (SAnyWay)
            {
                case SpBoolean.NotSet:
                    Ss = S.SearchThis(Text, _AlwaysSearch);
                    break;
                case SpBoolean.True:
                    Ss = S.SearchThis(Text, true);
                    break;
                case SpBoolean.False:
                    Ss = S.SearchThis(Text, false);
                    break;
            }
            // A blank result leaves the previous key and the typed text as they were.
            if (Ss.Trim().Length > 0) Value = Ss;
            // Cleared before ShowInfo so the info call sees the key just stored.
            _NeedShowInfoV = false;
            DatabaseVoids.ShowInfo(_Value, _SearchFor);
        }

        private void SearchButton_Enter(object sender, System.EventArgs e)
        {
            // Hands focus back to the box at once, so the button never keeps it.
            Focus();
        }

        private void EnterBySearch_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void EnterBySearch_TextChanged(object sender, System.EventArgs e)
        {
            _SearchClicked = true;
        }

        /// <summary>
        /// Empty text clears the key through SetValue rather than Value, so no ValueChanged is
        /// raised in that case.
        /// </summary>
        private void EnterBySearch_Leave(object sender, System.EventArgs e)
        {
            if (_SearchClicked)
            {
                if (Text.Length > 0)
                {
                    StartSearch(SpBoolean.NotSet);
                }
                else
                {
                    SetValue("");
                }
            }
        }

        public string Word
        {
            get { return _Word; }
            set { _Word = value; }
        }
    }
}
