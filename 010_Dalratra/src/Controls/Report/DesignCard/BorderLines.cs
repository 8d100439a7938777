// The sides of a card control's border, combined as flags (ObdavoBorders ors them together; the grid properties store the number).
namespace Dalratra.Controls.Report.DesignCard
{
    [System.Flags]
    public enum BorderLines
    {
        LeftRightAndBottomBorders = Left | Right | Down,
        None = 0,
        Up = 1,
        Down = 2,
        Left = 4,
        Right = 8,
    }
}
