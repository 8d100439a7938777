using Microsoft.Win32;

namespace Dalratra.Classes
{
    /// <summary>Root of a registry value that the program keeps.</summary>
    public enum RegKeyType
    {
        HKCU,
        HKLM
    }

    /// <summary>
    /// Reads and writes the program's own registry values (such as the quick-open database).
    /// A missing key or value reads as null; writing creates the key.
    /// </summary>
    public static class MiniDalratraRegistry
    {
        private static RegistryKey Root(RegKeyType Tp)
        {
            return Tp == RegKeyType.HKLM ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
        }

        public static object GetValue(RegKeyType Tp, string SubKey, string Name)
        {
            using (RegistryKey key = Root(Tp).OpenSubKey(SubKey))
            {
                return key == null ? null : key.GetValue(Name);
            }
        }

        public static void SetValue(RegKeyType Tp, string SubKey, string Name, object Value)
        {
            using (RegistryKey key = Root(Tp).CreateSubKey(SubKey))
            {
                key.SetValue(Name, Value ?? "");
            }
        }
    }
}
