// Missing string resource of 010 (informazioni_strings), read by Forms/DataEntry/Custumize/DialogWindowDesigner.cs and
// Controls/Report/ForFastReport/FastReportPreviewTools.cs; its texts are not in the tree, so each entry holds its own name.
namespace Dalratra.Classes
{
    internal static class informazioni_strings
    {
        internal static string accetta { get { return "accetta"; } }
        internal static string annulla { get { return "annulla"; } }
        internal static string oggetto { get { return "oggetto"; } }
    }
}
