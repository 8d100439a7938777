/*
 * Runs a modal lookup dialog that finds records of one card type by typed text, builds SQL SELECT
 * statements from per-card-type settings, shows the matches in a grid and hands back the chosen
 * row keys in RtValue. The constructor fixes the card type, sort modes and event wiring. A caller
 * then sets SearchSource and related fields and calls SearchThis, which first tries an exact match
 * and then a pattern match, each limited to two rows, and returns at once when exactly one row is
 * found. Otherwise SearchThisAnyWay loads the grid style once through SearchedStyle and
 * LoadSearchSettings and opens the dialog, where typing restarts a 700 ms timer that calls
 * RefreshResults. Settings read once are cached in fields such as _FixFindFields, SearchTable,
 * _SearchTableCols and _ExtraColsSelect, which every statement builder reads. Accepting by button,
 * double-click or Enter goes through AcceptResults, and a BeforeResultsAccepted handler can
 * replace the selection there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedDataControls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedDataControls;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls.EnterDataDalratra
{
    /// <summary>
    /// Search dialog built on XtrForm; callers read the chosen keys from RtValue once SearchThis or
    /// SearchThisAnyWay returns.
    /// </summary>
    public class XtrSearchClass : XtrForm
    {
        /// <summary>
        /// Security filter from the constructor, later passed to DefaultSearchSecurityCondition in
        /// LoadSearchSettings.
        /// </summary>
        CustomSecurityFilter fStructFilter = CustomSecurityFilter.None;

        /// <summary>
        /// Only the initializer assigns this, so SerachTree always returns an empty array.
        /// </summary>
        private TowStringsValue[] ManuTree = new TowStringsValue[0];
        public XtrEnterDataGrid SrcGrid = null;
        /// <summary>
        /// Rows read from SEARCH_PARAMETERS for this style: Value1 is the caption, Value2 the
        /// column key, Value3 the expression; filled lazily by GetSearchTableCols.
        /// </summary>
        List<ThreeStringsValues> SearchTable;
        /// <summary>
        /// Column keys from SEARCH_PARAMETERS; RefreshResults copies these result columns into each
        /// grid row.
        /// </summary>
        List<string> AutoIncludeField = new List<string>();
        /// <summary>
        /// Read only for ItemUnits, where it filters the source by ITEM_ID.
        /// </summary>
        public string SearchForID = "";
        /// <summary>
        /// Comma-separated field list that decides visible grid columns and, after removing extra
        /// columns, the fields the text is matched against.
        /// </summary>
        public string SearchInFields = "";
        string ExtraSearch = "";
        public string SearchSource = "";
        public string GrdNameForSave = "";
        /// <summary>
        /// Key column read from every result row; LoadSearchSettings replaces the default with the
        /// card type's ID field.
        /// </summary>
        string IDFieldName = "ID";
        public ICardType myCardType = ICardType.None;
        CancelEventHandler _BeforeStartSearch;
        public SpCardType CutomNewCard = SpCardType.Normal;
        /// <summary>
        /// True when the card type resolved from database properties differs from the requested
        /// one; this forces the default search source in LoadSearchSettings.
        /// </summary>
        bool IsCodeOrGroup = false;
        public Form MainForm = null;
        /// <summary>
        /// Stays null until a style load reads stored order options; an empty array means none are
        /// stored.
        /// </summary>
        string[] OrderOptions = null;
        /// <summary>
        /// Keys of columns shown in the grid; SearchThis also uses them as the fields of its
        /// exact-match search.
        /// </summary>
        string[] SearchInCols = new string[0];
        string[] DefaultFields = new string[0];
        string SecurityCondition = "";
        string ExtraSearchCondition = "";
        /// <summary>
        /// Result handed back to the caller; stays empty when the dialog closes without an accept.
        /// </summary>
        public string[] RtValue = new string[0];
        /// <summary>
        /// Set only after the first RefreshResults from Load, so the initial query never
        /// auto-closes the dialog on a single row.
        /// </summary>
        bool IsLoaded = false;
        /// <summary>
        /// " Order By ..." suffix built in SearchThisAnyWay from the card type's default order.
        /// </summary>
        string SearchSourceExtraCondition = "";
        /// <summary>
        /// Built on first use by GetLangEx and cached for the life of the dialog.
        /// </summary>
        List<string> LangEx = null;
        /// <summary>
        /// Keeps ApplyLangFields from wrapping the same fields twice.
        /// </summary>
        bool LangFieldsApplied = false;
        /// <summary>
        /// Guards SearchedStyle to one run; while false, GetExtraColsSelect rebuilds its cache on
        /// each call.
        /// </summary>
        bool StyleIsLoaded = false;
        /// <summary>
        /// Loaded on first use by SetColForceLeftToRight.
        /// </summary>
        List<string> RestrictToCol = null;
        SearchDataExtraProperties _OptionsForm = null;
        /// <summary>
        /// TOP limit for interactive searches: 100 unless the SearchNumberEnter setting is 2 or
        /// more.
        /// </summary>
        private int _EnterNumbers = 100;
        /// <summary>
        /// Debounce timer created on the first text change.
        /// </summary>
        private System.Windows.Forms.Timer _NewTimer = null;
        bool _SettingsLoaded = false;
        string _DefaultSearchFields = "";
        List<string> _ExtraCols = new List<string>();
        /// <summary>
        /// Cached SELECT fragment for extra columns; cleared when a column's visibility changes.
        /// </summary>
        string _ExtraColsSelect = "";
        /// <summary>
        /// Cached ", (expr) AS key" fragment built from SearchTable.
        /// </summary>
        string _SearchTableCols = "";
        /// <summary>
        /// Fields the search text is matched against; extra columns are left out when this is
        /// built.
        /// </summary>
        string[] _FixFindFields = new string[0];
        SearchEventsHandler _BeforeResultsAccepted = null;
        /// <summary>
        /// Set by the FormLoaded event; until then sort-combo changes do not query.
        /// </summary>
        bool _FormLoaded = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes each item's Txt, empty ones included, as the result and closes the dialog.
        /// </summary>
        public void AcceptThis(List<StringAndDouble> Rtl)
        {
            List<string> LL = new List<string>();
            foreach (StringAndDouble Rt in Rtl)
                LL.Add(Rt.Txt);
            RtValue = LL.ToArray();
            Close();
        }
        
        /// <summary>
        /// Txt is ignored; only the card type is stored before the empty tree is returned.
        /// </summary>
        public TowStringsValue[] SerachTree(string Txt, ICardType CardTp)
        {
            myCardType = CardTp;
            return ManuTree;
        }

        /// <summary>
        /// Handlers are combined into _BeforeStartSearch under a lock on the instance; SearchThis
        /// invokes the field directly.
        /// </summary>
        public event CancelEventHandler BeforeStartSearch
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _BeforeStartSearch = (CancelEventHandler)System.Delegate.Combine(_BeforeStartSearch, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _BeforeStartSearch = (CancelEventHandler)System.Delegate.Remove(_BeforeStartSearch, value); }
        }

        /// <summary>
        /// Maps SearchFor to its stored card type and restores the saved text-match mode. The
        /// stored value is one-based: 3 selects index 2, while 0 or 1 leaves index 0.
        /// </summary>
        public XtrSearchClass(Form SearshInForm, ICardType SearchFor, string FormKey, string ExtraCondition, CustomSecurityFilter mFilter)
        {
            InitializeComponent();
            fStructFilter = mFilter;
            MainForm = SearshInForm;
            CutomNewCard = Statics.TempSpCardType;
            btCancel.Image = ProgramResource.BtCancel;
            btAccept.Image = ProgramResource.BtAccept;
            btNew.Image = ProgramResource.BtNew;
            // Quotes the current group and user into the condition, so "X = @@User" becomes "X =
            // '<current user>'".
            ExtraSearch = StatementsTools.Replace(StatementsTools.Replace(ExtraCondition, "@@Group", "'" + Statics.CurrentGroup + "'"), "@@User", "'" + Statics.CurrentUser + "'");
            cbSortedBy.AddItem("@Normal_Order");
            cbSortedBy.AddItem("@Only_Start_Of_Word");
            cbSortedBy.AddItem("@Only_End_Of_Word");
            cbSortedBy.AddItem("@Conatains_The_Word");
            myCardType = Dalratra.Classes.DatabaseValues.GetCardTypeByDBProperties(SearchFor);
            int SortedIndex = DatabaseProperties.GeneralProperties.GetInt("SearchSortedBy_" + ((int)myCardType).ToString()) - 1;
            if (SortedIndex > 0) cbSortedBy.SelectedIndex = SortedIndex;
            else cbSortedBy.SelectedIndex = 0;
            // Compared after the mapping above, so any remapped card type counts as a code or
            // group search.
            IsCodeOrGroup = myCardType != SearchFor;
            CustomizeStyleLoaded += new EventHandler(Customize_StyleLoaded);
            CustomizeStyleSaved += new EventHandler(Customize_StyleSaved);
            // The empty handler keeps _BeforeStartSearch non-null, which SearchThis relies on when
            // it invokes the delegate directly.
            BeforeStartSearch += new CancelEventHandler(XtrSearchClass_BeforeStartSearch);
            xGrdSearch.AutoSetColWidth = true;
            xGrdSearch.DefaultRow.Sortable = true;
            // Load runs the first query, so results are already there when the dialog appears.
            Load += new EventHandler(XtrSearchClass_Load);
            FormClosed += new FormClosedEventHandler(XtrSearchClass_FormClosed);
        }

        private void XtrSearchClass_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops a pending debounce tick so no query runs after the dialog has closed.
            if (_NewTimer != null) _NewTimer.Stop();
        }
        /// <summary>
        /// Runs the initial query before setting IsLoaded, which keeps a single-row result in the
        /// grid instead of closing the dialog.
        /// </summary>
        private void XtrSearchClass_Load(object sender, EventArgs e)
        {
            RefreshResults();
            IsLoaded = true;
        }
        private void XtrSearchClass_BeforeStartSearch(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Joins _FixFindFields with commas, e.g. NAME and CODE give "NAME,CODE"; returns "" when
        /// the array is empty.
        /// </summary>
        private string GetFindFieldsText()
        {
            string FieldsText = "";
            foreach (string FieldName in _FixFindFields)
            {
                if (FieldsText.Length > 0) FieldsText += ",";
                FieldsText += FieldName;
            }
            return FieldsText;
        }

        /// <summary>
        /// Saves the current find fields under the style name plus "Search_For_ID"; an empty list
        /// is not written, so a stored list is never cleared here.
        /// </summary>
        private void Customize_StyleSaved(object sender, EventArgs e)
        {
            string FieldsText = GetFindFieldsText();
            if (FieldsText.Length > 0)
            {
                SearchInFields = FieldsText;
                DatabaseProperties.SetOptionValue(ThisStyleName() + "Search_For_ID", SearchInFields);
            }
        }

        /// <summary>
        /// Style key: SearchSource cut before its first apostrophe, e.g. "ITEMS WHERE T='A'" gives
        /// "ITEMS WHERE T=". With UseOnlyAccessibleRows set and a MainForm, "_" and the form name
        /// are appended.
        /// </summary>
        private string ThisStyleName()
        {
            string StyleText = SearchSource;
            if (StyleText.IndexOf("'") > -1) StyleText = StyleText.Remove(StyleText.IndexOf("'"));
            if (MainForm != null && DatabaseProperties.GeneralProperties.GetBoolean("UseOnlyAccessibleRows")) StyleText = StyleText + "_" + MainForm.Name;
            return StyleText;
        }

        /// <summary>
        /// Reads stored order options for this style and builds the options form once when any
        /// exist.
        /// </summary>
        private void Customize_StyleLoaded(object sender, EventArgs e)
        {
            string Options = DatabaseProperties.GeneralProperties.GetText(ThisStyleName() + "OrderOptions_");
            if (Options.Trim().Length > 0)
            {
                OrderOptions = Options.Split(',');
                LoadOptionsForm(OrderOptions);
            }
            else OrderOptions = new string[0];
        }
        /// <summary>
        /// Raised by the base form; enables refresh on sort-combo changes.
        /// </summary>
        private void XtrSearchClass_FormLoaded(object sender, EventArgs e)
        {
            _FormLoaded = true;
        }
        /// <summary>
        /// Returns a fragment starting with " AND ". Security "A=1" and s "B=2" give " AND (A=1)
        /// AND (B=2)"; only s gives " AND (B=2)"; only security gives " AND A=1"; neither gives "".
        /// </summary>
        private string AddSecurityCondition(string s)
        {
            string r = "";
            if (SecurityCondition.Length > 0)
            {
                if (s.Length > 0) r = " AND " + "(" + SecurityCondition + ") AND (" + s + ")";
                else r = " AND " + SecurityCondition;
            }
            else
            {
                if (s.Length > 0) r = " AND " + "(" + s + ")";
                else r = "";
            }
            return r;
        }

        /// <summary>
        /// AGENT_ID is added only for employee and agent card types and only when
        /// SearchForAllInAgents is set; the list is cached, so later card type changes are not
        /// reflected.
        /// </summary>
        private List<string> GetLangEx()
        {
            if (LangEx == null)
            {
                LangEx = new List<string>();
                if (DatabaseProperties.GeneralProperties.GetBoolean("SearchForAllInAgents"))
                {
                    ICardType t = myCardType;
                    switch (t)
                    {
                        case ICardType.Employees:
                        case ICardType.AgentsCards:
                        case ICardType.AllAgents:
                            LangEx.Add("AGENT_ID");
                            break;
                    }
                }
            }
            return LangEx;
        }

        private bool HasLangEx()
        {
            return GetLangEx().Count > 0;
        }
        /// <summary>
        /// Wraps each find field listed in LangEx, compared in upper case, as IsArabic(field); e.g.
        /// agent_id becomes IsArabic(agent_id). Runs at most once.
        /// </summary>
        private void ApplyLangFields()
        {
            if ((HasLangEx() == false) || (LangFieldsApplied)) return;
            List<string> lla = new List<string>();
            foreach (string ll in _FixFindFields)
            {
                if (GetLangEx().IndexOf(ll.ToUpper()) > -1)
                    lla.Add("IsArabic(" + ll + ")");
                else lla.Add(ll);
            }
            _FixFindFields = lla.ToArray();
            LangFieldsApplied = true;
        }
        /// <summary>
        /// One-time grid setup: loads settings if needed and names the grid so its saved style and
        /// field list are found. Name precedence is GrdNameForSave, then ThisStyleName, then
        /// SearchSource, each plus "Search_For_ID".
        /// </summary>
        private void SearchedStyle(string FrmKy)
        {
            if (StyleIsLoaded) return;
            StyleIsLoaded = true;
            xGrdSearch.WindowKey = FrmKy;

            if (!_SettingsLoaded)
                LoadSearchSettings();
            if (GrdNameForSave.Length > 0)
            {
                xGrdSearch.Name = GrdNameForSave + "Search_For_ID";
            }
            else if (ThisStyleName().Length > 0)
                xGrdSearch.Name = ThisStyleName() + "Search_For_ID";
            else
            {
                // Only a "Select-" found after the first character takes the substring; the name
                // then starts at "Select-".
                if (SearchSource.IndexOf("Select-") > 0) xGrdSearch.Name = SearchSource.Substring(SearchSource.IndexOf("Select-")) + "Search_For_ID";
                else xGrdSearch.Name = SearchSource + "Search_For_ID";
            }
            // StyleName is always derived from SearchSource, independent of the grid name chosen
            // above.
            StyleName = SearchSource + "Search_For_ID";
            string SearchSort = DatabaseProperties.GetOptionValue(xGrdSearch.Name);
            // A field list saved under the grid name replaces the one from LoadSearchSettings
            // before the columns are created.
            if (SearchSort.Length > 0) SetSearchInFields(SearchSort);
            string s = "";
            // Entry 0 stands for default order; GetSearchStatement adds an Order By only for
            // entries above 0, whose value is the field name.
            drpSortedBy.AddItem(null, "(" + Term("DefaultOrder") + ")", null);
            foreach (string FieldName in DefaultFields)
            {
                s = ProgramLanguage.Term(Translator.ReplaceTerm(FieldName));
                // Every default field gets a column, but only those in SearchInCols are visible.
                xGrdSearch.Cols.Add(FieldName, s).Visible = Functions.KeyExist(FieldName, SearchInCols);

                drpSortedBy.AddItem(FieldName, s, null);
                SetColForceLeftToRight(FieldName);
            }
            string fieldNameFromQuery;
            foreach (string ExtraCol in _ExtraCols)
            {
                fieldNameFromQuery = StatementsTools.GetFieldNameFromQuery(ExtraCol);
                iGCol NewCol = xGrdSearch.Cols.Add(fieldNameFromQuery, ProgramLanguage.Term(Translator.ReplaceTerm(fieldNameFromQuery)));
                // An extra column that is a plain field name, with no expression or alias, gets
                // the program's numeric value format.
                if (fieldNameFromQuery == ExtraCol) NewCol.CellStyle.FormatString = "{0:" + DatabaseProperties.ValuesFormat + "}";
                NewCol.Visible = Functions.KeyExist(ExtraCol, SearchInCols);
            }
            // Applies the saved grid style only after all columns exist.
            xGrdSearch.LoadStyle();
        }

        /// <summary>
        /// Opens the interactive dialog and returns RtValue after it closes. The typed text is
        /// shown with "%" replaced by spaces.
        /// </summary>
        public string[] SearchThisAnyWay(string Txt, bool MultiSelect, string FrmKy)
        {
            _EnterNumbers = (int)DatabaseProperties.GeneralProperties.GetNumber("SearchNumberEnter");
            // Values below 2, including a missing setting read as 0, fall back to 100 rows.
            if (_EnterNumbers < 2) _EnterNumbers = 100;

            SearchedStyle(FrmKy);
            txSearchInFindText.Text = Txt.Replace("%", " ");

            if (MultiSelect) xGrdSearch.SelectionMode = iGSelectionMode.MultiExtended;
            SearchSourceExtraCondition = "";
            // The default order is added only when SearchSource has no "(", e.g. default fields
            // NAME and CODE give " Order By NAME,CODE".
            if (SearchSource.IndexOf("(") < 0)
            {
                foreach (string OrderField in DatabaseValues.DefaultSearchOrder(myCardType))
                {
                    if (SearchSourceExtraCondition.Length > 1) SearchSourceExtraCondition += ",";
                    SearchSourceExtraCondition += OrderField;
                }
                if (SearchSourceExtraCondition.Length > 1)
                    SearchSourceExtraCondition = " Order By " + SearchSourceExtraCondition;
            }
            // The text and menu handlers are attached here, after the text is set, so the
            // assignment above does not start the debounce timer.
            txSearchInFindText.TextChanged += new EventHandler(txSearchInFindText_TextChanged);
            txSearchInFindText.KeyDown += new KeyEventHandler(txSearchInFindText_KeyDown);
            MnCostomize.Click += new EventHandler(MnCostomize_Click);
            
            // Blocks until the dialog closes; the Load handler runs the first query meanwhile.
            ShowMeAsDialog();
            return RtValue;
        }

        /// <summary>
        /// Columns on the card type's language-exception list are shown left to right.
        /// </summary>
        private void SetColForceLeftToRight(string ColName)
        {
            if (RestrictToCol == null) RestrictToCol = DatabaseValues.GetLangExeptionsFields(myCardType);
            if (RestrictToCol.IndexOf(ColName) >= 0)
            {
                xGrdSearch.SetColForceLeftToRight(ColName);
            }
        }

        /// <summary>
        /// Lets the user choose find fields, extra parameter columns and order options. Visible
        /// columns are passed with their width and whether they are currently searched.
        /// </summary>
        private void MnCostomize_Click(object sender, EventArgs e)
        {
            List<TowStringsIntBoolean> Sel = new List<TowStringsIntBoolean>();
            foreach (iGCol mygrdCol in xGrdSearch.Cols)
            {
                if (mygrdCol.Visible)
                    Sel.Add(new TowStringsIntBoolean(mygrdCol.Key, Functions.CString(mygrdCol.Width), IsInArray(_FixFindFields, mygrdCol.Key)));

            }
            List<TowStringsValue> IList = new List<TowStringsValue>();
            if (!Functions.NoText(SearchTable))
            {
                foreach (ThreeStringsValues SearchTableRow in SearchTable)
                    IList.Add(new TowStringsValue(SearchTableRow.Value1, SearchTableRow.Value3));
            }
            SeletcedFindRows FrmSrcSeletcedFindRows = new FrmSetFindInFields().ShowMe(Sel, SearchSource, IList, myCardType, OrderOptions);
            // The chosen rows become the new find fields immediately; they are saved to the
            // database only when the style is saved.
            _FixFindFields = FrmSrcSeletcedFindRows.SelectedRows.ToArray();
            // Deletes every parameter row for this style before inserting the new set, so the set
            // is replaced rather than merged. SearchTable is not reloaded, so new rows take effect
            // in a new dialog instance.
            Functions.ExcuteThis("DELETE FROM SEARCH_PARAMETERS WHERE USER_NAME = '" + ThisStyleName() + "'");
            if (FrmSrcSeletcedFindRows.ExtraFields.Count > 0)
            {
                // Each row stores caption, position and expression, with single quotes doubled.
                for (int uuN = 0; uuN < FrmSrcSeletcedFindRows.ExtraFields.Count; uuN++)
                    Functions.InsertValues(94, "SEARCH_PARAMETERS", "'" + ThisStyleName() + "','" +
                            (FrmSrcSeletcedFindRows.ExtraFields[uuN].Value1 + "").Replace("'", "''") + "'," +
                            uuN.ToString("0") + ",'" +
                            (FrmSrcSeletcedFindRows.ExtraFields[uuN].Value2 + "").Replace("'", "''") + "'", true);
            }
            // A null options result clears the stored order options for this style.
            if (FrmSrcSeletcedFindRows.ExtraOptions != null)
            {
                LoadOptionsForm(FrmSrcSeletcedFindRows.ExtraOptions.ToArray());
                string Option = "";
                foreach (string OptionsRow in FrmSrcSeletcedFindRows.ExtraOptions)
                {
                    if (Option.Length > 0) Option = Option + ",";
                    Option = Option + OptionsRow;
                }
                DatabaseProperties.GeneralProperties.SetText(ThisStyleName() + "OrderOptions_", Option);
            }
            else
                DatabaseProperties.GeneralProperties.SetText(ThisStyleName() + "OrderOptions_", "");
        }

        /// <summary>
        /// The options form is created once; later calls with other options do nothing.
        /// </summary>
        private void LoadOptionsForm(string[] V)
        {
            if (_OptionsForm == null)
            {
                _OptionsForm = new SearchDataExtraProperties(this, V);
                _OptionsForm.LoadOptions();
            }
        }
        /// <summary>
        /// Case-insensitive, trimmed comparison; e.g. " name" matches "NAME".
        /// </summary>
        private bool IsInArray(string[] Arr, string TXT)
        {
            TXT = TXT.ToUpper().Trim();
            foreach (string ArrItem in Arr)
            {
                if (ArrItem.ToUpper().Trim() == TXT) return true;
            }
            return false;
        }
        /// <summary>
        /// Up and Down in the text box move the grid's current row by one, stopping at the first
        /// and last rows; with no current row either key selects the first row.
        /// </summary>
        private void txSearchInFindText_KeyDown(object sender, KeyEventArgs e)
        {
            if (xGrdSearch.Rows.Count > 0)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (xGrdSearch.CurRow == null)
                            xGrdSearch.CurRow = xGrdSearch.Rows[0];
                        else
                        {
                            if (xGrdSearch.CurRow.Index > 0)
                                xGrdSearch.CurRow = xGrdSearch.Rows[xGrdSearch.CurRow.Index - 1];
                        }
                        break;
                    case Keys.Down:
                        if (xGrdSearch.CurRow == null)
                            xGrdSearch.CurRow = xGrdSearch.Rows[0];
                        else
                        {
                            if (xGrdSearch.CurRow.Index < xGrdSearch.Rows.Count - 1)
                                xGrdSearch.CurRow = xGrdSearch.Rows[xGrdSearch.CurRow.Index + 1];
                        }
                        break;
                }
            }
        }
        private void txSearchInFindText_TextChanged(object sender, EventArgs e)
        {
            RestartSearchTimer();
        }

        /// <summary>
        /// Each change restarts the 700 ms countdown, so a query runs only once typing pauses that
        /// long.
        /// </summary>
        private void RestartSearchTimer()
        {
            if (_NewTimer == null)
            {
                _NewTimer = new System.Windows.Forms.Timer();
                _NewTimer.Tick += new EventHandler(NewTimer_Tick);
                _NewTimer.Interval = 700;
            }
            _NewTimer.Stop();
            _NewTimer.Start();
        }

        /// <summary>
        /// Stopping first makes each pause run one query, not one every 700 ms.
        /// </summary>
        private void NewTimer_Tick(object sender, EventArgs e)
        {
            _NewTimer.Stop();
            RefreshResults();
        }

        /// <summary>
        /// Exact-match statement used by SearchThis. Without parameter columns, the condition is
        /// passed to AddExtraConditions; with them, the extra conditions come first, then " AND "
        /// and the condition, plus the stores fragment for non-admin users.
        /// </summary>
        private string GetEqualSearchStatement(string ThisText, int SerachTop, string[] Fields)
        {
            string Statement = AddSecurityCondition(Functions.SearchEqualFields(ThisText, Fields));
            string StoresCondition = "";
            switch (myCardType)
            {
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                    if (!Statics.IsAdminGroup)
                    {
                        // The fragment is added only when neither the default fields nor the
                        // extra-column select already contain "(AllowAll=1)" past position 0.
                        if (_DefaultSearchFields.ToUpper().IndexOf("(AllowAll=1)") < 1 && GetExtraColsSelect().ToUpper().IndexOf("(AllowAll=1)") < 1) StoresCondition = " SC.{AllowAll=1} AND ";
                    }
                    break;
                default:
                    break;
            }

            if (Functions.NoText(GetSearchTableCols()))
                Statement = "SELECT TOP " + SerachTop.ToString() + " " + GetIDFields() + (_DefaultSearchFields.Length > 0 ? "," + _DefaultSearchFields : "") + GetExtraColsSelect() + GetSearchTableCols() + " FROM ( " + SearchSource + " " + AddExtraConditions(Statement);
            else
                Statement = "SELECT TOP " + SerachTop.ToString() + " " + GetIDFields() + (_DefaultSearchFields.Length > 0 ? "," + _DefaultSearchFields : "") + GetExtraColsSelect() + StoresCondition + GetSearchTableCols() + " FROM ( " + SearchSource + " " + AddExtraConditions("") + " AND " + Statement;
            Statement = Statement + " " + SearchSourceExtraCondition;
            // @@SearchText becomes a Unicode literal with quotes doubled, e.g. O'Neil gives
            // N'O''Neil'.
            Statement = Statement.Replace("@@SearchText", "N'" + ThisText.Replace("'", "''") + "'");
            return Statement;
        }

        /// <summary>
        /// Adds the card type's code column after the ID field, e.g. Items gives "ID,CODE" and
        /// agents give "ID,AGENT_CODE" when the ID field is ID.
        /// </summary>
        private string GetIDFields()
        {
            string IDFields = IDFieldName;
            switch (myCardType)
            {
                case ICardType.CostCenters:
                case ICardType.Branches:
                case ICardType.Projects:
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.Items:
                case ICardType.AllAccounts:
                case ICardType.CostCentersNormal:
                case ICardType.ProjectsNormal:
                case ICardType.BranchesNormal:
                case ICardType.CostCentersAllWithMain:
                case ICardType.ProjectsAllWithMain:
                case ICardType.BranchesAllWithMain:
                    IDFields = IDFields + ",CODE";
                    break;
                case ICardType.Employees:
                case ICardType.AgentsCards:
                case ICardType.AllAgents:
                    IDFields = IDFields + ",AGENT_CODE";
                    break;
                case ICardType.MunefactureMethod:
                case ICardType.AllOperationsBills:
                    IDFields = IDFields + " SC.{AllowAll=1} AND ";
                    break;
            }
            return IDFields;
        }

        /// <summary>
        /// Pattern statement for SearchThis and RefreshResults. The match-mode index selects the
        /// helper: 1 SearchCasecateFields, 2 SearchStartOfFields, 3 SearchEndOfFields, any other
        /// value SearchRandomFields.
        /// </summary>
        private string GetSearchStatement(string SearchText, int SearchTop)
        {
            // The text is converted with ToSimilar, and the find fields wrapped, before any
            // condition is built, so both use the same form.
            if (HasLangEx()) SearchText = Functions.ToSimilar(SearchText);
            ApplyLangFields();
            string Condition = "";
            switch (cbSortedBy.SelectedIndex)
            {
                case 1:
                    Condition = AddSecurityCondition(Functions.SearchCasecateFields(SearchText, _FixFindFields));
                    break;
                case 2:
                    Condition = AddSecurityCondition(Functions.SearchStartOfFields(SearchText, _FixFindFields));
                    break;
                case 3:
                    Condition = AddSecurityCondition(Functions.SearchEndOfFields(SearchText, _FixFindFields));
                    break;
                default:
                    Condition = AddSecurityCondition(Functions.SearchRandomFields(SearchText, _FixFindFields));
                    break;
            }

            // A limit of 0 or less drops TOP and returns all matching rows.
            string TopDes = SearchTop > 0 ? " TOP " + SearchTop.ToString() : "";
            if (Functions.NoText(GetSearchTableCols()))
                Condition = "SELECT " + TopDes + " " + GetIDFields() + (_DefaultSearchFields.Length > 0 ? "," + _DefaultSearchFields : "") + GetExtraColsSelect() + GetSearchTableCols() + " FROM ( " + SearchSource + " " + AddExtraConditions(Condition);
            else
            {
                string StoresCondition = "";
                switch (myCardType)
                {
                    case ICardType.Stores:
                    case ICardType.StoresNormal:
                    case ICardType.StoresAllWithMain:
                        if (!Statics.IsAdminGroup)
                        {
                            if (_DefaultSearchFields.ToUpper().IndexOf("(AllowAll=1)") < 1 && GetExtraColsSelect().ToUpper().IndexOf("(AllowAll=1)") < 1) StoresCondition = " SC.{AllowAll=1} AND ";
                        }
                        break;
                }
                Condition = "SELECT " + TopDes + " " + GetIDFields() + (_DefaultSearchFields.Length > 0 ? "," + _DefaultSearchFields : "") + GetExtraColsSelect() + StoresCondition + GetSearchTableCols() + " FROM ( " + SearchSource + " " + AddExtraConditions("") + " AND " + Condition;
            }
            // A chosen sort field wins; otherwise the default order is added only when
            // SearchOrderByDefault is set.
            if (drpSortedBy.SelectedIndex > 0) Condition = Condition + " Order By " + drpSortedBy.Value;
            else if (DatabaseProperties.GeneralProperties.GetBoolean("SearchOrderByDefault")) Condition = Condition + " " + SearchSourceExtraCondition;
            Condition = Condition.Replace("@@SearchText", "N'" + SearchText.Replace("'", "''") + "'");
            return Condition;
        }

        /// <summary>
        /// Appends ExtraSearch, resolved by GetNetStatement against the last search form, then
        /// ExtraSearchCondition, each as " AND (...)". An empty input with ExtraSearchCondition
        /// "X=1" gives " AND (X=1)".
        /// </summary>
        private string AddExtraConditions(string myID)
        {
            if ((ExtraSearch.Length > 0))
            {
                if (myID.Length > 0)
                    myID = myID + " AND (" + ControlsLibraries.GetNetStatement(ExtraSearch, Statics.LastSearchInForm) + ")";
                else
                    myID = " AND (" + ControlsLibraries.GetNetStatement(ExtraSearch, Statics.LastSearchInForm) + ")";
            }
            if ((ExtraSearchCondition.Length > 0))
            {
                if (myID.Length > 0)
                    myID = myID + " AND (" + ExtraSearchCondition + ")";
                else
                    myID = " AND (" + ExtraSearchCondition + ")";
            }
            return myID;
        }

        /// <summary>
        /// Runs the pattern search with the interactive row limit. After load, a single match
        /// closes the dialog with its ID; otherwise the grid is refilled and the first row made
        /// current.
        /// </summary>
        private void RefreshResults()
        {
            DataTable ResultTable;
            string Statement = GetSearchStatement(txSearchInFindText.Text, _EnterNumbers);
            ResultTable = Functions.GetTable(Statement, DataAccessingType.SearchData);
            if (ResultTable != null && IsLoaded && ResultTable.Rows.Count == 1)
            {
                RtValue = new string[] { Functions.CString(ResultTable.Rows[0][IDFieldName]) };
                Close();
            }
            else
            {
                xGrdSearch.Rows.Clear();
                // The grid is cleared before this check, so a failed query leaves it empty.
                if (ResultTable == null) return;
                string FieldName = "";
                for (int RIndex = 0; RIndex < ResultTable.Rows.Count; RIndex++)
                {
                    iGRow NewRow = xGrdSearch.Rows.Add();
                    // Row keys hold the ID value, which AcceptResults returns.
                    NewRow.Key = Functions.CString(ResultTable.Rows[RIndex][IDFieldName]);
                    foreach (string ColName in DefaultFields)
                        NewRow.Cells[ColName].Value = ResultTable.Rows[RIndex][ColName];
                    // Extra columns are read by alias name, and each is in the result either as
                    // its expression or as NULL.
                    foreach (string ExtraCol in _ExtraCols)
                    {
                        FieldName = StatementsTools.GetFieldNameFromQuery(ExtraCol);
                        NewRow.Cells[FieldName].Value = ResultTable.Rows[RIndex][FieldName];
                    }
                    foreach (string ColName in AutoIncludeField)
                        NewRow.Cells[ColName].Value = ResultTable.Rows[RIndex][ColName];
                }
                if (ResultTable.Rows.Count > 0) xGrdSearch.CurRow = xGrdSearch.Rows[0];
            }
        }

        /// <summary>
        /// Tries to resolve Txt without showing the dialog. TOP 2 is enough to tell exactly one
        /// match from several.
        /// </summary>
        public string[] SearchThis(string Txt, bool MultiSelect, string FrmKy)
        {
            SearchedStyle(FrmKy);
            string[] Values = new string[0];
            string searchStatement = GetEqualSearchStatement(Txt, 2, SearchInCols);
            DataTable ResultTable = Functions.GetTable(searchStatement, DataAccessingType.SearchData);
            // A failed exact query returns an empty array without trying the other searches.
            if (ResultTable == null) return new string[0];
            if (ResultTable.Rows.Count == 1)
            {
                string[] Found = new string[1];
                Found[0] = Functions.CString(ResultTable.Rows[0][IDFieldName]);
                Values = Found;
                return Values;
            }
            CancelEventArgs CancelArgs = new CancelEventArgs();
            _BeforeStartSearch.Invoke(null, CancelArgs);
            // A cancelling handler gives a one-element array holding an empty string.
            if (CancelArgs.Cancel)
            {
                Close();
                string[] Found = new string[1];
                Found[0] = "";
                RtValue = Found;
                return RtValue;
            }
            searchStatement = GetSearchStatement(Txt, 2);
            ResultTable = Functions.GetTable(searchStatement, DataAccessingType.SearchData);
            if (ResultTable != null && ResultTable.Rows.Count == 1)
            {
                string[] Found = new string[1];
                Found[0] = Functions.CString(ResultTable.Rows[0][IDFieldName]);
                Values = Found;
                return Values;
            }
            // Neither search gave exactly one row, so the interactive dialog decides.
            return SearchThisAnyWay(Txt, MultiSelect, FrmKy);
        }

        /// <summary>
        /// Loads SEARCH_PARAMETERS rows for this style when SearchTable holds none yet. Each row
        /// adds a 125-wide grid column and an auto-included field. Each also adds ",
        /// (&lt;command&gt;) AS &lt;CODE&gt;" to the select.
        /// </summary>
        private string GetSearchTableCols()
        {
            if (Functions.NoText(SearchTable))
            {
                TBReader Reader = Functions.GetTBReader("SELECT * FROM SEARCH_PARAMETERS WHERE USER_NAME = '" + ThisStyleName() + "'", DataAccessingType.ReadData);
                SearchTable = new List<ThreeStringsValues>();
                while (Reader.Read())
                {
                    SearchTable.Add(new ThreeStringsValues(Reader.GetString("A1"), Reader.GetString("CODE"), Reader.GetString("A2")));
                    xGrdSearch.Cols.Add(Reader.GetString("CODE"), Reader.GetString("A1"), 125);
                    AutoIncludeField.Add(Reader.GetString("CODE"));
                }
                _SearchTableCols = "";
                foreach (ThreeStringsValues SearchTableRow in SearchTable)
                {
                    _SearchTableCols = _SearchTableCols + ", (" + StatementsTools.GetCommand(SearchTableRow.Value3, MainForm) + ") AS " + SearchTableRow.Value2;
                }
            }
            return _SearchTableCols;
        }

        /// <summary>
        /// Rebuilds while the style is not loaded, or when the cache is under 3 characters and the
        /// grid has columns (&amp;&amp; binds before ||). Visible extra columns are selected as
        /// written, hidden ones as NULL under their alias, e.g. hidden "SUM(X) AS TOTAL" gives
        /// ",NULL AS TOTAL". Every extra column therefore stays in the result for RefreshResults.
        /// </summary>
        private string GetExtraColsSelect()
        {
            if (!StyleIsLoaded || _ExtraColsSelect.Length < 3 && xGrdSearch.Cols.Count > 0)
            {
                _ExtraColsSelect = "";
                string ColKey;
                foreach (string ExtraCol in _ExtraCols)
                {
                    ColKey = ExtraCol;
                    if (ExtraCol.ToUpper().IndexOf(" AS ") > 0) ColKey = ExtraCol.Substring(ExtraCol.ToUpper().IndexOf(" AS ") + 4);
                    if (xGrdSearch.Cols.KeyExists(ColKey) && xGrdSearch.Cols[ColKey].Visible)
                        _ExtraColsSelect = _ExtraColsSelect + "," + ExtraCol;
                    else if (ExtraCol.ToUpper().IndexOf(" AS ") > 0)
                        _ExtraColsSelect = _ExtraColsSelect + ",NULL AS " + ColKey;
                    else
                        _ExtraColsSelect = _ExtraColsSelect + ",NULL AS " + ExtraCol;
                }
            }
            return _ExtraColsSelect;
        }

        /// <summary>
        /// Reads the card type's search settings once and sets the source, ID field, security
        /// condition, visible fields and find fields.
        /// </summary>
        private void LoadSearchSettings()
        {
            ExtraSearchCondition = DatabaseValues.GetSearchExtraCondition(myCardType);
            _DefaultSearchFields = DatabaseValues.DefaultSearchFields(myCardType);
            string ExtraColsText = DatabaseValues.SearchExtraCols(myCardType);
            // Commas separate extra columns, and ";" inside one becomes ",", e.g. "ISNULL(A;0) AS
            // B" gives "ISNULL(A,0) AS B".
            if (ExtraColsText.Length > 2)
            {
                foreach (string ExtraCol in ExtraColsText.Split(','))
                    _ExtraCols.Add(ExtraCol.Replace(";", ","));
            }
            if (IsCodeOrGroup || Functions.NoText(SearchSource)) SearchSource = DatabaseValues.DefaultSearchSource(myCardType);
            switch (myCardType)
            {
                case ICardType.ItemUnits:
                    // The grid name is taken before the ITEM_ID filter is appended, so saved
                    // styles do not depend on the item.
                    GrdNameForSave = SearchSource;
                    SearchSource = SearchSource + " WHERE ITEM_ID = '" + SearchForID.Replace("'", "''") + "'";
                    break;
                case ICardType.Templates:
                    SearchInFields = _DefaultSearchFields;
                    break;
                default:
                    if (SearchSource.IndexOf("Select-") > 0)
                    {
                        string SourceName = SearchSource.Substring(SearchSource.IndexOf("Select-"));
                        SearchInFields = DatabaseProperties.GetOptionValue(SourceName + "Search_For_ID");
                    }
                    else
                    {
                        SearchInFields = DatabaseProperties.GetOptionValue(SearchSource + "Search_For_ID");
                        // A stored value containing "SELECT " is cleared in the database and
                        // ignored.
                        if (SearchInFields.ToUpper().Contains("SELECT "))
                        {
                            DatabaseProperties.SetOptionValue(SearchSource + "Search_For_ID", "");
                            SearchInFields = "";
                        }
                    }
                    break;
            }
            IDFieldName = DatabaseValues.DefaultCardIDField(myCardType);
            SecurityCondition = DatabaseValues.DefaultSearchSecurityCondition(myCardType, fStructFilter);
            btNew.Visible = DatabaseValues.SearchAllowAddNew(myCardType);
            DefaultFields = _DefaultSearchFields.Split(',');
            // A list shorter than 4 characters falls back to the card type's default search
            // fields.
            if (SearchInFields.Length < 4)
            {
                SearchInFields = DatabaseValues.DefaultSearchInFields(myCardType, _DefaultSearchFields);
            }
            SearchInCols = StatementsTools.SplitByComma(SearchInFields).ToArray();
            List<string> FindFields = new List<string>();
            foreach (string FieldName in SearchInCols)
            {
                if (_ExtraCols.IndexOf(FieldName) < 0) FindFields.Add(FieldName);
            }
            _FixFindFields = FindFields.ToArray();
            // The leading space is added after DefaultFields is split, so column names stay
            // unchanged; statements add this text after a comma.
            _DefaultSearchFields = " " + _DefaultSearchFields;
            _SettingsLoaded = true;
        }

        /// <summary>
        /// Applies a saved field list with a plain comma split, leaving extra columns out of the
        /// find fields.
        /// </summary>
        private void SetSearchInFields(string Fields)
        {
            SearchInFields = Fields;
            SearchInCols = SearchInFields.Split(',');
            List<string> FindFields = new List<string>();
            foreach (string FieldName in SearchInCols)
            {
                if (_ExtraCols.IndexOf(FieldName) < 0) FindFields.Add(FieldName);
            }
            _FixFindFields = FindFields.ToArray();
        }

        /// <summary>
        /// Clears the extra-column cache so the next statement reflects visibility, then makes the
        /// visible non-extra columns the new SearchInCols. This is skipped when there are none or
        /// the first key is empty.
        /// </summary>
        private void xGrdSearch_ColVisibleChanged(object sender, ColEventArgs e)
        {
            _ExtraColsSelect = "";
            List<string> mCfg = new List<string>();
            for (int ColIndex = 0; ColIndex < xGrdSearch.Cols.Count; ColIndex++)
            {
                if (xGrdSearch.Cols[ColIndex].Visible == true)
                {
                    if (_ExtraCols.IndexOf(xGrdSearch.Cols[ColIndex].Key.Trim()) < 0)
                        mCfg.Add(Functions.CString(xGrdSearch.Cols[ColIndex].Key));
                }
            }
            if (mCfg.Count > 0)
            {
                if (mCfg[0].Length > 0)
                    SearchInCols = mCfg.ToArray();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, text box, three buttons and two combos and wires their events. btAccept
        /// and btCancel are the form's Accept and Cancel buttons, so Enter and Escape trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.xGrdSearch = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.txSearchInFindText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.btCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btAccept = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btNew = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.cbSortedBy = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
            this.drpSortedBy = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrdSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // xGrdSearch
            // 
            this.xGrdSearch.AllowUserToSortData = true;
            this.xGrdSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xGrdSearch.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.xGrdSearch.SelCellsBackColorNoFocus = System.Drawing.SystemColors.Highlight;
            this.xGrdSearch.DefaultRow.Height = 23;
            this.xGrdSearch.Font = new System.Drawing.Font("Courier New", 8.5F);
            this.xGrdSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xGrdSearch.Header.Height = 20;
            this.xGrdSearch.Location = new System.Drawing.Point(5, 5);
            this.xGrdSearch.Name = "xGrdSearch";
            this.xGrdSearch.ReadOnly = true;
            this.xGrdSearch.RowMode = true;
            this.xGrdSearch.SelCellsBackColor = System.Drawing.SystemColors.Highlight;
            this.xGrdSearch.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.xGrdSearch.Size = new System.Drawing.Size(626, 276);
            this.xGrdSearch.StaySorted = true;
            this.xGrdSearch.TabIndex = 1;
            this.xGrdSearch.TreeCol = null;
            this.xGrdSearch.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.xGrdSearch.UseProgramStyle = true;
            this.xGrdSearch.WindowKey = "";
            this.xGrdSearch.Word = "";
            this.xGrdSearch.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.xGrdSearch_CellDoubleClick);
            this.xGrdSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xGrdSearch_KeyDown);
            this.xGrdSearch.ColVisibleChanged += new Dalratra.Controls.EnterData.ColEventHandler(this.xGrdSearch_ColVisibleChanged);
            this.xGrdSearch.CurCellChanged += new System.EventHandler(this.evt_CurCellChanged);
            this.xGrdSearch.CurRowChanged += new System.EventHandler(this.evt_CurRowChanged);
            // 
            // txSearchInFindText
            // 
            this.txSearchInFindText.ActivateAltAction = false;
            this.txSearchInFindText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txSearchInFindText.CharsList = "";
            this.txSearchInFindText.ClearOnNew = true;
            this.txSearchInFindText.Field = "Search_Word";
            this.txSearchInFindText.IsNeeded = false;
            this.txSearchInFindText.IsUnique = false;
            this.txSearchInFindText.KeyField = "ID";
            this.txSearchInFindText.LabelWord = "Search_For_ID";
            this.txSearchInFindText.Location = new System.Drawing.Point(10, 292);
            this.txSearchInFindText.MaxLength = 256;
            this.txSearchInFindText.Name = "txSearchInFindText";
            this.txSearchInFindText.RelatedLabel = null;
            this.txSearchInFindText.ReserveWord = "";
            this.txSearchInFindText.SaveInField = "";
            this.txSearchInFindText.Size = new System.Drawing.Size(442, 21);
            this.txSearchInFindText.TabIndex = 0;
            this.txSearchInFindText.TextWidth = 226;
            this.txSearchInFindText.ValueEquation = "";
            this.txSearchInFindText.Word = "Search_For_ID";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Field = "CANCEL";
            this.btCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCancel.Location = new System.Drawing.Point(380, 321);
            this.btCancel.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(119, 30);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.Word = "Cancel";
            this.btCancel.Click += new System.EventHandler(this.evt_Close);
            // 
            // btAccept
            // 
            this.btAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAccept.Field = "ACCEPT";
            this.btAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAccept.Location = new System.Drawing.Point(508, 321);
            this.btAccept.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(119, 30);
            this.btAccept.TabIndex = 2;
            this.btAccept.Text = "Short";
            this.btAccept.Word = "Short";
            this.btAccept.Click += new System.EventHandler(this.btAccept_Click);
            // 
            // btNew
            // 
            this.btNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNew.Field = "NEW";
            this.btNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btNew.Location = new System.Drawing.Point(250, 321);
            this.btNew.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(119, 30);
            this.btNew.TabIndex = 4;
            this.btNew.Text = "Mnufact";
            this.btNew.Word = "Mnufact";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // cbSortedBy
            // 
            this.cbSortedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSortedBy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cbSortedBy.FormattingEnabled = false;
            this.cbSortedBy.IntegralHeight = false;
            this.cbSortedBy.Indexer = null;
            this.cbSortedBy.CharsList = "";
            this.cbSortedBy.IsUniCode = false;
            this.cbSortedBy.Field = "SORTED_BY";
            this.cbSortedBy.LabelWord = "temp26673";
            this.cbSortedBy.Location = new System.Drawing.Point(458, 292);
            this.cbSortedBy.Name = "cbSortedBy";
            this.cbSortedBy.Size = new System.Drawing.Size(169, 21);
            this.cbSortedBy.Sorted = false;
            this.cbSortedBy.TabIndex = 5;
            this.cbSortedBy.TextWidth = 150;
            this.cbSortedBy.Word = "temp26673";
            this.cbSortedBy.SelectedIndexChanged += new System.EventHandler(this.SortedBy_SelectedIndexChanged);
            // 
            // drpSortedBy
            // 
            this.drpSortedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.drpSortedBy.ClearOnNew = false;
            this.drpSortedBy.DataValue = null;
            this.drpSortedBy.DefaultValue = null;
            this.drpSortedBy.DisplayMemberIsTerm = false;
            this.drpSortedBy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.drpSortedBy.FormattingEnabled = false;
            this.drpSortedBy.IntegralHeight = false;
            this.drpSortedBy.Indexer = null;
            this.drpSortedBy.CharsList = "";
            this.drpSortedBy.IsUniCode = false;
            this.drpSortedBy.Field = "ORDER_BY";
            this.drpSortedBy.IsNeeded = false;
            this.drpSortedBy.KeyField = "ID";
            this.drpSortedBy.LabelWord = "RECORD_SEARCH_WORD";
            this.drpSortedBy.Location = new System.Drawing.Point(10, 326);
            this.drpSortedBy.Name = "drpSortedBy";
            this.drpSortedBy.OrderField = "TEXT";
            this.drpSortedBy.ReserveWord = "";
            this.drpSortedBy.SaveInField = "";
            this.drpSortedBy.SearchCondition = "";
            this.drpSortedBy.Size = new System.Drawing.Size(233, 21);
            this.drpSortedBy.Sorted = false;
            this.drpSortedBy.SourceStatement = "";
            this.drpSortedBy.TabIndex = 5;
            this.drpSortedBy.TextWidth = 150;
            this.drpSortedBy.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.drpSortedBy.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.drpSortedBy.Word = "RECORD_SEARCH_WORD";
            this.drpSortedBy.SelectedIndexChanged += new System.EventHandler(this.SortedBy_SelectedIndexChanged);
            // 
            // XtrSearchClass
            // 
            this.AcceptButton = this.btAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(636, 360);
            this.Controls.Add(this.cbSortedBy);
            this.Controls.Add(this.drpSortedBy);
            this.Controls.Add(this.btNew);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.txSearchInFindText);
            this.Controls.Add(this.xGrdSearch);
            this.Font = new System.Drawing.Font("Courier New", 8.5F);
            this.Name = "XtrSearchClass";
            this.Text = "Search_For_ID";
            this.Word = "Search_For_ID";
            this.FormLoaded += new System.EventHandler(this.XtrSearchClass_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrdSearch)).EndInit();
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #region BeforeResultsAccepted
        /// <summary>
        /// Handlers are combined under a lock on the instance; AcceptResults invokes them before
        /// reading the grid.
        /// </summary>
        public event SearchEventsHandler BeforeResultsAccepted
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _BeforeResultsAccepted = (SearchEventsHandler)System.Delegate.Combine(_BeforeResultsAccepted, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _BeforeResultsAccepted = (SearchEventsHandler)System.Delegate.Remove(_BeforeResultsAccepted, value); }
        }

        /// <summary>
        /// A handler that sets Cancel supplies the result directly, with empty entries dropped.
        /// Otherwise the keys of the selected rows are returned, or the current row's key. With
        /// neither, the dialog stays open.
        /// </summary>
        private void AcceptResults()
        {
            if (_BeforeResultsAccepted != null)
            {
                SearchEventsArgs e = new SearchEventsArgs();
                _BeforeResultsAccepted.Invoke(e);
                if (e.Cancel)
                {
                    List<string> l = new List<string>();
                    foreach (StringAndDouble Ri in e.ReturnValues)
                    {
                        if (Ri.Txt.Length > 0) l.Add(Ri.Txt);
                    }
                    RtValue = l.ToArray();
                    Close();
                    return;
                }
            }
            if (xGrdSearch.SelectedRows.Count > 0)
            {
                List<string> l = new List<string>();
                for (int I = 0; I < xGrdSearch.SelectedRows.Count; I++)
                    l.Add(Functions.CString(xGrdSearch.SelectedRows[I].Key));
                RtValue = l.ToArray();
                Close();
            }
            else if (xGrdSearch.CurRow != null)
            {
                List<string> l = new List<string>();
                l.Add(Functions.CString(xGrdSearch.CurRow.Key));
                RtValue = l.ToArray();
                Close();
            }
        }
        private void btAccept_Click(object sender, EventArgs e)
        {
            AcceptResults();
        }
        private void xGrdSearch_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            AcceptResults();
        }
        /// <summary>
        /// Shared by both combos; changes made before FormLoaded, such as those in the constructor
        /// and SearchedStyle, do not query.
        /// </summary>
        private void SortedBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FormLoaded) RefreshResults();
        }
        private void xGrdSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) AcceptResults();
        }

        /// <summary>
        /// Closes without touching RtValue, so it stays empty unless something set it earlier.
        /// </summary>
        private void evt_Close(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region New
        /// <summary>
        /// Passes the typed text to the new-card command, using CutomNewCard when it is not Normal;
        /// the dialog stays open.
        /// </summary>
        private void btNew_Click(object sender, EventArgs e)
        {
            DataEntryMethods.NewCardTempText = Functions.NetText(txSearchInFindText.Text);
            if (CutomNewCard != SpCardType.Normal)
                DatabaseVoids.RunCommand(CutomNewCard, "");
            else
                DatabaseVoids.RunCommand(myCardType, "");
        }
        #endregion

        /// <summary>
        /// Keeps the info display in step with the grid whenever the current cell moves.
        /// </summary>
        private void evt_CurCellChanged(object sender, EventArgs e)
        {
            if (xGrdSearch.CurCell != null)
                Additional_DCB_RowInformations(xGrdSearch.CurCell.RowIndex);
        }

        private void evt_CurRowChanged(object sender, EventArgs e)
        {
            if (xGrdSearch.CurRow != null)
                Additional_DCB_RowInformations(xGrdSearch.CurRow.Index);
        }

        /// <summary>
        /// Shows information for the row's key, which holds the record ID.
        /// </summary>
        private void Additional_DCB_RowInformations(int RIndex)
        {
            string RowID = xGrdSearch.Rows[RIndex].Key;
            DatabaseVoids.ShowInfo(RowID, myCardType, this);
        }

        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btCancel;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btAccept;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txSearchInFindText;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btNew;
        private Dalratra.Controls.EnterDataDalratra.XtrComboBox cbSortedBy;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo drpSortedBy;
        /// <summary>
        /// Public, unlike the other controls, so callers can reach the result grid.
        /// </summary>
        public Dalratra.Controls.XtraControls.XtrGrid.xGrid xGrdSearch;
    }
}
