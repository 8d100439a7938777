using System.Diagnostics;

namespace Initializing
{
    public static class MShellClass
    {
        /// <summary>
        /// Starts the program with its arguments; with Wait it returns once the program ends.
        /// </summary>
        public static void Execute(string FileName, string Arguments, bool Wait)
        {
            Process Pr = Process.Start(FileName, Arguments);
            if (Wait && Pr != null) Pr.WaitForExit();
        }
    }
}
