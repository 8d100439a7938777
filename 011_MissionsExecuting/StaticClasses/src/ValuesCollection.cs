using System;
using System.Collections.Generic;

namespace StaticClasses
{
    /// <summary>
    /// Named values, looked up by name with case ignored; a name added twice keeps its first value.
    /// </summary>
    public class ValuesCollection
    {
        public List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public void Add(string _name, object _value)
        {
            Items.Add(new KeyValuePair<string, object>(_name, _value));
        }

        /// <summary>
        /// The value as text; "" when the name is missing or its value is null or DBNull.
        /// </summary>
        public string GetFieldByName(string _name)
        {
            foreach (KeyValuePair<string, object> e in Items)
                if (string.Equals(e.Key, _name, StringComparison.OrdinalIgnoreCase)) return TS.ToString(e.Value);
            return "";
        }

        public string this[string _name]
        {
            get { return GetFieldByName(_name); }
        }
    }
}
