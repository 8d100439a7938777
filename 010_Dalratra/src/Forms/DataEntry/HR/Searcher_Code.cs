// The search-field constants StoppingCards keys its record by (KeysToSave[...] = Searcher_Code.FullName). Their values
// are not in the tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class Searcher_Code
    {
        public const string FullName = "FullName";
    }
}
