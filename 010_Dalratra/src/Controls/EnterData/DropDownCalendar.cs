/*
 * Supplies a month calendar as the drop-down editor for date cells in an EnterDataGrid. The grid
 * first calls GetDropDownControl, which stores the grid and creates the single calendar through
 * GetMC. The SelectedItem setter then selects the current cell's date, or today if the cell is
 * empty. Picking a date writes it to the current cell and ends the edit; F2 restarts editing and
 * Escape ends it. Typed text is turned into a value with DateTime.Parse, and text that fails to
 * parse gives null.
 */
namespace Dalratra.Controls.EnterData
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;

    public class DropDownCalendar : Component, IiGDropDownControl
    {
        /// <summary>
        /// Created once by GetMC and reused for every drop-down.
        /// </summary>
        private AlromexMonthCalendar calendar;
        /// <summary>
        /// Set by GetDropDownControl. The event handlers and the SelectedItem setter dereference
        /// it, so that call must come first.
        /// </summary>
        private EnterDataGrid grid;

        public DropDownCalendar()
        {
        }

        object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
        {
            return value;
        }

        /// <summary>
        /// Parsing follows the current culture; any failure, including null text, returns null
        /// instead of throwing.
        /// </summary>
        object IiGDropDownControl.GetItemByText(string text)
        {
            try
            {
                return DateTime.Parse(text);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns -1 for every item, meaning no image index.
        /// </summary>
        int IiGDropDownControl.GetItemImageIndex(object item)
        {
            return -1;
        }

        public object GetItemValue(object item)
        {
            return item;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any iGrid that is not an EnterDataGrid. The
        /// font and fore colour are reapplied on every call.
        /// </summary>
        Control IiGDropDownControl.GetDropDownControl(iGrid grid, Font font,
                                                      Type interfaceType)
        {
            this.grid = (EnterDataGrid) grid;
            GetMC().Font = font;
            GetMC().ForeColor = this.grid.ForeColor;
            return GetMC();
        }

        void IiGDropDownControl.OnShow()
        {
        }

        void IiGDropDownControl.OnHide()
        {
        }

        /// <summary>
        /// Both assignments write to the current cell, and the DateTime assigned second is what
        /// remains; EndEdit then closes the editor.
        /// </summary>
        private void OnCalendarDateSelected(object sender, DateRangeEventArgs e)
        {
            iGCell cell = grid.CurCell;
            DateTime date =
                ((AlromexMonthCalendar) sender).SelectionStart;
            cell.Value = date.ToString(DatabaseProperties
                                           .ShortDateFormat);
            grid.CurCell.Value = ((AlromexMonthCalendar) sender)
                                         .SelectionStart;
            grid.EndEdit();
        }

        /// <summary>
        /// Only F2 and Escape are handled; every other key is left to the calendar.
        /// </summary>
        private void OnCalendarKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    grid.BeginUserEdit();
                    break;
                case Keys.Escape:
                    grid.EndEdit();
                    break;
            }
        }

        /// <summary>
        /// The handlers are attached only when the calendar is created, so repeated calls never
        /// subscribe twice. MaxSelectionCount = 1 limits the selection to a single day.
        /// </summary>
        private AlromexMonthCalendar GetMC()
        {
            if (calendar == null)
            {
                calendar = new AlromexMonthCalendar();
                calendar.DateSelected +=
                    new DateRangeEventHandler(OnCalendarDateSelected);
                calendar.KeyDown +=
                    new KeyEventHandler(OnCalendarKeyDown);
                calendar.MaxSelectionCount = 1;
            }
            return calendar;
        }

        object IiGDropDownControl.SelectedItem
        {
            get { return GetMC().SelectionStart; }
            // Takes the date from the grid's current cell, not from the assigned value. Null
            // becomes today's date, and any non-DateTime value, such as a string, throws
            // ArgumentException.
            set
            {
                object current =
                    grid.CurCell.Value;
                if (current == null) current =
                    DateTime.Now.Date;
                if (!(current is DateTime)) throw new ArgumentException();
                GetMC().SetSelectionRange((DateTime) current,
                                          (DateTime) current);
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
            // Reports the calendar size plus 2; for example, a calendar 227 pixels wide yields
            // 229.
            get
            { return GetMC().Size.Width + 2; }
        }

        int IiGDropDownControl.Height
        {
            get { return GetMC().Size.Height + 2; }
        }

        ImageList IiGDropDownControl.ImageList
        {
            get { return null; }
        }

        bool IiGDropDownControl.Sizeable
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false, so hiding the drop-down does not write a value; the cell changes only
        /// through OnCalendarDateSelected.
        /// </summary>
        bool IiGDropDownControl.CommitOnHide
        {
            get { return false; }
        }

        bool IiGDropDownControl.AutoSubstitution
        {
            get { return true; }
        }
    }
}
