// Stand-in for the runtime's module bootstrap that some of 010's forms call first: it has no source in the tree,
// and its work (the hidden strings' set-up) is not done here, so both calls do nothing.
namespace RuntimeBootstrap
{
    public static class ModuleBootstrap
    {
        public static void Initialize() { }
        public static void Touch() { }
    }
}

// The same bootstrap under the name FrmPOS4 calls (Diagnostics2.Bootstrap2.Initialize(), right after
// StringTable.InitializeStrings()); it does nothing, as above.
namespace Diagnostics2
{
    public static class Bootstrap2
    {
        public static void Initialize() { }
    }
}
