// The element and column names that DatabaseVoids.ExportToFile (as KeyMng, whose alias named an undeclared Dalratra.Properties.Keys)
// writes a form's backup file with; a value that the code does not show is the member's own name. Named BackupKeys so that it
// hides no System.Windows.Forms.Keys.
namespace Dalratra.Classes
{
    internal static class BackupKeys
    {
        public const string Infos = "Infos";
        public const string Version = "Version";
        public const string FrmTp = "FrmTp";
        public const string Backup = "Backup";
        public const string FrmKy = "FrmKy";
        public const string dte = "dte";
        public const string GridCount = "GridCount";
        public const string RecordCount = "RecordCount";
        public const string NextRecord = "NextRecord";
        public const string NumProp = "NumProp";
        public const string TblUiCl = "TblUiCl";
        public const string Id = "Id";
        public const string id = "id";
        public const string ControlCaption = "ControlCaption";
        public const string CuAl = "CuAl";
        public const string Bt = "Bt";
        public const string Gridfk = "Gridfk";
        public const string PropertyName = "PropertyName";
        public const string Ornt = "Ornt";
        public const string SrtSt = "SrtSt";
    }
}
