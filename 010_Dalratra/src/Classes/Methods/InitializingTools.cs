/*
 * Checks at startup that a SQL connection object can be created. It also keeps four per-user
 * settings in the current user's registry, under a subkey built from the product name and version.
 * Getters read through GetRegValue, which yields null when the subkey or value is missing or
 * reading fails, and convert the result with Functions helpers. Setters write through SetRegValue,
 * which opens or creates the subkey and stores the value with a registry kind chosen from its
 * ValueType.
 */
using System.Data.SqlClient;

namespace Dalratra.Classes.Methods
{
    using Microsoft.Win32;
    using Dalratra.Forms;
    using System;
    using ValueType = global::ValueType;

    public static class InitializingTools
    {
        /// <summary>
        /// Returns false, after showing the message, only when constructing a SqlConnection throws;
        /// otherwise Statics.DataConnection holds a new, unopened connection.
        /// </summary>
        public static bool AllowRunProgram()
        {
            try
            {
                SqlConnection connection = new SqlConnection();
                Statics.DataConnection = new SqlConnection();
            }
            catch
            {
                NoWorkMsg();
                return false;
            }
            return true;
        }

        public static void  NoWorkMsg()
        {
            Msgs.AskIT_en("مشكلة لم يتم تحديدها. تأكد من سلامة البرنامج");
        }

        public static string LocalUpdateLocation
        {
            get
            {
                return Functions.CString(GetRegValue("Update Location"));
            }
            set
            {
                SetRegValue("Update Location", value, ValueType.Text);
            }
        }

        public static string NetworkDongleServerIP
        {
            get
            {
                return Functions.CString(GetRegValue("Server"));
            }
            set
            {
                SetRegValue("Server", value, ValueType.Text);
            }
        }

        public static bool UsetNetworkDongle
        {
            get
            {
                return Functions.CBoolean(GetRegValue("UsetNetworkDongle"));
            }
            set
            {
                // The bool is stored as a DWord number via Functions.BoolNum and read back through
                // Functions.CBoolean.
                SetRegValue("UsetNetworkDongle", Functions.BoolNum(value), ValueType.Number);
            }
        }

        public static bool StopAutoUpdate
        {
            get
            {
                return Functions.CBoolean(GetRegValue("StopAutoUpdate"));
            }
            set
            {
                SetRegValue("StopAutoUpdate", Functions.BoolNum(value), ValueType.Number);
            }
        }

        private static string RegistryLocation
        {
            get
            {
                // Name and version are joined with no separator, so name "App" and version "2"
                // give the subkey App2 followed by the fixed suffix.
                return Statics.ProductName + Statics.ProductVersion + @"\Initializing for VALDERIX Apps";
            }
        }

        private static object GetRegValue(string Key)
        {
            try
            {
                // Opened read-only; a missing subkey gives null, so every getter sees null until a
                // setter has created it.
                RegistryKey RK = Registry.CurrentUser.OpenSubKey(RegistryLocation, false);
                if (RK != null) return RK.GetValue(Key);
            }
            catch
            {
                return null;
            }
            return null;
        }

        private static void SetRegValue(string Key, object Value, ValueType vt)
        {
            RegistryKey rk;
            try
            {
                // If a writable open throws, the code falls back to CreateSubKey; if the subkey
                // does not exist, OpenSubKey returns null and the check below creates it.
                rk = Registry.CurrentUser.OpenSubKey(RegistryLocation, true);
            }
            catch
            {
                rk = Registry.CurrentUser.CreateSubKey(RegistryLocation);
            }
            if (rk == null)
                rk = Registry.CurrentUser.CreateSubKey(RegistryLocation, RegistryKeyPermissionCheck.ReadWriteSubTree);
            try
            {
                // Any exception from DeleteValue or SetValue lands in the empty catch below,
                // skipping the remaining steps without reporting anything.
                if (Functions.NoText(Value))
                    rk.DeleteValue(Key);
                switch (vt)
                {
                    // Number and CheckBox values are written as DWord, Text as String, and any
                    // other kind is inferred by the registry from the object.
                    case ValueType.Number:
                    case ValueType.CheckBox:
                        rk.SetValue(Key, Value, RegistryValueKind.DWord);
                        break;

                    case ValueType.Text:
                        rk.SetValue(Key, Value, RegistryValueKind.String);
                        break;

                    default:
                        rk.SetValue(Key, Value);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
