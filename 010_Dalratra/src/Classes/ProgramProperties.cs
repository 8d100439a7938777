/*
 * Holds program-wide settings and environment facts as static members, mostly kept in
 * HKEY_CURRENT_USER. The generic registry helpers work under SOFTWARE\<product name>\. The
 * connection and recent-file locations are built from the program title with its spaces removed,
 * and the quick-open value goes through MiniDalratraRegistry, so these sit in separate registry
 * locations. Other properties read live state from the main form's combos and color schemes, so
 * they need Launcher.ProgramEntry.MainForm to exist. Several getters recover on their own: when
 * their key can't be read they write a default back through their own setter and return it.
 * Language and style changes also reach the database when Statics.DataConnection is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using StaticClasses;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using System.Data;
using System.Reflection;
using Registry = Microsoft.Win32.Registry;
using Dalratra.Classes.Database;

namespace Dalratra.Classes
{
    /// <summary>
    /// Static properties of this program for public use.
    /// </summary>
    public static partial class ProgramProperties
    {

        public static bool ProgramLoaded;

        #region Properties

        /// <summary>
        /// Get or set default database used in Quick open dialog.
        /// </summary>
        public static string QuickOpenDatabase
        {
            get
            {
                return Functions.CString(MiniDalratraRegistry.GetValue(RegKeyType.HKCU, @"Software\MiniDalratra", "QuickOpenDatabase"));
            }
            set
            {
                // Stored under HKCU\Software\MiniDalratra through MiniDalratraRegistry rather than
                // under MyRegBase. When Functions.NoText returns false for the value, the main
                // form's New button is disabled; this setter only disables it and never turns it
                // back on.
                MiniDalratraRegistry.SetValue(RegKeyType.HKCU, @"Software\MiniDalratra", "QuickOpenDatabase", value);
                if (!Functions.NoText(value)) Launcher.ProgramEntry.MainForm.BTNew.Enabled = false;
            }
        }

        /// <summary>
        /// Gets program's startup location.
        /// </summary>
        public static string MyLocation
        {
            get
            {
                string s = Application.StartupPath;
                // The trailing backslash lets callers append a file or folder name directly, e.g.
                // "C:\App" becomes "C:\App\".
                if (!s.EndsWith(@"\")) s += @"\";
                return s;
            }
        }

        /// <summary>
        /// Gets a value from hkey current user, Software, product name, [LOC]
        /// </summary>
        /// <param name="Loc"></param>
        /// <returns></returns>
        public static object SingleGetFromRegestry(string Loc, string Sb)
        {
            // A missing key gives an empty collection, so the method returns null instead of
            // indexing into it.
            ValuesCollection vs2 = GetFromRegestry(Loc);
            if (vs2.Count > 0) return vs2[Sb];
            else return null;
        }

        private static string MyRegBase
        {
            get
            {
                // Ends with a backslash so that a Loc such as "Recent" is appended as
                // SOFTWARE\<product name>\Recent.
                return @"SOFTWARE\" + Application.ProductName + @"\";
            }
        }

        public static ValuesCollection GetFromRegestry(string Loc)
        {
            RegistryKey RyGk;
            ValuesCollection rv = new ValuesCollection();
            // Opened read-only. If the key is missing, OpenSubKey returns null and the enumeration
            // throws; the empty catch then leaves rv empty instead of failing.
            try
            {
                RyGk = Registry.CurrentUser.OpenSubKey(MyRegBase + Loc, false);
                string st;
                foreach (string s in RyGk.GetSubKeyNames())
                {
                    st = s;
                    rv.AddItem(st, RyGk.GetValue(st));
                }
                foreach (string s in RyGk.GetValueNames())
                {
                    st = s;
                    rv.AddItem(st, RyGk.GetValue(st));
                }
            }
            catch { }
            return rv;
        }

        public static void SingleSetFromRegestry(string Loc, StringAndObject Sb)
        {
            // Wraps the single pair in a new collection and writes it without clearing the key's
            // existing values.
            ValuesCollection vs2 = new ValuesCollection();
            vs2.Items.Add(Sb);
            SetToRegestry(Loc, vs2, false);
        }

        /// <summary>
        /// sets a value to hkey current user, Software, product name, [LOC]
        /// </summary>
        /// <param name="vs"></param>
        public static void SetToRegestry(string Loc, ValuesCollection Rt, bool DeleteOldValues)
        {
            SetToRegestry(Loc, Rt, DeleteOldValues, false);
        }

        /// <summary>
        /// With DisableMainRgLoc true, Loc is taken as a full path under HKEY_CURRENT_USER;
        /// otherwise MyRegBase is prefixed.
        /// </summary>
        public static void SetToRegestry(string Loc, ValuesCollection Rt, bool DeleteOldValues, bool DisableMainRgLoc)
        {
            if (!DisableMainRgLoc) Loc = MyRegBase + Loc;
            RegistryKey RyGk;
            try
            {
                // Opened writable. If opening throws, or returns null because the key doesn't
                // exist, the key is created with read/write access, so later steps have a key to
                // work on.
                RyGk = Registry.CurrentUser.OpenSubKey(Loc, true);
            }
            catch
            {
                RyGk = Registry.CurrentUser.CreateSubKey(Loc, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            if (RyGk == null)
            {
                RyGk = Registry.CurrentUser.CreateSubKey(Loc, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            if (DeleteOldValues)
            {
                // Only values are removed; subkeys under Loc are kept.
                foreach (string s in RyGk.GetValueNames()) RyGk.DeleteValue(s);
            }
            foreach (StringAndObject s in Rt.Items)
            {
                try
                {
                    // int and byte values are stored as DWORD, and everything else is converted to
                    // text by Functions.CString and stored as a string. A failing item is skipped
                    // so the remaining items are still written.
                    if (s.Value is int || s.Value is byte) RyGk.SetValue(s.Name, s.Value, RegistryValueKind.DWord);
                    else RyGk.SetValue(s.Name, Functions.CString(s.Value), RegistryValueKind.String);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Builds a list of selectable languages, optionally starting with a default entry that has
        /// ID -1 and the text of term 0.
        /// </summary>
        public static List<IntAndString> SupportedLanguages(bool AddDefault)
        {
            List<IntAndString> rt = new List<IntAndString>();
            if (AddDefault) rt.Add(new IntAndString(-1, ProgramLanguage.Term(0)));
            string s = Application.StartupPath;
            if (!s.EndsWith(@"\")) s = s + @"\";
            // Each subfolder of <startup>\Language\ is loaded as an SpLanguage and contributes its
            // ID and name. If the folder is absent, the list holds only the optional default
            // entry.
            s = s + @"Language\";
            if (System.IO.Directory.Exists(s))
            {
                string t;
                SpLanguage spl;
                foreach (string d in System.IO.Directory.GetDirectories(s))
                {
                    t = d;
                    spl = new SpLanguage(t);
                    rt.Add(new IntAndString(spl.ID, spl.Name));
                }
            }
            return rt;
        }

        public static bool IsRightToLeft
        {
            get
            {
                // Derived from ProgramLanguage.IsRightToLeft through the RightToLeft property
                // below.
                return RightToLeft == RightToLeft.Yes;
            }
        }

        public static RightToLeft RightToLeft
        {
            get
            {
                if (ProgramLanguage.IsRightToLeft) return RightToLeft.Yes;
                else return RightToLeft.No;
            }
        }

        public static string HKLM_GetString(string path, string key)
        {
            // Returns "" when the key can't be opened or reading throws, which FriendlyName treats
            // as unknown.
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(path);
                if (rk == null) return "";
                return (string)rk.GetValue(key);
            }
            catch { return ""; }
        }

        public static string FriendlyName()
        {
            string s1 = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
            string s2 = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CSDVersion");
            // Builds the OS name by prefixing "Microsoft " if it isn't already there, appending
            // the service pack text when present, and appending the bitness. For example, "Windows
            // 7 Professional" with "Service Pack 1" on a 64-bit system gives "Microsoft Windows 7
            // Professional Service Pack 1 64-bit".
            if (s1 != "")
            {
                return ((s1.StartsWith("Microsoft") ? "" : "Microsoft ") +
                    s1 +
                    (s2 != "" ? " " + s2 : "") +
                    " " + (SystemTools.Is64BitOperatingSystem ? "64-bit" : "32-bit"));
            }
            else
                return ""; // unknown operating system
        }

        /// <summary>
        /// Gets selected style theme for forms.
        /// </summary>
        public static SelectedTheme SelectedTheme
        {
            get
            {
                // Maps the main form's style combo position to a theme, so the order of that
                // combo's items must match cases 0–7. Any other index, including -1 for no
                // selection, gives SelectedTheme.System.
                switch (Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex)
                {
                    case 0:
                        return SelectedTheme.Office2010Blue;
                    case 1:
                        return SelectedTheme.Office2010Silver;
                    case 2:
                        return SelectedTheme.Office2010Black;
                    case 3:
                        return SelectedTheme.Office2010TP;
                    case 4:
                        return SelectedTheme.Windows7;
                    case 5:
                        return SelectedTheme.Office2007Blue;
                    case 6:
                        return SelectedTheme.Office2007Silver;
                    case 7:
                        return SelectedTheme.Office2007Black;
                    default:
                        return SelectedTheme.System;
                }
            }
        }

        /// <summary>
        /// Gets or sets program's language by its ID.
        /// </summary>
        public static int Language
        {
            get
            {
                return ProgramLanguage.CurrentLanguage.ID;
            }
            set
            {
                // IDs above the last index of ProgramLanguage.Items fall back to 0; negative
                // values are not clamped.
                if (value > ProgramLanguage.Items.Count - 1) value = 0;
                // With an open database connection, the language is switched and reloaded through
                // DatabaseOperations; otherwise Voids.Setlanguage applies it.
                if (Statics.DataConnection.State == ConnectionState.Open)
                {
                    ProgramLanguage.CurrentLanguageID = value;
                    DatabaseOperations.ReloadLanguage();
                }
                else
                {
                    Voids.Setlanguage(value);
                }
            }
        }
        /// <summary>
        /// Gets program's view version.
        /// </summary>
        public static string ProgramViewVersion
        {
            get
            {
                string s;
                double d = ProgramVersion;
                // Puts a dot after the first character of the numeric version, e.g. 123 gives
                // "1.23".
                s = d.ToString();
                return s.Substring(0, 1) + "." + s.Substring(1);
            }
        }

        /// <summary>
        /// Gets program's version.
        /// </summary>
        public static double ProgramVersion
        {
            get
            {
                // The assembly version is turned into a number by Functions.VersionNumber, which
                // ProgramViewVersion formats for display.
                return Functions.VersionNumber(Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version));
            }
        }

        private static List<spFileType> _SupportedFile = null;
        /// <summary>
        /// Supported files in this program.
        /// </summary>
        public static List<spFileType> SupportedFile
        {
            get
            {
                // Built on first use and cached. The same list instance is returned every time, so
                // a change made by one caller is seen by all.
                if (_SupportedFile == null)
                {
                    _SupportedFile = new List<spFileType>();
                    _SupportedFile.Add(spFileType.All);
                    _SupportedFile.Add(spFileType.Excel);
                    _SupportedFile.Add(spFileType.Text);
                    _SupportedFile.Add(spFileType.Pdf);
                    _SupportedFile.Add(spFileType.Binary);
                }
                return _SupportedFile;
            }
        }

        /// <summary>
        /// Gets program's style background
        /// </summary>
        public static System.Drawing.Color StyleBackgroundColor
        {
            get
            {
                // Read from the main form ribbon's current color scheme, so the result follows the
                // active theme.
                return Launcher.ProgramEntry.MainForm.RbMain.ColorScheme.BackGround1.StartColor;
            }
        }

        /// <summary>
        /// Gets program's form foreground
        /// </summary>
        public static System.Drawing.Color FormForeColor
        {
            get
            {
                // One specific ARGB value of the form background gets black text; any other
                // background gets white.
                switch (StyleFormColor.ToArgb())
                {
                    case -2102281:
                        return Color.Black;
                    default:
                        return Color.White;
                }
            }
        }
        /// <summary>
        /// Gets program's form background
        /// </summary>
        public static System.Drawing.Color StyleFormColor
        {
            get
            {
                // Taken from the color scheme of a panel on the main form, so it follows the
                // active theme.
                return Launcher.ProgramEntry.MainForm.obdavoPanel1.ColorScheme.BackGround1.StartColor;
            }
        }

        /// <summary>
        /// Gets if this program is special version.
        /// </summary>
        public static bool SpecialVersion
        {
            get
            {
                return Statics.isSpecialVersion == SpBoolean.True;
            }
        }
        /// <summary>
        /// Gets this program name.
        /// </summary>
        public static string ProgamName
        {
            get
            {
                // Spaces are stripped because this name is used as a registry folder name by
                // RegConnectioLoc and RegRecentLoc.
                return Statics.ProgramTitle.Replace(" ", "");
            }
        }

        /// <summary>
        /// Gets basic style's foreground.
        /// </summary>
        public static System.Drawing.Color StyleForegroundColor
        {
            get
            {
                // A new ControlSkin is created on each call and its ForeColor is returned.
                ControlSkin cs = new ControlSkin();
                return cs.ForeColor;
            }
        }
        /// <summary>
        /// Gets and sets default language id.
        /// </summary>
        public static int DefaultLanguage
        {
            get
            {
                try
                {
                    RegistryKey RyGk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Application.ProductName + @"\Language");
                    // A missing key makes RyGk null, and an empty value makes Convert.ToInt32("")
                    // throw. Either failure lands in the catch.
                    return Convert.ToInt32(Convert.ToString(RyGk.GetValue("DefaultLanguage")));
                }
                catch
                {
                    // Writes 0 back through the setter so the next read finds a value.
                    DefaultLanguage = 0;
                    return 0;
                }
            }
            set
            {
                try
                {
                    // The whole Language subkey is deleted and recreated, so any other values
                    // stored in it are lost. A failed delete, such as when the key is absent, is
                    // ignored.
                    Registry.CurrentUser.DeleteSubKey(@"SOFTWARE\" + Application.ProductName + @"\Language");
                }
                catch { }
                RegistryKey RyGk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\" + Application.ProductName + @"\Language");
                RyGk.SetValue("DefaultLanguage", value);
            }
        }
        /// <summary>
        /// Gets and sets if program runs with a free windows type.
        /// </summary>
        public static bool FreeWindowsType
        {
            get
            {
                // Index 0 of the windows-type combo is treated as free windows.
                return Launcher.ProgramEntry.MainForm.CmbWindowsType.SelectedIndex == 0;
            }
            set
            {
                // The combo index is set from LoginWindowsScreenType, so the enum values must
                // match the combo's item order.
                if (value) Launcher.ProgramEntry.MainForm.CmbWindowsType.SelectedIndex = (int)LoginWindowsScreenType.FreeWindows;
                else Launcher.ProgramEntry.MainForm.CmbWindowsType.SelectedIndex = (int)LoginWindowsScreenType.Strict;
            }
        }
        /// <summary>
        /// Gets or sets it the program can run without getting data response from dongle.
        /// </summary>
        public static bool CanOpenWithoutDongle
        {
            get
            {
                try
                {
                    RegistryKey RyGk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Application.ProductName + @"\Dongle");
                    // The flag is stored as the byte 1 or 0 and read back as text, then converted
                    // to a byte and then to a boolean, so "1" gives true and "0" gives false.
                    return Convert.ToBoolean(Convert.ToByte(Convert.ToString(RyGk.GetValue("CanOpenBeforeDongle"))));
                }
                catch
                {
                    // Any read failure stores and returns true, so a missing key allows opening
                    // without the dongle.
                    CanOpenWithoutDongle = true;
                    return true;
                }
            }
            set
            {
                try
                {
                    // Same delete-then-recreate pattern as DefaultLanguage: other values under the
                    // Dongle key are lost.
                    Registry.CurrentUser.DeleteSubKey(@"SOFTWARE\" + Application.ProductName + @"\Dongle");
                }
                catch { }
                RegistryKey RyGk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\" + Application.ProductName + @"\Dongle");
                RyGk.SetValue("CanOpenBeforeDongle", Convert.ToByte(value));
            }
        }
        /// <summary>
        /// Gets and sets default style id.
        /// </summary>
        public static int DefaultStyle
        {
            get
            {
                try
                {
                    RegistryKey RyGk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Application.ProductName + @"\Style");
                    return Convert.ToInt32(Convert.ToString(RyGk.GetValue("DefaultStyle")));
                }
                catch
                {
                    // When the key can't be read, 6 is written back through the setter and
                    // returned.
                    DefaultStyle = 6;
                    return 6;
                }
            }
            set
            {
                try
                {
                    Registry.CurrentUser.DeleteSubKey(@"SOFTWARE\" + Application.ProductName + @"\Style");
                }
                catch { }
                RegistryKey RyGk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\" + Application.ProductName + @"\Style");
                RyGk.SetValue("DefaultStyle", value);
                // With an open database connection, the style is also saved through
                // DatabaseProperties.
                if (Statics.DataConnection.State == ConnectionState.Open) DatabaseProperties.DefaultStyle = value;
            }
        }

        /// <summary>
        /// Reads the saved server connection from RegConnectioLoc. User name, password and
        /// Restricted are read only when Windows authentication is off.
        /// </summary>
        private static ConnectionDetails GetConnectionFromReg()
        {
            RegistryKey RyGk;
            ConnectionDetails rs = new ConnectionDetails();
            try
            {
                RyGk = Registry.CurrentUser.OpenSubKey(RegConnectioLoc, false);
                rs.ServerName = Convert.ToString(RyGk.GetValue("ServerName"));
                // WinAth is stored as the text "True", so any other content means SQL
                // authentication.
                rs.WinAth = Convert.ToString(RyGk.GetValue("WinAth")) == "True";
                if (!rs.WinAth)
                {
                    rs.UserName = Convert.ToString(RyGk.GetValue("UserName"));
                    // The stored password is passed through Functions.GetTextFromPass with
                    // "WinAth" as its second argument before use.
                    rs.Password = Functions.GetTextFromPass(Convert.ToString(RyGk.GetValue("PassWord")), "WinAth");
                    rs.Restricted = Convert.ToBoolean(RyGk.GetValue("Restricted", 0));
                }
            }
            catch
            {
                // On any failure, including a missing key, a default of local .\SQLEXPRESS with
                // Windows authentication is written to the registry and returned. This replaces
                // the ServerName and WinAth already read, while any user name or password read
                // before the failure stays in rs.
                RyGk = Registry.CurrentUser.CreateSubKey(RegConnectioLoc);
                RyGk.SetValue("ServerName", @".\SQLEXPRESS");
                RyGk.SetValue("WinAth", "True");
                rs.ServerName = @".\SQLEXPRESS";
                rs.WinAth = true;
            }
            return rs;
        }

        /// <summary>
        /// Gets my registry location.
        /// </summary>
        public static string MyRegLoc
        {
            get
            {
                // Just the product name, without the SOFTWARE\ prefix that MyRegBase adds.
                string Loc = Application.ProductName;
                return Loc;
            }
        }

        /// <summary>
        /// Gets used registry folder wich contantins connection location in regestry.
        /// </summary>
        public static string RegConnectioLoc
        {
            get
            {
                // Built from ProgamName, the title without spaces, rather than
                // Application.ProductName, so it can differ from MyRegBase.
                string Loc = @"SOFTWARE\" + ProgamName + @"\" + Statics.RegConnectionKey;
                return Loc;
            }
        }


        public static string RegRecentLoc
        {
            get
            {
                string Loc = @"SOFTWARE\" + ProgamName + @"\" + Statics.RegRecentLoc;
                return Loc;
            }
        }

        /// <summary>
        /// Gets and sets sql server connection.
        /// </summary>
        public static ConnectionDetails ConnectionDetails
        {
            get
            {
                // The registry is read again on every access, and a missing key is created with
                // defaults.
                return GetConnectionFromReg();
            }
            set
            {
                // Saving is left to Voids.SetConnection; nothing is cached here.
                Voids.SetConnection(value);
            }
        }

        /// <summary>
        /// Gets and sets data table in clipbourd.
        /// </summary>
        public static System.Data.DataTable CopiedTable
        {
            get
            {
                // Each access reads from the clipboard through Functions.GetCopiedData, and
                // setting the property places the table there through Voids.CopyDataToClipbourd.
                return Functions.GetCopiedData();
            }
            set
            {
                Voids.CopyDataToClipbourd(value);
            }
        }

        #region public Form properties
        private static PublicFormProperties _MyPublicFormsProperties = null;
        public static PublicFormProperties PublicFormsProperties
        {
            get
            {
                // Created lazily on first access, and the same instance is shared by all callers.
                if (_MyPublicFormsProperties == null) _MyPublicFormsProperties = new PublicFormProperties();
                return _MyPublicFormsProperties;
            }
        }
        #endregion
        #endregion
    }
}
