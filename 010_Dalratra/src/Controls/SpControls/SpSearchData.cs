/*
 * Shows a record chosen for a card type as a title with extra lines under it, and opens a search
 * dialog when clicked. Setting SearchAutoType after program load looks up, through
 * Functions.GetSearchInformation and Statics.GetTypeFields, the display fields, the key column
 * (_SearchAut0_Table) and the table (RealTable), and wires the click handler. Setting Value, or
 * picking a search result, calls SetValue. SetValue queries the row whose key column equals the
 * value, joins the display fields into the text and passes the non-empty extra fields as items to
 * SetTextAndItems. WillSearch can cancel the dialog, and ValueChanged follows each SetValue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalratra.Classes;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.SpControls
{
    public partial class SpSearchData : TestListTexts
    {
        public event CancelEventHandler WillSearch;
        public event EventHandler ValueChanged;

        String fff;
        String _ExtraCondition;
        public string ExtraCondition
        {
            get { return _ExtraCondition; }
            set { _ExtraCondition = value; }
        }

        String _SaveInField;
        public string SaveInField
        {
            get { return _SaveInField; }
            set { _SaveInField = value; }
        }
        ICardType _SearchAutoType;
        public ICardType SearchAutoType
        {
            get { return _SearchAutoType; }
            set
            {
                _SearchAutoType = value;
                // Before the program is loaded the type is only stored, and fields, table and
                // click wiring stay unset.
                if (ProgramProperties.ProgramLoaded) Check_Search_Changes();
            }
        }

        internal List<String> extraShowFields;

        string _SearchAutoField;
        string RealTable;
        string _SearchAut0_Table;

        String[] _AutoFill;
        String ShowM;

        void Check_Search_Changes()
        {
            ThreeStringsValues M = Functions.GetSearchInformation(_SearchAutoType);
            string fieldList = Statics.GetTypeFields(_SearchAutoType);
            // A non-empty list from GetTypeFields wins, and Value1 is used only when that list is
            // empty.
            _SearchAutoField = fieldList.Length > 0 ? fieldList : M.Value1;
            _SearchAut0_Table = M.Value2;
            RealTable = M.Value3;
            // Splitting on commas makes "Code,Name" into two columns read later for the display
            // text.
            _AutoFill = _SearchAutoField.Split(new char[] { ',' });
            extraShowFields = Functions.ExtraShowFieldsForFindControl(_SearchAutoType);
            // Removing before adding keeps a single subscription when the type is set more than
            // once.
            this.MouseClick -= new MouseEventHandler(SearchAutoState_MouseClick);
            this.MouseClick += new MouseEventHandler(SearchAutoState_MouseClick);
        }

        public void LoadData(TBReader Rd)
        {
            // Reads only when SaveInField names a column, and goes through Value, so nothing
            // happens before program load.
            if (!Functions.NoText(SaveInField)) Value = Rd.GetString(SaveInField);
        }

        public SpSearchData()
        {
            fff = "";
            _ExtraCondition = "";
            _SaveInField = "";
            _SearchAutoType = ICardType.None;
            _SearchAutoField = "";
            _SearchAut0_Table = "";
            RealTable = "";
            _AutoFill = new String[0];
            ShowM = "";
            elm = "";
            // Empty subscriber lets OpenSearchBox raise WillSearch without a null check.
            WillSearch += new CancelEventHandler(delegate(object sender, CancelEventArgs e) { });
        }
        string AutoData()
        {
            // The placeholder term is fetched once and then cached in ShowM.
            if (ShowM.Length < 1)
                ShowM = ProgramLanguage.Term(20330);
            return ShowM;
        }
        public void SetValue(string Vlu)
        {
            if (_SearchAut0_Table.Length < 0) return;
            fff = Vlu;
            // An empty value shows the placeholder with no items and still raises ValueChanged.
            if (Functions.NoText(fff))
            {
                SetTextAndItems(AutoData(), new List<string>());
                if (ValueChanged != null) ValueChanged(this, null);
                return;
            }
            // The query selects the search fields followed by the extra fields, e.g. "Code,Name"
            // plus ["Phone"] gives "Code,Name,Phone".
            string M = _SearchAutoField;
            foreach (string s in extraShowFields)
            {
                if (M.Length > 0) M += ",";
                M += s;
            }
            // Value returns the fff just assigned, and single quotes are doubled for the SQL
            // literal, so O'Neil becomes O''Neil.
            TBReader TB = Functions.GetTBReader(
                "select " + M + " from " + RealTable + " where " +
                _SearchAut0_Table + "='" + Value.Replace("'", "''") + "'"
                + " ",
                DataAccessingType.MainData) ;
            // Only the first row is used, and when none is found the displayed text stays as it
            // was while ValueChanged still fires.
            if (TB.Read ())
            {
                string FF = "";
                // The title joins the _AutoFill columns with single spaces, e.g. "001 Smith".
                foreach (string s in _AutoFill)
                {
                    if (FF.Length > 0) FF += " ";
                    FF += TB.GetString(s);
                }
                List<String> LLL = new List<string>();
                if (extraShowFields.Count > 0)
                {
                    foreach (string s in extraShowFields)
                    {
                        // Extra fields whose value is empty are left out of the item lines.
                        if (!Functions.NoText(TB[s]))
                          LLL.Add(TB.GetString(s));
                    }
                }
                SetTextAndItems(FF, LLL);
            }
            if (ValueChanged != null) ValueChanged(this, null);
        }

        public string Value
        {
            get { return fff; }
            set {
                // Before program load an assignment is dropped entirely, and fff keeps its old
                // value.
                if (ProgramProperties.ProgramLoaded)
                    SetValue(value); 
            }
        }

        void SearchAutoState_MouseClick(object sender, MouseEventArgs e)
        {
            OpenSearchBox();
        }
        void OpenSearchBox()
        {
            CancelEventArgs c = new CancelEventArgs();
            // A handler that sets Cancel stops the dialog from opening.
            WillSearch(this, c);
            if (c.Cancel) return;
            Form F = this.FindForm();
            string[] R = new XtrSearchClass(F,
                _SearchAutoType, F.Name, ExtraCondition, CustomSecurityFilter.None).SearchThisAnyWay
                ("", false, Element_CardName);
            // Only a non-empty first result replaces the value, so closing the dialog with no
            // choice changes nothing.
            if ( R.Length > 0 && R[0].Length > 0  ) SetValue (R[0]);
        }

        string elm;
        String Element_CardName
        {
            get
            {
                // The form-and-control label is built once, and rebuilt only while it is shorter
                // than 3 characters, which includes its empty start.
                if (elm.Length < 3)
                    elm = this.FindForm().Name + " - " + this.Name;
                return elm;
            }
        }
    }
}
