// ExcelFileLoader ends the Excel processes it started by their process name.
namespace Dalratra.Classes
{
    public static class SysFuncs
    {
        /// <summary>The process name of Office Excel (EXCEL.EXE without its extension, as Process.GetProcessesByName takes it).</summary>
        public static string OfficeExcelExe()
        {
            return "EXCEL";
        }
    }
}
