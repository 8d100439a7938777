// The colour the program gives each ColorUse. A styled cell's text is the normal text colour; a locked node's text is
// the grey of work.
using System.Drawing;
namespace Dalratra.Classes
{
    public static class ProgramColors
    {
        public static Color Color(ColorUse use)
        {
            switch (use)
            {
                case ColorUse.WorkingCellBGColor: return SystemColors.GrayText;
                default: return SystemColors.ControlText;
            }
        }
    }
}
