/*
 * Supplies a color swatch picker as the drop-down editor for a grid cell holding a Color.
 * GetDropDownControl records the grid, which must be an XtrEnterDataGrid, applies translations and
 * returns one lazily created picker. The SelectedItem setter loads the current cell's color. A
 * later value change closes the editor and writes a color into the current cell.
 */
using Dalratra.Controls.EnterDataXtra;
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
    using ColorPicker;

    public class XtrDropDownColor : System.ComponentModel.Component, TenTec.Windows.iGridLib.IiGDropDownControl
    {

        private ColorSwatchPicker colorPicker;
        private XtrEnterDataGrid grid;

        public XtrDropDownColor()
        {

        }

        object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
        {

            return value;

        }

        object IiGDropDownControl.GetItemByText(string text)
        {

            return -1;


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
        /// Creates the picker once and registers the change handler through AddValueChanged; later
        /// calls return the same instance.
        /// </summary>
        private ColorSwatchPicker GetColorPicker()
        {
            if (this.colorPicker == null)
            {

                this.colorPicker = new ColorSwatchPicker();
                this.colorPicker.AddValueChanged(new EventHandler(this.ColorPicker_ValueChanged));

            }
            return this.colorPicker;
        }

        /// <summary>
        /// Closes the editor first, then stores the color into the current cell through the grid
        /// indexer. When the sender is not a Color, the picker's current Value is written;
        /// otherwise Color.Empty is stored.
        /// </summary>
        private void ColorPicker_ValueChanged(object c, System.EventArgs e)
        {

            this.grid.EditorHide();

            System.Drawing.Color ccolor = Color.Empty;

            if(!(c is Color))
            {
                ccolor = this.colorPicker.Value;

            }

            this.grid[this.grid.CurCell.RowIndex, this.grid.CurCell.ColIndex] = (object)ccolor;

        }

        /// <summary>
        /// The cast throws InvalidCastException if the grid is not an XtrEnterDataGrid.
        /// Translations are reapplied on every opening.
        /// </summary>
        System.Windows.Forms.Control IiGDropDownControl.GetDropDownControl(iGrid grid, Font font, System.Type interfaceType)
        {

            this.grid = (XtrEnterDataGrid)grid;
            this.GetColorPicker().ApplyTranslations();
            return this.GetColorPicker();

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

                return this.GetColorPicker().Value;
                
            }

            // Reads the current cell rather than the assigned value. An empty cell shows
            // Transparent, and a non-Color value throws ArgumentException. suppressValueChanged is
            // held true only while the cell's color is assigned to the picker.
            set
            {

                object selectedtime = this.grid.CurCell.Value;

                if (selectedtime == null)
                    selectedtime = Color.Transparent;

                if (!(selectedtime is Color)) throw new ArgumentException();

                GetColorPicker().suppressValueChanged =true;

                this.GetColorPicker().Value = (Color)selectedtime;

                GetColorPicker().suppressValueChanged = false;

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
        /// Two pixels are added to each picker dimension; a 150-pixel-wide picker yields a
        /// 152-pixel drop-down.
        /// </summary>
        int IiGDropDownControl.Width
        {

            get
            {

                return this.GetColorPicker().Width + 2;

            }

        }

        int IiGDropDownControl.Height
        {

            get
            {

                return this.GetColorPicker().Height + 2;

            }

        }

        System.Windows.Forms.ImageList IiGDropDownControl.ImageList { get { return null; } }

        bool IiGDropDownControl.Sizeable { get { return false; } }

        bool IiGDropDownControl.CommitOnHide { get { return false; } }

        bool IiGDropDownControl.AutoSubstitution { get { return true; } }

    }

}
