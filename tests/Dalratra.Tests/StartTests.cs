using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 010's start, run as the program runs (Dalratra.exe from its build folder): past the dongle check it loads the
// language packs and builds the main window, and stays up while the window is open. Under Mono it gets a screen of its
// own (Xvfb), so its windows meet no other test's.
public class StartTests
{
    [Fact]
    public void ProgramStartsAndKeepsItsMainWindowUp()
    {
        string Dir = AppDomain.CurrentDomain.BaseDirectory;
        bool OnMono = Type.GetType("Mono.Runtime") != null;
        var Info = new ProcessStartInfo(OnMono ? "mono" : Path.Combine(Dir, "Dalratra.exe"), OnMono ? "Dalratra.exe" : "")
        {
            WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
        };
        Process Screen = null;
        if (OnMono)
        {
            // Xvfb takes a free display and writes its number once it accepts connections.
            Screen = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true });
            Info.EnvironmentVariables["DISPLAY"] = ":" + Screen.StandardOutput.ReadLine();
        }
        try
        {
            using (Process Program = Process.Start(Info))
            {
                bool Exited = Program.WaitForExit(15000);
                if (!Exited) Program.Kill();
                Assert.False(Exited, "Dalratra.exe ended: " + Program.StandardError.ReadToEnd() + Program.StandardOutput.ReadToEnd());
            }
        }
        finally
        {
            if (Screen != null) Screen.Kill();
        }
    }
}
