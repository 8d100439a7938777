/*
 * Supplies an iGrid cell drop-down that edits a ContentAlignment value through an AlignmentPicker
 * panel. The panel is built on first use, scaled to the screen DPI, and its scaled size is cached
 * as the Width and Height the grid reads. Items are the enum values themselves, so value-to-item
 * lookups return their input unchanged, while typed text is parsed as an enum name.
 */
using System;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using App.Alignment;

namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
    public class ContentAlignmentDropDown : IiGDropDownControl
    {
        /// <summary>
        /// Created once and reused every time this instance's drop-down is shown.
        /// </summary>
        AlignmentPicker panel;
        /// <summary>
        /// Stays 0 by 0 until the Control getter first runs, so Width and Height read 0 before
        /// then.
        /// </summary>
        Size size;

        AlignmentPicker Control
        {
            get
            {
                if (panel == null)
                {
                    panel = new AlignmentPicker();
                    // The graphics object only supplies the panel's DPI; at 144 DPI the factor is
                    // 144/96 = 1.5 on each axis.
                    Graphics graphics = panel.CreateGraphics();
                    try
                    {
                        // scale size for font
                        panel.Scale(new SizeF(graphics.DpiX / 96f, graphics.DpiY / 96f));
                    }
                    finally
                    {
                        graphics.Dispose();
                    }
                    // Taken after scaling so the reported size matches the scaled panel.
                    size = panel.Size;
                }
                return panel;
            }
        }

        public Control GetDropDownControl(iGrid grid, Font font, Type interfaceType)
        {            
            // Reading Control here also creates the panel, which fills size before the grid reads
            // Width and Height.
            Control.Grid = grid;
            // Return the dropdown control.
            return Control;
        }
        public object GetItemByValue(object value, bool firstByOrder)
        {
            // Return the value since it already is an item.
            return value;
        }
        public object GetItemByText(string text)
        {
            try
            {
                // Matching ignores case, so "middlecenter" yields MiddleCenter; any parse failure
                // gives null instead.
                object result = Enum.Parse(typeof(ContentAlignment), text, true);
                return result;
            }
            catch
            {
                // Not a valid item name so just return null.
                return null;
            }
        }
        public void OnShow() { }
        public void OnHide() { }

        public int Width
        {
            get
            {
                return size.Width;
            }
        }

        public ImageList ImageList
        {
            get
            {
                return null;
            }
        }

        public int MinWidth
        {
            get
            {
                return -1;
            }
        }

        public object SelectedItem
        {
            get
            {
                return Control.Value;
            }
            set
            {
                // Null selects TopLeft; any other value is cast and must be a ContentAlignment.
                if (value == null)
                {
                    Control.Value = ContentAlignment.TopLeft;
                }
                else
                    Control.Value = (ContentAlignment)value;
            }
        }

        public bool Sizeable
        {
            get
            {
                return false;
            }            
        }

        public int Height
        {
            get
            {
                return size.Height;
            }
        }

        public int MaxWidth
        {
            get
            {
                return -1;
            }
        }

        public int GetItemImageIndex(object item)
        {
            return -1;
        }

        public bool CommitOnHide
        {
            get
            {
                return false;
            }
        }

        public object GetItemValue(object item)
        {
            return item;
        }

        public bool AutoSubstitution
        {
            get
            {
                return true;
            }
        }
   
    }

}
