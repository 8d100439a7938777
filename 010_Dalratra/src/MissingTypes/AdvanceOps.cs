// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Classes.Database
{
    public static class AdvanceOps
    {
        public const string SELECT_All_Condition = "SELECT_All_Condition";
    }
}
