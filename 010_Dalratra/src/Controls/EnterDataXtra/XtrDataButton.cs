/*
 * A button that shows a record's caption for a stored key and opens that record's card when
 * clicked. Value holds the key. When the program is loaded and a card type is set, the button
 * looks up the card type's search information once, queries the named table for that key and joins
 * the returned columns into its caption. Setting Value raises ValueChanged, while SetValue, which
 * reads the key from a reader row, does not.
 */
using System;
using System.Text;
using Elegant.Ui;
using System.ComponentModel;
using Dalratra.Classes;
using System.Data;

namespace Dalratra.Controls.EnterDataXtra 
{
    [DefaultEvent("ValueChanged")]
    public partial class XtrDataButton:Elegant.Ui.Button
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string Grouping { get; set; }
        public string Guide { get { return Id; } set { Id = value; } }

        public new event EventHandler ValueChanged;
        private ICardType _SearchTyp = ICardType.None;
        public ICardType SearshAutoType 
        {
            get { return _SearchTyp; }
            set { _SearchTyp = value; }
        }
        /// <summary>
        /// When false, clicking does nothing even with a key and card type set.
        /// </summary>
        public bool AutoOpenCard = true;
        private ThreeStringsValues? __SRCH_;
        private ThreeStringsValues _SRCH_
        {
            get
            {
                // Computed on first read and then kept, so SearshAutoType must be set before the
                // first Value is shown.
                if (!__SRCH_.HasValue) { __SRCH_ = Functions.GetSearchInformation(_SearchTyp); }
                return __SRCH_.Value;
            }
        }

        public XtrDataButton()
        {
            _SearchTyp = ICardType.None;
            AutoOpenCard = true;
            __SRCH_ = null;
            _SaveIn = "";
            _ClickValue = "";
            // The empty handler keeps ValueChanged non-null, so _setRealValue can raise it without
            // a null check.
            ValueChanged += new EventHandler(XtrDataButton_ValueChanged);
            this.Click += new EventHandler(XtrDataButton_Click);
        }

        void XtrDataButton_Click(object obj, EventArgs e)
        {
            // Clicking needs both a key and a card type.
            if (Functions.NoText(_ClickValue) || _SearchTyp == ICardType.None) { return; }
            if (!AutoOpenCard) { return; }
            switch (_SearchTyp)
            { 
                // Bills and bonds pass an empty string before the key; the other card types pass
                // the key alone.
                case ICardType.EntryBills:
                case ICardType.EntryBonds:
                    DatabaseVoids.RunCommand(_SearchTyp, "", _ClickValue); break;
                default:
                    DatabaseVoids.RunCommand(_SearchTyp, _ClickValue); break;
            }
        }

        void XtrDataButton_ValueChanged(object obj, EventArgs e)
        {
        }
        private string _SaveIn = "";
        public string SaveInField
        {
            get { return _SaveIn; }
            set { _SaveIn = value; }
        }
        /// <summary>
        /// Value of the button in caption field.
        /// </summary>
        public string Value
        {
            get { return _ClickValue; }
            set
            {
                _setRealValue(value);
            }
        }

        public bool IsEmpty { get { return Functions.NoText(_ClickValue); } }

        /// <summary>
        /// Reads the column named by SaveInField from the current row and passes false, so
        /// ValueChanged is not raised while loading.
        /// </summary>
        public void SetValue(TBReader Rd)
        {
            _setRealValue(Functions.CString(Rd.CurrentRow[_SaveIn]),false);
        }

        private string _ClickValue = "";
        private void _setRealValue(string c)
        {
            _setRealValue(c,true);
        }
        
        private void _setRealValue(string c, bool e)
        {
            _ClickValue = c;
            // Before the program is loaded only the key is stored; the caption is not updated and
            // ValueChanged is not raised.
            if (!ProgramProperties.ProgramLoaded) { return; }
            if (_SearchTyp != ICardType.None && !Functions.NoText(_SRCH_.Value1))
            {
                if (Functions.NoText(c)) { this.Text = Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12122)); }
                else
                {
                    // Selects the Value1 columns from table Value3 where Value2 equals the key;
                    // with no matching row the caption keeps its old text.
                    TBReader xRd = Functions.GetTBReader("SELECT " + _SRCH_.Value1 + " FROM " + _SRCH_.Value3 + " WHERE " + _SRCH_.Value2 + "='" + c.Replace("'", "''") + "'", DataAccessingType.PreferredOnline);
                    if (xRd.Read())
                    {
                        string ss = "";
                        foreach (DataColumn org in xRd.Columns)
                        {
                            if (ss.Length > 0) { ss += " - "; }
                            ss += xRd.GetString(org.ColumnName);
                        }
                        this.Text = ss;
                    }
                }
            }
            // Raised with null sender and null arguments.
            if (e) { ValueChanged(null, null); }
        }
    }
}
