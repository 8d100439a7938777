using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TransactionsController.Classes
{
    /// <summary>
    /// The program's settings. They live in the registry key the two services read
    /// (HKLM\SOFTWARE\DataShare, as PublicTools.MyProperties), so a value set here (the central
    /// server, the SQL servers, the web database) is the one the services use.
    /// </summary>
    public static class ProgramProperties
    {
        private static string MainRgFile = @"SOFTWARE\DataShare\";

        public static string AppName
        {
            get { return "DataShare"; }
        }

        #region Registry
        public static void SingleSetFromRegestry(string Loc, StringAndObject Sb)
        {
            SingleSetFromRegestry(Loc, Sb, true);
        }
        public static void SingleSetFromRegestry(string Loc, StringAndObject Sb, bool DirectName)
        {
            SingleSetFromRegestry(Loc, Sb, DirectName, false);
        }
        /// <summary>
        /// FullPath: Loc is a whole key under HKLM (such as SOFTWARE\SpActivation), not one under
        /// the program's key.
        /// </summary>
        public static void SingleSetFromRegestry(string Loc, StringAndObject Sb, bool DirectName, bool FullPath)
        {
            ValuesCollection Vl = new ValuesCollection();
            Vl.Items.Add(Sb);
            SetToRegestry(Loc, Vl, DirectName, FullPath);
        }

        public static object SingleGetFromRegestry(string Loc, string Sb)
        {
            return SingleGetFromRegestry(Loc, Sb, true);
        }
        public static object SingleGetFromRegestry(string Loc, string Sb, bool DirectName)
        {
            return SingleGetFromRegestry(Loc, Sb, DirectName, false);
        }
        public static object SingleGetFromRegestry(string Loc, string Sb, bool DirectName, bool FullPath)
        {
            return GetFromRegestry(Loc, DirectName, FullPath)[Sb];
        }

        public static ValuesCollection GetFromRegestry(string Loc)
        {
            return GetFromRegestry(Loc, true, false);
        }
        /// <summary>
        /// The values of the key and the names of its subkeys (a subkey comes back with a null
        /// value); a missing key gives an empty collection.
        /// </summary>
        public static ValuesCollection GetFromRegestry(string Loc, bool DirectName, bool FullPath)
        {
            ValuesCollection RtV = new ValuesCollection();
            try
            {
                using (RegistryKey Db = Registry.LocalMachine.OpenSubKey(KeyName(Loc, DirectName, FullPath)))
                {
                    if (Db == null)
                        return RtV;
                    foreach (string Sb1 in Db.GetSubKeyNames())
                        RtV.AddItem(Sb1, null);
                    foreach (string Sb2 in Db.GetValueNames())
                        RtV.AddItem(Sb2, Db.GetValue(Sb2));
                }
            }
            catch
            {
            }
            return RtV;
        }

        public static void SetToRegestry(string Loc, ValuesCollection Rt, bool DirectName, bool FullPath)
        {
            using (RegistryKey RgSt = Registry.LocalMachine.CreateSubKey(KeyName(Loc, DirectName, FullPath)))
            {
                foreach (StringAndObject StIm in Rt.Items)
                {
                    if (StIm.Value is int || StIm.Value is byte)
                        RgSt.SetValue(StIm.Name, Convert.ToInt32(StIm.Value), RegistryValueKind.DWord);
                    else
                        RgSt.SetValue(StIm.Name, Functions.CString(StIm.Value), RegistryValueKind.String);
                }
            }
        }

        static string KeyName(string Loc, bool DirectName, bool FullPath)
        {
            if (FullPath)
                return Loc;
            if (DirectName)
                return MainRgFile + Loc;
            return MainRgFile + AppName + @"\" + Loc;
        }
        #endregion

        #region Location
        /// <summary>
        /// The program's folder, ending with a backslash.
        /// </summary>
        public static string Location
        {
            get
            {
                string Pth = AppDomain.CurrentDomain.BaseDirectory;
                if (!Pth.EndsWith("\\") && !Pth.EndsWith("/"))
                    Pth += "\\";
                else if (Pth.EndsWith("/"))
                    Pth = Pth.Substring(0, Pth.Length - 1) + "\\";
                return Pth;
            }
        }
        public static string GetLocationFor(string Lc)
        {
            return Location + Lc;
        }
        #endregion

        #region Program
        public static TypeProgram ProgramType
        {
            get { return TypeProgram.Transactions; }
        }

        public static ProgramLanguage CurrentLanguage
        {
            get
            {
                object L = SingleGetFromRegestry("Settings", "Language");
                return L == null ? ProgramLanguage.English : (ProgramLanguage)Functions.CInt(L);
            }
            set { SingleSetFromRegestry("Settings", new StringAndObject("Language", (int)value)); }
        }

        public static RightToLeft ProgramRightToLeft
        {
            get { return CurrentLanguage == ProgramLanguage.Arabic ? RightToLeft.Yes : RightToLeft.No; }
        }

        /// <summary>
        /// Set once the first-run wizard has been shown (ServiceTools.FirstStart).
        /// </summary>
        public static bool RunedBefore
        {
            get { return Functions.CInt(SingleGetFromRegestry("Settings", "RunedBefore")) > 0; }
            set { SingleSetFromRegestry("Settings", new StringAndObject("RunedBefore", value ? 1 : 0)); }
        }

        /// <summary>
        /// Set by the main form's first timer tick, after it has read the services' states.
        /// </summary>
        public static bool ProgramLoaded = false;
        public static MStatuse DBAccessingStatuse = MStatuse.Closed;
        public static MStatuse JobsStatuse = MStatuse.Closed;
        public static MStatuse HelperState = MStatuse.Closed;

        /// <summary>
        /// Shows the state of the service chosen in the main form: its title, tray icon and
        /// picture, and which of start, pause and stop apply.
        /// </summary>
        public static void ResetPublicSelected()
        {
            DataTransactionsServiceDemo.FrmMain F = DataTransactionsServiceDemo.Program.MainForm;
            if (F == null)
                return;
            MStatuse St = ServiceTools.GetServiceState(F.SelectedService);
            F.BtStart.Enabled = St == MStatuse.Closed || St == MStatuse.Puse;
            F.BtPuse.Enabled = St == MStatuse.Open;
            F.BtStop.Enabled = St == MStatuse.Open || St == MStatuse.Puse;
            string Tx;
            switch (St)
            {
                case MStatuse.Open:
                    Tx = "Running"; F.Ntf.Icon = Pics.PlatS; F.TPc.Image = Pics.PlayH;
                    break;
                case MStatuse.Puse:
                    Tx = "Paused"; F.Ntf.Icon = Pics.PuseS; F.TPc.Image = Pics.PuseH;
                    break;
                case MStatuse.Closed:
                    Tx = "Stopped"; F.Ntf.Icon = Pics.StopS; F.TPc.Image = Pics.StopH;
                    break;
                default:
                    Tx = "Not Installed"; F.Ntf.Icon = Pics.ErrorS; F.TPc.Image = null;
                    break;
            }
            F.Text = Translator.Term("Statuse") + " : " + Translator.Term(Tx);
        }
        #endregion
    }
}
