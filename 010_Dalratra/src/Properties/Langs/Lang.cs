// Missing string resource of 010 (Properties/Langs/Lang), read by Forms/DataEntry/Tools/FrmBillsTypes.ConstructorAndEvents.cs; its texts are not in the tree, so each entry holds its own name.
namespace Dalratra.Properties.Langs
{
    internal static class Lang
    {
        internal static string _0017 { get { return "_0017"; } }
        internal static string _0018 { get { return "_0018"; } }
        internal static string _0019 { get { return "_0019"; } }
        internal static string _0020 { get { return "_0020"; } }
        internal static string _0029 { get { return "_0029"; } }
        internal static string _0166 { get { return "_0166"; } }
        internal static string _0172 { get { return "_0172"; } }
        internal static string _0181 { get { return "_0181"; } }
        internal static string _0182 { get { return "_0182"; } }
        internal static string _0190 { get { return "_0190"; } }
        internal static string _0191 { get { return "_0191"; } }
        internal static string _0198 { get { return "_0198"; } }
        internal static string _0199 { get { return "_0199"; } }
        internal static string _0201 { get { return "_0201"; } }
        internal static string _0202 { get { return "_0202"; } }
        internal static string _0203 { get { return "_0203"; } }
        internal static string _0204 { get { return "_0204"; } }
        internal static string _0207 { get { return "_0207"; } }
        internal static string _0208 { get { return "_0208"; } }
        internal static string _0212 { get { return "_0212"; } }
        internal static string _0221 { get { return "_0221"; } }
        internal static string _0222 { get { return "_0222"; } }
        internal static string _0276 { get { return "_0276"; } }
        internal static string _0330 { get { return "_0330"; } }
        internal static string _0539 { get { return "_0539"; } }
    }
}
