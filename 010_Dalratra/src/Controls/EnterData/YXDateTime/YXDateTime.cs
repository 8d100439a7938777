/*
 * Combines a digital time/date selector and a date picker into one fixed-size control and keeps
 * their dates in step. A change in either child runs a handler that writes the new date into the
 * other child under the isUpdating flag, so the write-back does not bounce between them, and then
 * raises ValueChanged. Value and DefaultDate read and write the selector, so the picker only
 * mirrors it. Enter or Escape in the picker, or the selector's PublicSet event, raise EndEdit.
 * PrepareMe applies the program style to the control and both children.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;


namespace Dalratra.Controls.EnterData.YXDateTime
{
    public class YxDateTime : Control
    {
        private YXDigitalTimeDateSelector yXDigitalTimeDateSelector1;
        private XtrDataDate dateTimePickerPersian1;

        #region Event Controls
        //--------------------------------------------------------------------------
        // متغیرهای ذیل جهت مدیریت اتمام ورود داده استفاده می شوند
        //--------------------------------------------------------------------------
        private EventHandler EndEditHandler;
        /// <summary>
        /// Subscribers are combined into EndEditHandler, which the constructor seeds with an empty
        /// handler, so the delegate is not null when raised with no outside subscribers.
        /// </summary>
        public event EventHandler EndEdit
        {
            add { EndEditHandler = (EventHandler)Delegate.Combine(EndEditHandler, value); }
            remove { EndEditHandler = (EventHandler)Delegate.Remove(EndEditHandler, value); }
        }
        //--------------------------------------------------------------------------
        // متغیرهای ذیل جهت مدیریت رویداد تغییر تاریخ پیش فرض استفاده می شوند
        //--------------------------------------------------------------------------
        public DateTime? DefaultDate
        {
            get { return yXDigitalTimeDateSelector1.DefaultDate; }
            set { yXDigitalTimeDateSelector1.DefaultDate = value; }
        }

        /// <summary>
        /// A null Value means no date; on the picker side an empty date shows as DateValue 0.
        /// </summary>
        public DateTime? Value
        {
            get { return yXDigitalTimeDateSelector1.Value; }
            set { yXDigitalTimeDateSelector1.Value = value; }
        }

        //--------------------------------------------------------------------------
        // متغیرهای ذیل جهت مدیریت تغییر تاریخ استفاده می شوند
        //--------------------------------------------------------------------------
        private EventHandler ValueChangedHandler;

        public event EventHandler ValueChanged
        {
            add { ValueChangedHandler = (EventHandler)Delegate.Combine(ValueChangedHandler, value); }
            remove { ValueChangedHandler = (EventHandler)Delegate.Remove(ValueChangedHandler, value); }
        }

        /// <summary>
        /// Re-entrancy guard shared by both change handlers: it is set while one child is written
        /// from the other, so that child's own change event returns early instead of echoing back.
        /// </summary>
        bool isUpdating=false;
        // False while the date and time parts are being set from each other (the grid editors write the cell only when true).
        public bool UpdatingCompleted { get { return !isUpdating; } }
        #endregion
        public YxDateTime()
        {
            // Minimum and maximum equal the size, so the control cannot be resized; the picker
            // sits under the selector at the selector's height plus 2 pixels.
            Size = new Size(155,88);
            MinimumSize = new Size(155, 88);
            MaximumSize = new Size(155, 88);
            
            //-------------------------------------------------------
            yXDigitalTimeDateSelector1 = new YXDigitalTimeDateSelector();
            yXDigitalTimeDateSelector1.Location=new Point(0,0);
            dateTimePickerPersian1 = new XtrDataDate();
            dateTimePickerPersian1.Location = new Point(0, yXDigitalTimeDateSelector1.Height+2);
            dateTimePickerPersian1.ForeColor = ForeColor;
            dateTimePickerPersian1.FormatStr = "";
            dateTimePickerPersian1.TxtAlign= HorizontalAlignment.Center;
            // Lets the picker hold an empty value, which it reports as DateValue 0 and which the
            // handlers map to a null date.
            dateTimePickerPersian1.AllowNullValues = true;
            yXDigitalTimeDateSelector1.ValueChanged += yXDigitalTimeDateSelector1_ValueChanged;
            dateTimePickerPersian1.ValueChanged += dateTimePickerPersian1_ValueChanged;
            //--------------------------------------------------------
            ValueChangedHandler=(EventHandler)Delegate.Combine(ValueChangedHandler,new EventHandler (yxDateTimeControl1_ValueChanged));
            //---------------------------------------------------------
            Controls.Add(yXDigitalTimeDateSelector1);
            Controls.Add(dateTimePickerPersian1);
            //---------------------------------------------------------
            EndEditHandler = (EventHandler)Delegate.Combine(EndEditHandler, new EventHandler(yXDigitalTimeDateSelector1_MonthButtunClick));
            yXDigitalTimeDateSelector1.PublicSet += new EventHandler(yXDigitalTimeDateSelector1_PublicSet);
            dateTimePickerPersian1.KeyDown += new KeyEventHandler(dateTimePickerPersian1_KeyDown);
            // Focusing the selector's time box raises ValueChanged with null event args even
            // though no date has changed.
            yXDigitalTimeDateSelector1.TimeControl.Enter += new EventHandler(Txb_Enter);
        }

        void Txb_Enter(object sender, EventArgs e)
        {
            ValueChangedHandler(this,null);
        }

        /// <summary>
        /// Enter and Escape both end editing and pass their KeyEventArgs on as the event args;
        /// other keys are ignored.
        /// </summary>
        void dateTimePickerPersian1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.Escape:
                    EndEditHandler(this, e);
                    break;
            }
        }

        /// <summary>
        /// Forwards the selector's PublicSet as EndEdit.
        /// </summary>
        void yXDigitalTimeDateSelector1_PublicSet(object sender, EventArgs e)
        {
            EndEditHandler(this, e);
        }

        /// <summary>
        /// Empty handler added to EndEditHandler in the constructor, so that EndEditHandler(this,
        /// e) can be called without outside subscribers.
        /// </summary>
        void yXDigitalTimeDateSelector1_MonthButtunClick(object sender, EventArgs e)
        {
           }

        /// <summary>
        /// Empty handler added to ValueChangedHandler in the constructor, so every raise of
        /// ValueChanged has a delegate to call.
        /// </summary>
        void yxDateTimeControl1_ValueChanged(object sender, EventArgs e)
        {
           }

        /// <summary>
        /// Picker to selector: a DateValue above 0 is copied to the selector as a date, and 0 or
        /// less clears it; ValueChanged is raised once for the pair.
        /// </summary>
        void dateTimePickerPersian1_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating) return;
            // Set before SetDate, so that if the selector raises its own ValueChanged, the guard
            // makes it return at once.
            isUpdating = true; 
            if (dateTimePickerPersian1.DateValue > 0) yXDigitalTimeDateSelector1.SetDate(dateTimePickerPersian1.Value);
            else yXDigitalTimeDateSelector1.SetDate(null);

            //---------------------------------------------------------------------------
            // پاس دادن رویداد به کنترل
            //---------------------------------------------------------------------------
            ValueChangedHandler(this, e);

            isUpdating = false;
        }

        /// <summary>
        /// Selector to picker: a null selector value empties the picker by setting DateValue to 0
        /// and then raises ValueChanged.
        /// </summary>
        void yXDigitalTimeDateSelector1_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating) return;
            isUpdating =true;
            DateTime? MD = yXDigitalTimeDateSelector1.Value;
            if (MD == null) { dateTimePickerPersian1.DateValue = 0; ValueChangedHandler(this, e); isUpdating = false; return; }
            //---------------------------------------------------------------------------
            // اگر تاریخ انتخابی کوچکتر از تاریخ مجاز بود
            // تاریخ ملاک تنظیم می شود
            //---------------------------------------------------------------------------
            if (!(DefaultDate != null && DefaultDate >= PersianCalendarDate.ChangeToSh(yXDigitalTimeDateSelector1.Value.Value))) dateTimePickerPersian1.Value = PersianCalendarDate.ChangeToSh(yXDigitalTimeDateSelector1.Value.Value);
            // At this point the picker holds the ChangeToSh conversion of the selector value,
            // unless DefaultDate is set and is at or after that converted date. For example, a
            // DefaultDate equal to it leaves the picker on its previous date. ValueChanged is
            // raised in both cases.
            ValueChangedHandler(this, e);
            isUpdating = false;
        }

        public void PrepareMe()
        {
            // The back colour comes from ProgramProperties; then each child runs its own
            // PrepareMe.
            BackColor = ProgramProperties.StyleFormColor;
            yXDigitalTimeDateSelector1.PrepareMe();
            dateTimePickerPersian1.PrepareMe();
        }
    }
}
