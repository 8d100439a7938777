/*
 * Base class for controls: a name, an ID and a ControlPropertyCollection. Its helpers read a
 * property by name and convert it through the Functions converters. Empty, CDouble, CString and
 * CInt all read the property called "Value".
 */
using System;

namespace DataShareLibrary.Components
{
    public class SpComponent
    {
        public ControlPropertyCollection Properties;
        public string Name="";
        public int ID=0;

        public SpComponent()
        {
            Properties = new ControlPropertyCollection();
        }

        public void AddProperty(string PName, SpPropertyType PType, object Vlu)
        {
            Properties.AddProperty(PName, PType, Vlu);
        }

        /// <summary>
        /// This indexer is read-only, and an unknown name gives null.
        /// </summary>
        public object this[string PName]
        {
            get { return Properties[PName]; }
        }

        public bool Empty
        {
            get { return Functions.NoValue(this["Value"]); }
        }

        public double CDouble
        {
            get { return Functions.CDouble(this["Value"]); }
        }

        public string CString
        {
            get { return Functions.CString(this["Value"]); }
        }

        public int CInt
        {
            get { return Functions.CInt(this["Value"]); }
        }

        public string PropertyAsString(string PName)
        {
            return Functions.CString(Properties[PName]);
        }

        public string PropertyAsParam(string PName)
        {
            return Functions.CParam(PropertyAsString(PName));
        }

        public double PropertyAsDouble(string PName)
        {
            return Functions.CDouble(Properties[PName]);
        }

        public int PropertyAsInt(string PName)
        {
            return Functions.CInt(Properties[PName]);
        }

        /// <summary>
        /// Gives the same text as PropertyAsParam, wrapped in single quotes.
        /// </summary>
        public string CParam(string PName)
        {
            return "'" + Functions.CParam(PropertyAsString(PName)) + "'";
        }

        /// <summary>
        /// Unlike SpProperty.JSValueString, this escapes backslashes before quotes and returns
        /// lowercase "null" for an empty value. Example: the Text value a\b'c becomes 'a\\b\'c'. A
        /// Number property gives a number even when empty.
        /// </summary>
        public string GetProperty(string PName)
        {
            SpProperty Pr = Properties.GetProperty(PName);
            switch (Pr.Type)
            {
                case SpPropertyType.Number:
                    return Functions.CDouble(Pr.Value).ToString();
            }
            if (Functions.NoValue(Pr.Value))
                return "null";
            return "'" + Functions.CString(Pr.Value).Replace("\\", "\\\\").Replace("'", "\\'") + "'";
        }
    }
}
