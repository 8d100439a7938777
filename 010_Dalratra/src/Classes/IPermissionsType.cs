// The group permission views by kind, whose number DatabaseValues.UserBonds asks GroupOperations.GetViewName for. The
// bonds' view number is not shown; it takes the next free view number (the numbers used run to 258, GroupViews.VF258).
namespace Dalratra.Classes
{
    public static class IPermissionsType
    {
        public const int Bonds = 259;
    }
}
