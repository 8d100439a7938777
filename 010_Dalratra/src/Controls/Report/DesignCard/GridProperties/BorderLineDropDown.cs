/*
 * Supplies the drop-down editor an iGrid cell uses to pick a border line style, backed by one
 * reused ObdavoBorders control. When the grid opens the drop-down, GetDropDownControl stores the
 * grid and returns that control, which Border loads with the current cell's int value. Picks flow
 * back through the control's ValueChanged and AcceptChanges events, which write the current row of
 * the stored grid. Members that read iBorder directly (GetItemValue, SelectedItem, Width, Height)
 * need GetDropDownControl to have run first.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
    public partial class BorderLineDropDown : System.ComponentModel.Component, TenTec.Windows.iGridLib.IiGDropDownControl 
    {
        /// <summary>
        /// Created on first access to Border and then shared by every cell this component edits;
        /// null until then.
        /// </summary>
        ObdavoBorders iBorder;
        /// <summary>
        /// Replaced on each GetDropDownControl call; both handlers write to this grid's current
        /// row.
        /// </summary>
        EGrid grid;
        // Not in the tree: the columns the picked border is written to. Nothing shows a second column: both are the value
        // column, so the cell keeps the number (written last), which the drop-down (Border) and ApplyCellProperty read back.
        private const int ColLineValue = 1;
        private const int ColLineKey = 1;

        public BorderLineDropDown()
        {
        }

        /// <summary>
        /// Hands the value back unchanged, so the stored cell value serves as its own item.
        /// </summary>
        object TenTec.Windows.iGridLib.IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
        {
            return value;
        }

        /// <summary>
        /// Ignores Itm and reports the control's current int value instead.
        /// </summary>
        object TenTec.Windows.iGridLib.IiGDropDownControl.GetItemValue(object Itm)
        {
            return iBorder.ObdavoValue;
        }

        /// <summary>
        /// Maps a BorderLines name (the text BorderValueString gives; it was written SLineDash) to its int value. Text that is not a valid name gives null
        /// instead of an exception.
        /// </summary>
        object TenTec.Windows.iGridLib.IiGDropDownControl.GetItemByText(string text)
        {
            int idx;
            try
            {
                // Enum.Parse is case-sensitive and also accepts numeric text, so "3" yields 3 even
                // when no BorderLines member has that value; null text throws here and ends up as
                // null.
                idx = (int)Enum.Parse(typeof(BorderLines), text);
            }
            catch
            {
                return null;
            }
            return idx;
        }

        int TenTec.Windows.iGridLib.IiGDropDownControl.GetItemImageIndex(object item)
        {
            // -1 for every item, matching the null ImageList below.
            return -1;

        }
        Control TenTec.Windows.iGridLib.IiGDropDownControl.GetDropDownControl(
            TenTec.Windows.iGridLib.iGrid grid, System.Drawing.Font font, Type interfaceType)
        {
            // The grid must be stored before Border runs, because Border reads its current cell;
            // the cast throws if the grid is not an EGrid.
            this.grid = (EGrid)grid;
            this.Border.Font = font;
            this.Border.RightToLeft = RightToLeft.No;
            return this.Border;
        }

        void TenTec.Windows.iGridLib.IiGDropDownControl.OnShow()
        {

        }

        void TenTec.Windows.iGridLib.IiGDropDownControl.OnHide()
        {

        }
        private void GetKey(object c, KeyEventArgs e)
        {
            // F2 opens the current cell for editing and Escape closes it; other keys do nothing.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.grid.CurCell.BeginEdit(true);
                   
                    break;
                case Keys.Escape:
                    this.grid.CurCell.EndEdit();
                    break;
            }
        }
        #region Properties

        /// <summary>
        /// Built once and then reused; the current cell value is reloaded on each access. That value
        /// must be a boxed int, or the cast throws.
        /// </summary>
        private ObdavoBorders Border
        {
            get
            {
                if (iBorder == null)
                {
                    iBorder = new ObdavoBorders();
                    // The first load happens before the handlers are attached, so it writes
                    // nothing back.
                    iBorder.ObdavoValue = (int)grid.CurCell.Value;
                    
                    iBorder.AcceptChanges += new EventHandler(iBorder_AcceptChanges);

                    iBorder.ValueChanged += new EventHandler(iBorder_ValueChanged);


                }
                else
                {
                    // Unhooking around the reload keeps loading a new cell from firing
                    // ValueChanged, which would rewrite the row and run the after-commit handler
                    // although nothing was picked.
                    iBorder.ValueChanged -= new EventHandler(iBorder_ValueChanged);
                    iBorder.ObdavoValue = (int)grid.CurCell.Value;
                    iBorder.ValueChanged += new EventHandler(iBorder_ValueChanged);
                }
                return iBorder;
            }
            set { iBorder = value; }
        }

        void iBorder_AcceptChanges(object sender, EventArgs e)
        {

            // The edit is closed first, then both writes go to the same column, so the int written
            // last is what the cell keeps.
            grid.CurCell.EndEdit();
            grid[grid.CurCell.Row.Index, ColLineValue] = ((ObdavoBorders)sender).ValueString;
            grid[grid.CurCell.Row.Index, ColLineKey] = ((ObdavoBorders)sender).ObdavoValue;

        }

        void iBorder_ValueChanged(object sender, EventArgs e)
        {
            // Same writes as AcceptChanges but the edit stays open; the after-commit handler is
            // then called directly for the current cell, which needs the grid to be an
            // ObdavoGridProperties.
            grid[grid.CurCell.Row.Index, ColLineValue] = ((ObdavoBorders)sender).ValueString;
            grid[grid.CurCell.Row.Index, ColLineKey] = ((ObdavoBorders)sender).ObdavoValue;
            ((ObdavoGridProperties)grid).ObdavoGridProperties_AfterCommitEdit(sender,
            new TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs(grid.CurCell.RowIndex, grid.CurCell.ColIndex));


        }

        object TenTec.Windows.iGridLib.IiGDropDownControl.SelectedItem
        {
            get
            {
                // Gives the display text, while the setter ignores assignments.
                return  iBorder.ValueString;
            }
            set
            {
                
            }
        }

        int TenTec.Windows.iGridLib.IiGDropDownControl.MinWidth
        {
            get { return -1; }
        }

        int TenTec.Windows.iGridLib.IiGDropDownControl.MaxWidth
        {
            get { return -1; }
        }

        int TenTec.Windows.iGridLib.IiGDropDownControl.Width
        {
            // Width and Height follow the shared control's size.
            get { return iBorder.Width; }
        }
        int TenTec.Windows.iGridLib.IiGDropDownControl.Height
        {
            get { return iBorder.Height; }
        }

        ImageList TenTec.Windows.iGridLib.IiGDropDownControl.ImageList
        {
            get { return null;}
        }

        bool TenTec.Windows.iGridLib.IiGDropDownControl.Sizeable
        {
            get { return false; }
        }

        bool TenTec.Windows.iGridLib.IiGDropDownControl.CommitOnHide
        {
            // Hiding the drop-down commits nothing; values reach the cell only through the two
            // handlers.
            get { return false; }
        }

        bool TenTec.Windows.iGridLib.IiGDropDownControl.AutoSubstitution
        {
            get { return true; }
        }
        #endregion
    }
}
