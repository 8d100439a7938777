// Members of Dalratra.Classes.Statics that no file declares, asked for by Forms/Reports/Forms.Reports.cs (ExportToFile):
// the package file's extension (with its point) and the File-Type written for a card design. The code shows neither value,
// so each holds its own name.
namespace Dalratra.Classes
{
    public static partial class Statics
    {
        public const string DatabasePackageExtentionAndPoint = "DatabasePackageExtentionAndPoint";
        public const string XMLFileType_CardDesign = "XMLFileType_CardDesign";

        // Asked for by Classes/Database/OffliceDataMethods.cs: a pause between tries, and the offline folders made before use.
        public static void Sleep(int Milliseconds) { System.Threading.Thread.Sleep(Milliseconds); }
        // Closes the quoted literal that Functions.SqlEqual opens (DataEntryNumberMethods).
        public const string Quote = "'";
        public static void CreateFolder(string Path) { if (!System.IO.Directory.Exists(Path)) System.IO.Directory.CreateDirectory(Path); }
    }
}
