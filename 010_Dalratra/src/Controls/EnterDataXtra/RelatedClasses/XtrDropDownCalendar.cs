/*
 * Supplies a month calendar as the drop-down editor for date cells in an iGrid-based entry grid.
 * The grid asks for the control through GetDropDownControl, which stores the grid and returns one
 * calendar that this instance builds lazily and reuses. Setting SelectedItem seeds the calendar
 * from the current cell's value. Picking a date writes it straight into the current cell and, for
 * auto-save grids, marks that cell changed. Items and values are the same object, and typed text
 * is parsed into a date. GetDropDownControl has to run before the SelectedItem setter or the
 * calendar handlers, since they all use the stored grid.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public class XtrDropDownCalendar : Component, IiGDropDownControl
    {
        Dalratra.Controls.EnterData.AlromexMonthCalendar _Calendar = null;
        XtrEnterDataGrid grid;

        public XtrDropDownCalendar()
        {
        }
    
        #region IiGDropDownControl Members

        object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
        {
            return value;
        }

        /// <summary>
        /// Parses the text with GetDateFromText; any exception becomes null, so text that cannot be
        /// parsed matches no item.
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

        Control IiGDropDownControl.GetDropDownControl(iGrid grid, Font font, Type interfaceType)
        {
            // The cast throws if the grid is not an XtrEnterDataGrid. The stored reference is what
            // the calendar handlers and the SelectedItem setter later write to.
            this.grid = (XtrEnterDataGrid)grid;

            Calendar.Font = font;
            Calendar.RightToLeft = this.grid.RightToLeft;

            return Calendar;
        }

        void IiGDropDownControl.OnShow()
        {
        }

        void IiGDropDownControl.OnHide()
        {
        }

        private void Calendar_DateChanged(object c, DateRangeEventArgs e)
        {
            // Because MaxSelectionCount is 1, SelectionStart is the single chosen day. Update
            // repaints the grid before an auto-save grid is told which cell changed; note that the
            // column index comes first in that call.
            grid[grid.CurRow.Index, grid.CurCol.Index] = (c as Dalratra.Controls.EnterData.AlromexMonthCalendar).SelectionStart;
            grid.Update();
            if (grid is XtrAutoSaveGrid)
                (grid as XtrAutoSaveGrid).SetCellValueChanged(grid.CurCol.Index, grid.CurRow.Index);
        }
    
        /// <summary>
        /// F2 asks the grid to start editing the current cell, and Escape only repaints the grid.
        /// Other keys are ignored.
        /// </summary>
        private void Calendar_KeyUp(object c, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    grid.RequestEditCurCell();
                    break;
                case Keys.Escape:
                    grid.Update();
                    break;
            }
        }
    
        Dalratra.Controls.EnterData.AlromexMonthCalendar Calendar
        {
            get
            {
                // Created on first access, so the handlers are attached only once per calendar.
                if (_Calendar == null)
                {
                    _Calendar = new Dalratra.Controls.EnterData.AlromexMonthCalendar();

                    _Calendar.DateChanged += new DateRangeEventHandler(this.Calendar_DateChanged);
                    _Calendar.KeyUp += new KeyEventHandler(this.Calendar_KeyUp);
                    _Calendar.MaxSelectionCount = 1;
                }

                return _Calendar;
            }
        }

        object IiGDropDownControl.SelectedItem
        {
            get
            {
                return Calendar.SelectionStart;
            }
            set
            {
                // The calendar starts from the cell's own value rather than the value passed in.
                // An empty value, as judged by NoText, becomes today's date, and any other
                // non-DateTime value throws ArgumentException.
                object val = grid.CurCell.Value;
                if (Dalratra.Classes.Functions.NoText(val)) val = DateTime.Today;
              
                if(val is DateTime)
                    Calendar.SetSelectionRange((DateTime)val, (DateTime)val);
                else
                    throw new ArgumentException();

            }
        }

        int IiGDropDownControl.MinWidth { get { return -1; } }

        int IiGDropDownControl.MaxWidth { get { return -1; } }

        /// <summary>
        /// Reports the calendar's width and height plus two pixels.
        /// </summary>
        int IiGDropDownControl.Width { get { return Calendar.Size.Width + 2; } }

        int IiGDropDownControl.Height { get { return Calendar.Size.Height + 2; } }

        ImageList IiGDropDownControl.ImageList { get { return null; } }

        bool IiGDropDownControl.Sizeable { get { return false; } }

        /// <summary>
        /// No commit is needed when the list hides, because Calendar_DateChanged has already
        /// written the cell.
        /// </summary>
        bool IiGDropDownControl.CommitOnHide { get { return false; } }

        bool IiGDropDownControl.AutoSubstitution { get { return true; } }

        #endregion

        }
}
