// Missing enum of 010 (declared nowhere in the tree), written from its call sites: the uses of a program colour that
// ProgramColors.Color(...) is asked for.
namespace Dalratra.Classes
{
    public enum ColorUse
    {
        StyledCellColor,
        WorkingCellBGColor,
    }
}
