/*
 * Keeps the button icon in step with the selected color: each Value change rebuilds the icon from
 * the ProgramResource.BackColor image, passed through Functions.ReplaceColor over fixed
 * rectangles, or restores the unaltered image when no color is set.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using Dalratra.Classes;
using System.Windows.Forms;
using Dalratra.Controls.DalratraControls;
namespace Dalratra.Controls.XtraControls
{
    public class BackColorChanger : DropDownColorSelector
    {
        public BackColorChanger()
        {
            this.CreateOrSetIconOnButton(Dalratra.Classes.ProgramResource.BackColor, this.ToolButtonsIcon.Icon);
            // The constructor sets the starting icon itself, so it does not depend on this
            // handler.
            this.ValueChanged += new System.EventHandler(this.BackColorChanger_ValueChanged);
        }
        private void BackColorChanger_ValueChanged(object sender, System.EventArgs e)
        {
            System.Drawing.Color _rColor = this.Value;
            // Color.Empty stands for no chosen color, so the unaltered resource image is shown
            // again.
            if (_rColor == System.Drawing.Color.Empty) this.CreateOrSetIconOnButton(Dalratra.Classes.ProgramResource.BackColor, this.ToolButtonsIcon.Icon);
            else
            {
                Image img = Dalratra.Classes.ProgramResource.BackColor;
                // Each call receives the previous result, so all seven rectangles build up on one
                // image; each cast needs that image to be a Bitmap.
                img = Dalratra.Classes.Functions.ReplaceColor((Bitmap)img, _rColor, new Rectangle(0, 43, 20, 6));
                img = Dalratra.Classes.Functions.ReplaceColor((Bitmap)img, _rColor, new Rectangle(2, 42, 16, 4));
                img = Dalratra.Classes.Functions.ReplaceColor((Bitmap)img, _rColor, new Rectangle(4, 41, 12, 1));
                img = Dalratra.Classes.Functions.ReplaceColor((Bitmap)img, _rColor, new Rectangle(7, 18, 4, 20));
                img = Dalratra.Classes.Functions.ReplaceColor((Bitmap)img, _rColor, new Rectangle(9, 14, 10, 4));
                img = Dalratra.Classes.Functions.ReplaceColor((Bitmap)img, _rColor, new Rectangle(8, 15, 14, 4));
                img = Dalratra.Classes.Functions.ReplaceColor((Bitmap)img, _rColor, new Rectangle(9, 19, 6, 3));
                this.CreateOrSetIconOnButton(img, this.ToolButtonsIcon.Icon);
            }
        }
    }
}
