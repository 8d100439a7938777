using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;

namespace StaticClasses
{
    /// <summary>
    /// One registry value. An empty or missing value reads as DBNull.
    /// </summary>
    public class RegValue
    {
        public string KeyName;
        public object KeyValue;

        public RegValue(string _name, object _value)
        {
            KeyName = _name;
            KeyValue = (_value == null || (_value is string && (string)_value == "")) ? DBNull.Value : _value;
        }
    }

    /// <summary>
    /// A registry key read with all its values and subkeys; TreeKeys is null when it has none.
    /// </summary>
    public class TreeSubKey : IEnumerable<RegValue>
    {
        public string KeyName;
        public List<RegValue> Values = new List<RegValue>();
        public List<TreeSubKey> TreeKeys = null;

        public TreeSubKey(RegistryKey _key, string _name)
        {
            KeyName = _name;
            foreach (string n in _key.GetValueNames())
                Values.Add(new RegValue(n, _key.GetValue(n)));
            foreach (string n in _key.GetSubKeyNames())
            {
                using (RegistryKey sub = _key.OpenSubKey(n))
                {
                    if (sub == null) continue;
                    if (TreeKeys == null) TreeKeys = new List<TreeSubKey>();
                    TreeKeys.Add(new TreeSubKey(sub, n));
                }
            }
        }

        public IEnumerator<RegValue> GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Reads and writes registry paths under the current user's hive, or the local machine's when
    /// IsLocalMachine is set.
    /// </summary>
    public static class RegTools
    {
        public static bool IsLocalMachine = false;

        internal static RegistryKey Root
        {
            get { return IsLocalMachine ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser; }
        }

        private static string Clean(string _path)
        {
            return (_path ?? "").Trim('\\');
        }

        /// <summary>
        /// The whole tree at the path, or null when the key is missing.
        /// </summary>
        public static TreeSubKey GetTree(string _path)
        {
            using (RegistryKey k = Root.OpenSubKey(Clean(_path)))
            {
                string[] parts = Clean(_path).Split('\\');
                return k == null ? null : new TreeSubKey(k, parts[parts.Length - 1]);
            }
        }

        public static TreeSubKey RegGetLocation(string _path)
        {
            return GetTree(_path);
        }

        public static object get(string _subKey, string _name, RegistryKey _root)
        {
            using (RegistryKey k = _root.OpenSubKey(Clean(_subKey)))
            {
                return k == null ? null : k.GetValue(_name);
            }
        }

        public static void set(string _subKey, string _name, object _value, RegistryKey _root)
        {
            using (RegistryKey k = _root.CreateSubKey(Clean(_subKey)))
            {
                k.SetValue(_name, _value ?? "");
            }
        }
    }

    /// <summary>
    /// The registry calls of the offline options: a key saved anew, then its values one by one.
    /// </summary>
    public static class Registry
    {
        public static TreeSubKey GetRegistryKey(string _path)
        {
            return RegTools.GetTree(_path);
        }

        /// <summary>
        /// Creates the key empty: an older copy and its subkeys are removed first.
        /// </summary>
        public static void SaveRegistryKey(string _path)
        {
            string p = _path.Trim('\\');
            RegTools.Root.DeleteSubKeyTree(p, false);
            RegTools.Root.CreateSubKey(p).Close();
        }

        public static void SaveKeyValue(string _path, string _name, string _value)
        {
            RegTools.set(_path, _name, _value, RegTools.Root);
        }
    }

    /// <summary>
    /// Program-wide settings: where a named settings key lies, and the bounds of the job timer.
    /// </summary>
    public static class GeneralProperties
    {
        public static int MinWaitTime = 200;
        public static int MaxWaitTime = 5000;

        public static string RegGetLocation(string _name)
        {
            return @"XPEAAB\miriRia\" + _name;
        }
    }
}
