// Missing class of 010 (declared nowhere in the tree): the option name ItemAccountLocker reads, written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class OptionColumns
    {
        public const string ItemDefaultStoreGroup = "ItemDefaultStoreGroup";
    }
}
