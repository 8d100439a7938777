using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Management;
using System.Xml.Serialization;

namespace PublicTools
{
    public enum DurationType
    {
        None = 0,
        Day = 1,
        Hour = 2,
        Minute = 3
    }

    public enum ConnectionType
    {
        SQL = 0,
        Access = 1
    }


#if SECOND_COPY // a second copy: the fuller one is in 009_PublicTools/src/PublicTools (README, "Left out of the build")
    public static class MyProperties
    {

        public static string AppName
        {
            get { return "DataShare"; }
        }

        public static void SingleSetFromRegestry(string Loc, StringAndObject Sb)
        {
            SingleSetFromRegestry(Loc, Sb, true);
        }

        public static void SingleSetFromRegestry(string Loc, StringAndObject Sb, bool DirectName)
        {
            ValuesCollection Duds = new ValuesCollection();
            Duds.Items.Add(Sb);
            SetToRegestry(Loc, Duds, DirectName);
        }

        public static object SingleGetFromRegestry(string Loc, string Sb)
        {
            return SingleGetFromRegestry(Loc, Sb, true);
        }

        public static object SingleGetFromRegestry(string Loc, string Sb, bool DirectName)
        {
            ValuesCollection FullCln = GetFromRegestry(Loc, DirectName);
            if (FullCln.Count > 0)
            {
                return FullCln[Sb];
            }
            return null;
        }

        public static ValuesCollection GetFromRegestry(string Loc)
        {
            return GetFromRegestry(Loc, true);
        }

        public static ValuesCollection GetFromRegestry(string Loc, bool DirectName)
        {
            bool ChangeMainRgFile = true;
            string RgBase = MainRgFile;
            RegistryKey Oky;
            ValuesCollection Rt = new ValuesCollection();
            while (true)
            {
                try
                {
                    if (DirectName)
                    {
                        Oky = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RgBase + Loc);
                    }
                    else
                    {
                        Oky = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RgBase + AppName + @"\" + Loc);
                    }
                    foreach (string Vb in Oky.GetSubKeyNames())
                    {
                        Rt.AddItem(Vb, Oky.GetValue(Vb));
                    }
                    foreach (string Vb in Oky.GetValueNames())
                    {
                        Rt.AddItem(Vb, Oky.GetValue(Vb));
                    }
                }
                catch
                {
                    if (ChangeMainRgFile)
                    {
                        ChangeMainRgFile = false;
                        RgBase = @"SOFTWARE\Wow6432Node\DataShare\";
                        continue;

                    }
                }
                break;
            }
            return Rt;
        }

        public static void SetToRegestry(string Loc, ValuesCollection Rt)
        {
            SetToRegestry(Loc, Rt, true);
        }

        public static void SetToRegestry(string Loc, ValuesCollection Rt, bool DirectName)
        {
            if (DirectName)
            {
                Loc = MainRgFile + Loc;
            }
            else
            {
                Loc = MainRgFile + AppName + @"\" + Loc;
            }
            Microsoft.Win32.RegistryKey Oky;
            try
            {
                Oky = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Loc, true);
            }
            catch
            {
                Oky = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Loc, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            if (Oky == null)
            {
                Oky = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Loc, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            foreach (StringAndObject Sb in Rt.Items)
            {
                try
                {
                    if ((Sb.Value is int) || (Sb.Value is byte))
                    {
                        Oky.SetValue(Sb.Name, Sb.Value, RegistryValueKind.DWord);
                    }
                    else
                    {
                        Oky.SetValue(Sb.Name, Functions.CString(Sb.Value), RegistryValueKind.String);
                    }
                }
                catch
                {
                }
            }
        }


        public static string Location
        {
            get
            {

                string strModuleName = @System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;

                string strStartKey = System.IO.Path.GetDirectoryName(strModuleName);

                if (!strStartKey.EndsWith(@"\")) { strStartKey += @"\"; }

                return strStartKey;
            }
        }

        public static string GetLocationFor(string Lc)
        {
            return (Location + Lc);
        }

        private static string MainRgFile = @"SOFTWARE\DataShare\";


    }

    public static class Functions
    {


        public static bool NoValue(object j)
        {
            if ((j == null) || (j.ToString().Trim().Length < 1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        internal static double Val(object InputText)
        {
            if (InputText == null)
            {
                return (0);
            }
            return Val(InputText.ToString());
        }

        internal static double Val(string InputText)
        {

            double Rt = 0;
            double Rg = 1;

            for (int Ac = 0; Ac < InputText.Length; Ac++)
            {
                bool Cnvs = true;
                byte Vl = 0;
                string Cr = InputText.Substring(InputText.Length - 1 - Ac, 1);
                bool Decm = false;
                switch (Cr)
                {
                    case "1":
                        Vl = 1;
                        Decm = true;
                        break;

                    case "2":
                        Vl = 2;
                        Decm = true;
                        break;


                    case "3":
                        Vl = 3;
                        Decm = true;
                        break;

                    case "4":
                        Vl = 4;
                        Decm = true;
                        break;

                    case "5":
                        Vl = 5;
                        Decm = true;
                        break;

                    case "6":
                        Vl = 6;
                        Decm = true;
                        break;

                    case "7":
                        Vl = 7;
                        Decm = true;
                        break;

                    case "8":
                        Vl = 8;
                        Decm = true;
                        break;

                    case "9":
                        Vl = 9;
                        Decm = true;
                        break;

                    case "0":
                        Vl = 0;
                        Decm = true;
                        break;

                    case ".":
                        Decm = false;
                        Rt = Rt / Rg;
                        Rg = 0.1;
                        break;

                    default:
                        Cnvs = false;
                        break;
                }
                if (Cnvs)
                {
                    if (Decm)
                    {
                        Rt = Rt + (Vl * Rg);

                    }
                    Rg = Rg * 10;
                }
            }

            if (InputText.Length > 0)
            {
                if (InputText.Substring(0, 1) == "-")
                {
                    return (Rt * -1);
                }
                else
                {
                    return (Rt);
                }
            }
            else
            {
                return (Rt);
            }


        }

        public static string NetText(string Text)
        {
            string Hst = Text.Replace("'", "").Trim();
            string[] Parts = Hst.Split(' ');
            if (Parts.Length > 0)
            {
                string StNt = Parts[0];
                for (int Ac = 1; Ac < Parts.Length; Ac++)
                {
                    if (Parts[Ac] != "")
                    {
                        StNt += " " + Parts[Ac];
                    }
                }
                return CleanText(StNt);
            }
            return "";
        }

        private static string CleanText(string Txt)
        {
            string Rt = "";
            foreach (char Kr in Txt)
            {
                switch (Kr)
                {
                    case '\'':
                        break;

                    default:
                        Rt = Rt + Kr;
                        break;
                }
            }

            return Rt;
        }


        public static string CString(object Vt)
        {
            if (Vt == null)
            {
                return ("");
            }
            return (Vt.ToString());
        }

        public static int CInt(object Vt)
        {
            if (Vt == null)
            {
                return (0);
            }
            return (System.Convert.ToInt32(Vt));
        }


    }

    public static class PcTools
    {
        public static string GetHardNumber()
        {
            if (_hardDrive.Length < 2)
            {
                ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                List<ThreeStrings> Drives = new List<ThreeStrings>();
                foreach (ManagementObject Mo in Searcher.Get())
                {
                    ThreeStrings Drive = new ThreeStrings();
                    Drive.Value1 = Mo["Model"].ToString();
                    Drive.Value2 = Mo["InterfaceType"].ToString();
                    Drives.Add(Drive);
                }
                Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                int Ac = 0;
                foreach (ManagementObject Mo in Searcher.Get())
                {
                    ThreeStrings Drive = Drives[Ac];
                    if (Mo["SerialNumber"] == null)
                    {
                        Drive.Value3 = "";
                    }
                    else
                    {
                        Drive.Value3 = Mo["SerialNumber"].ToString();
                        _hardDrive = Drive.Value3.Trim();
                        break;
                    }
                    Ac++;
                }
            }
            return _hardDrive;
        }

        private static string _hardDrive = "";
    }

#endif
    public static partial class ServerFunctions
    {

        public static int ExcuteThis(string Qry)
        {
            if (!CheckConnection() && !ConnectToServer()) { return 0; }
            Statics.ServerCommand.CommandTimeout = 600;
            Statics.ServerCommand.CommandText = Qry;
            try
            {
                return (Statics.ServerCommand.ExecuteNonQuery());
            }
            catch (Exception Gt)
            {
                DataAccessing.Reporting.SaveReport("Get Commands", Gt.Message);
            }
            return (0);
        }
#if SECOND_COPY // a second copy: the fuller one is in 009_PublicTools/src/PublicTools (README, "Left out of the build")


        public static bool CheckConnection()
        {
            return ((Statics.ServerCommand != null) && ((Statics.ServerConnection.State == ConnectionState.Open) || (Statics.ServerConnection.State == ConnectionState.Connecting))) || (ConnectToServer());
        }

        private static bool CheckSPID()
        {
            if (Statics.ServerConnection == null) { return false; }
            if (Statics.ServerConnection.State != ConnectionState.Open) { return false; }
            int Spid = Functions.CInt(MyProperties.SingleGetFromRegestry("Connection", "SPID"));
            int NSpid = Functions.CInt(ServerFunctions.GetObject("Select @@SPID"));
            return (Spid == NSpid);
        }

        private static bool ConnectToServer()
        {
            try
            {
                if (CheckSPID()) { return true; }
                CloseCurrentConnection();
                if (Functions.NoValue(Statics.ServerConnection))
                {
                    Statics.ServerConnection = new SqlConnection(MyConnectionString());
                    Statics.ServerConnection.Open();
                }
                else if ((Statics.ServerConnection.State != ConnectionState.Open) && (Statics.ServerConnection.State != ConnectionState.Connecting))
                {
                    Statics.ServerConnection.ConnectionString = MyConnectionString();
                    Statics.ServerConnection.Open();
                }
                Statics.ServerCommand = new SqlCommand("", Statics.ServerConnection);
                MyProperties.SingleSetFromRegestry("Connection", new StringAndObject("SPID", (int)1));
                return true;
            }
            catch (Exception Gt)
            {
                DataAccessing.Reporting.SaveReport("Connect To Main Server", Gt.Message);
                return false;
            }
        }

        private static string MyConnectionString()
        {
            String ConnectionString = new SqlConnectionStringBuilder { Password = ServerLogin("Password", "<password>"), PersistSecurityInfo = true, UserID = ServerLogin("User", "<user>"), InitialCatalog = "Sample_Data", DataSource = "203.0.113.10", ConnectTimeout = 20 }.ConnectionString;

            return ConnectionString;
        }

        // The central server's login: the value Name of the Connection key, else the one the program was built with.
        private static String ServerLogin(String Name, String BuiltIn)
        {
            String Vl = Functions.CString(MyProperties.SingleGetFromRegestry("Connection", Name));
            return (Vl.Length > 0) ? Vl : BuiltIn;
        }

        private static void CloseCurrentConnection()
        {
            MyProperties.SingleSetFromRegestry("Connection", new StringAndObject( "SPID", (int)0));
            try
            {
                if ((!Functions.NoValue(Statics.ServerConnection)) && (Statics.ServerConnection.State != ConnectionState.Closed))
                {
                    Statics.ServerConnection.Close();
                }
            }
            catch { }
            Statics.ServerCommand = null;
        }

        public static DataReader GetTable(string Qry)
        {
            SqlDataAdapter Rqt;
            DataTable Tbl;
            while (true)
            {
                Rqt = new SqlDataAdapter(Qry, MyConnectionString());
                Rqt.SelectCommand.CommandTimeout = 600;

                Tbl = new DataTable();
                try
                {
                    Rqt.Fill(Tbl);
                }
                catch (Exception Gt)
                {
                    DataAccessing.Reporting.SaveReport(Qry, Gt.Message);
                    SqlException Sq = Gt as SqlException;
                    if ((Sq != null) && (Sq.Class <= 16) && (Sq.Number != -2)) { break; }
                    if (Statics.ServerConnection != null) { Statics.ServerConnection.Close(); }
                    System.Threading.Thread.Sleep (5000);
                    continue;
                }
                break;
            }


            return new DataReader (Tbl);
        }

        public static object GetObject(string Qry)
        {
            bool Again = true;
            while (true)
            {
                if (!CheckConnection() && !ConnectToServer()) { return null; }
                Statics.ServerCommand.CommandTimeout = 600;
                Statics.ServerCommand.CommandText = Qry;
                try
                {
                    return Statics.ServerCommand.ExecuteScalar();
                }
                catch
                {
                    if (Again)
                    {
                        Again = false;
                        continue;
                    }
                }
                break;
            }
            return null;
        }

        public static string GetString(string Qry)
        {
            return Functions.CString(GetObject(Qry));
        }

        public static string PassCode(string Gd, string Pss)
        {
            string Rs = "";
            int Ml = Gd.Length;
            if (Ml < Pss.Length)
            {
                Ml = Pss.Length;
            }
            for (int Ac = 0; Ac < Ml; Ac++)
            {
                if (Rs.Length > 0)
                {
                    Rs += ";";
                }
                if ((Ac < Gd.Length) && (Ac < Pss.Length))
                {
                    Rs += (System.Convert.ToInt32((Gd[Ac])) * System.Convert.ToInt32((Pss[Ac])) * (Ac + 1)).ToString();
                }
                else if (Ac < Gd.Length)
                {
                    Rs += (System.Convert.ToInt32((Gd[Ac])) * (Ac + 1)).ToString();
                }
                else if (Ac < Pss.Length)
                {
                    Rs += (System.Convert.ToInt32((Pss[Ac])) * (Ac + 1)).ToString();
                }
            }
            return Rs;
        }

        public static string RePassCode(string Gd, string Pw)
        {
            string Rt = "";
            string[] Pa = Pw.Split(';');
            int Ml = Gd.Length;
            if (Ml < Pa.Length)
            {
                Ml = Pa.Length;
            }
            int Mo = 0;
            for (int Ac = 0; Ac < Ml; Ac++)
            {
                if ((Ac < Gd.Length) && (Ac < Pa.Length) && (Pa[Ac].Length > 0))
                {
                    Mo = System.Convert.ToInt32(Pa[Ac]) / (System.Convert.ToInt32((Gd[Ac])) * (Ac + 1));
                }
                else if ((Ac < Gd.Length) && (Gd.Length > 0))
                {
                    Mo = System.Convert.ToInt32(((Gd[Ac]))) / (Ac + 1);
                }
                else if ((Ac < Pa.Length) && (Pa[Ac].Length > 0))
                {
                    Mo = System.Convert.ToInt32(Pa[Ac]) / (Ac + 1);
                }
                if (Mo > 1)
                {
                    Rt += (System.Convert.ToChar(Mo));
                }
            }
            return Rt;
        }
#endif
    }

#if SECOND_COPY // a second copy: the fuller one is in Server.cs (README, "Left out of the build")
    public static class Statics
    {
        public static SqlConnection ServerConnection;
        public static SqlCommand ServerCommand;
    }

#endif
    public delegate void CommandEventHandler(bool CommandCanceled);
    public delegate void MsgEventHandler(MsgClass Msg);

}

namespace DataAccessing
{
    public static class Reporting
    {
        public static string LocationAccess
        {
            get
            {
                try
                {
                    if (LocAcc.Length < 4)
                    {
                        // The program's folder (under Mono the process's main module is the runtime itself).
                        LocAcc = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

                        if (!LocAcc.EndsWith(@"\")) { LocAcc += @"\"; }


                        LocAcc += @"Reports\" + Folder + @"\";
                    }
                    if (!System.IO.Directory.Exists(LocAcc))
                    {
                        System.IO.Directory.CreateDirectory(LocAcc);
                    }
                    return LocAcc;
                }
                catch
                {
                    return ("");
                }
            }
        }

        public static string ReportFileName
        {
            get
            {
                string LocalLocAcc = LocationAccess;
                if (LocalLocAcc.Length < 3) { return ""; }
                try
                {
                    string ReAd = LocalLocAcc + System.DateTime.Now.Date.ToString(@"yyyy-MM-dd") + ".sprpt";
                    if (!System.IO.File.Exists(ReAd))
                    {
                        System.IO.FileStream Fs = new System.IO.FileStream(ReAd, System.IO.FileMode.Create);
                        Fs.Close();
                    }
                    return ReAd;
                }
                catch
                {
                    return ("");
                }
            }
        }

        public static void SaveReport(string Stmnt)
        {
            SaveReport(Stmnt, "");
        }

        public static void SaveReport(string Stmnt, string ErrMsg)
        {
            string ReAd = ReportFileName;
            if (ReAd.Length < 3) { return; }
            if (TCh.Length < 1)
            {
                TCh = System.Convert.ToChar(7).ToString();
                LCh = System.Convert.ToChar(15).ToString();
            }

            string St = System.DateTime.Now.ToString(@"HH:mm:ss") + TCh + Stmnt.Replace(TCh, ".");
            if (ErrMsg.Length > 0)
            {
                St = St + TCh + ErrMsg.Replace(TCh, ".");
            }
            System.IO.StreamWriter sw = new System.IO.StreamWriter(ReAd, true);
            sw.WriteLine(St + LCh);
            sw.Close();
        }
        // The running service's folder under Reports, the one TransactionsController's event viewer reads.
        public static string Folder
        {
            get { return _folder; }
            set { _folder = value; LocAcc = ""; }
        }
        private static string _folder = "Data Accessing";
        private static string LocAcc = "";
        private static string TCh = "";
        private static string LCh = "";



    }

    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private System.ServiceProcess.ServiceProcessInstaller MyProcessInstaller;
        private System.ServiceProcess.ServiceInstaller MyInstaller;

        public ProjectInstaller()
            : base()
        {
            this.MyProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.MyInstaller = new System.ServiceProcess.ServiceInstaller();

            this.MyProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.MyProcessInstaller.Password = null;
            this.MyProcessInstaller.Username = null;

            this.MyInstaller.ServiceName = "Data Accessing Service";
            this.MyInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
                this.MyInstaller,
                this.MyProcessInstaller});

            MyInstaller.Parent = this;
            MyProcessInstaller.Parent = this;


        }
    }
}
