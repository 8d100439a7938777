/*
 * Supplies a digital time selector as the drop-down editor for grid cells holding a DateTime. One
 * selector is created lazily and shared across openings. The 12-hour setting is kept in a field
 * until the selector exists and is forwarded to it afterwards. On a user change, the selector's
 * ValueChanged first writes the value into the current cell if the selector reports its update
 * completed, and then closes the editor. The SelectedItem setter loads the cell's time with those
 * handlers detached, so opening the drop-down neither writes back nor closes it.
 */
using Dalratra.Controls.EnterData.YXDateTime;
using System;
using System.Drawing;
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses
{
    public class XtrDropDownTime : System.ComponentModel.Component, TenTec.Windows.iGridLib.IiGDropDownControl
    {

        private Dalratra.Controls.EnterData.YXDateTime.YXDigitalTimeDateSelector timeSelector;
        private bool view12Hours;
        private XtrEnterDataGrid grid;

        /// <summary>
        /// Before the selector exists the setting lives in view12Hours. Afterwards reads and writes
        /// go straight to the selector, so the field can then differ from the selector's setting.
        /// </summary>
        public bool View12Hours
        {
            get
            {
                if (this.timeSelector == null) return this.view12Hours;
                else return this.timeSelector.View12Hours;
            }
            set
            {
                if (this.timeSelector == null) this.view12Hours = value;
                else this.timeSelector.View12Hours = value;
            }

        }

        /// <summary>
        /// Twelve-hour display is the default until View12Hours is set.
        /// </summary>
        public XtrDropDownTime()
        {

            view12Hours = true;

        }

        object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
        {

            return value;

        }

        /// <summary>
        /// Parses the text with the selector's current value as the reference, creating the
        /// selector if needed; any exception gives null.
        /// </summary>
        object IiGDropDownControl.GetItemByText(string text)
        {

            try
            {

                return Dalratra.Classes.Functions.GetTimeDate(text,this.GetTimeSelector().Value);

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
        /// Copies the stored 12-hour flag into the new selector. Selector_ValueChanged is attached
        /// before Selector_HideEditor, so on a change the cell is written before the editor is
        /// hidden.
        /// </summary>
        private Dalratra.Controls.EnterData.YXDateTime.YXDigitalTimeDateSelector GetTimeSelector()
        {
            if (this.timeSelector == null)
            {

                this.timeSelector = new Dalratra.Controls.EnterData.YXDateTime.YXDigitalTimeDateSelector();

                this.timeSelector.View12Hours = view12Hours;
                this.timeSelector.ValueChanged += new System.EventHandler(this.Selector_ValueChanged);
                this.timeSelector.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Selector_KeyUp);
                this.timeSelector.ValueChanged += new System.EventHandler(this.Selector_HideEditor);

            }
            return this.timeSelector;
        }

        private void Selector_HideEditor(object c, System.EventArgs e)
        {

            this.grid.EditorHide();

        }

        private void Selector_KeyUp(object c, System.Windows.Forms.KeyEventArgs e)
        {

            switch (e.KeyCode)
            {

                case System.Windows.Forms.Keys.Enter:

                    this.grid.EditorHide();
                    break;

                case System.Windows.Forms.Keys.Escape:

                    this.grid.EditorHide();
                    break;

            }

        }

        /// <summary>
        /// Writes only when UpdatingCompleted is true, so states reported while the selector is
        /// still updating do not reach the cell. The value is read from the sender cast to the
        /// selector type.
        /// </summary>
        private void Selector_ValueChanged(object c, System.EventArgs e)
        {

            if (this.GetTimeSelector().UpdatingCompleted)
                this.grid[this.grid.CurCell.RowIndex, this.grid.CurCell.ColIndex] = (object)((Dalratra.Controls.EnterData.YXDateTime.YXDigitalTimeDateSelector)c).Value;

        }

        /// <summary>
        /// Requires an XtrEnterDataGrid, otherwise the cast throws; PrepareMe runs on each opening.
        /// </summary>
        System.Windows.Forms.Control IiGDropDownControl.GetDropDownControl(iGrid grid, Font font, System.Type interfaceType)
        {

            this.grid = (XtrEnterDataGrid)grid;
            this.GetTimeSelector().PrepareMe();
            return this.GetTimeSelector();

        }

        void IiGDropDownControl.OnShow()
        {
        }

        void IiGDropDownControl.OnHide()
        {
        }

        object IiGDropDownControl.SelectedItem
        {

            get
            {

                return this.GetTimeSelector().Value;

            }

            // The source is the current cell, not the assigned value. A cell that Functions.NoText
            // treats as empty falls back to the current time. Anything else that is not a DateTime
            // throws ArgumentException.
            set
            {

                object selectedtime = this.grid.CurCell.Value;

                if (Dalratra.Classes.Functions.NoText(selectedtime))
                    selectedtime = System.DateTime.Now;


                if (!(selectedtime is System.DateTime)) throw new ArgumentException();

                Dalratra.Controls.EnterData.YXDateTime.YXDigitalTimeDateSelector selector = this.GetTimeSelector();
                // Both change handlers are removed while the value is loaded and re-added in the
                // finally block in their original order. An exception in the assignment therefore
                // still leaves them attached, with the write-before-hide order intact.
                selector.ValueChanged -= new System.EventHandler(this.Selector_ValueChanged);
                selector.ValueChanged -= new System.EventHandler(this.Selector_HideEditor);
                try
                {
                    selector.Value = (System.DateTime)selectedtime;
                }
                finally
                {
                    selector.ValueChanged += new System.EventHandler(this.Selector_ValueChanged);
                    selector.ValueChanged += new System.EventHandler(this.Selector_HideEditor);
                }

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

                return this.GetTimeSelector().Width + 2;

            }

        }

        int IiGDropDownControl.Height
        {

            get
            {

                return this.GetTimeSelector().Height + 2;

            }

        }

        System.Windows.Forms.ImageList IiGDropDownControl.ImageList { get { return null; } }

        bool IiGDropDownControl.Sizeable { get { return false; } }

        bool IiGDropDownControl.CommitOnHide { get { return false; } }

        bool IiGDropDownControl.AutoSubstitution { get { return true; } }

    }

}
