/*
 * Supplies a month calendar as the drop-down editor for a grid date cell. The grid asks
 * GetDropDownControl for the control. That call lazily creates one calendar, records the grid and
 * copies the grid's font and right-to-left setting. The SelectedItem setter then loads the current
 * cell's date into the calendar. Picking a date writes both the date and a formatted string into
 * the current cell and closes the editor, while Escape closes it without writing. The grid field
 * is set only by GetDropDownControl, so the handlers and the SelectedItem setter depend on that
 * call having come first.
 */
namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using TenTec.Windows.iGridLib;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

    public class SpDropDownCalendar : System.ComponentModel.Component, TenTec.Windows.iGridLib.IiGDropDownControl
    {

        private Dalratra.Controls.EnterData.AlromexMonthCalendar calendar;
        private iGrid grid;

        public SpDropDownCalendar()
        {

        }

        /// <summary>
        /// Cell values are DateTime objects themselves, so the value serves as its own item.
        /// </summary>
        object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
        {

            return value;

        }

        /// <summary>
        /// Text that Functions.GetDateFromText cannot turn into a date yields null instead of an
        /// exception.
        /// </summary>
        object IiGDropDownControl.GetItemByText(string text)
        {

            try
            {

                return Dalratra.Classes.Functions.GetDateFromText(text);

            }
            catch
            {

                return null;

            }

        }

        int IiGDropDownControl.GetItemImageIndex(object item)
        {
            return -1;
        }

        public object GetItemValue(object item)
        {
            return item;
        }

        /// <summary>
        /// Called each time the drop-down opens, so the grid reference is refreshed on every call,
        /// and the calendar follows the grid's current font and direction.
        /// </summary>
        System.Windows.Forms.Control IiGDropDownControl.GetDropDownControl(iGrid grid, Font font, System.Type interfaceType)
        {

            this.grid = grid;

            this.GetCalendar().Font = font;
            this.GetCalendar().RightToLeft = this.grid.RightToLeft;

            return this.GetCalendar();

        }

        void IiGDropDownControl.OnShow()
        {

        }

        void IiGDropDownControl.OnHide()
        {

        }

        /// <summary>
        /// Runs when the selection changes. AuxValue gets the date formatted with the database's
        /// short-date pattern and Value gets the DateTime. The editor is then closed, so a single
        /// click both commits and dismisses.
        /// </summary>
        private void Calendar_DateChanged(object c, System.Windows.Forms.DateRangeEventArgs e)
        {

            if (this.grid.CurCell == null) return;

            iGCell iGCell = this.grid.CurCell;

            System.DateTime time = this.calendar.SelectionStart;

            iGCell.AuxValue = time.ToString(Dalratra.DatabaseProperties.ShortDateFormat,EnCoding.Invarian);
            this.grid.CurCell.Value = this.calendar.SelectionStart;

            this.grid.EditorHide();

        }

        private void Calendar_KeyUp(object c, System.Windows.Forms.KeyEventArgs e)
        {

            switch (e.KeyCode)
            {

                // F2 only repaints the grid and leaves the editor open.
                case System.Windows.Forms.Keys.F2:

                    this.grid.Refresh();
                    break;

                case System.Windows.Forms.Keys.Escape:

                    this.grid.EditorHide();
                    break;

            }


        }


        /// <summary>
        /// Creates the calendar once and wires its handlers. Every later call reuses the same
        /// instance, so the handlers are attached only once.
        /// </summary>
        private Dalratra.Controls.EnterData.AlromexMonthCalendar GetCalendar()
        {
            if (this.calendar == null)
            {

                this.calendar = new Dalratra.Controls.EnterData.AlromexMonthCalendar(); 
                this.calendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.Calendar_DateChanged);
                this.calendar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Calendar_KeyUp);
                this.calendar.TodayDateSet = 1;

            }
            return this.calendar;
        }

        object IiGDropDownControl.SelectedItem
        {

            get
            {

                return this.GetCalendar().SelectionStart;

            }

            // The assigned value is not used; the calendar is loaded from the current cell
            // instead, with the current time when the cell is null. A non-DateTime cell value
            // throws ArgumentException. Start and end of the range are the same date, so exactly
            // one day is selected.
            set
            {

                object selectedDate = this.grid.CurCell.Value;

                if(selectedDate == null)
                    selectedDate = System.DateTime.Now;


                if (!(selectedDate is System.DateTime)) throw new ArgumentException();

                this.GetCalendar().SetSelectionRange((System.DateTime)selectedDate, (System.DateTime)selectedDate);

            }

        }

        int IiGDropDownControl.MinWidth
        {

            get { return -1; }

        }

        int IiGDropDownControl.MaxWidth
        {

            get { return -1; }

        }

        int IiGDropDownControl.Width
        {

            get
            {

                // The drop-down is sized to a single month view plus 2 pixels in each dimension; a
                // 200x160 month gives 202x162.
                Size size = this.GetCalendar().SingleMonthSize;

                return size.Width + 2;

            }

        }

        int IiGDropDownControl.Height
        {

            get
            {

                Size size = this.GetCalendar().SingleMonthSize;

                return size.Height + 2;

            }

        }

        System.Windows.Forms.ImageList IiGDropDownControl.ImageList { get { return null; } }

        bool IiGDropDownControl.Sizeable { get { return false; } }

        bool IiGDropDownControl.CommitOnHide { get { return false; } }

        bool IiGDropDownControl.AutoSubstitution { get { return true; } }


    }

}
