/*
 * Manages the per-executable browser emulation mode kept in the current user's registry.
 * GetInternetExplorerMajorVersion reads the installed Internet Explorer version from the local
 * machine hive. SetBrowserEmulationVersion() maps that version to an enum value and passes it to
 * the overload that writes it. The overload stores the value as a DWORD named after the
 * executable, or deletes that value for Default. GetBrowserEmulationVersion and
 * IsBrowserEmulationSet read the same value back. Access errors are caught, so callers get 0,
 * Default or false instead of an exception.
 */
using System;
using System.IO;
using Microsoft.Win32;
namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    public static class WBEmulator
    {
        public static int GetInternetExplorerMajorVersion()
        {
            int major = 0;
            try
            {
                RegistryKey ieKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Internet Explorer");

                if (ieKey != null)
                {
                    // svcVersion is preferred and Version is the fallback; only the text before
                    // the first dot is parsed, and with no dot or non-numeric text major stays 0.
                    object value = ieKey.GetValue("svcVersion") ?? ieKey.GetValue("Version");

                    if (value != null)
                    {
                        string version = value.ToString();
                        int separator = version.IndexOf('.');
                        if (separator != -1)
                        {
                            int.TryParse(version.Substring(0, separator), out major);
                        }
                    }
                }
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }

            // Returns 0 when the key or value is missing, unparsable or unreadable, and
            // SetBrowserEmulationVersion() maps 0 to Version7.
            return major;
        }

        public static BrowserEmulationVersion GetBrowserEmulationVersion()
        {
            BrowserEmulationVersion result = BrowserEmulationVersion.Default;

            try
            {
                // The key is opened writable even though it is only read here, so a user who may
                // read but not write it ends in the catch blocks and gets Default.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(StringTable.StringTable.GetString2(1534282), true);
                if (key != null)
                {
                    // The value name is the file name of the running executable, the same name the
                    // setter writes, so the get and set calls pair up for one program.
                    string programName = Path.GetFileName(Environment.GetCommandLineArgs()[0]);
                    object value = key.GetValue(programName, null);
                    if (value != null)
                    {
                        // Any stored integer is cast as it stands, so a number outside the enum
                        // comes back as that raw number.
                        result = (BrowserEmulationVersion)Convert.ToInt32(value);
                    }
                }
            }
            catch (System.Security.SecurityException)
            {
                // The user does not have the permissions required to read from the registry key.
            }
            catch (System.UnauthorizedAccessException)
            {
                // The user does not have the necessary registry rights.
            }

            return result;
        }

        public static bool SetBrowserEmulationVersion(BrowserEmulationVersion browserEmulationVersion)
        {
            bool result = false;

            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(StringTable.StringTable.GetString2(1534282), true);
                if (key != null)
                {
                    string programName = Path.GetFileName(Environment.GetCommandLineArgs()[0]);
                    // Default (0) is never stored; it deletes the entry instead, and the false
                    // argument keeps DeleteValue from throwing when no entry exists.
                    if (browserEmulationVersion != BrowserEmulationVersion.Default)
                    {
                        // if it's a valid value, update or create the value
                        key.SetValue(programName, (int)browserEmulationVersion, RegistryValueKind.DWord);
                    }
                    else
                    {
                        // otherwise, remove the existing value
                        key.DeleteValue(programName, false);
                    }

                    // True only when the key was opened and the write or delete ran; a missing key
                    // or denied access leaves false.
                    result = true;
                }
            }
            catch (System.Security.SecurityException)
            {
                // The user does not have the permissions required to write to the registry key.
            }
            catch (System.UnauthorizedAccessException)
            {
                // The user does not have the necessary registry rights.
            }

            return result;
        }

        public static bool SetBrowserEmulationVersion()
        {
            int ieVersion = GetInternetExplorerMajorVersion();

            // Set the appropriate IE version
            BrowserEmulationVersion browserEmulationVersion;
            // For example, a major version of 11 or higher gives 11000 and 9 gives 9000, while 7,
            // lower values or 0 from a failed read give 7000. The Standards and Edge values are
            // never picked here.
            if (ieVersion >= 11)
                browserEmulationVersion = BrowserEmulationVersion.Version11;
            else
                switch (ieVersion)
                {
                    case 10:
                        browserEmulationVersion = BrowserEmulationVersion.Version10;
                        break;
                    case 9:
                        browserEmulationVersion = BrowserEmulationVersion.Version9;
                        break;
                    case 8:
                        browserEmulationVersion = BrowserEmulationVersion.Version8;
                        break;
                    default:
                        browserEmulationVersion = BrowserEmulationVersion.Version7;
                        break;
                }

            return SetBrowserEmulationVersion(browserEmulationVersion);
        }

        public static bool IsBrowserEmulationSet()
        {
            // Any stored value other than 0, including numbers outside the enum, counts as set.
            return GetBrowserEmulationVersion() != BrowserEmulationVersion.Default;
        }

    }
    /// <summary>
    /// The numbers are the DWORD data written under the executable's name; Default is never written
    /// and removes the entry instead.
    /// </summary>
    public enum BrowserEmulationVersion
    {
        Default = 0,
        Version7 = 7000,
        Version8 = 8000,
        Version8Standards = 8888,
        Version9 = 9000,
        Version9Standards = 9999,
        Version10 = 10000,
        Version10Standards = 10001,
        Version11 = 11000,
        Version11Edge = 11001
    }
}
