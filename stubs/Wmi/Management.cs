// Stand-in for Windows Management Instrumentation (System.Management's ManagementObjectSearcher), which
// Mono leaves unimplemented. It answers only the class the project's 002 DeviceManager queries,
// Win32_OperatingSystem, with the values this machine reports (OSArchitecture); any other class (010 asks for printers) has no objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        public void Dispose()
        {
        }

        /// <summary>Runs "SELECT ... FROM Class": the objects of that class on this machine.</summary>
        public ManagementObjectCollection Get()
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            int from = _query.IndexOf(" from ", StringComparison.OrdinalIgnoreCase);
            string className = from < 0 ? "" : _query.Substring(from + 6).Trim().Split(' ')[0];
            if (string.Equals(className, "Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                ManagementObject os = new ManagementObject();
                os.Properties.Add(new PropertyData("OSArchitecture", Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit"));
                objects.Add(os);
            }
            return new ManagementObjectCollection(objects);
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        public void Dispose()
        {
        }

        private readonly List<ManagementObject> _items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            _items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection _properties = new PropertyDataCollection();

        public PropertyDataCollection Properties
        {
            get { return _properties; }
        }

        /// <summary>The value of the named property (null when the object has none).</summary>
        public object this[string propertyName]
        {
            get
            {
                foreach (PropertyData p in _properties)
                    if (string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase)) return p.Value;
                return null;
            }
        }

        /// <summary>A WMI method (010 sets the default printer): no class with methods is answered here, so none runs.</summary>
        public object InvokeMethod(string methodName, object inParameters, object options)
        {
            return null;
        }
    }

    public class PropertyDataCollection : IEnumerable
    {
        private readonly List<PropertyData> _items = new List<PropertyData>();

        internal void Add(PropertyData item)
        {
            _items.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }
}
