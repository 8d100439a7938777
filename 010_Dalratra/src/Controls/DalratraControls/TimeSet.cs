/*
 * Provides a text box that edits a time of day as "HH:MM", with an " AM" or " PM" suffix when the
 * 24-hour view is off. The hour and minute live in private fields. The Hour and Minute setters
 * wrap them and rebuild the text, and SelectionProc then highlights the active segment by fixed
 * character positions. Clicks pick the segment from the caret position, while arrow keys and the
 * wheel change a segment or move between segments. Value and DateValue join the time to the date
 * of an optional related date control, or to the OLE Automation zero date when none is linked.
 */
using Elegant.Ui;
using System;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.DalratraControls
{
    public class TimeSet : Elegant.Ui.TextBox
    {
        #region private members

        private Boolean _IsNeeded;
        public Dalratra.Controls.EnterDataXtra.XtrDateControl _rtlDate;
        private Int32 _minute;
        private Int32 _hour;
        private String _ShowNow;
        private String _DontShow;
        private TimeSegments.TimeSegment _selection;
        private Boolean _View24hour;

        #endregion

        #region public properties

        public Boolean IsNeeded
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

        public Dalratra.Controls.EnterDataXtra.XtrDateControl RelatedDateValue
        {
            get
            {
                return _rtlDate;
            }
            set
            {
                _rtlDate = value;
            }
        }

        /// <summary>
        /// The getter adds the stored hour and minute to the related control's date, or to the OLE
        /// Automation base date when no control is linked, so it never yields null.
        /// </summary>
        public DateTime? Value
        {
            get
            {
                if (_rtlDate != null)
                    return
                    _rtlDate.Value.AddHours(_hour).AddMinutes(_minute);

                else return
                    DateTime.FromOADate(0d).AddHours(_hour).AddMinutes(_minute);
            }
            // A value stores its date part in the related control and its hour and minute here.
            // Null resets to 00:00 and shows that time only when IsNeeded is set; otherwise it
            // clears the text. Example: 14:05 shows "14:05" in 24-hour view and "02:05 PM" in
            // 12-hour view.
            set
            {
                if (_rtlDate != null && value.HasValue)
                    _rtlDate.Value = value.Value.Date;
                if (value.HasValue)
                {
                    _minute = value.Value.Minute;
                    _hour = value.Value.Hour;
                    this.Text = GetHourText() + ":" + _minute.ToString("00");
                   SetTextMember();
                }
                else
                {
                    _minute = 0;
                    _hour = 0;
                    if (_IsNeeded)
                    {
                        this.Text = GetHourText() + ":" + _minute.ToString("00");
                        SetTextMember();
                    }
                    else this.Text = "";
                }
            }
        }

        /// <summary>
        /// Returns the combined date and time as an OLE Automation number through
        /// Functions.GetDateValue, with the constant 0.0000001 added in every branch.
        /// </summary>
        public double DateValue
        {
            get
            {
                if (_rtlDate!=null)
                {
                    if(Value.HasValue)
                    return Functions.GetDateValue(_rtlDate.Value.AddHours(Value.Value.Hour).AddMinutes(Value.Value.Minute)) + 0.0000001;
                    else 
                        return _rtlDate.Value.AddHours(_hour).AddMinutes(_minute).ToOADate() + 0.0000001;
                }
                else
                    if (Value.HasValue)
                        return Functions.GetDateValue(Value.Value) + 0.0000001;
                    else
                        return DateTime.FromOADate(0d).AddHours(_hour).AddMinutes(_minute).ToOADate() + 0.0000001;
            }
            // Positive numbers are read as OLE Automation dates, so 0.5 sets 12:00. Zero or
            // negative clears the time through the null path of Value.
            set
            {
                if (value > 0)
                    Value = DateTime.FromOADate(value);
                else
                    Value = null;
            }
        }

        /// <summary>
        /// Assigning a segment highlights it in the text at once.
        /// </summary>
        private TimeSegments.TimeSegment Selection
        {
            get { return _selection; }
            set
            {
                _selection = value;
                SelectionProc();
            }
        }

        /// <summary>
        /// Relies on the fixed layout "HH:MM AM": the hour is at characters 0-1, the minute at 3-4
        /// and the suffix at 6-7.
        /// </summary>
        private void SelectionProc()
        {
            switch (_selection)
            {
                case TimeSegments.TimeSegment.Hour:
                    this.SelectionStart = 0;
                    this.SelectionLength = 2;
                    break;
                case TimeSegments.TimeSegment.Minute:
                    this.SelectionStart = 3;
                    this.SelectionLength = 2;
                    break;
                case TimeSegments.TimeSegment.AMPM:
                    this.SelectionStart = 6;
                    this.SelectionLength = 2;
                    break;
            }
        }

        public Boolean View24
        {
            get { return _View24hour; }
            set { _View24hour = value; }
        }

        private Int32 Minute { get { return _minute; } set { 
            // Overflow carries into the hour. Minute 59 plus one becomes minute 0 with the hour
            // raised, and minute 0 minus one becomes 59 with the hour lowered, so 00:00 stepped
            // down becomes 23:59.
            if (value > 59) { Hour = Hour + 1; value = 0; }
            if (value < 0) { Hour = Hour - 1; value = 59; }
            _minute = value;
            // The text is rebuilt here because the Hour setter has already written it with the old
            // minute.
            this.Text = GetHourText() + ":" + _minute.ToString("00");
            SetTextMember();
        } }

        /// <summary>
        /// Appends the suffix only in 12-hour view: " PM" (_DontShow) for hours 12-23 and " AM"
        /// (_ShowNow) for hours 0-11.
        /// </summary>
        private void SetTextMember()
        {
            if (!_View24hour)
                if (Hour > 11)
                    this.Text = this.Text + " " + _DontShow;
                else
                    this.Text = this.Text + " " + _ShowNow;
        }

        /// <summary>
        /// Wraps around a day without touching the minute: 23 plus one becomes 0, and 0 minus one
        /// becomes 23.
        /// </summary>
        private Int32 Hour { get { return _hour; } set {
            if (value>23) value = 0;
            if (value<0) value = 23;

           _hour = value;
            this.Text = GetHourText() + ":" + Minute.ToString("00");
            SetTextMember();

        } }

        private string GetHourText()
        {
            if (View24)
               return _hour.ToString("00");
            else
            {
                // In 12-hour view only hours above 12 are shifted, so 13 shows "01", while 0 shows
                // "00" and 12 stays "12".
                if (_hour > 12)
                {
                    Int32 hr = _hour - 12;

                    return hr.ToString("00");
                }
                else
                    return _hour.ToString("00");
            }
        }

        #endregion

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Maps the caret position after the click to a segment: positions 0-3 select the hour,
            // 4-6 the minute and 7-8 the suffix. Any later position leaves the current segment
            // unchanged.
            switch (this.SelectionStart)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    Selection = TimeSegments.TimeSegment.Hour;
                    break;
                case 4:
                case 5:
                case 6:
                    Selection = TimeSegments.TimeSegment.Minute;
                    break;
                case 7:
                case 8:
                    Selection = TimeSegments.TimeSegment.AMPM;
                    break;
            }

            base.OnMouseUp(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            
            // Re-highlights the active segment after every key release, since the key handlers
            // rewrite Text.
            SelectionProc();
        }
       

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
          
        }


        public TimeSet()
            : base()
        {
            // Starts in 24-hour view at 00:00 with the minute segment active and IsNeeded off.
            // Text is not set here, so it stays as the base class leaves it until a value or a
            // step writes it.
            _IsNeeded = false;
            _ShowNow = "AM";
            _DontShow = "PM";
            _selection = TimeSegments.TimeSegment.Minute;
            _View24hour = true;
            _minute = 0;
            _hour = 0;
        }

        // Event handlers.

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel up (positive Delta) steps the segment down and wheel down steps it up,
            // matching the Up and Down keys.
            switch (Selection)
            {
                case TimeSegments.TimeSegment.Minute:
                    if (e.Delta > 0)
                        Minute--;
                    else
                        Minute++;
                    break;
                case TimeSegments.TimeSegment.Hour:
                    if (e.Delta > 0)
                        Hour--;
                    else
                        Hour++;
                    break;
                // Toggles the half of the day by adding or subtracting 12. Hour 12 is not above
                // 12, so it gets 12 added, and the resulting 24 wraps to 0.
                case TimeSegments.TimeSegment.AMPM:
                    if (_hour > 12)
                        Hour = Hour - 12;
                    else
                        Hour = Hour + 12;
                    break;
            }

            // Re-highlights because the setters above replaced the text.
            SelectionProc();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Up lowers the active segment and Down raises it, with the same wrapping and
                // suffix toggle as the wheel. Keys other than the four arrows are not handled
                // here.
                case Keys.Up:
                    switch(Selection)
                        {
                        case TimeSegments.TimeSegment.Minute:
                            Minute--;
                        break;
                    case TimeSegments.TimeSegment.Hour:
                        Hour--;
                        break;
                    case TimeSegments.TimeSegment.AMPM:
                        if (_hour > 12)
                            Hour = Hour - 12;
                        else
                            Hour = Hour + 12;
                        break;
                        }
                    break;
                case Keys.Down:
                    switch (Selection)
                    {
                        case TimeSegments.TimeSegment.Minute:
                            Minute++;
                            break;
                        case TimeSegments.TimeSegment.Hour:
                            Hour++;
                            break;
                        case TimeSegments.TimeSegment.AMPM:
                            if (_hour > 12)
                                Hour = Hour - 12;
                            else
                                Hour = Hour + 12;
                            break;
                    }
                    break;
                // Moves one segment toward the hour and stays on the hour at the left end.
                case Keys.Left:
                   switch(Selection)
                   {
                       case TimeSegments.TimeSegment.Minute:
                           Selection = TimeSegments.TimeSegment.Hour;
                           break;
                       case TimeSegments.TimeSegment.AMPM:
                           Selection = TimeSegments.TimeSegment.Minute;
                           break;
                       case TimeSegments.TimeSegment.Hour:
                       default:
                           Selection = TimeSegments.TimeSegment.Hour;
                           break;
                   }
                    break;
                // Moves one segment toward the suffix. The suffix can be reached only in 12-hour
                // view, and Right on the suffix does nothing.
                case Keys.Right:
                    switch (Selection)
                    {
                        case TimeSegments.TimeSegment.Hour:
                            Selection = TimeSegments.TimeSegment.Minute;
                            break;
                        case TimeSegments.TimeSegment.Minute:
                            if (!_View24hour)
                                Selection = TimeSegments.TimeSegment.AMPM;
                            break;
                    }
                    break;
            }
        }
    }
}
