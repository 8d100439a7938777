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
        // Column and query names the tree grid, the import and the reports read; not shown, so each holds its own name.
        public const string Nd = "Nd";
        public const string Cd = "Cd";
        public const string MnFld = "MnFld";
        public const string Wm = "Wm";
        public const string ColumnName = "ColumnName";
        public const string ColumnDescription = "ColumnDescription";
        public const string BillNV = "BillNV";
        public const string BillNRV = "BillNRV";
        public const string EmployeeString = "EmployeeString";
        public const string SeparateString = "SeparateString";
        public const string Q_CondEqualString = "Q_CondEqualString";
        public const string OutputGroupsQuery = "OutputGroupsQuery", InputGroupsQuery = "InputGroupsQuery";
        // Table names DetailsData reads (Statics.Con.tbRestrictedFields).
        public static class Con
        {
            public const string tbRestrictedFields = "tbRestrictedFields";
        }
        // The "no value" a search box's Value is compared with (ControlsLibraries.AttachHelpers: CompareTo(NothingValue) > 0 when it holds one).
        public const string NothingValue = "";
        // The program's data folder; DatabaseVoids writes its mission folders under C:\XtraData\<database>\ the same way.
        public const string AppDataFolder = @"C:\XtraData";
        // Where ImportDesignFromWeb places the next imported item.
        public static int InsertPosition;
        // Closes the quoted literal that Functions.SqlEqual opens (DataEntryNumberMethods).
        public const string Quote = "'";
        public static void CreateFolder(string Path) { if (!System.IO.Directory.Exists(Path)) System.IO.Directory.CreateDirectory(Path); }
        // Asked for by RegSrKey (the activation's header, stripped from the registered name, and the user label's prefix) and
        // DatabaseValues.DongleAndSecurity (the dongle serial's prefix and the "call for the dongle" message): not shown, each holds its own name.
        public const string HeaderText = "HeaderText";
        public const string Msg_RegisterdUserName = "Msg_RegisterdUserName";
        public const string DNXSN = "DNXSN";
        public const string CallForDNXMsg = "CallForDNXMsg";
        // The names of the two activation sections RegSrKey reads (the 2014 one, then the 2008 one): their own names.
        public const string ProgramName03_01_2008_5_14 = "ProgramName03_01_2008_5_14";
        public const string ProgramName28_04_2014_10_00 = "ProgramName28_04_2014_10_00";
        // IrisSccanner shows the merged picture of the two eyes in the form's image box (an EnterImageData, a PictureBox).
        public static void SetPicOfThumbnail(System.Windows.Forms.PictureBox Pic, System.Drawing.Image Img)
        {
            Pic.Image = Img;
        }
        // ControlsLibraries.AttachHelpers reads a search condition with them: GetVar(text, key) is the text after the key (an empty key
        // is found at the start), cut before the separator when one is given; a missing key gives "". CompMode is the
        // comparison its IndexOf uses (case is not shown to matter: ignored).
        public static string GetVar(string Text, string Key)
        {
            return GetVar(Text, Key, null);
        }
        public static string GetVar(string Text, string Key, string Separator)
        {
            if (Text == null) return "";
            int i = Text.IndexOf(Key ?? "", CompMode);
            if (i < 0) return "";
            string rest = Text.Substring(i + (Key ?? "").Length);
            if (!string.IsNullOrEmpty(Separator))
            {
                int j = rest.IndexOf(Separator, CompMode);
                if (j >= 0) rest = rest.Substring(0, j);
            }
            return rest;
        }
        public const System.StringComparison CompMode = System.StringComparison.OrdinalIgnoreCase;
    }
}
