// Missing class of 010 (declared nowhere in the tree), written from its call site: ExcelFileLoader ends the Excel processes
// it started by their process name.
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
