/*
 * Keeps a date in a text box whose selected date lives in a hidden month calendar shown in a
 * drop-down. Every change goes through SetValue, which checks the date, selects it in the
 * calendar, writes it back as Gregorian (Miladi) or Hijri text in the chosen format and raises
 * ValueChanged. Typed text is reparsed by SetDate only after a key has edited it, on leaving the
 * box or pressing Return. PrepareMe must run before the Value and DateValue setters or the key and
 * mouse handlers have any effect. An optional time control supplies the time of day for Value.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;

#endregion

namespace Dalratra.Controls.EnterDataXtra
{
    [DefaultEvent("ValueChanged")]
    public class XtrDateControl : Elegant.Ui.TextBox //TextBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string DFWord { get; set; }
        public string FieldName { get; set; }
        public string FillSPName { get; set; }
        public string HintField { get; set; }
        public string InfoData { get; set; }
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public string ValidationField { get; set; }
        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }

        #region Initial Variables

        /// <summary>
        /// Optional time editor; SetValue hands it any time of day, and the Value getter takes the
        /// time back from it.
        /// </summary>
        private XtrDataTime relatedTimeControl;
        private string valueEquation;
        public bool IsVisible;
        private DateTime _defaultValue;

        /// <summary>
        /// Backing delegate for ValueChanged; the constructor adds a handler that does nothing, so
        /// the invocations below do not meet a null delegate unless that handler is removed.
        /// </summary>
        private EventHandler ValueChangedEvent;

        private IDateType _dateType;
        private DateFormats _dateFormat;

        private bool _allowNullValues;
        private bool _fromKey;
        /// <summary>
        /// Toggled by every mouse press, so only alternate presses move the date.
        /// </summary>
        private bool IsPopup;
        private bool _onlyDate;
        private XtrPopupButton btnCalender;
        /// <summary>
        /// The calendar's SelectionStart is the control's stored date; the text is always rebuilt
        /// from it.
        /// </summary>
        private MonthCalendar monthCalendar1;
        private ToolStripControlHost calendarContainer;
        private ToolStripDropDown calendarDropDown;
        private string _xtra;
        /// <summary>
        /// False until PrepareMe runs; until then the Value and DateValue setters do nothing and no
        /// key or mouse handler is attached.
        /// </summary>
        public bool Prepared;

        #endregion

        #region Properties

        public XtrDataTime RelatedTimeControl
        {
            set { relatedTimeControl = value; }
            get { return relatedTimeControl; }
        }
        public string ValueEquation
        {
            set { valueEquation = value; }
            get { return valueEquation; }
        }
        public DateTime DefaultValue
        {
            set { _defaultValue = value; }
            get { return _defaultValue; }
        }

        public event EventHandler ValueChanged
        {
            add
            {
                ValueChangedEvent = (EventHandler)System.Delegate.Combine(ValueChangedEvent, value);
            }
            remove { ValueChangedEvent = (EventHandler)System.Delegate.Remove(ValueChangedEvent, value); }
        }

        public bool AllowNullValues
        {
            set { _allowNullValues = value; }
            get { return _allowNullValues; }
        }


        /// <summary>
        /// Changing the format rewrites the text from the date already selected in the calendar.
        /// </summary>
        public DateFormats DateFormat
        {
            set
            {
                _dateFormat = value;
                SetValue(monthCalendar1.SelectionStart);
            }
            get { return _dateFormat; }
        }

        /// <summary>
        /// Changing the calendar type reformats the same stored date, for example as Hijri instead
        /// of Gregorian text.
        /// </summary>
        public IDateType DateType
        {
            set
            {
                _dateType = value;
                SetValue(monthCalendar1.SelectionStart);

            }
            get { return _dateType; }
        }

        #endregion

        /// <summary>
        /// Does nothing; it is the placeholder that keeps ValueChangedEvent non-null.
        /// </summary>
        void xtrMskDate_GotFocus(object sender, EventArgs e)
        {
        }

        private void xtrMskDate_txtbox_Enter(object sender, EventArgs e)
        {
            // The text is reparsed on leaving or on Return only after a key has edited it; entering
            // and any formatted write clear the flag.
            this._fromKey = false;
        }

        private void xtrMskDate_txtbox_LostFocus(object sender, EventArgs e)
        {
            if (this._fromKey) this.SetDate(this.Text);
        }

        /// <summary>
        /// Alternate presses change the date: one sets IsPopup and moves one day back when the
        /// click count is above zero, otherwise one day forward; the next press only clears
        /// IsPopup.
        /// </summary>
        private void xtrMskDate_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.ReadOnly) return;

            if (IsPopup)
            {
                IsPopup = false;
                return;
            }
            IsPopup = true;
            if (e.Clicks > 0)
            {
                SetValue(monthCalendar1.SelectionStart.AddDays(-1));
                return;
            }
            SetValue(monthCalendar1.SelectionStart.AddDays(1));
        }

        private void xtrMskDate_txtbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.ReadOnly)
            {
                switch (e.KeyCode)
                {

                    case Keys.Return:
                        // Tab is sent only when this control has no TabStop and the @TabOnEnter
                        // setting is on; otherwise Return just ends here.
                        if (this.TabStop || !DatabaseProperties.GeneralProperties.GetBoolean("@TabOnEnter")) return;
                        SendKeys.Send("{TAB}");
                        break;

                }
            }
            else switch (e.KeyCode)
                {
                    case Keys.Return:
                        // Each navigation key starts from today if the box is empty, since
                        // DateValue then reads 0.
                        ResetDate();
                        if (_fromKey) this.SetDate(this.Text);
                        this._fromKey = false;
                        if (this.TabStop || !DatabaseProperties.GeneralProperties.GetBoolean("@TabOnEnter")) return;
                        SendKeys.Send("{TAB}");
                        break;
                    // Page Up steps back one month; for Hijri it subtracts the length of the
                    // previous Hijri month, so from a day in month 1 it measures month 12 of the
                    // previous year.
                    case Keys.Prior:
                        ResetDate();
                        if (_dateType == IDateType.Miladi)
                            SetValue(monthCalendar1.SelectionStart.AddMonths(-1));
                        else
                        {
                            HijriCalendar hijri = new HijriCalendar();
                            int month = hijri.GetMonth(monthCalendar1.SelectionStart), year = hijri.GetYear(monthCalendar1.SelectionStart);
                            month--;
                            if (month < 1)
                            {
                                month = 12;
                                year--;
                            }
                            SetValue(monthCalendar1.SelectionStart.AddDays(-hijri.GetDaysInMonth(year, month)));
                        }
                        _fromKey = false;
                        break;
                    // Page Down adds the length of the current Hijri month, landing on about the
                    // same day of the next month.
                    case Keys.Next:
                        ResetDate();
                        if (_dateType == IDateType.Miladi)
                            SetValue(monthCalendar1.SelectionStart.AddMonths(1));
                        else
                        {
                            HijriCalendar hijri = new HijriCalendar();
                            SetValue(monthCalendar1.SelectionStart.AddDays(hijri.GetDaysInMonth(hijri.GetYear(monthCalendar1.SelectionStart), hijri.GetMonth(monthCalendar1.SelectionStart))));
                        }
                        _fromKey = false;
                        break;
                    // Up goes one day earlier and Down one day later.
                    case Keys.Up:
                        ResetDate();
                        SetValue(monthCalendar1.SelectionStart.AddDays(-1));
                        _fromKey = false;
                        break;
                    case Keys.Down:
                        ResetDate();
                        SetValue(monthCalendar1.SelectionStart.AddDays(1));
                        _fromKey = false;
                        break;
                    case Keys.Left:
                        break;
                    case Keys.Right:
                        break;
                    // Delete edits the text without a KeyPress character, so the flag is set here
                    // for reparsing.
                    case Keys.Delete:
                        _fromKey = true;
                        break;

                    // F2 puts today's date in, dropping any time of day.
                    case Keys.F2:
                        DateTime d = DateTime.Now.Date;
                        SetValue(d);
                        _fromKey = false;
                        break;
                }
        }

        /// <summary>
        /// Empty text gives a DateValue of 0, so this puts in today's date before a relative move.
        /// </summary>
        private void ResetDate()
        {
            if (this.DateValue < 1)
            {
                DateTime dt = DateTime.Now.Date;
                this.Value = dt;
            }
        }
        /// <summary>
        /// Reads the numbers from the text as day, month and year in the Hijri calendar, starting
        /// from today and filling in what is missing.
        /// </summary>
        private void SetHijriDate(string Vlu)
        {
            DateTime dtf = DateTime.Now;
            DateTime dtt = dtf.Date;
            try
            {
                HijriCalendar hijri = new HijriCalendar();
                int[] r = Functions.SplitAll(Vlu);
                int ThisYear = hijri.GetYear(dtt);
                if (r.Length > 0)
                {
                    if (r.Length > 2)
                        if (r[2] > 0)
                        {
                            // Two-digit years go into the 1400s (45 becomes 1445); other years
                            // under 1000 get 1000 added (445 becomes 1445).
                            if (r[2] < 100)
                                r[2] += 1400;
                            if (r[2] < 1000)
                                r[2] += 1000;
                            // Starting from today, this moves by
                            // whole Hijri years to the typed year.
                            dtt = hijri.AddYears(dtt, r[2] - ThisYear);
                        }

                    // If the Gregorian year has fallen before 1901, it is moved to last year.
                    if (dtt.Year < 1901)
                    {
                        dtf = DateTime.Now;
                        dtt = dtt.AddYears(dtf.Year - 1 - dtt.Year);
                    }

                    // Goes back to day 1 of the Hijri year, then forward by month minus one and
                    // day minus one; for "10-3" in the current year that is the tenth day of the
                    // third month.
                    int yw = hijri.GetDayOfYear(dtt);
                    dtt = dtt.AddDays((1 - yw));
                    if (r.Length > 1)
                        if (r[1] > 0)
                            dtt = hijri.AddMonths(dtt, r[1] - 1);
                    // A zero or missing day means today's date, dropping the year and month just
                    // built.
                    if (r[0] > 0)
                        dtt = hijri.AddDays(dtt, r[0] - 1);
                    else
                    {
                        dtt = DateTime.Now.Date;
                    }
                }
                else
                {
                    dtt = DateTime.Now.Date;
                }
            }
            catch
            {
                dtt = DateTime.Now.Date;
            }
            SetValue(dtt);
        }
        /// <summary>
        /// Builds a Gregorian date from day, month and year numbers, starting at 1 January of year
        /// 1 and adding years, months and days.
        /// </summary>
        private void SetMiladiDate(string Vlu)
        {
            DateTime dt = new DateTime();

            int[] r = Functions.SplitAll(Vlu);
            if (r.Length > 0)
            {
                if (r.Length > 2)
                {
                    if (r[2] > 0)
                    {
                        // Two-digit years above 70 fall in the 1900s (85 gives 1985), others in
                        // the 2000s (25 gives 2025).
                        if (r[2] < 100)
                        {
                            if (r[2] > 70)
                                dt = dt.AddYears((r[2] - 1 + 1900));
                            else
                                dt = dt.AddYears((r[2] - 1 + 2000));
                        }
                        else if (r[2] < 1000)
                        {
                            // Three-digit years above 800 get 1000 added (900 gives 1900); smaller
                            // ones get 2000 (124 gives 2124).
                            if (r[2] > 800)
                                dt = dt.AddYears((r[2] - 1 + 1000));
                            else
                                dt = dt.AddYears((r[2] - 1 + 2000));
                        }
                        else if (r[2] < 9999)
                        {
                            dt = dt.AddYears(r[2] - 1);
                        }
                        else
                        {
                            // Years from 9999 up are clamped to 9999.
                            dt = dt.AddYears(9998);
                        }

                    }
                }
                else dt = dt.AddYears(DateTime.Now.Year - 1);
                if (r.Length > 1 && r[1] > 0)
                    dt = dt.AddMonths(r[1] - 1);
                else
                    dt = dt.AddMonths(DateTime.Now.Month - 1);
                // The day is added from the first of the month, so 31 with month 2 runs into
                // March.
                if (r[0] > 0)
                    dt = dt.AddDays(r[0] - 1);
                else
                    dt = DateTime.Now.Date;
            }
            else
            {
                // Text with no numbers clears the box when nulls are allowed, raising ValueChanged
                // without SetValue; otherwise today is used.
                if (AllowNullValues)
                {
                    this.Text = "";
                    ValueChangedEvent(this, null);
                    return;
                }
                else
                    dt = DateTime.Now.Date;
            }
            SetValue(dt);
        }
        public void SetDate(string Vlu)
        {
            if (_dateType == IDateType.Miladi)
                SetMiladiDate(Vlu);
            else
                SetHijriDate(Vlu);
        }
        /// <summary>
        /// Single path by which a date is stored: it passes any time on, checks the range, selects
        /// the date in the calendar and writes the text.
        /// </summary>
        private void SetValue(DateTime Value)
        {
            this.Text = "";
            bool SetTime = false;
            if (relatedTimeControl != null)
            {
                // Only a date with a nonzero time of day is passed to the time control, so a bare
                // date leaves its time alone.
                SetTime = Value.TimeOfDay.TotalDays > 0;
            }
            if (SetTime)
                relatedTimeControl.Value = Value;
            if (!AllowNullValues)
            {
                // Without nulls, a year before 1900 is moved to the current year, and anything
                // still before OLE Automation day 1 becomes today.
                if (Value.Year < 1900)
                {
                    DateTime n = DateTime.Now;
                    Value = Value.AddYears(n.Year - Value.Year);
                }
                if (Value.ToOADate() < 1)
                {
                    DateTime n = DateTime.Now;
                    Value = n.Date;
                }
            }
            else
            {
                // With nulls allowed, a date before OLE Automation day 1 means empty; DateValue =
                // 0 leaves the text blank and the calendar unchanged.
                if (Value.ToOADate() < 1)
                {
                    DateValue = 0;
                    return;
                }
            }

            monthCalendar1.SetDate(Value);

            setDateToTxtbox();


        }

        /// <summary>
        /// Formats the calendar's selected date for the current type and format and raises
        /// ValueChanged.
        /// </summary>
        private void setDateToTxtbox()
        {
            DateTime dt = monthCalendar1.SelectionStart;
            string DtLong = "";
            switch (_dateType)
            {
                case IDateType.Miladi:
                    switch (_dateFormat)
                    {
                        case DateFormats.MinusLong:
                            DtLong = dt.ToString("yyyy-MM-dd");
                            break;
                        case DateFormats.MinusShort:
                            DtLong = dt.ToString("yyyy-M-d");
                            break;
                        case DateFormats.SlachLong:
                            DtLong = dt.ToString(@"yyyy/MM/dd");
                            break;
                        case DateFormats.SlachShort:
                            DtLong = dt.ToString(@"yyyy/M/d");
                            break;
                    }
                    break;

                case IDateType.Hijri:
                    HijriCalendar Hijri = new HijriCalendar();
                    switch (_dateFormat)
                    {
                        case DateFormats.MinusLong:
                            // Long Hijri text uses a two-digit day, the month name from
                            // Functions.MnthName and a four-digit year; the short forms use plain
                            // numbers.
                            DtLong = Hijri.GetDayOfMonth(dt).ToString("00") + "-" + Functions.MnthName(Hijri.GetMonth(dt)) + "-" + Hijri.GetYear(dt).ToString("0000");
                            break;
                        case DateFormats.MinusShort:
                            DtLong = Hijri.GetDayOfMonth(dt) + "-" + Hijri.GetMonth(dt) + "-" + Hijri.GetYear(dt);
                            break;
                        case DateFormats.SlachLong:
                            DtLong = Hijri.GetDayOfMonth(dt).ToString("00") + @"/" + Functions.MnthName(Hijri.GetMonth(dt)) + @"/" + Hijri.GetYear(dt).ToString("0000");
                            break;
                        case DateFormats.SlachShort:
                            DtLong = Hijri.GetDayOfMonth(dt) + @"/" + Hijri.GetMonth(dt) + @"/" + Hijri.GetYear(dt);
                            break;
                    }
                    break;

            }
            this.Text = DtLong;
            ValueChangedEvent(this, null);
            _fromKey = false;
        }
        public bool OnlyDate
        {
            set { _onlyDate = value; }
            get { return _onlyDate; }
        }
        /// <summary>
        /// Numeric date, read as 0 when the text is empty.
        /// </summary>
        public double DateValue
        {
            set
            {
                if (this.Prepared)
                {
                    if (value <= 0)
                    {
                        if (_allowNullValues) this.Text = "";
                        else
                        {
                            DateTime d = DateTime.Now.Date;
                            this.SetValue(d);
                        }
                    }
                    else
                        SetValue(DateTime.FromOADate(value + 2));
                }
            }
            get
            {
                if ((this.Text) == "") return 0;
                // With OnlyDate the time of day is dropped before conversion.
                if (_onlyDate)
                {
                    DateTime d = this.Value;
                    return Functions.GetDateValue(d.Date);
                }
                return Functions.GetDateValue(this.Value);
            }
        }
        public DateTime Value
        {
            set
            {
                if (this.Prepared)
                    SetValue(value);
            }
            get
            {
                // The date comes from the calendar; when the time control has a value, its time of
                // day replaces this one's.
                DateTime dt = monthCalendar1.SelectionStart;
                if (relatedTimeControl != null)
                    if (relatedTimeControl.Value != null)
                    {
                        dt = dt.Date;
                        dt = dt.AddTicks(relatedTimeControl.Value.Value.TimeOfDay.Ticks);
                    }
                return dt;
            }
        }

        public XtrDateControl()
        {
            relatedTimeControl = null;
            valueEquation = "";
            IsVisible = true;
            _dateType = IDateType.Miladi;
            _dateFormat = DateFormats.MinusShort;
            _allowNullValues = false;
            _fromKey = false;
            IsPopup = false;
            _onlyDate = false;
            btnCalender = new XtrPopupButton();
            monthCalendar1 = new MonthCalendar();
            calendarDropDown = new ToolStripDropDown();
            _xtra = "";
            Prepared = false;
            calendarContainer = new ToolStripControlHost(monthCalendar1);
            // Adds the empty handler that keeps ValueChangedEvent from being null when it is
            // raised.
            ValueChangedEvent = (EventHandler)System.Delegate.Combine(ValueChangedEvent, new EventHandler(xtrMskDate_GotFocus));
            this.Size = new System.Drawing.Size(50, 21);
            SetEventsHandler();
            // Places the button for the 50×21 size set above: a 17×17 square at (31, 2).
            InitializeBtn();
            calendarDropDown.Items.Add(calendarContainer);
            monthCalendar1.TabIndex = 1;
            monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(monthCalendar1_DateChanged);
            this.SizeChanged += new EventHandler(XtrDateControl_SizeChanged);
            monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(monthCalendar1_DateSelected);
            this.VisibleChanged += new EventHandler(XtrDateControl_VisibleChanged);

        }

        /// <summary>
        /// The calendar button is hidden in the designer and shown at run time.
        /// </summary>
        void XtrDateControl_VisibleChanged(object sender, EventArgs e)
        {
            btnCalender.Visible = !this.DesignMode;
        }

        void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
        }

        /// <summary>
        /// Picking a day in the drop-down closes it and writes the new date into the text.
        /// </summary>
        void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            calendarDropDown.Visible = false;
            setDateToTxtbox();
        }
        /// <summary>
        /// Keeps the button square, 4 pixels smaller than the box's height, 2 pixels in from the
        /// right and top edges; it runs again on each resize.
        /// </summary>
        private void InitializeBtn()
        {
            btnCalender.Size = new System.Drawing.Size(this.Height - 4, this.Height - 4);
            btnCalender.Location = new System.Drawing.Point(this.Width - (btnCalender.Width + 2), 2);
        }

        private void XtrDateControl_SizeChanged(object sender, EventArgs e)
        {
            InitializeBtn();
        }
        /// <summary>
        /// Sets the caption word untranslated; PrepareMe later shows its translation.
        /// </summary>
        public string Word
        {
            get { return _xtra; }
            set
            {
                _xtra = value;
                this.LabelText = _xtra;
            }
        }
        /// <summary>
        /// One-time setup: translates the caption, switches to Hijri when Statics.DateType is above
        /// 0, sets the first value and only then attaches the input handlers.
        /// </summary>
        public void PrepareMe()
        {
            if (this.Prepared) return;
            this.Prepared = true;
            if (this._xtra.Length > 0)
                this.LabelText = Translator.Term(this._xtra);
            if (Statics.DateType > 0)
                this.DateType = IDateType.Hijri;
            if (this._allowNullValues)
            {
                // Prepared is already true here, so this clears the text rather than being
                // ignored.
                DateValue = 0;
            }
            else
            {
                DateTime dt = DateTime.Now.Date;
                SetValue(dt);
            }
            this.KeyDown += new KeyEventHandler(xtrMskDate_txtbox_KeyDown);
            this.KeyPress += new KeyPressEventHandler(XtrDateControl_KeyPress);
            this.MouseDown += new MouseEventHandler(xtrMskDate_MouseDown);
            this.LostFocus += new EventHandler(xtrMskDate_txtbox_LostFocus);
            this.Enter += new EventHandler(xtrMskDate_txtbox_Enter);
        }

        /// <summary>
        /// A control has a single parent, so the second Add takes the button back from the form
        /// into this control.
        /// </summary>
        public void ResetBt()
        {
            this.FindForm().Controls.Add(btnCalender);
            this.Controls.Add(btnCalender);
            btnCalender.BringToFront();
        }

        void XtrDateControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            char aKey = e.KeyChar;
            // Typed, erased, pasted (Ctrl+V) or cut (Ctrl+X) text is reparsed on leaving.
            if (aKey == '\b' || aKey == (char)22 || aKey == (char)24 || !char.IsControl(aKey)) this._fromKey = true;
            switch (aKey)
            {
                // Typing * sets today's date and suppresses the character.
                case '*':
                    e.KeyChar = (char)0;
                    DateTime d = DateTime.Now.Date;
                    SetValue(d);
                    break;
            }
        }

        private void SetEventsHandler()
        {
            btnCalender.Image = Dalratra.Classes.ProgramResource.OldCalender;
            btnCalender.Click += new EventHandler(btnCalender_Click);
            btnCalender.Enabled = true;
            this.Controls.Add(btnCalender);
            btnCalender.BringToFront();
        }

        /// <summary>
        /// Opens the calendar drop-down just below the box, after putting in today's date if the
        /// box is empty; a read-only control ignores the click.
        /// </summary>
        void btnCalender_Click(object sender, EventArgs e)
        {
            if (this.ReadOnly) return;
            this.Select();
            ResetDate();
            Point p = this.PointToScreen(Point.Empty);
            // The width terms cancel, so right-to-left layout moves the drop-down 290 pixels left
            // of the box's left edge.
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                p.X -= (290 - this.Width + this.Width);
            p.Y += this.Height + 2;
            calendarDropDown.Show(p);
        }
    }
}
