// Members of 010's DatabaseValues (Classes/DatabaseValues*.cs) that its pieces use and none declares, written from their call
// sites: the column names of UserGroups that AllowColumnForEdit keeps from editing (nested, so it hides nothing else); a value
// that the code does not show is the member's own name.
namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        private static class UserGroups
        {
            public const string Forign_To_Line = "Forign_To_Line";
            public const string Coll_Forign_From_Line = "Coll_Forign_From_Line";
            public const string Coll_Forign_To_Line = "Coll_Forign_To_Line";
            public const string Coll_Receipt_Exchange = "Coll_Receipt_Exchange";
        }
    }
}
