// Members of Launcher.ProgramEntry that no file declares: BugReport (RegSrKey shows it in the user label when the
// activation check fails with an exception) and KeyMeter (DatabaseOperations.OpenDatabase puts it between the program's name and the
// database file's name in the main window's title; the code shows no value, so it holds its own name).
using System;

namespace Launcher
{
    static partial class ProgramEntry
    {
        public const string KeyMeter = "KeyMeter";

        // The text a user can report: the exception's message.
        public static string BugReport(Exception e)
        {
            return e == null ? "" : e.Message;
        }
    }
}
