/*
 * Reads and writes named values under HKLM in the application's SOFTWARE key, one level deeper
 * under an AppName subkey when DirectName is false. Reads gather the subkey and value names of one
 * key into a ValuesCollection and retry once under Wow6432Node if anything fails. Writes open or
 * create the key and store each pair as a DWORD or a string. The single-value methods wrap these,
 * and Location gives the program folder.
 */
using System;
using Microsoft.Win32;

namespace PublicTools
{
    public static class MyProperties
    {
        private static string MainRgFile = @"SOFTWARE\DataShare\";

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
            ValuesCollection Vl = new ValuesCollection();
            Vl.Items.Add(Sb);
            SetToRegestry(Loc, Vl, DirectName);
        }

        public static object SingleGetFromRegestry(string Loc, string Sb)
        {
            return SingleGetFromRegestry(Loc, Sb, true);
        }

        /// <summary>
        /// Fetches the whole key, then picks the name case-insensitively; returns null when the key
        /// gives nothing or lacks the name.
        /// </summary>
        public static object SingleGetFromRegestry(string Loc, string Sb, bool DirectName)
        {
            ValuesCollection Vl = GetFromRegestry(Loc, DirectName);
            if (Vl.Count > 0)
            {
                return Vl[Sb];
            }

            return null;
        }

        public static ValuesCollection GetFromRegestry(string Loc)
        {
            return GetFromRegestry(Loc, true);
        }

        /// <summary>
        /// A missing key makes OpenSubKey return null, so the enumeration throws and the catch
        /// switches the root to the 32-bit view path for one retry; a second failure ends the loop
        /// with whatever was gathered.
        /// </summary>
        public static ValuesCollection GetFromRegestry(string Loc, bool DirectName)
        {
            bool forrun = true;
            string RootRg = MainRgFile;
            RegistryKey Db = null;
            ValuesCollection RtV = new ValuesCollection();
            while (true)
            {
                try
                {
                    if (DirectName)
                    {
                        Db = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RootRg + Loc);
                    }
                    else
                    {
                        Db = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RootRg + AppName + @"\" + Loc);
                    }

                    // Subkeys are listed with the value of the same name in this key, which is
                    // null when no such value exists.
                    foreach (string Sb1 in Db.GetSubKeyNames())
                    {
                        RtV.AddItem(Sb1, Db.GetValue(Sb1));
                    }

                    foreach (string Sb2 in Db.GetValueNames())
                    {
                        RtV.AddItem(Sb2, Db.GetValue(Sb2));
                    }
                }
                catch
                {
                    if (forrun == true)
                    {
                        forrun = false;
                        RootRg = @"SOFTWARE\Wow6432Node\DataShare\";
                        continue;
                    }
                }

                break;
            }

            return RtV;
        }

        public static void SetToRegestry(string Loc, ValuesCollection Rt)
        {
            SetToRegestry(Loc, Rt, true);
        }

        /// <summary>
        /// Builds the path as GetFromRegestry does, but without the Wow6432Node fallback; if
        /// neither opening for write nor creating works, it returns without writing.
        /// </summary>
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

            RegistryKey RgSt = null;
            try
            {
                RgSt = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Loc, true) ?? Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Loc, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            catch
            {
                try
                {
                    RgSt = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Loc, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                catch
                {
                }
            }

            if (RgSt == null)
            {
                return;
            }

            foreach (StringAndObject StIm in Rt.Items)
            {
                // Each value is written in its own try, so one failure does not stop the rest.
                try
                {
                    // Only int and byte become DWORDs; anything else is stored as text, so 5L
                    // becomes "5", true becomes "True" and null becomes an empty string.
                    if (StIm.Value is int | StIm.Value is byte)
                    {
                        RgSt.SetValue(StIm.Name, StIm.Value, RegistryValueKind.DWord);
                    }
                    else
                    {
                        RgSt.SetValue(StIm.Name, Functions.CString(StIm.Value), RegistryValueKind.String);
                    }
                }
                catch (Exception ex)
                {
                }
            }

            RgSt.Close();
        }

        /// <summary>
        /// Appends Lc to the folder, which already ends in a backslash: "log.txt" gives the folder
        /// plus "log.txt".
        /// </summary>
        public static string GetLocationFor(string Lc)
        {
            return Location + Lc;
        }

        public static string Location
        {
            get
            {
                // The program's folder (under Mono the process's main module is the runtime itself).
                string Path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
                // Trimming and then adding one backslash leaves exactly one: "C:\App\" and
                // "C:\App" both give "C:\App\".
                string NtPth = Path;
                if (!NtPth.EndsWith(@"\"))
                {
                    NtPth += @"\";
                }

                return NtPth;
            }
        }
    }
}
