/*
 * A color drop-down whose option button shows the font color icon, redrawn after each value
 * change.
 */
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;

namespace Dalratra.Controls.XtraControls
{
    public class FontColorChanger : DropDownColorSelector
    {
        public void PrepareMe()
        {
            base.PrepareMe();
        }
        public FontColorChanger()
        {
            ValueChanged += new System.EventHandler(FontColorChanger_ValueChanged);
        }

        void FontColorChanger_ValueChanged(object sender, System.EventArgs e)
        {
            // Color.Empty counts as no choice and restores the plain icon; any other value is
            // given to ReplaceColor with the 40 by 6 area at (1, 44).
            if (!Value.Equals(Color.Empty)) this.LockOptionButton(Functions.ReplaceColor(ProgramResource.FontColor, Value, new Rectangle(1, 44, width: 40, height: 6)), true);
            else this.LockOptionButton(ProgramResource.FontColor, true);
        }
    }
}
