// Functions.GetRelationsStatement(int) turns a table's reference id into the name it puts after "MTB=", as `int.TrueId()` does
// for the other statements of Functions.
namespace Dalratra.Classes
{
    public static class TBI
    {
        public static string GetName(int TBL)
        {
            return TBL.TrueId();
        }
    }
}
