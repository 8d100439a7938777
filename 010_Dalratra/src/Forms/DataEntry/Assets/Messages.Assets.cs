// The choice AssetsBillManagment adds to its bill check boxes (key Msg177, caption msg178);. Their texts are not in the
// tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.Assets
{
    public static class Messages
    {
        public const string Msg177 = "Msg177";
        public const string msg178 = "msg178";
    }
}
