/*
 * Supplies a combined date-and-time editor as the drop-down for grid cells holding a DateTime. A
 * single editor is created lazily and prepared on every opening, and the grid must be an
 * XtrEnterDataGrid. The SelectedItem setter loads the current cell's value into the editor. Later
 * editor changes are written back to the current cell once the editor reports its update
 * completed. The editor's EndEdit event, Enter and Escape each close the grid's editor.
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
    public class YXDropDownYXTimeDate : System.ComponentModel.Component, TenTec.Windows.iGridLib.IiGDropDownControl
    {

        private Dalratra.Controls.EnterData.YXDateTime.YxDateTime dateTimeEditor;
        private XtrEnterDataGrid grid;

        public YXDropDownYXTimeDate()
        {

        }

        object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
        {

            return value;

        }

        /// <summary>
        /// Text is parsed against the editor's current value as reference; a parse failure returns
        /// null rather than throwing.
        /// </summary>
        object IiGDropDownControl.GetItemByText(string text)
        {

            try
            {

                return Dalratra.Classes.Functions.GetTimeDate(text, this.GetDateTimeEditor().Value);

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
        /// Attaches the value, key and end-edit handlers exactly once, when the editor is first
        /// built.
        /// </summary>
        private Dalratra.Controls.EnterData.YXDateTime.YxDateTime GetDateTimeEditor()
        {
            if (this.dateTimeEditor == null)
            {

                this.dateTimeEditor = new Dalratra.Controls.EnterData.YXDateTime.YxDateTime();
                this.dateTimeEditor.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
                this.dateTimeEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Editor_KeyUp);
                this.dateTimeEditor.EndEdit += new System.EventHandler(this.Editor_EndEdit);

            }
            return this.dateTimeEditor;
        }

        private void Editor_EndEdit(object c, System.EventArgs e)
        {

            this.grid.EditorHide();

        }

        /// <summary>
        /// Enter and Escape both just hide the editor. Values already written by
        /// Editor_ValueChanged stay in the cell either way.
        /// </summary>
        private void Editor_KeyUp(object c, System.Windows.Forms.KeyEventArgs e)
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
        /// Only a completed update is copied into the current cell, taken from the sender cast to
        /// YxDateTime.
        /// </summary>
        private void Editor_ValueChanged(object c, System.EventArgs e)
        {
            
            if(this.GetDateTimeEditor().UpdatingCompleted)
                this.grid[this.grid.CurCell.RowIndex, this.grid.CurCell.ColIndex] = (object)((Dalratra.Controls.EnterData.YXDateTime.YxDateTime)c).Value;

        }

        System.Windows.Forms.Control IiGDropDownControl.GetDropDownControl(iGrid grid, Font font, System.Type interfaceType)
        {

            this.grid = (XtrEnterDataGrid)grid;
            this.GetDateTimeEditor().PrepareMe();
            return this.GetDateTimeEditor();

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

                return this.GetDateTimeEditor().Value;

            }

            // Reads the current cell rather than the assigned value. It substitutes the current
            // time when Functions.NoText reports no text and throws ArgumentException for any
            // other non-DateTime. The change handler stays attached during this assignment, so
            // whether the loaded value is written back depends on UpdatingCompleted at that
            // moment.
            set
            {

                object selecteddate = this.grid.CurCell.Value;

                if (Dalratra.Classes.Functions.NoText(selecteddate))
                    selecteddate = System.DateTime.Now;

                if (!(selecteddate is System.DateTime)) throw new ArgumentException();

                this.GetDateTimeEditor().Value = (System.DateTime)selecteddate;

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

        /// <summary>
        /// The drop-down is the editor's size plus 2 pixels each way, so a 180x30 editor gives
        /// 182x32.
        /// </summary>
        int IiGDropDownControl.Width
        {

            get
            {

                return this.GetDateTimeEditor().Width + 2;

            }

        }

        int IiGDropDownControl.Height
        {

            get
            {

                return this.GetDateTimeEditor().Height + 2;

            }

        }

        System.Windows.Forms.ImageList IiGDropDownControl.ImageList { get { return null; } }

        bool IiGDropDownControl.Sizeable { get { return false; } }

        bool IiGDropDownControl.CommitOnHide { get { return false; } }

        bool IiGDropDownControl.AutoSubstitution { get { return true; } }

    }

}
