using System;
using System.Collections.Generic;

namespace StaticClasses
{
    /// <summary>
    /// One node of a named tree (an XML command file, for example). ToString() gives the node's
    /// name; Convert.ToString(node) gives its text value (through IFormattable).
    /// </summary>
    public class TreeObject : IFormattable
    {
        public string Name = "";
        public string Value = "";
        public object Tag = null;
        public List<TreeObject> Items = null;

        public TreeObject(string _name)
        {
            Name = _name;
        }

        /// <summary>
        /// The direct child with this name (case ignored), or null.
        /// </summary>
        public TreeObject GetTreeObjectByName(string _name)
        {
            if (Items == null) return null;
            foreach (TreeObject o in Items)
                if (string.Equals(o.Name, _name, StringComparison.OrdinalIgnoreCase)) return o;
            return null;
        }

        /// <summary>
        /// The typed value (Tag) when set, else the text value.
        /// </summary>
        public object GetValue()
        {
            return Tag ?? Value;
        }

        public override string ToString()
        {
            return Name;
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            return Value ?? "";
        }
    }
}
