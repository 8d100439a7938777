/*
 * Event-argument types that carry data between the autocomplete menu and its handlers: the item
 * involved, plus flags and paint settings that handlers can read or set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AutocompleteMenuNS
{
    public class SelectingEventArgs : EventArgs
    {
        public AutocompleteItem Item;
        public bool Cancel;
        public int SelectedIndex;
        public bool Handled;
    }

    public class SelectedEventArgs : EventArgs
    {
        public AutocompleteItem Item;
        public Control Control;
    }

    public class HoveredEventArgs : EventArgs
    {
        public AutocompleteItem Item;
    }

    public class PaintItemEventArgs : PaintEventArgs
    {

        public RectangleF TextRect;
        public StringFormat StringFormat;
        public Font Font;
        public bool IsSelected;
        public bool IsHovered;

        /// <summary>
        /// Hands the graphics surface and clip rectangle to PaintEventArgs; the text, font and
        /// state fields are left at their defaults for the caller to fill.
        /// </summary>
        public PaintItemEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {

        }
    }

    public class WrapperNeededEventArgs : EventArgs
    {
        public Control TargetControl;
        public ITextBoxWrapper Wrapper;

        /// <summary>
        /// Only the target control is set here; Wrapper starts null and stays so unless a handler
        /// assigns one.
        /// </summary>
        public WrapperNeededEventArgs(Control targetControl)
        {
            TargetControl = targetControl;
        }
    }
}
