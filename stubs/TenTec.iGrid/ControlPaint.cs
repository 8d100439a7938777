// Stand-in for TenTec iGrid.NET (TenTec.Windows.iGridLib): a custom painter of the grid's parts.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    [Flags]
    public enum iGControlPaintFunctions { None = 0, DrawHeader = 1, DrawRowHdr = 2, DrawCheckBox = 4, DrawGroupBoxBackground = 8, DrawComboButton = 16, DrawEllipsisButton = 32 }
    public enum iGScrollBarPart { Background, ArrowUp, ArrowDown, Thumb }
    public enum iGSizeBoxAlign { Left, Right }

    /// <summary>Draws the parts the grid hands over (SupportedFunctions says which).</summary>
    public interface IiGControlPaint
    {
        iGControlPaintFunctions SupportedFunctions { get; }
        Size GetCheckBoxSize();
        void DrawCheckBox(Graphics g, int x, int y, int width, int height, CheckState checkState, iGControlState controlState);
        void DrawHeader(Graphics g, int x, int y, int width, int height, iGHeaderPart headerPart, iGControlState controlState, bool rightToLeft);
        void DrawRowHdr(Graphics g, int x, int y, int width, int height, iGControlState controlState, bool rightToLeft);
        void DrawComboButton(Graphics g, int x, int y, int width, int height, iGControlState controlState);
        void DrawEllipsisButton(Graphics g, int x, int y, int width, int height, iGControlState controlState);
        void DrawGroupBoxBackground(Graphics g, int x, int y, int width, int height, bool rightToLeft);
    }
}
