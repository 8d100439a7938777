// The uses of a program colour that ProgramColors.Color(...) is asked for.
namespace Dalratra.Classes
{
    public enum ColorUse
    {
        StyledCellColor,
        WorkingCellBGColor,
    }
}
