/*
 * Runs external programs with a timeout, kills processes by name, and caches Windows operating
 * system properties read through WMI. RunLocalApp and RunApp share the static ExternalJobApp field
 * with StartExternalJob. StartExternalJob launches the program on a separate thread while the
 * caller polls the process list by name until the process disappears or the timeout passes.
 * GetProperty first looks a name up in the static Items cache and queries Win32_OperatingSystem
 * only on a miss, adding the found property so later calls skip WMI. Is64Platform and Is32Platform
 * are built on that cache.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Threading;
using System.Timers;

namespace DeviceManager.Classes
{
    public static class GeneralTools
    {
        private static System.Timers.Timer Tmr;

        private static string _lc = "";
        public static string Location
        {
            get
            {
                // Filled from the current directory when Functions.NoValue finds it without a
                // value. A trailing backslash is appended so file names can be joined directly, as
                // RunLocalApp does with Location + App.
                if (Functions.NoValue(_lc))
                {
                    _lc = Environment.CurrentDirectory;
                    if (!_lc.EndsWith("\\"))
                        _lc += "\\";
                }
                return _lc;
            }
        }

        #region Manage Processes

        /// <summary>
        /// Under Mono the name is read when asked, so a process that exited after the list was
        /// taken gives "".
        /// </summary>
        private static string NameOf(Process Pro)
        {
            try { return Pro.ProcessName.ToLowerInvariant(); }
            catch (InvalidOperationException) { return ""; }
        }

        /// <summary>
        /// Matches the bare process name or the name plus ".exe", ignoring case, so "Reader" and
        /// "reader.exe" both find a process named reader. Returns -1 when none is running, and
        /// RunApp polls this to decide whether the job is still alive.
        /// </summary>
        private static int GetProcessID(string Pn)
        {
            Pn = Pn.ToLowerInvariant();
            Process[] Proccs = Process.GetProcesses();
            for(int i=0;i<Proccs.Length;i++)
            {
                Process Pro=Proccs[i];
                if (NameOf(Pro) == Pn || NameOf(Pro) + ".exe" == Pn)
                    return Pro.Id;
            }
            return -1;
        }
        /// <summary>
        /// Kills every process matched the same way GetProcessID matches. A failing Kill is
        /// swallowed so the remaining processes are still tried.
        /// </summary>
        private static void CloseAllProcces(string Pn)
        {
            Pn = Pn.ToLowerInvariant();
            Process[] Proccs = Process.GetProcesses();
            for (int i = 0; i < Proccs.Length; i++)
            {
                Process Pro = Proccs[i];
                if (NameOf(Pro) == Pn || NameOf(Pro) + ".exe" == Pn)
                {
                    try
                    {
                        Pro.Kill();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// First kills any running copy of App, so an old instance is not taken for the new one by
        /// RunApp's name-based polling. It then starts the program from Location with a fixed 35000
        /// ms timeout.
        /// </summary>
        public static void RunLocalApp(string App, string Args)
        {
            CloseAllProcces(App);
            string Ap = Location + App;
            RunApp(App, Ap, Args,35000);
        }
        
        /// <summary>
        /// Holds the program path in Name and the arguments in Text. RunApp sets it before starting
        /// the worker thread, because StartExternalJob reads it on that thread.
        /// </summary>
        private static ObjectValue? ExternalJobApp = null;
        /// <summary>
        /// Does nothing when no job is set or its name has no value. Otherwise it starts the
        /// program hidden with redirected streams, reads standard output asynchronously, and blocks
        /// this worker thread for up to 35000 ms waiting for exit.
        /// </summary>
        private static void StartExternalJob()
        {
            if (!ExternalJobApp.HasValue || Functions.NoValue(ExternalJobApp.Value.Name)) return;
            Process Pr = new Process();
            string fileName = ExternalJobApp.Value.Name;
            string arguments = ExternalJobApp.Value.Text;
            
            Pr.StartInfo.FileName = fileName;
            Pr.StartInfo.Arguments = arguments;
            Pr.StartInfo.CreateNoWindow = true;
            Pr.StartInfo.ErrorDialog = true;
            Pr.StartInfo.RedirectStandardError = true;
            Pr.StartInfo.RedirectStandardInput = true;
            Pr.StartInfo.RedirectStandardOutput = true;
            Pr.StartInfo.UseShellExecute = false;
            Pr.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Pr.Start();
            Pr.BeginOutputReadLine();
            Pr.WaitForExit(35000);
            string Msg = Pr.StandardError.ReadToEnd();
        }

        /// <summary>
        /// AppName is the process name used for polling and killing; App is the path actually
        /// started.
        /// </summary>
        public static void RunApp(string AppName,string App, string Args, int TimeOut_MS)
        {
            ExternalJobApp = new ObjectValue(App, Args);

            long ST = DateTime.Now.Ticks;

            if (Tmr == null)
            {
                Tmr = new System.Timers.Timer();
                // We want this to be fairly quick
                Tmr.Interval = 10;
                Tmr.Elapsed += new ElapsedEventHandler(Tmr_Elapsed);
            }
            // The job runs on its own thread so this method stays free to watch it and enforce the
            // timeout.
            System.Threading.Thread Th = new Thread(StartExternalJob);
            Th.Start();
            
            int StillRuning = 0;
            // With TimeOut_MS of 0 or less the method returns right after starting the thread,
            // without waiting.
            if (TimeOut_MS > 0)
            {
                // Gives the started process a second to show up in the process list before polling
                // begins.
                Thread.Sleep(1000);
                // With 35000 the counter goes 0, 1000, and so on, and the loop runs while it is at
                // most 35000. That makes 36 more one-second sleeps, so a process that never exits
                // is waited on for about 37 seconds in all.
                while ((StillRuning <= TimeOut_MS) && (GetProcessID(AppName) > -1))
                {
                    StillRuning=StillRuning+1000;
                    Thread.Sleep(1000);
                }
                // If the process is still running after the wait, all matching processes are
                // killed and the caller gets an exception.
                if (GetProcessID(AppName) > -1)
                {
                    CloseAllProcces(AppName);
                    throw new System.Exception("Device Command Time Out");
                }
            }
        }

        private static void  Tmr_Elapsed(object sender, ElapsedEventArgs e)
        {
            Tmr.Stop();
            StartExternalJob();
        }

        #endregion

        #region Manage Properties

        public static object GetProperty(PropertyType property)
        {
            return GetProperty(property.ToString());
        }

        /// <summary>
        /// A cached hit (Return true) is returned directly; otherwise WMI is asked. A name WMI
        /// lacks yields null and is not cached, so each such call queries again.
        /// </summary>
        public static object GetProperty(string PrName)
        {
            if (Items == null) Items = new ObjectValueCollection();
            ObjectValue IPr = FindValue(PrName);
            if (IPr.Return) return IPr.Value;
            ObjectValue? Iv = AddValue(PrName);
            if (Iv != null) return Iv.Value.Value; else return null;
        }

        /// <summary>
        /// Scans every Win32_OperatingSystem instance and property, matching names
        /// case-insensitively. The stored entry keeps WMI's own spelling of the name.
        /// </summary>
        private static ObjectValue? AddValue(string OpName)
        {
            OpName = OpName.ToLowerInvariant();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                foreach (PropertyData Pr in queryObj.Properties)
                {
                    if (Pr.Name.ToLowerInvariant() == OpName)
                    {
                        ObjectValue Ov = new ObjectValue(Pr.Name, Pr.Value,true);
                        Items.Add(Ov);
                        return Ov;
                    }
                }
            }
            return null;
        }

        private static ObjectValueCollection Items = null;

        /// <summary>
        /// A miss returns a placeholder with Return false rather than null, since ObjectValue is a
        /// struct; GetProperty checks that flag.
        /// </summary>
        private static ObjectValue FindValue(string OpName)
        {
            OpName = OpName.ToLowerInvariant();
            if (Items != null)
                foreach (ObjectValue ParValue in Items)
                    if (ParValue.Name.ToLowerInvariant() == OpName)
                        return ParValue;
            return new ObjectValue(OpName, null, false);
        }

        #endregion

        #region Platform Tools

        public static bool Is32Platform { get { return !Is64Platform; } }
        /// <summary>
        /// True when the OSArchitecture text contains "64", for example "64-bit". The first call
        /// triggers the WMI query and later calls use the cache.
        /// </summary>
        public static bool Is64Platform { get { return Functions.CString(GetProperty(PropertyType.OSArchitecture)).Contains("64"); } }

        #endregion
    }
}
