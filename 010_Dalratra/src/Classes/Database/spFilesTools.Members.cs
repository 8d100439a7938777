// Members of spFilesTools (Classes/Database/spFilesTools.cs) that OpenFile calls and nothing declares: opening a stored Excel or
// Word file. Nothing at the call site shows more than opening the saved copy, so each opens it in the program registered for
// its kind, as OpenOtherFile does for the other kinds.
namespace Dalratra.Classes.Database
{
    public partial class spFilesTools
    {
        public void OpenExcelFile(string Pth, ref object Rt)
        {
            // The shell opens the file with the program registered for its extension (OpenOtherFile's way).
            System.Diagnostics.Process.Start(Pth);
        }

        public void OpenWordFile(string Pth, ref object Rt)
        {
            // The shell opens the file with the program registered for its extension (OpenOtherFile's way).
            System.Diagnostics.Process.Start(Pth);
        }
    }
}
