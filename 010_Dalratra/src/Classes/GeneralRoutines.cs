// The key suffix (Hash.ToBig) and the row key column (GeneralRoutines.Guide) FrmTouchPOS reads as Dalratra.Classes.X
// when it adds a currency row to its order items; the values are not in the tree, so each is the member's own name.
namespace Dalratra.Classes
{
    public static class Hash
    {
        public const string ToBig = "ToBig";
    }

    public static class GeneralRoutines
    {
        public const string Guide = "Guide";
    }
}
