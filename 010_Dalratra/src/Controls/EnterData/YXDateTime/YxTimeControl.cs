/*
 * Edits a time of day in a text box and keeps it in step with the nullable DateTime held in
 * mTimeValue. SetValue writes the text from a value as hours, minutes, seconds and an AM/PM
 * marker. FormatText reads the text back into a value on Enter, on focus loss and after each step.
 * The text is treated as up to four parts numbered 0 to 3: TimeSelectedTyp finds the part under
 * the caret, GetPartRange finds where a part lies, and AddValue and NormalizePart edit one part at
 * a time. Stepping the hour past midnight raises AddDay or BackDay, whose own handlers move the
 * stored date by one day.
 */
using System;
using System.Collections.Generic;
using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData.YXDateTime
{
public class YxTimeControl : Elegant.Ui.TextBox
{
    /// <summary>
    /// Optional linked date control; when it holds a date, the Value getter takes the day from it
    /// and only the time from this box.
    /// </summary>
    public Dalratra.Controls.EnterDataXtra.XtrDateControl _rtlDate;

    /// <summary>
    /// Stored date and time. FormatText keeps its date part when it re-reads the text, so a day
    /// moved by the day handlers survives reformatting.
    /// </summary>
    System.Nullable<DateTime> mTimeValue;

    /// <summary>
    /// Date used by SetDate when it is passed null; when this is also null, SetDate changes
    /// nothing.
    /// </summary>
    public System.Nullable<DateTime> DefaultDate = null;

    /// <summary>
    /// Backs AllowNull: when true a null value leaves the box blank, when false SetValue puts the
    /// current time in instead.
    /// </summary>
    bool TimeAllowNull2;

    /// <summary>
    /// Toggled on every wheel event, so only every second one steps the value.
    /// </summary>
    bool LasteMouseValue;

    /// <summary>
    /// Marker last written by SetValue in 12-hour mode.
    /// </summary>
    string TimeAs2;

    /// <summary>
    /// Backs ViewSeconds; when false, SetValue drops the seconds from each value it stores.
    /// </summary>
    bool ViewSeconds2;

    /// <summary>
    /// Backs View12Hours: hh with an AM/PM marker when true, HH with no marker when false.
    /// </summary>
    bool View12Hours2;

    /// <summary>
    /// Marker texts. Parsing compares only the first letter of a typed marker with the first letter
    /// of AmPm0 (or ص), and treats any other letter as PM.
    /// </summary>
    const string AmPm0 = "AM";

    const string AmPm1 = "PM";

    /// <summary>
    /// Raised by SetValue, except when it blanks the box, and by the day handlers.
    /// </summary>
    public event EventHandler ValueChanged;
    /// <summary>
    /// Reads and writes the same field as the public _rtlDate.
    /// </summary>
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
    /// Raised by AddValue when the hour is stepped past 23; the constructor wires it to LastDay,
    /// which adds one day to the stored value.
    /// </summary>
    public event EventHandler AddDay;

    /// <summary>
    /// Raised when the hour is stepped below 0; wired to NextDay, which takes one day off the
    /// stored value.
    /// </summary>
    public event EventHandler BackDay;


    /// <summary>
    /// Raised on Escape, and on Enter after FormatText has re-read the text.
    /// </summary>
    public event EventHandler PublicSet;



    /// <summary>
    /// Exposes the value as a number through Functions.GetDateValue and Functions.CDate. A null
    /// value reads as 0, and setting 0 or less clears the value, or puts in the current time when
    /// AllowNull is false.
    /// </summary>
    public double ValueNumber
    {
        get
        {
            if(!Value.HasValue)return 0;
            return Functions.GetDateValue(Value.Value, false);
        }
        set
        {
            if(value>0)
            {
                SetValue(new System.Nullable<DateTime>(Functions.CDate(value)));
            }
            else
                SetValue(null);
        }
    }
    public bool AllowNull
    {
        get
        {
            return TimeAllowNull2;
        }
        set
        {
            TimeAllowNull2 = value;
        }
    }
    /// <summary>
    /// Defaults: blank allowed, seconds shown, 12-hour layout.
    /// </summary>
    public YxTimeControl()
    {
        TimeAllowNull2 = true;
        LasteMouseValue = false;
        TimeAs2 = "";
        ViewSeconds2 = true;
        View12Hours2 = true;

        // BackDay goes to NextDay, which subtracts a day, and AddDay goes to LastDay, which adds
        // one.
        BackDay += new EventHandler(NextDay);
        AddDay += new EventHandler(LastDay);
        this.LostFocus += new EventHandler(YxTimeControl_LostFocus);
        this.MouseWheel += new System.Windows.Forms.MouseEventHandler(YxTimeControl_MouseWheel);

        // The empty handlers keep ValueChanged and PublicSet from being null when they are raised
        // with no outside subscriber.
        ValueChanged += new EventHandler(ValueChangedDefault);
        PublicSet += new EventHandler(PublicSetDefault);
    }

    void PublicSetDefault(object sender, EventArgs e)
    {
    }

    void ValueChangedDefault(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Wheel up steps the part under the caret by -1 and wheel down by +1, the same directions as
    /// the Up and Down keys.
    /// </summary>
    void YxTimeControl_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if(this.ReadOnly)return;
        if (LasteMouseValue)
        {
            LasteMouseValue = false;//هذا لأنه اذا تم معالجة القيمة السابقة فلن ينفذ تنفيذ هذا الحدث اكثر من مرة لكل ضغطة
        }
        else
        {
            LasteMouseValue = true;
            if (e.Delta > 0) AddValue(-1, TimeSelectedTyp);
            else AddValue(+1, TimeSelectedTyp);
        }
    }

    /// <summary>
    /// Leaving the box re-reads whatever was typed into the stored value and rewrites the text in
    /// its standard layout.
    /// </summary>
    void YxTimeControl_LostFocus(object sender, EventArgs e)
    {
        FormatText();
    }

    void NextDay(object sender, EventArgs e)
    {
        // Needs a stored value, as the cast throws on null; AddValue puts one in before it can
        // raise the event that leads here.
        mTimeValue = new System.Nullable<DateTime>(((DateTime)mTimeValue).AddDays(-1));
        ValueChanged(this, e);
    }

    void LastDay(object sender, EventArgs e)
    {
        mTimeValue = new System.Nullable<DateTime>(((DateTime)mTimeValue).AddDays(1));
        ValueChanged(this, e);
    }



    /// <summary>
    /// Any change to RightToLeft is turned back to No, so the hours always sit at the left, where
    /// the part lookups start counting.
    /// </summary>
    protected override void OnRightToLeftChanged(EventArgs e)
    {

        if (this.RightToLeft != RightToLeft.No)
            this.RightToLeft = RightToLeft.No;
        base.OnRightToLeftChanged(e);
    }
    /// <summary>
    /// Lets through only backspace, space, digits, the colon and the letters typed for a marker (A,
    /// B, M, P in either case, ص and م); any other character is replaced by the null character.
    /// </summary>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        switch (e.KeyChar)
        {
            case (char)8:
            case (char)32:
            case (char)'0':
            case (char)'1':
            case (char)'2':
            case (char)'3':
            case (char)'4':
            case (char)'5':
            case (char)'6':
            case (char)'7':
            case (char)'8':
            case (char)'9':
            case (char)':':
            case (char)'A':
            case (char)'B':
            case (char)'M':
            case (char)'P':
            case (char)'a':
            case (char)'b':
            case (char)'m':
            case (char)'p':
            case (char)'ص':
            case (char)'م':
                break;
            default:
                e.KeyChar = '\0';
                break;
        }
    }

    /// <summary>
    /// Returns the part under the end of the selection: 0 hours, 1 minutes, 2 seconds, 3 marker. It
    /// counts each colon before that point, plus any space that follows a non-space once a colon
    /// has been seen. For "09:30:15 PM" with the caret at index 9, the colons at 2 and 5 and the
    /// space at 8 give 3; with the caret at 4 only the first colon counts, giving 1.
    /// </summary>
    byte TimeSelectedTyp
    {
        get
        {
            byte PPStart;
            int PPEnd;
            PPStart = (byte)0;
            PPEnd = this.SelectionStart + this.SelectionLength;
            for (int i = 0; i < PPEnd; i++)
            {
                string e = this.Text.Substring(i, 1);
                if (e.Equals(":") == true)
                {
                    PPStart++;
                }
                else if (e.Equals(" ") == true && PPStart > 0 && this.Text.Substring(i - 1, 1).Equals(" ") == false)
                {
                    PPStart++;
                }
            }
            return PPStart;
        }
    }

    /// <summary>
    /// Shift and Backspace return before Handled is set; every other key, including keys not
    /// listed, ends marked Handled.
    /// </summary>
    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
        string NearChar;
        switch (e.KeyCode)
        {
            // F2 puts in the current date and time.
            case System.Windows.Forms.Keys.F2:
                SetValue(new System.Nullable<DateTime>(DateTime.Now));
                break;
            case System.Windows.Forms.Keys.Escape:
                PublicSet(this, e);
                break;
            case System.Windows.Forms.Keys.Return:
                FormatText();
                PublicSet(this, e);
                break;
            // When the character left of the caret is a separator, the caret leaves its part:
            // NormalizePart tidies that part and selects the part to the left. Otherwise the caret
            // moves one character.
            case System.Windows.Forms.Keys.Left:
                if (this.SelectionStart > 0)
                {
                    NearChar = this.Text.Substring(this.SelectionStart - 1, 1);
                    if (NearChar == ":" || NearChar == " ")
                    {
                        NormalizePart(true);
                    }
                    else
                    {
                        this.SelectionStart = this.SelectionStart - 1;
                        this.SelectionLength = 0;
                    }
                }
                break;
            case System.Windows.Forms.Keys.Right:
                if (this.SelectionStart + this.SelectionLength < this.Text.Length)
                {
                    NearChar = this.Text.Substring(this.SelectionStart + this.SelectionLength, 1);
                    if (NearChar == ":" || NearChar == " ")
                    {
                        NormalizePart(false);
                    }
                    else
                    {
                        this.SelectionStart = this.SelectionStart + 1;
                        this.SelectionLength = 0;
                    }
                }
                break;
            // Up lowers and Down raises the part under the caret by one.
            case System.Windows.Forms.Keys.Up:
                AddValue(-1, TimeSelectedTyp);
                break;
            case System.Windows.Forms.Keys.Down:
                AddValue(1, TimeSelectedTyp);
                break;
            case System.Windows.Forms.Keys.Shift:
                return;
            case System.Windows.Forms.Keys.Back:
                return;
        }
        e.Handled = true;
    }

    /// <summary>
    /// Returns the start (IntKey) and length (IntValue) of a part, found from the colons and spaces
    /// in the text. For "09:30:15 PM", part 0 is (0,2), part 1 is (3,2), part 2 is (6,2) and part 3
    /// is (9,2).
    /// </summary>
    IntAndInt GetPartRange(byte part)//تحديد الصحيح على كل حال ولا علاقة للموقع
    {
        int PartStart = 0;
        int m = 0;
        switch (part)
        {
            case (byte)0:
                // If there is no colon, or the colon is at index 0, the first space ends the
                // hours.
                PartStart = this.Text.IndexOf(":");
                if (PartStart < 1) PartStart = this.Text.IndexOf(" ");
                return new IntAndInt(0, PartStart);
            case (byte)1:
                PartStart = this.Text.IndexOf(":");
                if (PartStart < 1) PartStart = this.Text.IndexOf(" ");
                PartStart++;
                m = this.Text.IndexOf(":", PartStart + 1);
                if (m < PartStart) m = this.Text.IndexOf(" ", PartStart);
                // With no separator after it, a part is taken as two characters, cut back to the
                // end of the text.
                if (m < PartStart) m = PartStart + 2;
                while (m > this.Text.Length) m--;
                m -= PartStart;
                // Minutes and seconds are never longer than two characters.
                if (m > 2) m = 2;
                return new IntAndInt(PartStart, m);
            case (byte)2:
                m = this.Text.IndexOf(":");
                if (m < 1) m = this.Text.IndexOf(" ");
                PartStart = this.Text.IndexOf(":", m + 1);
                if (PartStart < 1) PartStart = this.Text.IndexOf(" ", m + 1);
                PartStart++;
                m = this.Text.IndexOf(":", PartStart + 1);
                if (m < PartStart) m = this.Text.IndexOf(" ", PartStart);
                if (m < PartStart) m = PartStart + 2;
                while (m > this.Text.Length) m--;
                m -= PartStart;
                if (m > 2) m = 2;
                return new IntAndInt(PartStart, m);
            default:
                // The marker starts one past the first space after the seconds. In 24-hour text no
                // such space exists, so m stays below 1 and the range comes out as (-1, length+1);
                // SetAmPmText and NormalizePart check that the start is above 0 before using it.
                m = this.Text.IndexOf(":");
                if (m < 1) m = this.Text.IndexOf(" ");
                PartStart = this.Text.IndexOf(":", m + 1);
                if (PartStart < 1) PartStart = this.Text.IndexOf(" ", m + 1);
                m = this.Text.IndexOf(":", PartStart + 1);
                if (m < 1) m = this.Text.IndexOf(" ", PartStart + 1);
                if(m>0)m++;
                return new IntAndInt(m, 
                    this.Text.Length - m);
        }
    }
    /// <summary>
    /// Replaces everything from the marker's start to the end of the text with AM or PM; text with
    /// no marker is left as it is.
    /// </summary>
    void SetAmPmText(bool isPm)
    {
        IntAndInt r = GetPartRange((byte)3);
        if (r.IntKey > 0)
        {
            if (!isPm)
                this.Text = this.Text.Substring(0, r.IntKey) + AmPm0;
            else
                this.Text = this.Text.Substring(0, r.IntKey) + AmPm1;
        }
    }
    /// <summary>
    /// Returns the numeric value of one part, or 0 when its range has no start or no length.
    /// </summary>
    byte GetPartNumber(byte part)
    {
        IntAndInt r = GetPartRange(part);
        if (r.IntKey > -1 && r.IntValue > 0) return (byte)EnCoding.Val(this.Text.Substring(r.IntKey, r.IntValue));
        return 0;
    }
    /// <summary>
    /// An hour above 11 marks the time PM, so "15:20:00 AM" becomes "15:20:00 PM", which FormatText
    /// later reads as 15:20.
    /// </summary>
    void FixHourPart()
    {
        if (GetPartNumber((byte)0) > 11)
            SetAmPmText(true);
    }
    /// <summary>
    /// Steps one part (StctTp, numbered as in TimeSelectedTyp) by Vlu and carries into the next
    /// larger part when it runs out of range. A carry is a recursive call for the larger part. Each
    /// call ends in FormatText and so in SetValue, so one step can raise ValueChanged more than
    /// once.
    /// </summary>
    public void AddValue(int Vlu, byte StctTp)
    {
        // With no value, stepping starts from the current time.
        if (!Value.HasValue)
            SetValue(new System.Nullable<DateTime>(DateTime.Now));
        IntAndInt SelctInfo = GetPartRange(StctTp);
        this.SelectionStart = SelctInfo.IntKey;
        this.SelectionLength = SelctInfo.IntValue;
        // Kept so the selection can be put back after the text has been replaced by the marker
        // update or by a recursive carry.
        IntAndInt OrdPos = new IntAndInt(this.SelectionStart, this.SelectionLength);
        int MySelectinvaluePlusValue = 0;
        switch (StctTp)
        {
            case (byte)0:
                MySelectinvaluePlusValue = (int)EnCoding.Val(this.SelectedText);
                if (View12Hours2)
                {
                    // The shown 12-hour hour is turned into a 24-hour one before stepping.
                    IntAndInt MarkRange = GetPartRange((byte)3);
                    string MarkText = MarkRange.IntKey > 0 ? this.Text.Substring(MarkRange.IntKey).Trim().ToUpper() : "";
                    if (MarkText.Length > 0)
                    {
                        bool MarkIsAm = MarkText[0] == AmPm0[0] || MarkText[0] == 'ص';
                        // For example, 12 AM becomes 0 and 3 PM becomes 15; the marker is read by
                        // its first letter, with ص counting as AM.
                        if (MarkIsAm && MySelectinvaluePlusValue == 12) MySelectinvaluePlusValue = 0;
                        else if (!MarkIsAm && MySelectinvaluePlusValue < 12) MySelectinvaluePlusValue += 12;
                    }
                }
                MySelectinvaluePlusValue += Vlu;
                // Wrapping: 0 minus 1 gives 23 and raises BackDay; 23 plus 1 gives 0, sets AM and
                // raises AddDay. So "11:30:00 PM" stepped up writes "0:30:00 AM" on the next day,
                // which FormatText shows as "12:30:00 AM".
                if (MySelectinvaluePlusValue < 0)
                {
                    MySelectinvaluePlusValue = 23;
                    BackDay(this, null);
                }
                else if (MySelectinvaluePlusValue > 23)
                {
                    MySelectinvaluePlusValue = 0;
                    SetAmPmText(false);
                    AddDay(this, null);
                }
                // The hour is written in 24-hour form even in 12-hour mode; the marker set here
                // matches it, so FormatText reads it correctly and rewrites it as 1 to 12.
                if (View12Hours2) SetAmPmText(MySelectinvaluePlusValue > 11);
                // SetAmPmText replaced the text, so the hour selection is set again before the
                // number is written over it.
                this.SelectionStart = OrdPos.IntKey;
                this.SelectionLength = OrdPos.IntValue;
                this.SelectedText = MySelectinvaluePlusValue + "";
                break;
            case (byte)1:
                // A minute below 0 or above 59 steps the hour first and then wraps, so "10:00:00
                // AM" stepped down becomes "09:59:00 AM".
                MySelectinvaluePlusValue = (int)EnCoding.Val(this.SelectedText) + Vlu;
                if (MySelectinvaluePlusValue < 0)
                {
                    AddValue(-1, 0);
                    MySelectinvaluePlusValue = 59;
                }
                else if (MySelectinvaluePlusValue > 59)
                {
                    AddValue(1, 0);
                    MySelectinvaluePlusValue = 0;
                }
                this.SelectionStart = OrdPos.IntKey;
                this.SelectionLength = OrdPos.IntValue;
                this.SelectedText = MySelectinvaluePlusValue + "";
                break;
            case (byte)2:
                // Seconds carry into the minutes the same way, and from there possibly into the
                // hour.
                MySelectinvaluePlusValue = (int)EnCoding.Val(this.SelectedText) + Vlu;
                if (MySelectinvaluePlusValue < 0)
                {
                    AddValue(-1, 1);
                    MySelectinvaluePlusValue = 59;
                }
                else if (MySelectinvaluePlusValue > 59)
                {
                    AddValue(1, 1);
                    MySelectinvaluePlusValue = 0;
                }
                this.SelectionStart = OrdPos.IntKey;
                this.SelectionLength = OrdPos.IntValue;
                this.SelectedText = MySelectinvaluePlusValue + "";
                break;
            default:
                // Stepping the marker toggles it, and Vlu is not used: a marker starting with A or
                // ص becomes PM, anything else becomes AM, and an empty one becomes AM.
                string cp1 = this.SelectedText.ToUpper();
                if(cp1.Length>0)
                {
                    string AMPMString = cp1.Substring(0, 1).ToUpper();
                    if (AMPMString == AmPm0.Substring(0, 1)
                        || AMPMString == "ص")
                        this.SelectedText = AmPm1;
                    else
                        this.SelectedText = AmPm0;
                }else
                    this.SelectedText = AmPm0;
                break;
        }
        // The selection is put back on the stepped part before FormatText re-reads the text.
        this.SelectionStart = OrdPos.IntKey;
        this.SelectionLength = OrdPos.IntValue;
        FormatText();
    }

    /// <summary>
    /// Runs when the caret crosses a separator. It clamps the part being left (hours to 23, minutes
    /// and seconds to 59), writes the number with no leading zeros, turns a marker into AM or PM by
    /// its first letter, then selects the neighbouring part. The stored value is not updated here;
    /// that waits for FormatText.
    /// </summary>
    private void NormalizePart(bool moveLeft)
    {
        byte YPPMark = TimeSelectedTyp;
        int MySelectinvaluePlusValue = 0;
        IntAndInt OrdPos = GetPartRange(YPPMark);
        switch (YPPMark)
        {
            case (byte)0:
                MySelectinvaluePlusValue = (int)EnCoding.Val((this.Text.Substring(0, OrdPos.IntValue)));
                if (MySelectinvaluePlusValue > 23)
                    MySelectinvaluePlusValue = 23;
                this.Text = MySelectinvaluePlusValue + this.Text.Substring(OrdPos.IntValue);
                break;
            case (byte)1:
                MySelectinvaluePlusValue = (int)EnCoding.Val((this.Text.Substring(OrdPos.IntKey, OrdPos.IntValue)));
                if (MySelectinvaluePlusValue > 59)
                    MySelectinvaluePlusValue = 59;
                this.Text = this.Text.Substring(0, OrdPos.IntKey) + MySelectinvaluePlusValue + 
                    this.Text.Substring(OrdPos.IntKey + OrdPos.IntValue);
                break;
            case (byte)2:
                MySelectinvaluePlusValue = (int)EnCoding.Val((this.Text.Substring(OrdPos.IntKey, OrdPos.IntValue)));
                if (MySelectinvaluePlusValue > 59)
                    MySelectinvaluePlusValue = 59;
                this.Text = this.Text.Substring(0, OrdPos.IntKey) + MySelectinvaluePlusValue + 
                    this.Text.Substring(OrdPos.IntKey + OrdPos.IntValue);
                break;
            default:
                if (OrdPos.IntKey > 0&&View12Hours2&&this.Text.Substring(OrdPos.IntKey).Trim().Length > 0)
                {
                    string cp0 = this.Text.Substring(OrdPos.IntKey);
                    string FirstChar = cp0.Trim().Substring(0, 1).ToUpper();
                    if (FirstChar == AmPm0.Substring(0, 1) || FirstChar == "ص")
                        cp0 = AmPm0;
                    else 
                        cp0 = AmPm1;
                    this.Text = this.Text.Substring(0, OrdPos.IntKey) + cp0;
                }
                break;
        }
        byte NextPart;
        // Moving left goes from minutes to hours and from seconds to minutes, and from hours or
        // the marker to the seconds. Moving right goes from hours to minutes to seconds, and from
        // seconds or the marker to the marker.
        if (moveLeft)
            NextPart = YPPMark == 1 ? (byte)0 : (YPPMark == 2 ? (byte)1 : (byte)2);
        else
            NextPart = YPPMark == 0 ? (byte)1 : (YPPMark == 1 ? (byte)2 : (byte)3);
        switch (NextPart)
        {
            case (byte)0:
                this.SelectionStart = 0;
                this.SelectionLength = (GetPartRange((byte)0).IntValue);
                break;
            case (byte)1:
                // Entering the minutes first marks an hour above 11 as PM.
                FixHourPart();
                IntAndInt MinutesRange = GetPartRange((byte)1);
                this.SelectionStart = MinutesRange.IntKey;
                this.SelectionLength = MinutesRange.IntValue;
                break;
            case (byte)2:
                IntAndInt SecondsRange = GetPartRange((byte)2);
                this.SelectionStart = SecondsRange.IntKey;
                this.SelectionLength = SecondsRange.IntValue;
                break;
            default:
                IntAndInt AmPmRange = GetPartRange((byte)3);
                this.SelectionStart = AmPmRange.IntKey;
                this.SelectionLength = AmPmRange.IntValue;
                break;
        }
    }

    /// <summary>
    /// Parses the text into the stored value: runs of digits become hours, minutes and seconds in
    /// that order, and the rest after the third run is the marker. The parts are added to midnight
    /// of the stored date, or of today when there is none, so out-of-range numbers carry over:
    /// "9:75:00 AM" gives 10:15, and an hour of 25 gives 01:00 on the next day. Blank text clears
    /// the value through SetValue.
    /// </summary>
    private void FormatText()
    {
        List<string> Segments=new List<string>();
        string NewSelectedText = Functions.NetText(this.Text).ToUpper();
        if (NewSelectedText.Length > 0)
        {

            int SegmentStart = 0;
            int CharIndex = 0;
            bool RestAdded = false;
            for (CharIndex = 0; CharIndex < NewSelectedText.Length; CharIndex++)
            {
                // Once hours, minutes and seconds are collected, the rest of the text, trimmed of
                // the " - " that NetText puts before it, becomes the marker segment. For example,
                // "09:30:15 PM" gives "09", "30", "15" and "PM".
                if (Segments.Count > 2)
                {
                    Segments.Add(NewSelectedText.Substring(CharIndex).Trim(' ', '-'));
                    RestAdded = true;
                    break;
                }
                string cp0 = NewSelectedText.Substring(CharIndex, 1);
                if (cp0[0]=='0'||
                    cp0[0] == '1' ||
                    cp0[0] == '2' ||
                    cp0[0] == '3' ||
                    cp0[0] == '4' ||
                    cp0[0] == '5' ||
                    cp0[0] == '6' ||
                    cp0[0] == '7' ||
                    cp0[0] == '8' ||
                    cp0[0] == '9')
                { }
                else
                {
                    // Each non-digit ends the current run; a run of length zero, as between two
                    // separators, is skipped.
                    if (CharIndex > SegmentStart)
                        Segments.Add(NewSelectedText.Substring(SegmentStart, CharIndex - SegmentStart));
                    SegmentStart = CharIndex + 1;
                }
            }
            // When the text ends in digits, the loop leaves its last run unadded, so it is added
            // here; in 24-hour text this is the seconds, or the minutes when seconds are hidden.
            if (!RestAdded)
            {
                if (CharIndex > NewSelectedText.Length) CharIndex--;
                if (CharIndex > SegmentStart) Segments.Add(NewSelectedText.Substring(SegmentStart, CharIndex - SegmentStart));
            }
            DateTime mdt;
            if (mTimeValue.HasValue)
                mdt = new DateTime(((DateTime)mTimeValue).Year
                , ((DateTime)mTimeValue).Month, ((DateTime)mTimeValue).Day);
            else
                mdt = DateTime.Now.Date;
            for (int v = 0; v < Segments.Count; v++)
            {
                switch (v)
                {
                    case 0:
                        int hrs=(int)EnCoding.Val(Segments[v]);//حتى لا يحول صفر الى 12 عند استخدام شكل الاربع وعشرين
                        if (hrs == 12 && Segments.Count > 3 && Segments[3].Length > 0)
                        {
                            if (Segments[3][0] == AmPm0[0]
                                || Segments[3][0] == 'ص')
                                hrs = 0;
                        }
                        mdt = mdt.AddHours(hrs); break;
                    case 1:
                        mdt = mdt.AddMinutes(EnCoding.Val(Segments[v])); break;
                    case 2:
                        mdt = mdt.AddSeconds(EnCoding.Val(Segments[v])); break;
                    default:
                        // A marker not starting with A or ص adds 12 hours only while the hour is
                        // still below 12, so 15 with PM stays 15 and 3 with PM becomes 15. The
                        // check sees the hour after any carry from minutes and seconds.
                        if (mdt.Hour < 12)
                        {
                            if (Segments[v].Length > 0)
                            {
                                if (Segments[v][0] == AmPm0[0]
                                    || Segments[v][0] == 'ص')
                                { }else
                                {
                                    mdt = mdt.AddHours(12);
                                }
                            }
                        }
                        break;
                }
            }
            SetValue(new System.Nullable<DateTime>(mdt));
        }
        else
        {
            SetValue(null);
        }
    }

    /// <summary>
    /// Blank text reads as null whatever is stored. Otherwise, when the linked date control has a
    /// DateValue above zero, its year, month and day are joined with the stored hour, minute and
    /// second; else the stored value is returned as it is.
    /// </summary>
    public System.Nullable<DateTime> Value
    {
        get
        {
            if (this.Text.Trim().Length > 0)
            {
                if(this._rtlDate!=null&&this._rtlDate.DateValue>0&&mTimeValue.HasValue)
                {
                    return new System.Nullable<DateTime>(new DateTime(this._rtlDate.Value.Year
                        , this._rtlDate.Value.Month
                        , this._rtlDate.Value.Day
                        , ((DateTime)mTimeValue).Hour
                        , ((DateTime)mTimeValue).Minute
                        , ((DateTime)mTimeValue).Second));
                }
                return mTimeValue;
            }
            else
                return null;
        }
        set
        {
            SetValue(value);
        }
    }

    /// <summary>
    /// Changing this does not redraw the text; the next SetValue uses it.
    /// </summary>
    public bool ViewSeconds
    {
        get
        {
            return ViewSeconds2;
        }
        set
        {
            ViewSeconds2 = value;
        }
    }


    /// <summary>
    /// Like ViewSeconds, this takes effect at the next SetValue, while the part and marker code
    /// reads it at once.
    /// </summary>
    public bool View12Hours
    {
        get
        {
            return View12Hours2;
        }
        set
        {
            View12Hours2 = value;
        }
    }


    /// <summary>
    /// Stores a value, rewrites the text from it, then raises ValueChanged.
    /// </summary>
    void SetValue(System.Nullable<DateTime> NewValue)
    {
        // With seconds hidden, the seconds are taken off, so 10:15:42 is stored as 10:15:00.
        if (!ViewSeconds2 && NewValue.HasValue)
        {
            NewValue = ((DateTime)NewValue).AddSeconds(-((DateTime)NewValue).Second);
        }
        mTimeValue = NewValue;
        if (!mTimeValue.HasValue)
        {
            // Clearing returns here, before ValueChanged is raised.
            if (TimeAllowNull2)
            {
                this.Text = "";
                return;
            }
            mTimeValue = DateTime.Now;
        }
        string SecondsFormat = "";
        // 12-hour text always shows seconds, as zeros when ViewSeconds is off, so it keeps two
        // colons before the marker, which the marker case of GetPartRange walks past.
        if (ViewSeconds2 || View12Hours2)
            SecondsFormat = ":ss";
        if (View12Hours2)
        {
            // The marker comes from the constants rather than the culture's designators, matching
            // what the parsing compares against.
            TimeAs2 = ((DateTime)mTimeValue).Hour > 11 ? AmPm1 : AmPm0;
            this.Text = ((DateTime)mTimeValue).ToString("hh:mm" + SecondsFormat + " ") + this.TimeAs2;
        }
        else
            this.Text = ((DateTime)mTimeValue).ToString("HH:mm" + SecondsFormat);


        this.ValueChanged(this, null);
    }


    /// <summary>
    /// Moves the time onto another day and keeps its hour, minute and second: NewDt when given,
    /// else DefaultDate, else nothing. A box with no value (blank text) is left alone.
    /// </summary>
    public void SetDate(System.Nullable<DateTime> NewDt)
    {
        if (!Value.HasValue) return;
        if (NewDt.HasValue)
        {
            this.SetValue(new System.Nullable<DateTime>(new DateTime(((DateTime)NewDt).Year
                , ((DateTime)NewDt).Month, ((DateTime)NewDt).Day
                , ((DateTime)mTimeValue).Hour
                , ((DateTime)mTimeValue).Minute
                , ((DateTime)mTimeValue).Second)));
        }
        else if (DefaultDate.HasValue)
        {
            this.SetValue(new System.Nullable<DateTime>(new DateTime(((DateTime)DefaultDate).Year
                , ((DateTime)DefaultDate).Month, ((DateTime)DefaultDate).Day
                , ((DateTime)mTimeValue).Hour
                , ((DateTime)mTimeValue).Minute
                , ((DateTime)mTimeValue).Second)));
        }
    }
}
}
