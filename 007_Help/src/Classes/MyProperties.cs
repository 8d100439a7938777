/*
 * Holds application-wide settings that are worked out when first read: the startup folder, which
 * of two products is installed, the current language and its layout direction, and the help server
 * and default language read from the current user's registry. MyLocation and ProgramType cache
 * their first result in static fields. AppName, and through it both registry lookups, depends on
 * ProgramType, so the product detected first decides which registry key is read.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using Help.SpControls;
using Help;
using Help.SpForms;

namespace Help.Classes
{
    public static class MyProperties
    {
        /// <summary>
        /// None marks the product as not yet detected; assigning None through the setter makes the
        /// next read detect it again.
        /// </summary>
        private static MyProgram _pR = MyProgram.None;
        /// <summary>
        /// Empty until first read; the length check below treats any value shorter than three
        /// characters as not yet set.
        /// </summary>
        private static string _loc = "";

        public static string MyLocation
        {
            get
            {
                if (_loc.Length < 3)
                {
                    _loc = System.Windows.Forms.Application.StartupPath;
                    // Always ends in the directory separator so callers can append a file name
                    // directly, as ProgramType does with "Xtra.exe".
                    if (!_loc.EndsWith(Path.DirectorySeparatorChar.ToString())) _loc += Path.DirectorySeparatorChar;
                }
                return _loc;
            }
        }

        public static MyProgram ProgramType
        {
            get
            {
                // For example, a startup folder holding Xtra.exe gives AppName Xtra and the
                // registry root SOFTWARE\Xtra; without that file every lookup uses GarlaTro.
                if (_pR == MyProgram.None)
                {
                    if (File.Exists(MyLocation + "Xtra.exe"))
                        _pR = MyProgram.Xtra;
                    else
                        _pR = MyProgram.GarlaTro;
                }
                return _pR;
            }
            set { _pR = value; }
        }

        public static string AppName
        {
            get
            {
                switch (ProgramType)
                {
                    case MyProgram.Xtra:
                        return "Xtra";
                    default:
                        return "GarlaTro";
                }
            }
        }

        public static System.Windows.Forms.RightToLeft  RightToLeft
        {
            get
            {
                // Only Arabic is laid out right to left; every other language gives No.
                if (IsRightToLeft)
                    return System.Windows.Forms.RightToLeft.Yes;
                return System.Windows.Forms.RightToLeft.No;
            }
        }

        public static bool IsRightToLeft
        {
            get
            {
                return Translator.CurrentLanguage == SpLanguage.Arabic;
            }
        }

        public static SpLanguage CuurentLanguage
        {
            get
            {
                return Translator.CurrentLanguage;
            }
            set
            {
                // Goes through Translator so the main form is prepared again in the new language.
                Translator.SetLanguege(value);
            }
        }

        /// <summary>
        /// The server that holds the help pages: HKCU SOFTWARE\AppName\Help, value HelpServer
        /// (host, or host:port).
        /// </summary>
        public static string HelpServer
        {
            get
            {
                // OpenSubKey returns null for a missing key and GetValue returns null for a
                // missing value; either case throws on the next call and lands in the catch, which
                // returns a fixed address.
                try
                {
                    RegistryKey rkHelp = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + AppName + @"\Help");
                    return rkHelp.GetValue("HelpServer").ToString();
                }
                catch
                {
                    return "203.0.113.10";
                }
            }
        }

        public static int DefaultLanguage
        {
            get
            {
                // A missing key or value, or text that is not a whole number, falls through to 0.
                try
                {
                RegistryKey rkLang = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + AppName + @"\Language");
                return Convert.ToInt32(rkLang.GetValue("DefaultLanguage").ToString());
                    
                }
                catch
                {
                    return 0;
                }
            }
        }
    }
}
