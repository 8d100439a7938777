/*
 * A date-entry control: a text box between a calendar drop-down and two buttons that move the date
 * one day back or forward. The date is stored in a MonthCalendar and shown as Gregorian or Hijri
 * text in one of four formats. Nothing works until PrepareMe is called; before that, Value,
 * DateValue and ValidateInput do nothing or return placeholders. Typed text is parsed on Enter or
 * loss of focus. Assignments to Value go through SetDTime, which stores the date, rewrites the
 * text through ShowItemInTextbox and raises ValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class DateSelector : Control
    {
        /// <summary>
        /// MainPopup is the DpIcon drop-down's popup and hosts dpr, whose selection holds the
        /// current date; the text box only renders it.
        /// </summary>
        Elegant.Ui.PopupMenu MainPopup;
        Elegant.Ui.Button BtnToday;
        Elegant.Ui.Button BtnTomorrow;
        Elegant.Ui.DropDown DpIcon;
        Elegant.Ui.TextBox txtDate;
        MonthCalendar dpr;

        /// <summary>
        /// Child controls are added with txtDate first, so in WinForms docking its Fill takes the
        /// space the edge-docked controls leave. In right-to-left mode the icon docks left and
        /// BtnToday, docked right, moves back a day. Otherwise the icon docks right, the labels
        /// swap and BtnToday moves forward.
        /// </summary>
        private void InitializeComponent()
        {
            BtnToday = new Elegant.Ui.Button();
            BtnTomorrow = new Elegant.Ui.Button();
            DpIcon = new Elegant.Ui.DropDown();
            txtDate = new Elegant.Ui.TextBox();
            MainPopup = new Elegant.Ui.PopupMenu();
            dpr = new MonthCalendar();
            dpr.ScrollChange = 1;
            this.SuspendLayout();
            //
            // BtnToday
            //
            this.BtnToday.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnToday.Font = new System.Drawing.Font("B Titr", 11F);
            this.BtnToday.Id = "امروز";
            this.BtnToday.Location = new System.Drawing.Point(335, 0);
            this.BtnToday.Name = "D1";
            this.BtnToday.Size = new System.Drawing.Size(73, 26);
            this.BtnToday.TabIndex = 0;
            //
            // BtnTomorrow
            //
            this.BtnTomorrow.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnTomorrow.Font = new System.Drawing.Font("B Titr", 11F);
            this.BtnTomorrow.Id = "فردا";
            this.BtnTomorrow.Location = new System.Drawing.Point(0, 0);
            this.BtnTomorrow.Name = "D3";
            this.BtnTomorrow.Size = new System.Drawing.Size(73, 26);
            this.BtnTomorrow.TabIndex = 1;
            //
            // DpIcon
            //
            this.DpIcon.Font = new System.Drawing.Font("B Titr", 11F);
            this.DpIcon.Id = "undefined";

            Elegant.Ui.ControlImage[] cia2 = {
            new Elegant.Ui.ControlImage("undefined", global::Dalratra.Properties.Resources.Calnr)};
            this.DpIcon.LargeImages.Images.AddRange(cia2);
            this.DpIcon.Location = new System.Drawing.Point(290, 0);
            this.DpIcon.Name = "undefined";
            this.DpIcon.Popup = this.MainPopup;
            this.DpIcon.Size = new System.Drawing.Size(45, 26);
            this.DpIcon.TabIndex = 2;

            Elegant.Ui.ControlImage[] cia = {
            new Elegant.Ui.ControlImage("undefined", global::Dalratra.Properties.Resources.Calnr)};
            this.DpIcon.SmallImages.Images.AddRange(cia);
            //
            // txtDate
            //
            this.txtDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDate.Font = new System.Drawing.Font("B Titr", 11F);
            this.txtDate.Id = "02/11/1393";
            this.txtDate.Location = new System.Drawing.Point(73, 0);
            this.txtDate.Name = "dtS";
            this.txtDate.Size = new System.Drawing.Size(217, 26);
            this.txtDate.TabIndex = 3;
            this.txtDate.TextEditorWidth = 247;
            this.txtDate.TextAlign = HorizontalAlignment.Center;
            MainPopup.AnimationKind = Elegant.Ui.AnimationKind.None;
            MainPopup.Controls.Add(dpr);

            if (Dalratra.Classes.ProgramProperties.RightToLeft == RightToLeft.Yes)
            {
                this.DpIcon.Dock = System.Windows.Forms.DockStyle.Left;
                this.BtnToday.Text = "D2";
                this.BtnTomorrow.Text = "D0";
                Controls.Add(this.txtDate);
                Controls.Add(this.DpIcon);
                Controls.Add(this.BtnTomorrow);
                Controls.Add(this.BtnToday);
                BtnTomorrow.Click += new EventHandler(BtnTomorrow_Click);
                this.BtnToday.Click += new EventHandler(BtnToday_Click);
            }
            else
            {
                this.DpIcon.Dock = System.Windows.Forms.DockStyle.Right;
                this.BtnTomorrow.Text = "D2";
                this.BtnToday.Text = "D0";
                Controls.Add(this.txtDate);
                Controls.Add(this.BtnTomorrow);
                Controls.Add(this.DpIcon);
                Controls.Add(this.BtnToday);
                BtnTomorrow.Click += new EventHandler(BtnToday_Click);
                this.BtnToday.Click += new EventHandler(BtnTomorrow_Click);
            }
            Font = new Font("B Titr", 12f);
            Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Text = "";
            Size = new Size(408, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
                dpr.DateChanged += new DateRangeEventHandler(dpr_DateChanged);
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
                this.ValueChanged += new EventHandler(DateSelector_ValueChanged);
        }

        /// <summary>
        /// Moves the date one day forward from the calendar's current selection.
        /// </summary>
        void BtnTomorrow_Click(object sender, EventArgs e)
        {
            DateTime date = this.dpr.SelectionStart;
            this.Value = date.AddDays(1);
        }

        /// <summary>
        /// Moves the date one day back from the calendar's current selection.
        /// </summary>
        void BtnToday_Click(object sender, EventArgs e)
        {
            DateTime date = this.dpr.SelectionStart;
            this.Value = date.AddDays(-1);
        }

        /// <summary>
        /// Invoked without a null check; the DateSelector_ValueChanged handler attached in
        /// InitializeComponent gives it a subscriber. Raised with a null sender when a null value
        /// is set.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Without ProgramLoaded no child controls are built at all.
        /// </summary>
        public DateSelector()
        {
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
                this.InitializeComponent();
        }
        /// <summary>
        /// Changing the format after PrepareMe re-assigns the stored date to Value, so the text is
        /// rewritten in the new format.
        /// </summary>
        DateFormats dsField = DateFormats.MinusShort;
        public DateFormats DateFormat
        {
            get { return dsField; }
            set
            {
                dsField = value;
                if (PreparedForUse)
                    Value = this.dpr.SelectionStart;
            }
        }
        IDateType dType = IDateType.Miladi;

        /// <summary>
        /// Switching calendars re-renders the same stored day, for example a Gregorian day as its
        /// Hijri equivalent.
        /// </summary>
        public IDateType DateType
        {
            get { return dType; }
            set
            {
                dType = value;
                if (PreparedForUse)
                    Value = this.dpr.SelectionStart;
            }
        }
        private void DateSelector_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Set by every text change, including the one ShowItemInTextbox makes; that method clears
        /// it afterwards, so true means the user typed since the last render.
        /// </summary>
        bool tfChanged = false;
        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            tfChanged = true;
        }

        private void txtDate_Leave(object sender, EventArgs e)
        {
            if (tfChanged)
            {
                ValidateInput(txtDate.Text);
            }
        }

        bool isClick = false;
        /// <summary>
        /// Attached to txtDate.MouseDown. isClick toggles, so only every other call acts; a
        /// positive wheel Delta moves back a day, any other value forward.
        /// </summary>
        private void dpr_MouseDown(object sender, MouseEventArgs e)
        {
            if (isClick)
            {
                isClick = false;
            }
            else
            {
                isClick = true;
                if (e.Delta > 0)
                    Value = dpr.SelectionStart.AddDays(-1);
                else Value = dpr.SelectionStart.AddDays(1);
            }
        }

        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Prior:
                    // CorrectDateZero first turns an empty or null field into today, so the step
                    // starts from a real date.
                    CorrectDateZero();
                    if (dType == IDateType.Miladi)
                        Value = this.dpr.SelectionStart.AddMonths(-1);
                    else
                    {
                        // Hijri months differ in length, so the step subtracts the length of the
                        // previous Hijri month. Month 1 of 1436 wraps to month 12 of 1435 and
                        // subtracts that month's day count.
                        HijriCalendar hc = new HijriCalendar();
                        int mon = hc.GetMonth(dpr.SelectionStart);
                        int year = hc.GetYear(dpr.SelectionStart);
                        mon -= 1;
                        if (mon < 1)
                        {
                            mon = 12;
                            year -= 1;
                        }
                        Value = dpr.SelectionStart.AddDays(-hc.GetDaysInMonth(year, mon));
                    }
                    break;
                case Keys.Next:
                    CorrectDateZero();
                    if (dType == IDateType.Miladi)
                        Value = this.dpr.SelectionStart.AddMonths(1);
                    else
                    {
                        // Adds the length of the current Hijri month.
                        HijriCalendar hc = new HijriCalendar();
                        Value = dpr.SelectionStart.AddDays(hc.GetDaysInMonth(hc.GetYear(dpr.SelectionStart), hc.GetMonth(dpr.SelectionStart)));
                    }
                    break;
                case Keys.Return:
                    CorrectDateZero();
                    // Parses only if the user typed since the last render.
                    if (tfChanged)
                        ValidateInput(txtDate.Text);
                    break;
                case Keys.Up:
                    CorrectDateZero();
                    Value = this.dpr.SelectionStart.AddDays(-1);
                    break;
                case Keys.Down:
                    CorrectDateZero();
                    Value = this.dpr.SelectionStart.AddDays(1);
                    break;
                // Jumps to today without CorrectDateZero.
                case Keys.F2:
                    Value = DateTime.Now.Date;
                    break;
                default: return;
            }
        }

        private void CorrectDateZero()
        {
            // DateValue is 0 for empty text or before PrepareMe.
            if (DateValue < 1)
                Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Parses day, month and year parts as Hijri, then assigns the result to Value; any missing
        /// or non-positive day, or any exception, gives today.
        /// </summary>
        private void ParseInput(string text)
        {
            HijriCalendar hc = new HijriCalendar();
            DateTime date = DateTime.Now.Date;
            try
            {
                int[] separators = Dalratra.Classes.Functions.SplitAll(text);
                int thisYear = hc.GetYear(date);
                if (separators.Length > 0 )
                {
                    // Short years are widened: 36 gives 1436 and 436 gives 1436. Without a year
                    // part, today's Hijri year is kept.
                    if(separators.Length>2)
                    if (separators[2] > 0)
                    {
                        if (separators[2] < 100)
                            separators[2] += 1400;
                        if (separators[2] < 1000)
                            separators[2] += 1000;
                        date = hc.AddYears(date, separators[2] - thisYear);
                    }
                    if (date.Year < 1901)
                    {
                        date = date.AddYears(DateTime.Now.Year - 1);
                    }
                    // Rewinds to the first day of that Hijri year before adding month-1 months and
                    // day-1 days. "5/3/36" thus gives day 5 of month 3 of 1436. Without a month
                    // part it stays in month 1.
                    int d10 = hc.GetDayOfYear(date);
                    date = date.AddDays(1 - d10);
                    if (separators.Length > 1)
                        if (separators[1] > 0)
                            date = hc.AddMonths(date, separators[1] - 1);
                    if (separators[0] > 0)
                        date = hc.AddDays(date, separators[0] - 1);
                    else date = DateTime.Now.Date;
                }
                else date = DateTime.Now.Date;
            }
            catch
            {
                date = DateTime.Now.Date;
            }
            Value = date;
        }
        /// <summary>
        /// Gregorian counterpart of ParseInput. It has no exception handling.
        /// </summary>
        private void ParseInputM(string text)
        {
            // Starts at 1 January of year 1, so adding year-1 years lands on the wanted year.
            DateTime date = new DateTime();
            int[] separators = Dalratra.Classes.Functions.SplitAll(text);
            if (separators.Length >0)
            {
                if (separators.Length > 2)
                {
                    if (separators[2] > 0)
                        if (separators[2] < 100)
                        {
                            // Two-digit years above 70 go to the 1900s, others to the 2000s: 95
                            // gives 1995, 25 gives 2025. Three-digit years above 800 get 1000
                            // added (850 gives 1850), others 2000.
                            if (separators[2] > 70)
                                date = date.AddYears(separators[2] - 1 + 1900);
                            else
                                date = date.AddYears(separators[2] - 1 + 2000);
                        }

                        else if (separators[2] < 1000)
                        {
                            if (separators[2] > 800)
                                date = date.AddYears(separators[2] - 1 + 1000);
                            else
                                date = date.AddYears(separators[2] - 1 + 2000);
                        }
                        else if (separators[2] < 9999)
                            date = date.AddYears(separators[2] - 1);
                        else
                            date = date.AddYears(9998);
                }
                else
                    date = date.AddYears(DateTime.Now.Year - 1);
                if (separators.Length > 1 && separators[1] > 0)
                    date = date.AddMonths(separators[1] - 1);
                else
                    date = date.AddMonths(DateTime.Now.Month - 1);
                // Days roll over instead of being rejected: "31/2/2020" is 1 February plus 30
                // days, that is 2 March.
                if (separators[0] > 0)
                    date = date.AddDays(separators[0] - 1);
                else
                    date = DateTime.Now.Date;
            }
            else date = DateTime.Now.Date;
            Value = date;
        }
        private bool DateSelector_allowNullValues;
        private bool InsideEvent = false;
        /// <summary>
        /// Set only by PrepareMe; gates every setter and parser.
        /// </summary>
        private bool PreparedForUse = false;

        public bool AllowNullValues
        {
            get { return DateSelector_allowNullValues; }
            set { DateSelector_allowNullValues = value; }
        }
        private void ValidateInput(string text)
        {
            if (!PreparedForUse) return;
            // An empty field with nulls allowed stores OLE date zero as the null marker.
            if (AllowNullValues && txtDate.Text.Trim().Length < 1)
            {
                Value = DateTime.FromOADate(0);
                return;
            }
            if (dType == IDateType.Miladi)
                ParseInputM(text);
            else
                ParseInput(text);
        }

        private void SetDTime(DateTime date)
        {
            // InsideEvent blocks re-entry from ValueChanged subscribers that set Value again.
            if (!PreparedForUse || InsideEvent) return;
            InsideEvent = true;
            // A null date leaves the calendar and text untouched and only raises ValueChanged.
            if (AllowNullValues && date.ToOADate() < 1)
            {
                ValueChanged(null, null);
                InsideEvent = false;
                return;
            }
            // Dates before 1900 are moved to the current year, keeping day and month.
            if (date.Year < 1900)
            {
                DateTime now = DateTime.Now;
                date = date.AddYears(now.Year - date.Year);
            }

            if (date.ToOADate() < 1)
            {
                DateTime now = DateTime.Now;
                date = new DateTime(now.Year, now.Month, now.Day);
            }

            Date_Dp.SetValue(dpr, date);
            ShowItemInTextbox();
            InsideEvent = false;
        }

        /// <summary>
        /// Builds the text from the calendar's date. For 5 March 2015 in Gregorian, MinusShort
        /// gives "5-3-2015" and SlachLong "5/03/2015". Hijri long formats use Functions.MnthName
        /// for the month.
        /// </summary>
        private void ShowItemInTextbox()
        {
            DateTime date = Date_Dp.GetValue(dpr);
            string result = "";
            switch (dType)
            {
                case IDateType.Miladi:
                    switch (dsField)
                    {
                        case DateFormats.MinusLong:
                            result = date.ToString(@"d-MM-yyyy");
                            break;
                        case DateFormats.MinusShort:
                            result = date.Date.ToString(@"d-M-yyyy");
                            break;
                        case DateFormats.SlachLong:
                            result = date.ToString(@"d/MM/yyyy");
                            break;
                        case DateFormats.SlachShort:
                            result = date.ToString(@"d/M/yyyy");
                            break;
                    }

                    break;
                case IDateType.Hijri:
                    HijriCalendar hc = new HijriCalendar();
                    switch (dsField)
                    {
                        case DateFormats.MinusLong:
                            result = hc.GetDayOfMonth(date) + "-" + Dalratra.Classes.Functions.MnthName(hc.GetMonth(date)) + "-" + hc.GetYear(date);
                            break;
                        case DateFormats.MinusShort:
                            result = hc.GetDayOfMonth(date) + "-" + hc.GetMonth(date) + "-" + hc.GetYear(date);
                            break;
                        case DateFormats.SlachLong:
                            result = hc.GetDayOfMonth(date) + "/" + Dalratra.Classes.Functions.MnthName(hc.GetMonth(date)) + "/" + hc.GetYear(date);
                            break;
                        case DateFormats.SlachShort:
                            result = hc.GetDayOfMonth(date) + "/" + hc.GetMonth(date) + "/" + hc.GetYear(date);
                            break;
                    }
                    break;
            }
            txtDate.Text = result;
            // The text is written before ValueChanged is raised, and tfChanged is cleared after
            // both, because the write itself sets it.
            ValueChanged(this, null);
            tfChanged = false;
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Double DateValue
        {
            // Returns 0 for empty text, which CorrectDateZero treats as no date.
            get { if (txtDate.Text.Length < 1) return 0; else if (PreparedForUse) return Dalratra.Classes.Functions.GetDateValue(Value); else return 0; }
            // A positive value is shifted by 2 before conversion. Zero or less gives today unless
            // nulls are allowed, in which case the null path of SetDTime runs.
            set { if (PreparedForUse) { if (value > 0) Value = DateTime.FromOADate(value + 2); else if (!AllowNullValues) { DateTime tod = DateTime.Now.Date; Value = tod; } else SetDTime(DateTime.FromOADate(0)); } }
        }
        public System.DateTime Value
        {
            // Empty text reads as OLE date zero; before PrepareMe the current time is returned.
            // Writes are ignored until then.
            get { if (txtDate.Text.Length < 1) return DateTime.FromOADate(0); else if (PreparedForUse) return Date_Dp.GetValue(dpr); else return DateTime.Now; }
            set { if (PreparedForUse) SetDTime(value); }
        }
        /// <summary>
        /// A pick in the calendar rewrites the text and closes the popup.
        /// </summary>
        private void dpr_DateChanged(object sender, DateRangeEventArgs e)
        {
            ShowItemInTextbox();
            this.MainPopup.Close();
        }
        /// <summary>
        /// Must run before the control does anything. Each call attaches the textbox handlers
        /// again.
        /// </summary>
        public void PrepareMe()
        {
            PreparedForUse = true;
            // Switching to Hijri here goes through the DateType setter, which already renders the
            // calendar's date.
            if (Dalratra.Classes.Statics.DateType > 0)
                this.DateType = IDateType.Hijri;
            DateTime now = DateTime.Now.Date;
            SetDTime(now);
            this.txtDate.KeyDown += new KeyEventHandler(txtDate_KeyDown);
            this.txtDate.KeyPress += new KeyPressEventHandler(txtDate_KeyPress);
            this.txtDate.MouseDown += new MouseEventHandler(dpr_MouseDown);
            this.txtDate.LostFocus += new EventHandler(txtDate_Leave);
            this.txtDate.TextChanged += new EventHandler(txtDate_TextChanged);
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            char k = e.KeyChar;
            // The asterisk is swallowed and sets the date to today.
            if (k == '*')
            {
                e.KeyChar = (char)0;
                Value = DateTime.Now.Date;
            }
        }
    }
}
