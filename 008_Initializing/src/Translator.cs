/*
 * Supports a WinForms program's startup. It finds the install folder and works out which of
 * several executables is installed there. It looks for a newer version, either in a local folder
 * or by asking a SQL Server function, and hands any update to a temp copy of the running
 * executable. MyTools holds one shared SqlConnection, opened on demand, which its query helpers
 * reuse; its message boxes pass text through Translator.Term. SpLanguage loads one language's
 * terms from an XML file and answers lookups by lowercased key, and the Empty* controls show their
 * translated word once PrepareMe is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Diagnostics;
using Initializing;
using Initializing.Properties;
using Dalratra.Classes.Methods;

namespace Initializing
{

    /// <summary>
    /// Static helpers shared across startup: install paths, program detection, update checks, value
    /// conversion, SQL access and message boxes.
    /// </summary>
    public static class MyTools
    {
        /// <summary>
        /// Shared by every SQL helper below; ConnectionReady replaces it whenever it is null or not
        /// open.
        /// </summary>
        public static SqlConnection MyConnection;
        public static bool DoNotDeleteDownloadedFile = false;
        public static bool QuickLaunch = false;
        /// <summary>
        /// Cached install folder; anything shorter than three characters counts as not yet
        /// computed.
        /// </summary>
        private static string _loc = "";
        public static string MyLocation
        {
            get
            {
                // Computes the path once and then serves the cached value.
                if (_loc.Length < 3)
                {
                    _loc = Application.StartupPath;
                    // Running from a "Tools" subfolder resolves to its parent: six characters drop
                    // both the "tools" suffix and the backslash before it.
                    if (_loc.ToLower().EndsWith("tools")) _loc = _loc.Substring(0, _loc.Length - 6);
                    // Callers append file names directly, so the path must end with a backslash.
                    if (!_loc.EndsWith(@"\")) _loc += @"\";
                }
                return _loc;
            }
        }
        public static bool NoText(object j)
        {
            // Null, empty and whitespace-only values all count as no text.
            if (j != null) return j.ToString().Trim().Length < 1; else return true;
        }
        /// <summary>
        /// None marks the value as not yet detected, so assigning None through the setter forces
        /// detection again.
        /// </summary>
        private static MyProgram _pR = MyProgram.None;
        public static MyProgram ProgramType
        {
            get
            {
                if (_pR == MyProgram.None)
                {
                    // Checks executables in a fixed order and takes the first one found; if none
                    // is present, the program counts as GarlaTro.
                    if (File.Exists(MyLocation + @"Xtra.exe")) _pR = MyProgram.Xtra;
                    else if (File.Exists(MyLocation + @"MiniXtra.exe")) _pR = MyProgram.MiniXtra;
                    else if (File.Exists(MyLocation + @"GarlaTroMini.exe")) _pR = MyProgram.GarlaTroMini;
                    else if (File.Exists(MyLocation + @"Qawi.exe")) _pR = MyProgram.Qawi;
                    else _pR = MyProgram.GarlaTro;
                    // Runs only when detection happens, so an explicit assignment through the
                    // setter leaves QuickLaunch untouched.
                    QuickLaunch = false;
                }
                return _pR;
            }
            set { _pR = value; }
        }
        private static int _Vr = 0;
        public static void RunProgram()
        {
            RunApp(MyLocation + @"CompatibilityChecker.exe");
        }
        private static void RunApp(string ApLoc)
        {
            Process.Start(ApLoc);
        }
        public static int MyVersion
        {
            get
            {
                if (_Vr < 1)
                {
                    _Vr = (int)Val(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", ""));
                }
                return _Vr;
            }
        }
        public static void CheckForUpdate()
        {
            // A local update folder takes priority: when it exists, the server is never asked,
            // even if nothing newer was found or the user declined.
            if (InitializingTools.StopAutoUpdate) return;
            if (UpdateFromFolder()) return;
            // The scalar function gets the current version and the numeric program type; when
            // there is no connection the result is null, which converts to 0 and leads to no
            // prompt.
            int e = (int)GetNumber(@"Select dbo.Fun001(" +
                   MyVersion.ToString("0")
                   + "," + ((int)ProgramType).ToString() + @")");
            if (e > 0)
            {
                if (BooleanMsgBox("New Version Available , Do You Want To Download It?")) { StartUpdate(); }
            }
        }
        /// <summary>
        /// Returns false only when no usable update folder is configured; otherwise it returns true
        /// whether or not an update was offered.
        /// </summary>
        private static bool UpdateFromFolder()
        {
            string MyFolder = InitializingTools.LocalUpdateLocation;
            if (Functions.NoText(MyFolder) || !Directory.Exists(MyFolder)) return false;
            // The last applied update is stored as text such as "5_3"; its first two positive
            // numbers become the baseline pair.
            string LastUpdatedFile = ReadLocalFile(MyLocation + @"\TempItems", "LastUpdatedFile");
            int ly1 = 0, ly2 = 0, lt;
            string lTx;
            foreach (string pz in LastUpdatedFile.Split('_'))
            {
                // Val skips non-digit characters, so non-numeric segments yield 0 and are ignored.
                lt = (int)Functions.Val(pz);
                if (lt > 0)
                {
                    if (ly1 < 1) ly1 = lt;
                    else if (ly2 < 1) ly2 = lt;
                }
            }
            int wy1 = 0, wy2 = 0, MxMF = 0, MxMS = 0;
            string FileToLoad = "";
            // Picks the file whose number pair is both newer than the baseline and the highest
            // seen so far. Example: with baseline 5_3, files named ..._5_4 and ..._6_1 both
            // qualify, and 6_1 wins because its first number is larger.
            foreach (string pz in Directory.GetFiles(MyFolder))
            {
                // Resets for each file, so a name with only one number has a second number of 0.
                wy1 = 0;
                wy2 = 0;
                lTx = Functions.GetFileName(pz);
                foreach (string pz2 in lTx.Split('_'))
                {
                    lt = (int)Functions.Val(pz2);
                    if (lt > 0)
                    {
                        if (wy1 < 1) wy1 = lt;
                        else if (wy2 < 1) wy2 = lt;
                    }
                }
                if (wy1 > ly1 || (wy1 >= ly1 && wy2 > ly2))
                {
                    if (wy1 > MxMF || (wy1 >= MxMF && wy2 > MxMS))
                    {
                        MxMF = wy1;
                        MxMS = wy2;
                        FileToLoad = pz;
                    }
                }
            }
            if (!Functions.NoText(FileToLoad))
            {
                if (BooleanMsgBox("New Version Available , Do You Want To Download It?"))
                {
                    // The running executable is copied to the temp folder as TempToRun.exe, and
                    // the copy, not the original, is launched to apply the update.
                    string Lc = System.IO.Path.GetTempPath();
                    if (!Lc.EndsWith(@"\")) Lc += @"\";
                    Lc += "TempToRun.exe";
                    try
                    {
                        if (File.Exists(Lc)) File.Delete(Lc);
                        File.Copy(Application.ExecutablePath, Lc, true);
                        // Arguments: program type number, chosen update file, install folder, and
                        // a trailing "1" that the server path in StartUpdate does not pass.
                        MShellClass.Execute(Lc, ((int)ProgramType).ToString() + " \"" + FileToLoad
                                   + "\" \"" + Application.StartupPath + "\" \"1\"", false);
                    }
                    catch (Exception Ex)
                    {
                        MsgBox(Ex.Message);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Writes text to a file in folder Lc, creating the folder first; if the folder cannot be
        /// created, nothing is written and no error is raised.
        /// </summary>
        public static void SaveLocalFile(string Lc, string Fl, string Txt)
        {
            if (!Directory.Exists(Lc))
            {
                try
                {
                    Directory.CreateDirectory(Lc);
                }
                catch (Exception)
                {
                    return;
                }
            }
            if (Fl.EndsWith(".prpt")) Fl += ".prpt";
            string Rs = Lc + @"\" + Fl;
            Functions.SaveTextFile(Rs, Txt);
        }
        /// <summary>
        /// Mirror of SaveLocalFile; returns an empty string when the folder cannot be created or
        /// the file does not exist.
        /// </summary>
        private static string ReadLocalFile(string Lc, string Fl)
        {
            if (!Directory.Exists(Lc))
            {
                try
                {
                    Directory.CreateDirectory(Lc);
                }
                catch (Exception)
                {
                    return "";
                }
            }
            if (Fl.EndsWith(".prpt")) Fl += ".prpt";
            string Rs = Lc + @"\" + Fl, LcTx = @"";
            if (File.Exists(Rs)) LcTx = Functions.ReadTextFile(Rs);
            return LcTx;
        }
        private static void StartUpdate()
        {
            // The download form's result drives the update: a Number above 0 means proceed, and
            // Value2 is passed on as the update file location.
            ThreeStringsAndInt lTxt = (new FrmDownload().ShowMe());
            if (lTxt.Number > 0)
            {
                
                string Lc = System.IO.Path.GetTempPath();
                if (!Lc.EndsWith(@"\")) Lc += @"\";
                try
                {
                    // Recreates the temp Terms folder from scratch so only the current term files
                    // are present for the temp copy; failures are ignored.
                    if (Directory.Exists(Lc + "Terms"))
                        Directory.Delete(Lc + "Terms", true);
                    Directory.CreateDirectory(Lc + "Terms");
                }
                catch { }
                string blk; string[] tOm;
                // Copies each term file by its last path segment; a file that fails to copy is
                // skipped silently.
                foreach (string Ik in Directory.GetFiles(MyLocation + "Terms"))
                {
                    blk = Ik;
                    try
                    {
                        tOm = blk.Split('\\');
                        File.Copy(MyLocation + "Terms\\"
                            + tOm[tOm.Length - 1], Lc + "Terms\\" + tOm[tOm.Length - 1]);
                    }
                    catch { }
                }
                Lc += "TempToRun.exe";

                try
                {
                    if (File.Exists(Lc)) File.Delete(Lc);
                    File.Copy(Application.ExecutablePath, Lc, true);
                    // Same hand-off as in UpdateFromFolder, but with only three arguments.
                    MShellClass.Execute(Lc, ((int)ProgramType).ToString() + " \""
                                + lTxt.Value2 + "\" \"" + Application.StartupPath + "\"", false);
                }
                catch (Exception Ex)
                {
                    MsgBox(Ex.Message);
                }
            }
        }
        #region Mathematical Functions
        /// <summary>
        /// Null converts to 0; anything else is parsed through its ToString text.
        /// </summary>
        internal static double Val(object InputText)
        {
            if (InputText == null) return 0;
            return Val(InputText.ToString());
        }
        /// <summary>
        /// Scans from the last character to the first, adding each digit times a place value that
        /// grows tenfold. On a '.', the total so far is divided down into a fraction and the place
        /// value is reset to 1. Other characters are skipped without moving the place value.
        /// Example "12.5": 5, then 0.5, then 2.5, then 12.5. "1a2" gives 12.
        /// </summary>
        internal static double Val(string InputText)
        {
            double lTST2 = 0;
            double Cnst = 1;
            for (int k = 0; k < InputText.Length; k++)
            {
                bool ExistFromLoop = true;
                byte lTTx = 0;
                string Minus = InputText.Substring(InputText.Length - 1 - k, 1);
                bool TextSuccessful = false;
                switch (Minus)
                {
                    case "1":
                        lTTx = 1; TextSuccessful = true;
                        break;
                    case "2":
                        lTTx = 2; TextSuccessful = true;
                        break;
                    case "3":
                        lTTx = 3; TextSuccessful = true;
                        break;
                    case "4":
                        lTTx = 4; TextSuccessful = true;
                        break;
                    case "5":
                        lTTx = 5; TextSuccessful = true;
                        break;
                    case "6":
                        lTTx = 6; TextSuccessful = true;
                        break;
                    case "7":
                        lTTx = 7; TextSuccessful = true;
                        break;
                    case "8":
                        lTTx = 8; TextSuccessful = true;
                        break;
                    case "9":
                        lTTx = 9; TextSuccessful = true;
                        break;
                    case "0":
                        lTTx = 0; TextSuccessful = true;
                        break;
                    case ".":
                        TextSuccessful = false;
                        // Digits already read belong after the point, so dividing by the current
                        // place value turns 5 into 0.5 for ".5".
                        lTST2 /= Cnst;
                        // Set to 0.1 so that the Cnst *= 10 below restores it to 1 for the first
                        // digit before the point.
                        Cnst = .1;
                        break;
                    default:
                        ExistFromLoop = false;
                        break;
                }
                if (ExistFromLoop)
                {
                    if (TextSuccessful) lTST2 += (lTTx * Cnst);
                    Cnst *= 10;
                }
            }
            if (InputText.Length > 0)
            {
                // Only a leading minus sign negates the result; a minus anywhere else is skipped.
                if (InputText.Substring(0, 1) == "-") return lTST2 * -1;
                else return lTST2;
            }
            else return lTST2;
        }
        /// <summary>
        /// These converters map null to a neutral value (0, "", DateTime.MinValue), while non-null
        /// values go through Convert and can still throw on bad input.
        /// </summary>
        public static int CInt(object Vl)
        {
            if (Vl == null) return 0;
            return Convert.ToInt32(Vl);
        }
        public static double CNumber(object Vl)
        {
            if (Vl == null) return 0;
            return Convert.ToDouble(Vl);
        }
        public static string CString(object Vl)
        {
            if (Vl == null) return "";
            return Vl.ToString();
        }
        public static DateTime CDate(object Vl)
        {
            if (Vl == null) return DateTime.MinValue;
            return Convert.ToDateTime(Vl);
        }
        #endregion
        #region SQL Functions
        /// <summary>
        /// Each Get* helper runs a scalar query through GetObject, so a failed or unconnected query
        /// yields 0, "" or DateTime.MinValue instead of an exception.
        /// </summary>
        public static double GetNumber(string Qry)
        {
            return CNumber(GetObject(Qry));
        }
        public static string GetString(string Qry)
        {
            return CString(GetObject(Qry));
        }
        public static DateTime GetDate(string Qry)
        {
            return CDate(GetObject(Qry));
        }
        /// <summary>
        /// Returns the affected row count, or 0 on any failure or missing connection, so 0 does not
        /// tell failure apart from no rows.
        /// </summary>
        public static int ExecuteThis(string Qry)
        {
            try
            {
                if (!ConnectionReady) return 0;
                SqlCommand Sq = new SqlCommand(Qry, MyConnection); Sq.CommandTimeout = 60;
                return Sq.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public static object GetObject(string Qry)
        {
            try
            {
                if (!ConnectionReady) return null;
                SqlCommand Sq = new SqlCommand(Qry, MyConnection); Sq.CommandTimeout = 60;
                return Sq.ExecuteScalar();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns null when no connection can be made; unlike the scalar helpers, errors from Fill
        /// are not caught and reach the caller.
        /// </summary>
        public static DataTable GetTable(string Qry)
        {
            DataTable lTbl = null;
            if (ConnectionReady)
            {
                lTbl = new DataTable();
                SqlDataAdapter lAd = new SqlDataAdapter(Qry, MyConnection);
                lAd.Fill(lTbl);
            }
            return lTbl;
        }
        #endregion
        #region Connection To Data From SQL Server
        /// <summary>
        /// Reuses the shared connection if it is open; otherwise it tries the UpdateServer setting
        /// and, if that fails, retries once with UpdateServerName before returning false.
        /// </summary>
        private static bool ConnectionReady
        {
            get
            {
                bool NotTried = true;
                while (true)
                {
                    if (MyConnection != null && MyConnection.State == ConnectionState.Open)
                    {
                        return true;
                    }
                    try
                    {
                        if (NotTried) MyConnection = new SqlConnection(new SqlConnectionStringBuilder { Password = Settings.Default.UpdateServerPassword, PersistSecurityInfo = true,
                                   UserID = Settings.Default.UpdateServerUser, InitialCatalog = "Talreria", DataSource = Settings.Default.UpdateServer }.ConnectionString);
                        else MyConnection = new SqlConnection(new SqlConnectionStringBuilder { Password = Settings.Default.UpdateServerPassword, PersistSecurityInfo = true,
                                   UserID = Settings.Default.UpdateServerUser, InitialCatalog = "Talreria", DataSource = Settings.Default.UpdateServerName }.ConnectionString);
                        MyConnection.Open();
                        return true;
                    }
                    catch
                    {
                        if (NotTried)
                        {
                            // Loops back to build the second connection from the alternate server
                            // name; a second failure returns false.
                            NotTried = false; continue;
                        }
                        else return false;
                    }
                }
            }
        }
        #endregion
        #region Messages
        /// <summary>
        /// The message and the caption are translated, and the dialog goes through the
        /// three-argument overload.
        /// </summary>
        public static void MsgBox(string Msg)
        {
            MsgBox(Translator.Term(Msg), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static bool BooleanMsgBox(string Msg)
        {
            // True only when the user answers Yes; closing the dialog counts as No.
            return (MsgBox(Translator.Term(Msg), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes);
        }
        public static DialogResult MsgBox(string Msg, MessageBoxButtons Btns, MessageBoxIcon Icn)
        {
            // ServiceNotification is always set, and right alignment is added when the program
            // runs right-to-left.
            MessageBoxOptions lOp = MessageBoxOptions.ServiceNotification;
            if (ProgramProperties.ProgramIsRightToLeft) lOp |= MessageBoxOptions.RightAlign;
            return MessageBox.Show(Msg, Translator.Term("Attention ......."), Btns, Icn, MessageBoxDefaultButton.Button1, lOp);
        }
        #endregion
    }

    /// <summary>
    /// One language loaded from an XML term file. Items holds each term with its lowercased key in
    /// Value1, the file's text in Value2, any runtime override in Value3, and the index of its type
    /// in Number.
    /// </summary>
    public class SpLanguage
    {
        public List<ThreeStringsAndInt> Items;
        /// <summary>
        /// Stays null unless the file has a types element.
        /// </summary>
        public List<IntStringBoolean> MyTypes;
        public string Name = "";
        public int ID = -1;
        /// <summary>
        /// A main language falls back to the key itself when a term is missing; other languages
        /// return an empty string.
        /// </summary>
        bool IsMain = false;
        public bool IsRightToLeft = false;
        public SpLanguage(string Lc)
        {
            Items = new List<ThreeStringsAndInt>();
            // A missing file leaves an empty language with no name, ID -1 and MyTypes null.
            if (!File.Exists(Lc)) return;
            XmlDocument dc = new XmlDocument();
            // With no resolver set, the document cannot pull in external resources such as DTDs or
            // entities while loading.
            dc.XmlResolver = null;
            // Any load or parse error is swallowed, keeping whatever was read before the failure.
            try
            {
                dc.Load(Lc);
                foreach (XmlNode nd in dc.ChildNodes)
                {
                    switch (nd.Name.ToLowerInvariant())
                    {
                        case "term_file":
                            foreach (XmlNode itm in nd.ChildNodes)
                            {
                                switch (itm.Name.ToLowerInvariant())
                                {
                                    case "properties":
                                        foreach (XmlNode pars in itm.ChildNodes)
                                        {
                                            switch (pars.Name.ToLowerInvariant())
                                            {
                                                case "name": Name = pars.InnerText; break;
                                                // The numeric properties use MyTools.Val, so
                                                // non-numeric text reads as 0 and the flags count as
                                                // true only above 0.
                                                case "id": ID = (int)MyTools.Val(pars.InnerText); break;
                                                case "ismain": IsMain = (MyTools.Val(pars.InnerText) > 0); break;
                                                case "righttoleft": IsRightToLeft = (MyTools.Val(pars.InnerText) > 0); break;
                                            }
                                        }
                                        break;
                                    case "types":
                                        MyTypes = new List<IntStringBoolean>();
                                        int i = 0; IntStringBoolean lsptm;
                                        // Each child of types is one type: its element name
                                        // becomes the type's name, and its position becomes the
                                        // number stored with its terms.
                                        while (i < itm.ChildNodes.Count)
                                        {
                                            lsptm = new IntStringBoolean(i, itm.ChildNodes[i].Name);
                                            foreach (XmlNode smal in itm.ChildNodes[i].ChildNodes)
                                            {
                                                switch (smal.Name.ToLowerInvariant())
                                                {
                                                    case "editable":
                                                        lsptm.BoolValue = (MyTools.Val(smal.InnerText) > 0);
                                                        break;
                                                    case "terms":
                                                        foreach (XmlNode pstm in smal.ChildNodes) AddItem(pstm, i);
                                                        break;
                                                }
                                            }
                                            MyTypes.Add(lsptm);
                                            i++;
                                        }
                                        break;
                                }
                            }
                            break;
                    }

                }
            }
            catch { }
        }
        private void AddItem(XmlNode Tm, int Tp)
        {
            // A term node needs at least two children: the first is the lowercased key, the second
            // the translated text; shorter nodes are ignored.
            if (Tm.ChildNodes.Count > 1) Items.Add(new ThreeStringsAndInt(Tm.ChildNodes[0].InnerText.ToLowerInvariant(), Tm.ChildNodes[1].InnerText, Tp));
        }
        /// <summary>
        /// Returns the whole entry for the first matching key, or a default ThreeStringsAndInt when
        /// there is none.
        /// </summary>
        public ThreeStringsAndInt GetOtherTerm(string Im)
        {
            T = Im.ToLowerInvariant();
            for (int k = 0; k < Items.Count; k++)
            {
                if (Items[k].Value1 == T) return Items[k];
            }
            return new ThreeStringsAndInt();
        }
        /// <summary>
        /// Holds the lowercased key of the latest lookup; it is shared by every lookup method.
        /// </summary>
        string T = "";
        public string this[string Im]
        {
            get
            {
                // With duplicate keys only the first match counts. A SetTerm override wins, then
                // the file text, then the key as passed.
                T = Im.ToLowerInvariant();
                for (int k = 0; k < Items.Count; k++)
                {
                    if (Items[k].Value1 == T)
                    {
                        if (!MyTools.NoText(Items[k].Value3)) return Items[k].Value3;
                        if (!MyTools.NoText(Items[k].Value2)) return Items[k].Value2;
                        return Im;
                    }
                }
                if (IsMain) return Im;
                else return "";
            }
        }
        /// <summary>
        /// Returns the file text for a key, or the stored lowercased key when that text is empty;
        /// SetTerm overrides are ignored here.
        /// </summary>
        public string MainTerm(string Im)
        {
            T = Im.ToLowerInvariant();
            for (int k = 0; k < Items.Count; k++)
            {
                if (Items[k].Value1 == T) return (MyTools.NoText(Items[k].Value2) ? Items[k].Value1 : Items[k].Value2);
            }
            if (IsMain) return Im;
            else return "";
        }
        public void SetTerm(string Im, string NewValue)
        {
            T = Im.ToLowerInvariant();
            for (int k = 0; k < Items.Count; k++)
            {
                if (Items[k].Value1 == T)
                {
                    // Only Value3 changes, so MainTerm keeps returning the file text while the
                    // indexer returns the new value.
                    Items[k] = new ThreeStringsAndInt(Items[k].Value1, Items[k].Value2, NewValue, Items[k].Number);
                    return;
                }
            }
            // An unknown key is added with type 0 and the new value as both file text and
            // override.
            Items.Add(new ThreeStringsAndInt(T, NewValue, NewValue, 0));
        }
    }

}

namespace Initializing.Properties
{


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// The shared instance is wrapped by ApplicationSettingsBase.Synchronized, so every caller
        /// reads the same settings object with synchronized access.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        // The update server's login: appSettings UpdateServerUser and UpdateServerPassword of the host program's .config,
        // else the one the program was built with.
        public string UpdateServerUser
        {
            get { return global::System.Configuration.ConfigurationManager.AppSettings["UpdateServerUser"] ?? "<user-id>"; }
        }

        public string UpdateServerPassword
        {
            get { return global::System.Configuration.ConfigurationManager.AppSettings["UpdateServerPassword"] ?? "<password>"; }
        }
    }
}

namespace Initializing.Controls
{
    /// <summary>
    /// The Empty* controls keep an untranslated word: setting Word shows it as is, and PrepareMe
    /// replaces the text with Translator.Term of that word.
    /// </summary>
    public class EmptyGroupBox : GroupBox
    {
        string wrd = "";
        public EmptyGroupBox()
        {
        }
        public string Word
        {
            get { return wrd; }
            set { wrd = value; this.Text = wrd; }
        }
        public void PrepareMe()
        {
            this.Text = Translator.Term(wrd);
            // Only direct child controls are passed to Translator.PrepareControl here.
            foreach (Control ctrl in this.Controls) Translator.PrepareControl(ctrl);
        }
    }
    public class EmptyLabel : Label
    {
        string wrd = "";
        public EmptyLabel()
        {
        }
        public string Word
        {
            get { return wrd; }
            set { wrd = value; this.Text = wrd; }
        }
        public void PrepareMe()
        {
            this.Text = Translator.Term(wrd);
        }
    }
    public class EmptyButton : Button
    {
        string wrd = "";
        public EmptyButton()
        {
        }
        public string Word
        {
            get { return wrd; }
            set { wrd = value; this.Text = wrd; }
        }
        public void PrepareMe()
        {
            this.Text = Translator.Term(wrd);
        }
    }
}
