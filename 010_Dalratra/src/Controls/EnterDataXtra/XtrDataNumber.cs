/*
 * A numeric text box that keeps a double in _value and shows it in the format chosen by
 * FormatType, which is either a custom pattern or the database's amount, quantity or rate format.
 * Every write goes through _SetValue, which applies AllowPart and AllowNegative, stores and
 * formats the number, raises ValueChanged and blanks the box for zero. Typed text is evaluated as
 * an expression by Functions.GetCalculate when Return is pressed, and again on losing focus after
 * the control was entered. SetValue(TBReader) can hide the number when the record's Security is
 * too high, and SetNew resets the control to a default or a computed start value.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataNumber : XtrDataText 
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool BottomLabelVisible { get; set; }
        public string LinkKind { get; set; }
        public System.Windows.Forms.HorizontalAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public bool UnSigned { get; set; }
        public bool NumericOrder { get; set; }
        public string DataField { get; set; }
        public string IsUniqueMessageOnload { get; set; }
        public bool NumbersOnly { get; set; }
        public bool ProgrammerManage { get; set; }
        public string SaveInRow { get; set; }
        public string TermName { get; set; }
        public int TotalAmount { get; set; }
        public bool IsReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }

        /// <summary>When set, Return does not move to the next control (nothing in the tree sets it).</summary>
        public bool ReadOnlyEnter { get; set; }

        #region Properties
        public int MinSecurity;
        private double _defaultvalue;
        private bool _usegroupstartnumber;
        private bool _allowpart;
        private bool _allownegative;
        private IFormatetype _formattype;
        private double _value;
        private String _formatcostom;
        private bool _InEvents;
        private System.Windows.Forms.Form RateControl;
        private String _valuescript;
        private int FormType;
        private SpBoolean _hdlpvalue;
        public bool AutoSetOnLostFocus;
        private bool _mustcalctoText;
        public bool UseGroupStartNumber
        {
            get { return _usegroupstartnumber; }
            set { _usegroupstartnumber = value; }
        }
        public double DefaultValue
        {
            get { return _defaultvalue; }
            set { _defaultvalue = value; }
        }

        private EventHandler _ValueChanged;
        public event EventHandler ValueChanged
        {
            add { _ValueChanged += value; }
            remove { _ValueChanged -= value; }
        }

        #endregion
        
        public void SetValue(TBReader Ord)
        {
            if (SaveInField.Length > 0)
            {
                if ((MinSecurity > -1))
                {
                    this.ManualSet = true;
                    // A MinSecurity of -1 turns the check off. Otherwise a record whose Security
                    // is above it, for example 3 against 2, gets zero stored and a translated
                    // notice shown in place of the number.
                    if (Dalratra.Classes.Functions.CNumber(Ord["Security"]) > MinSecurity)
                    {
                        _SetValue(0, false, false);
                        this.ManualSet = false;
                        Text = Translator.Term("مدرک باالا تر قابل مشاهده نیست و نیاز به سطح دسترسی دارد");
                        return;
                    }
                }

                _SetValue(Dalratra.Classes.Functions.CNumber(Ord[SaveInField]), false, false);
            }
            else if (ValueEquation.Length > 1)
            {
                // An equation is used only when SaveInField is empty and ValueEquation is longer
                // than one character.
                _SetValue(Dalratra.Classes.Functions.CNumber(Dalratra.Classes.Functions.GetNumberFromEuation(Ord, ValueEquation)), false, false);
            }

        }

        public bool AllowNegative
        {
            get { return _allownegative; }
            set { _allownegative = value; }
        }

        public bool AllowPart
        {
            get { return _allowpart; }
            set { _allowpart = value; }
        }

        /// <summary>
        /// AutoNumber reads and writes the inherited isInitialized flag.
        /// </summary>
        public bool AutoNumber
        {
            get { return isInitialized; }
            set { isInitialized = value; }
        }

        public IFormatetype FormatType
        {
            get { return _formattype; }
            set { _formattype = value; }
        }

        public String FormatCostom
        {
            get { return _formatcostom; }
            set { _formatcostom = value; }
        }
        private void SetValue(double v)
        {
            _SetValue(v, true, false);
        }

        /// <summary>
        /// e asks for ValueChanged unless ControlsLibraries.BreakValuesEvents is set, and f forces
        /// it. ManualSet is cleared and the number is normalised before the _InEvents guard, so a
        /// nested call made during formatting returns without storing anything.
        /// </summary>
        private void _SetValue(double c, bool e, bool f)
        {
            this.ManualSet = false;
            // Truncates toward zero: 3.7 becomes 3, -3.7 becomes -3.
            if (_allowpart == false) c = Math.Truncate(c);
            // A negative number is flipped rather than rejected. With both flags off, -3.7 becomes
            // -3 and then 3.
            if ((_allownegative == false) && (c < 0)) c = -c;
            if (_InEvents == true) return;
            _InEvents = true;

            _value = c;

            // Any other IFormatetype value changes _value but leaves the text as it was.
            switch (_formattype)
            {
                case IFormatetype.Custom: Text = _value.ToString(_formatcostom); break;
                case IFormatetype.Ammount: Text = _value.ToString(DatabaseProperties._ammFormat); break;
                case IFormatetype.Quantity: Text = _value.ToString(DatabaseProperties._qtFormat); break;
                case IFormatetype.Rate: Text = _value.ToString(DatabaseProperties.RateFormat); break;
            }
            // Because this flag is cleared, LostFocus does not re-parse the text just produced
            // here unless Enter marks it again.
            _mustcalctoText = false;
            _InEvents = false;
            // The constructor's own empty handler is on this list, so the call has a target even
            // when there are no subscribers.
            if ((!ControlsLibraries.BreakValuesEvents & e) | f)
            {
                _ValueChanged(this, null);
            }
            // Zero is blanked only after ValueChanged has run, so handlers still find the
            // formatted zero in Text.
            if (c == 0) Text = "";
        }

        public void PrepareMe()
        {
            base.PrepareMe();
            // Remembers the hosting form for rates and records 1 for an XtrForm or 2 for an
            // XtraForm, leaving FormType at -1 for any other form.
            if (FormatType == IFormatetype.Rate)
            {
                RateControl = this.FindForm();
                if (RateControl is Dalratra.Controls.Forms.XtrForm) FormType = 1;
                else if (RateControl is Dalratra.Controls.Forms.XtraForm) FormType = 2;
                else return;
            }
        }
        public double Value
        {
            get { return _value; }
            set { _SetValue(value, true, false); }
        }

        public XtrDataNumber()
        {
            MinSecurity = -1;
            _defaultvalue = 0;
            _usegroupstartnumber = false;
            _allowpart = true;
            _allownegative = true;
            _formattype = IFormatetype.Custom;
            _value = 0.0;
            _formatcostom = "0.##";
            // _InEvents starts true, so the Value = 0 assignment below returns from _SetValue
            // before storing, formatting or raising ValueChanged. It is released only after the
            // handlers are wired.
            _InEvents = true;
            _valuescript = "";
            FormType = -1;
            _hdlpvalue = SpBoolean.NotSet;
            AutoSetOnLostFocus = true;
            _mustcalctoText = false;

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(XtrDataNumber_KeyDown);
            this.LostFocus += new EventHandler(XtrDataNumber_LostFocus);
            _ValueChanged += new System.EventHandler(XtrDataNumber_ValueChanged);
            Value = 0;

            this.Enter += new EventHandler(XtrDataNumber_Enter);
            _InEvents = false;
        }

        void XtrDataNumber_ValueChanged(object sender, EventArgs e)
        {
            
        }


        void XtrDataNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return evaluates the typed text with f set, so ValueChanged fires even while
            // BreakValuesEvents is on.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) _SetValue(Dalratra.Classes.Functions.GetCalculate(Text), true, true);

            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Return:
                        
                    // Moving on is done by sending a Tab keystroke, and only when ReadOnlyEnter is
                    // off and the general EnableSendToNext setting is on.
                    if (!ReadOnlyEnter & DatabaseProperties.GeneralProperties.GetBoolean("EnableSendToNext"))
                    {
                        System.Windows.Forms.SendKeys.SendWait("{tab}");
                    }


                    break;
            }
        }

        public void SetNew()
        {
            ManualSet = false;
            // With ClearOnNew off the number is kept and only ManualSet changes.
            if (ClearOnNew)
            {
                double z = _defaultvalue;
                if (!Dalratra.Classes.Functions.NoText(this.ValueEquation))
                {
                    string b = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(this.ValueEquation, this.FindForm());
                    // The command built from ValueEquation for this form is run over Odbc when it
                    // is a select statement, so a query returning 100 makes 100 the new value. In
                    // either case _hdlpvalue records whether the result was above zero.
                    if (Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.IsSelectStatement(b))
                    {
                        z = Dalratra.Classes.Functions.GetNumber(b, DataAccessingType.Odbc);
                    }
                    else z = Dalratra.Classes.EnCoding.Val(z);
                    if (z > 0) _hdlpvalue = SpBoolean.True;
                    else _hdlpvalue = SpBoolean.False;
                }
                else if (_hdlpvalue != SpBoolean.NotSet)
                {
                    z = _defaultvalue;
                }
                Value = z;
            }
            // With the security check active, ManualSet ends true even though the Value setter
            // cleared it.
            if (MinSecurity > -1) ManualSet = true;
        }

        void XtrDataNumber_Enter(object sender, EventArgs e)
        {
            // Entering marks the text for evaluation on LostFocus, except while _InEvents is set.
            if (!_InEvents) _mustcalctoText = true;
            if (FormatType == IFormatetype.Rate)
            {
                Elegant.Ui.ScreenTipData tip = ScreenTip;
                // For rates, the screen tip is refreshed on each entry with Functions.Ratio of 1
                // and the current value, in the rate format.
                double r = Dalratra.Classes.Functions.Ratio(1, _value);
                tip.Text = r.ToString(DatabaseProperties.RateFormat);
            }
        }



        void XtrDataNumber_LostFocus(object sender, EventArgs e)
        {
            // Only text marked on Enter is evaluated, and through the private SetValue, so
            // ValueChanged fires unless BreakValuesEvents is set.
            if (AutoSetOnLostFocus) if (_mustcalctoText) SetValue(Dalratra.Classes.Functions.GetCalculate(Text));
        }

    }
}
