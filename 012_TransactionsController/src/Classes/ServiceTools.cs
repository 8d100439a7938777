/*
 * Manages three Windows services that SelectedService values map to by name. It checks whether
 * each one is installed, installs or uninstalls it through InstallUtil.exe in the startup folder,
 * reads and changes its running state, and raises ServiceStateChanged after every SetServiceState
 * call. It also keeps the signed-in user: LogIn asks a database function for a user string, keeps
 * it in _usr and writes the name and a PassCode-encoded password to the registry. GetServerInfo
 * reads per-server credentials back and decodes the password with RePassCode, keyed by the server
 * name. A failed state query can show the one-time FirstStart form.
 */
using System;
using System.Text;
using System.ServiceProcess;
using System.Windows.Forms;
using TransactionsController.Classes;
using TransactionsController.Forms;
using System.Diagnostics;
using System.Data;
using System.Threading;

namespace TransactionsController.Classes
{
    public static class ServiceTools
    {

        /// <summary>
        /// True only when the service reports Running; a paused, stopped or missing service gives
        /// false.
        /// </summary>
        static public bool IsServiceIsReady(SelectedService Sv)
        {
            return (GetServiceState(Sv) == MStatuse.Open);
        }

        /// <summary>
        /// This name is what every ServiceController here is built from. Any value other than
        /// JobExcuting and ServicesHelper, DataAccessing included, falls to the default name.
        /// </summary>
        private static string GetServiceName(SelectedService Srv)
        {
            switch (Srv)
            {
                case SelectedService.JobExcuting :
                    return "Jobs Executing Service";
                case SelectedService.ServicesHelper:
                    return "Helper For Accessing Services";
                default :
                    return  "Data Accessing Service";
            }
        }


        /// <summary>
        /// Only DataAccessing and JobExcuting are checked; ServicesHelper is ignored here.
        /// </summary>
        public static bool AnyServiceActivated()
        {
            return ServiceActivated(SelectedService.DataAccessing) || ServiceJobExcutingActive();
        }

        public static bool ServiceActiveState(SelectedService Srv)
        {
            return  ServiceActivated(Srv);
        }
        public static bool ServiceJobExcutingActive()
        {
            return ServiceActivated(SelectedService.JobExcuting);
        }
        /// <summary>
        /// Counts a service as installed when creating a ServiceController for its name and reading
        /// Status does not throw. Reading Status of an unknown service throws, and the catch turns
        /// that into false. The result says nothing about whether the service is running.
        /// </summary>
        public static bool ServiceActivated(SelectedService Srv)
        {
            try
            {
                System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(GetServiceName(Srv));
                if (sc.Status == ServiceControllerStatus.Paused)
                {
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// When the service is not installed, it tells the user and still returns true. Otherwise
        /// it runs InstallUtil with /u on the matching executable and blocks until that process
        /// ends, then shows the removal message whatever the exit code.
        /// </summary>
        public static bool DeActiveService(SelectedService Srv)
        {
            if (!ServiceActiveState(Srv))
            {
                Functions.MsgBox("Service Not Installed");
                return true;
            }

            // StartupPath may lack a trailing backslash, so one is added before file names are
            // appended; both InstallUtil.exe and the service executables are expected in this
            // folder.
            string phpath = System.Windows.Forms.Application.StartupPath;
            if (!phpath.EndsWith("\\"))
                phpath += "\\";

            string filename = "";
            switch (Srv)
            {
                case  SelectedService.JobExcuting  :
                    filename =  "JobsExecutingService.exe";
                    break;
                case SelectedService.ServicesHelper:
                    filename = "AccessingServicesHelper.exe";
                    break;
                default :
                    filename = "DataAccessing.exe";
                    break;
            }
            Process p = new Process();
            p.StartInfo.FileName = phpath + "InstallUtil.exe";
            // The path is quoted so a folder containing spaces stays one argument; /u makes
            // InstallUtil uninstall.
            p.StartInfo.Arguments = "/u \"" + phpath + filename + "\"";
            p.Start();
            p.WaitForExit();
            Functions.MsgBox("Service Removed");
            
            return true;
        }

        /// <summary>
        /// Returns false when EnterClass.DongleExist reports no dongle. An already installed
        /// service returns true without being reinstalled.
        /// </summary>
        public static bool ActiveService(SelectedService Srv)
        {
            if (!EnterClass.DongleExist())
            {
                Functions.MsgBox("Activation Not Fount , Cannot Continue");
                return false;
            }
            if ( ServiceActiveState(Srv) )
            {
                Functions.MsgBox("Service Already Activated");
                return true;
            }

            string phpath = System.Windows.Forms.Application.StartupPath;
            if (!phpath.EndsWith("\\"))
                phpath += "\\";

            string filename = "";
            switch( Srv )
            {
                case SelectedService.JobExcuting :
                    filename =  "JobsExecutingService.exe";
                    break;
                case SelectedService.ServicesHelper:
                    filename =  "AccessingServicesHelper.exe";
                    break ;
                default :
                    filename =  "DataAccessing.exe";
                    break ;
            }
            Process p = new Process();
            p.StartInfo.FileName = phpath + "InstallUtil.exe";
            // Without /u, InstallUtil installs the services in the given assembly. The call blocks
            // until it finishes.
            p.StartInfo.Arguments = "\"" + phpath + filename + "\"";
            p.Start();
            p.WaitForExit();
            Functions.MsgBox("Service Activated Successfully");
            return true;
        }

        /// <summary>
        /// Shows the start form at most once while the flags stay set. It returns false if either
        /// RunedBefore or ProgrmStarted is already set, and sets both before showing
        /// FrmStartService, so a nested call made during the form's work also returns false. The
        /// form is registered as Voids.SetFrmForActive so Voids can bring it to the front, and
        /// ShowMe's result is returned.
        /// </summary>
        private static bool FirstStart()
        {
            if (ProgramProperties.RunedBefore)
                return false;
            if (DataTransactionsServiceDemo.Program.ProgrmStarted)
                return false;
            ProgramProperties.RunedBefore = true;
            DataTransactionsServiceDemo.Program.ProgrmStarted = true;
            FrmStartService Frm = new FrmStartService();
            Voids.SetFrmForActive = Frm;
            Frm.FormClosed += new FormClosedEventHandler(Frm_FormClosed);
            return Frm.ShowMe();
        }

        /// <summary>
        /// Exits the whole application when the start form closes with GeneralTools.ForceClosingApp
        /// set.
        /// </summary>
        static void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GeneralTools.ForceClosingApp)
                Application.Exit();
        }

        public static event EventHandler ServiceStateChanged;        
        public static MStatuse GetDBAccessingServiceState()
        {
            return GetServiceState(SelectedService.DataAccessing);
        }
        public static MStatuse GetJobExcutingServiceState()
        {
            return GetServiceState(SelectedService.JobExcuting);
        }

        public static MStatuse GetHelpServiceState()
        {
            return GetServiceState(SelectedService.ServicesHelper);
        }

        /// <summary>
        /// Refresh drops the cached status so the live state is read. Any status other than Paused
        /// or Running, such as Stopped or StartPending, maps to Closed.
        /// </summary>
        public static MStatuse GetServiceState(SelectedService Srv)
        {
            try
            {
                System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(GetServiceName( Srv ));
                sc.Refresh ();
                switch (sc.Status)
                {
                    case ServiceControllerStatus.Paused:
                        return MStatuse.Puse;
                    case ServiceControllerStatus.Running:
                        return MStatuse.Open;
                    default:
                        return MStatuse.Closed;
                }
            }
            catch 
            {
                // On failure, FirstStart gets one chance to run. A true result re-queries the
                // DataAccessing service rather than Srv. Because FirstStart returns false on any
                // later call, the recursion stops after one level; otherwise the result is
                // ErrorLoading.
                if (FirstStart())
                    return GetDBAccessingServiceState();
                return MStatuse.ErrorLoading;
            }
        }

        public static void SetDBAccessingState(MStatuse Ns)
        {
            SetServiceState(Ns, SelectedService.DataAccessing);
        }
        public static void SetJobExcutingState(MStatuse Ns)
        {
            SetServiceState(Ns, SelectedService.JobExcuting);
        }

        /// <summary>
        /// Each target acts only when the service is not already there: Open starts anything not
        /// Running, Puse pauses only a Running service, and Closed stops anything not Stopped.
        /// Other values do nothing. Any exception is shown to the user, then a Stop is attempted
        /// and its own failure is swallowed.
        /// </summary>
        public static void SetServiceState(MStatuse Ns , SelectedService Srv )
        {
            System.ServiceProcess.ServiceController sc = 
                new System.ServiceProcess.ServiceController(GetServiceName(Srv));
            try
            {
                switch (Ns)
                {
                    case MStatuse.Open:
                        if (sc.Status != ServiceControllerStatus.Running)
                            sc.Start();
                        break;
                    case MStatuse.Puse:
                        if (sc.Status == ServiceControllerStatus.Running)
                            sc.Pause();
                        break;
                    case MStatuse.Closed:
                        if (sc.Status != ServiceControllerStatus.Stopped)
                            sc.Stop();
                        break;
                }
                // Start, Pause and Stop only request the change, so the calling thread waits a
                // fixed 5 seconds before refreshing.
                System.Threading.Thread.Sleep(5000);
                sc.Refresh();
            }
            catch (Exception e)
            {
                Functions.MsgBox(Translator.Term("UnExpected Error") + " \n " + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try { sc.Stop(); }
                catch { }
            }
            // Raised even after an error, with null sender and args. There is no null check, so a
            // handler must already be attached; Voids.InitializeProgram attaches one.
            ServiceStateChanged(null, null);
        }

        /// <summary>
        /// Maps the state of the main form's selected service to a translated balloon: Running and
        /// Paused use the info icon, and anything else uses a warning. An exception during the
        /// lookup shows an error tip instead.
        /// </summary>
        public static void ShowTip()
        {
            string Msg = "";
            ToolTipIcon tpi = ToolTipIcon.Info;
            try
            {
                switch (GetServiceState(DataTransactionsServiceDemo.Program.MainForm.SelectedService))
                {
                    case MStatuse.Open:
                        Msg = "Service Is Running";
                        break;
                    case MStatuse.Puse:
                        Msg = "Service Paused";
                        break;
                    default:
                        Msg = "Service Is Not Running";
                        tpi = ToolTipIcon.Warning;
                        break;
                }
            }
            catch
            {
                Msg = "Error Running Service";
                tpi = ToolTipIcon.Error;
            }
            DataTransactionsServiceDemo.Program.MainForm.ShowTipInfo(Translator.Term (Msg), tpi);
        }
        /// <summary>
        /// True when MySpID, the SPID value stored under Connection, converts to a number above
        /// zero.
        /// </summary>
        public static bool PublicServiceActivated
        {
            get
            {
                return (MySpID > 0);
            }
        }
        public static int MySpID
        {
            get
            {
                return Functions.CInt(ProgramProperties.SingleGetFromRegestry("Connection", "SPID"));
            }
        }
        /// <summary>
        /// Empty until LogIn succeeds. It then holds the string returned by the database function,
        /// not the login name.
        /// </summary>
        public static string CurrentUser
        {
            get
            {
                return _usr;
            }
        }

        static void CallRestartMsg()
        {
            Functions.MsgBox("Changes Will Not Be Effected Until The Service Restarted");
        }
        static void LogInFaild()
        {
            Functions.MsgBox("Login Failed");
        }
        /// <summary>
        /// Reads values under Servers\ plus the server name, with its backslashes turned into
        /// forward slashes. Names match pass, user and win case-insensitively; others are ignored,
        /// and missing ones keep "" or 0. The password is decoded with the server name, slashes
        /// turned back into backslashes (e.g. "PC/SQL" to "PC\SQL"), as key. So it decodes
        /// correctly only if it was encoded with that same string.
        /// </summary>
        public static TowStringsAndInt GetServerInfo(string Srv)
        {
            ValuesCollection Co = ProgramProperties.GetFromRegestry("Servers\\" + Srv.Replace("\\", "/"));
            string User = "";
            string Psss = "";
            int Win = 0;
            foreach (StringAndObject Sa in Co.Items)
            {
                switch (Sa.Name.ToLower())
                {
                    case "pass":
                        Psss = RePassCode(Srv.Replace("/", "\\"), Functions.CString(Sa.Value));
                        break;
                    case "user":
                        User = Functions.CString(Sa.Value);
                        break; 
                    case "win":
                        Win = Functions.CInt(Sa.Value);
                        break;

                }
            }
            return new TowStringsAndInt(User, Psss, Win);
        }
        /// <summary>
        /// Null becomes empty, and each single quote is doubled so the value stays inside the
        /// quoted literal LogIn builds.
        /// </summary>
        static string SqlText(string Vl)
        {
            if (Vl == null)
                return "";
            return Vl.Replace("'", "''");
        }
        /// <summary>
        /// Calls dbo.Fun002 with the name and password. A result longer than 3 characters counts as
        /// success and becomes the current user. The password is stored encoded with that returned
        /// user string as key, not the login name, so decoding needs the same string.
        /// </summary>
        public static bool LogIn(string Nm, string Pss)
        {
            string R = PublicTools.GetString("Select dbo.Fun002('" + SqlText(Nm) + "','" + SqlText(Pss) + "')");
            if (R.Length > 3)
            {
                _usr = R;
                ProgramProperties.SingleSetFromRegestry("SignIn", new StringAndObject("Name", Nm), true);
                ProgramProperties.SingleSetFromRegestry("SignIn", new StringAndObject("Pass", PassCode(_usr, Pss)), true);
                CallRestartMsg();
                return true;
            }
            else
                LogInFaild();
            return false;
        }
        /// <summary>
        /// Produces one semicolon-separated number per position up to the longer string. Where both
        /// strings have a character the number is code(Gd[i]) * code(Pss[i]) * (i+1); where only
        /// one does, it is that code * (i+1). Example: Gd "ab", Pss "c" gives 97*99*1 = 9603, then
        /// 98*2 = 196, so "9603;196". Two empty strings give "".
        /// </summary>
        public static string PassCode(string Gd, string Pss)
        {
            string Rt = "";
            int L = Gd.Length;
            if (L < Pss.Length)
                L = Pss.Length;
            for (int i = 0; i < L; i++)
            {
                if (Rt.Length > 0)
                    Rt += ";";
                if (i < Gd.Length && i < Pss.Length)
                    Rt += (Convert.ToInt32(Gd[i]) * Convert.ToInt32(Pss[i]) * (i + 1)).ToString();
                else if (i < Gd.Length)
                    Rt += (Convert.ToInt32(Gd[i]) * (i + 1)).ToString();
                else if (i < Pss.Length)
                    Rt += (Convert.ToInt32(Pss[i]) * (i + 1)).ToString();
            }
            return Rt;
        }

        /// <summary>
        /// Reverses PassCode by dividing each number by code(Gd[i])*(i+1), and numbers past the key
        /// only by (i+1). Only results above 1 become characters, which drops key padding. Example:
        /// "9603;196" with key "ab" gives 9603/97 = 99, which is 'c', then 196/196 = 1 is dropped,
        /// so "c" comes back. The middle branch runs when the text has fewer numbers than the key
        /// or an empty entry, as with an empty Pw.
        /// </summary>
        public static string RePassCode(string Gd, string Pw)
        {
            string Rt = "";
            string[] Ws = Pw.Split(new char[] { ';' });
            int L = Gd.Length;
            if (L < Ws.Length)
                L = Ws.Length;
            int id = 0;
            for (int i = 0; i < L; i++)
            {
                if (i < Gd.Length && i < Ws.Length && Ws[i].Length > 0)
                    id = Convert.ToInt32(Ws[i]) / (Convert.ToInt32(Gd[i]) * (i + 1));
                else if (i < Gd.Length && Gd.Length > 0)
                    id = Convert.ToInt32(Gd[i]) / (i + 1);
                else if (i < Ws.Length && Ws[i].Length > 0)
                    id = Convert.ToInt32(Ws[i]) / (i + 1);
                if (id > 1)
                    Rt += Convert.ToChar(id);
            }
            return Rt;
        }

        /// <summary>
        /// Shared by all callers; only a successful LogIn sets it.
        /// </summary>
        static string _usr = "";
    }
}
