// Launcher.ProgramEntry.xtraCompany/xtraTitle/xtraVersion: the company, title and version FrmTabView keeps its values under
// (ProgramValue.ClearValues). The title and version are the program's ProductName and ProductVersion; the code shows no
// company name, so it holds its own name.
namespace Launcher
{
    static partial class ProgramEntry
    {
        public const string xtraCompany = "xtraCompany";
        public const string xtraTitle = Dalratra.Classes.Statics.ProductName;
        public const string xtraVersion = Dalratra.Classes.Statics.ProductVersion;
    }
}
