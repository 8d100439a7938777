/*
 * A text box that edits a time of day as "hh:mm" text, with an AM/PM suffix unless View24 is set.
 * The text is parsed in templToday, which fills Hours, Minits and the nullable _value. SetText
 * then rewrites the text from those values. Reading Value parses the current text again, so the
 * text stays the source of truth. The caret position splits the text into hours, minutes and
 * suffix segments. Arrow keys move between these segments or step the selected one. The parsed
 * time is added onto the related date control's Value when one is set, otherwise onto the OLE
 * Automation zero date.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls.DalratraControls
{
    public class XtrTimeControl : Elegant.Ui.TextBox
    {
        #region private parametres
        private string _Word;
        TimeSegments.TimeSegment _tmS;
        /// <summary>
        /// _isN makes a cleared control hold midnight instead of null. LvNwVl allows a re-parse on
        /// text change, and isV24 selects 24-hour display.
        /// </summary>
        bool _isN, LvNwVl, isV24;
        public int Hours, Minits;
        public XtrDateControl _rtlDate;

        public string Word
        {
            get { return _Word; }
            set
            {
                _Word = value;
                // The raw word is shown until PrepareMe swaps in its translation.
                LabelText = _Word;
            }
        }

        public void PrepareMe()
        {
            if (_Word.Length > 0) LabelText = Translator.Term(_Word);
        }

        private TimeSegments.TimeSegment CurrentState
        {
            // Caret 0–2 means hours, 3–5 means minutes, and anything later means the suffix. For
            // example, a caret at 4 in "03:45 PM" gives Minits. The result is also cached in _tmS
            // for the Up/Down handlers.
            get
            {
                if (SelectionStart <= 2) _tmS = TimeSegments.TimeSegment.Hours;
                else if (SelectionStart <= 5) _tmS = TimeSegments.TimeSegment.Minits;
                else _tmS = TimeSegments.TimeSegment.Time24;
                return _tmS;
            }
            set
            {
                _tmS = value;
                switch (_tmS)
                {
                    case TimeSegments.TimeSegment.Hours:
                        SelectionStart = 0;
                        SelectionLength = 2;
                        break;
                    case TimeSegments.TimeSegment.Minits:
                        SelectionStart = 3;
                        SelectionLength = 2;
                        break;
                    case TimeSegments.TimeSegment.Time24:
                        SelectionStart = 6;
                        // This selects everything after "hh:mm ", which is the AM/PM suffix. It
                        // clamps to zero when the text is shorter.
                        SelectionLength = Math.Max(0, Text.Length - 6);
                        break;
                }
            }
        }
        #endregion
        #region Public Parameters
        public bool View24
        {
            get { return isV24; }
            set
            {
                isV24 = value;
            }
        }
        public bool IsNeeded
        {
            get { return _isN; }
            set { _isN = value; }
        }

        public XtrDateControl RelatedDateValue
        {
            get { return _rtlDate; }
            set { _rtlDate = value; }
        }

        DateTime? _value;
        public double DateValue
        {
            get
            {
                // Returns 0 until the program has loaded. Otherwise reading Value re-parses the
                // text first, and the freshly set _value is then converted.
                if (!ProgramProperties.ProgramLoaded) return 0;
                double result = 0;
                if (Value != null)
                {
                    result = Functions.GetDateValue(_value.Value);
                    if (result < 0) result += 2;
                }
                return result;
            }
            set {
                if (!ProgramProperties.ProgramLoaded) return;
                // Zero or negative input clears the control instead of converting an OLE
                // Automation date.
                if (value > 0)
                {
                    Value = DateTime.FromOADate(value);
                }
                else Value = null;
            }
        }
        public DateTime? Value
        {
            get
            {
                // Each read re-parses Text and rewrites it, so a typed but unconfirmed entry is
                // still picked up.
                if (!ProgramProperties.ProgramLoaded) return null;
                templToday();
                return _value;
            }
            set
            {
                if (!ProgramProperties.ProgramLoaded) return;
                _value = value;
                
                if (_value != null)
                {
                    Minits = _value.Value.Minute;
                    Hours = _value.Value.Hour;
                }
                else
                {
                    // With IsNeeded set, clearing gives midnight on the zero date rather than
                    // null.
                    ClearControl();
                }
                SetText();
            }
        }
        #endregion
        #region Public Methods
        public XtrTimeControl()
        {
            _Word = "";
            
            _tmS = TimeSegments.TimeSegment.Hours;
            _isN = false;
            LvNwVl = false;
            isV24 = false;

            Hours = 0;
            Minits = 0;
            _value = null;
 
            Enter += new EventHandler(XtrTimeControl_Enter);
            TextChanged += new EventHandler(XtrTimeControl_TextChanged);
            MouseClick += new MouseEventHandler(XtrTimeControl_MouseClick);
        }

        void XtrTimeControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (SelectionLength==0)
            {
                if (SelectionStart <= 2) CurrentState = TimeSegments.TimeSegment.Hours;
                else if (SelectionStart <= 5) CurrentState = TimeSegments.TimeSegment.Minits;
                else CurrentState = TimeSegments.TimeSegment.Time24;
            }
        }

        void XtrTimeControl_Enter(object sender, EventArgs e)
        {
            // Entering the control arms re-parsing on text change. SetText disarms it, so only
            // edits made after entry and before the next SetText trigger parsing.
            LvNwVl = true;
        }

        void XtrTimeControl_TextChanged(object sender, EventArgs e)
        {
            if (LvNwVl)
                templToday();
        }

        /// <summary>
        /// This parses text of the form "h:mm [PM]". For example, "3:45 PM" splits into "3:45" and
        /// "PM", giving plus 12, Hours 3 and Minits 45. Since 3+12 &lt; 24, Hours becomes 15. The
        /// result is 15:45 on the base date.
        /// </summary>
        void templToday()
        {
            Hours = 0;
            Minits = 0;
            int plus = 0;
            if (Text.Trim().Length > 0)
            {
                string[] Atxt = Text.Split(' ');
                if (Atxt.Length>1)
                {
                    string Lat = Atxt[Atxt.Length - 1].Trim().ToUpper();
                    // Only a last word after a space counts as a PM marker, so "3:45PM" gets no
                    // offset.
                    if (Lat == "PM" || Lat == "P.M" || Lat == "P.M.") plus += 12;
                }
                string[] A = Atxt[0].Split(':');
                Hours = (int)EnCoding.Val(A[0]);
                if (A.Length > 1) Minits = (int)EnCoding.Val(A[1]);
                if (Hours>23)
                {
                    // An out-of-range hour is replaced by the current clock hour. Minutes above 59
                    // fall back to 0.
                    Hours = DateTime.Now.Hour;
                }
                else if (plus > 0 && Hours+plus<24) Hours += plus;
                if (Minits > 59) Minits = 0;

                if (_rtlDate != null)
                    _value = _rtlDate.Value.AddHours(Hours).AddMinutes(Minits);
                else _value = DateTime.FromOADate(0).AddHours(Hours).AddMinutes(Minits);
            }
            else ClearControl();
            SetText();
        }

        void ClearControl()
        {
            Minits = Hours = 0;
            if (_isN) _value = DateTime.FromOADate(0).AddHours(Hours).AddMinutes(Minits);
            else _value = null;
        }

        void SetText()
        {
            // This is cleared before Text is assigned, so the TextChanged handler fired by these
            // writes does not call templToday again.
            LvNwVl = false;
            if (_value != null)
            {
                if (!View24)
                {
                    // In 12-hour mode only hours above 12 are shifted. So 15 shows "03" and 12
                    // stays "12", and both get the PM suffix because Hours > 11. Hour 0 shows "00
                    // AM".
                    if (Hours > 12) Text = (_value.Value.TimeOfDay.Hours - 12).ToString("00");
                    else Text = _value.Value.TimeOfDay.Hours.ToString("00");
                }
                else Text = _value.Value.Hour.ToString("00");
                Text = Text + ":" + _value.Value.TimeOfDay.Minutes.ToString("00");
                if (!View24)
                {
                    if (Hours > 11) Text = Text + " " + Translator.Term("PM");
                    else Text = Text + " " + Translator.Term("AM");
                }
            }
            LvNwVl = false;
        }


        protected override void OnKeyUp(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Enter confirms typed text by parsing and reformatting it.
                    templToday();
                    break;
                case Keys.Left:
                    // Left moves only from minutes to hours. In the hours or suffix segment it
                    // does nothing here.
                    if (CurrentState == TimeSegments.TimeSegment.Minits)
                        CurrentState = TimeSegments.TimeSegment.Hours;
                    break;
                case Keys.Right:
                    // Right cycles hours → minutes → suffix → hours.
                    switch (CurrentState)
                    {
                        case TimeSegments.TimeSegment.Hours:
                            CurrentState = TimeSegments.TimeSegment.Minits;
                            break;
                        case TimeSegments.TimeSegment.Minits:
                            CurrentState = TimeSegments.TimeSegment.Time24;
                            break;
                        default:
                            CurrentState = TimeSegments.TimeSegment.Hours;
                            break;
                    }
                    break;
                case Keys.Up:
                    if (_value == null) break;
                    // This switches on _tmS, the last segment set or read, rather than the live
                    // caret. Up moves the time backwards.
                    switch (_tmS)
                    {

                        case TimeSegments.TimeSegment.Time24:
                            // On the suffix segment both Up and Down flip AM/PM by moving 12
                            // hours.
                            if (_value.Value.Hour >= 12)
                                Value = _value.Value.AddHours(-12);
                            else Value = _value.Value.AddHours(12);
                            break;
                        case TimeSegments.TimeSegment.Hours:
                            // Up steps the hour down only while it is above zero.
                            if (Hours>0)
                                Value = _value.Value.AddHours(-1);
                            break;
                        case TimeSegments.TimeSegment.Minits:
                            if (Minits+Hours>0)
                                Value = _value.Value.AddMinutes(-1);
                            break;
                    }
                    // The Value setter rewrites Text, so the segment is selected again afterwards.
                    CurrentState = _tmS;
                    break;
                case Keys.Down:
                    if (_value == null) break;
                    switch (_tmS)
                    {

                        case TimeSegments.TimeSegment.Time24:
                            if (_value.Value.Hour >= 12)
                                Value = _value.Value.AddHours(-12);
                            else Value = _value.Value.AddHours(12);
                            break;
                        case TimeSegments.TimeSegment.Hours:
                            // Down steps the hour up only while it is below 23.
                            if (Hours<23)
                                Value = _value.Value.AddHours(1);
                            break;
                        case TimeSegments.TimeSegment.Minits:
                            if (Minits + Hours < 82)
                                Value = _value.Value.AddMinutes(1);
                            break;
                    }
                    CurrentState = _tmS;
                    break;
            }
        }

        #endregion
    }
}
