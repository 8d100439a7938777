/*
 * Wraps a ColorSwatchPicker in a PopupMenu attached to an Elegant.Ui drop-down, so picking a
 * swatch hides the popup and raises ValueChanged. Value reads and writes the picker's colour
 * directly, and PrepareMe passes translation on to the picker.
 */
using System;
using Elegant.Ui;
using Dalratra.Classes;
using System.Windows.Forms;
using System.ComponentModel;
using ColorPicker;
namespace Dalratra.Controls.DalratraControls
{
    [DefaultEvent("ValueChanged")]
    public class DropDownColorSelector : DropDown
    {
        public event EventHandler ValueChanged;
        // The icon helpers of the colour buttons (BackColorChanger, FontColorChanger): the icon is the button's picture, the one
        // place they name (ToolButtonsIcon.Icon); the option button they "lock" keeps the picture it is given.
        public IconPlaces ToolButtonsIcon { get { return new IconPlaces(); } }
        public struct IconPlaces { public int Icon { get { return 0; } } }
        /// <summary>
        /// Place is ignored; the given image simply becomes the drop-down's own Image.
        /// </summary>
        public void CreateOrSetIconOnButton(System.Drawing.Image Img, int Place) { Image = Img; }
        public void LockOptionButton(System.Drawing.Image Img, bool Lock) { Image = Img; }
        PopupMenu Pp;
        ColorSwatchPicker Cc;
        public void PrepareMe()
        {
            Cc.ApplyTranslations();
        }
        public System.Drawing.Color Value
        {
            get
            {
                return Cc.Value;
            }
            set
            {
                Cc.Value = value;
            }
        }

        private void Cc_ColorSelected(object sender, EventArgs e)
        {
            Pp.Hide();
            // Raised with null args; the empty handler added in the constructor means the event
            // has a subscriber whenever this handler is wired.
            ValueChanged(this, null);
        }
        public DropDownColorSelector()
        {
            Pp = new PopupMenu();
            Cc = new ColorSwatchPicker();
            // When the program is not loaded, the popup stays unattached and no handlers are
            // hooked, though Value still works on the bare picker.
            if (!ProgramProperties.ProgramLoaded)
                return;
            this.Popup = Pp;
            Pp.PlacementMode = PopupPlacementMode.Right;
            Pp.PlacementArea = PopupPlacementArea.WorkingArea;
            Pp.Items.Add(Cc);
            this.Size = new System.Drawing.Size(50, 100);
            Cc.AddValueChanged(new EventHandler(Cc_ColorSelected));
            ValueChanged += new EventHandler(this_DropDownClosed);
        }

        private void this_DropDownClosed(object sender, EventArgs e)
        {
            
        }
    }
}
