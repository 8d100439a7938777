// The setting key GymEmployeesCards reads from the general properties (whether players' main accounts are deactivated, so
// that an employee's sub account need not be unique);. Its text is not in the tree, so it holds its own name.
namespace Dalratra.Forms.DataEntry.Gym
{
    public static class ProgramPrefrences
    {
        public const string KeyDeactivatePlayersMainAccount = "KeyDeactivatePlayersMainAccount";
    }
}
