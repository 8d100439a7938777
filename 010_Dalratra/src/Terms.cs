// The word keys handed to Translator.Term (ReportExcelExportTools, XtrFrmPayments, FrmBillOLD, ItemsCards). The code does not show them, so each key is its own name.
namespace Dalratra
{
    public static class Terms
    {
        public const string AddCollection = "AddCollection";
        public const string Completed = "Completed";
        public const string Date = "Date";
        public const string FileName = "FileName";
        public const string MethodName = "MethodName";
        public const string NewFile = "NewFile";
        public const string Parameters = "Parameters";
        public const string SaveAs = "SaveAs";
        public const string SelectAFileToAttach = "SelectAFileToAttach";
        public const string SelectFileToExport = "SelectFileToExport";
        public const string Send = "Send";
        public const string ShowCollection = "ShowCollection";
        public const string VersionCMPFIX = "VersionCMPFIX";
        // ItemsCards' weight and unit-format choices.
        public const string Kilo = "Kilo";
        public const string Gram = "Gram";
        public const string _Value = "_Value";
        public const string numberDotnumberUnit = "numberDotnumberUnit";
        public const string numberUnitnumber = "numberUnitnumber";
        public const string numberDotnumber = "numberDotnumber";
    }
}
