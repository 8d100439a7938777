/*
 * Stores a row's cells as a list of name and value pairs. A pair is looked up by trimmed lowercase
 * name, by list position, or through a column's Name. Reading a missing entry yields null, and a
 * write appends a new pair only when the key is a string.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public struct yDataValue
    {
        public String Name;
        public Object Value;

        public yDataValue(String yName, Object yValue)
        {
            Name = yName;
            Value = yValue;
        }

        public override string ToString()
        {
            String r = Name + " : ";
            if (Value == null)
            {
                r += "[ <null> ]";
            }
            else
            {
                // Images are shown as a placeholder rather than converted to text.
                if (Value is System.Drawing.Image) r += "[ <Image> ]";
                else r += Functions.CString(Value);
            }
            return r;
        }
    }

    public class yValuesCollection
    {
        public List<yDataValue> Values = new List<yDataValue>();

        private int GetValueIndex(string Key)
        {
            Key = Key.Trim().ToLower();
            for (int I = 0; I < Values.Count; I++)
            {
                if (Values[I].Name == Key) return I;
            }
            return -1;
        }

        private int GetValueIndex(Object Key)
        {
            int rix = -1;
            // An integer key is treated as a list position, not as a name.
            if (Key is int) rix = Functions.CInt(Key);
            else if (Key is yDataColumn) rix = GetValueIndex(((yDataColumn)Key).Name);
            else rix = GetValueIndex(Functions.CString(Key));
            return rix;
        }

        public Object this[Object Ix]
        {
            get
            {
                int ix = GetValueIndex(Ix);
                if (ix > -1 && ix < Values.Count) return Values[ix].Value;
                else return null;
            }
            set
            {
                int ix = GetValueIndex(Ix);
                // A missing entry is appended only for a string key, stored trimmed and lowercase;
                // integer or column keys out of range are ignored. An existing element is replaced
                // with a new pair that keeps the old name, because yDataValue is a struct held in
                // a List.
                if (ix < 0 || ix >= Values.Count)
                {
                    if (Ix is String) Values.Add(new yDataValue(Functions.CString(Ix).Trim().ToLower(), value));
                }
                else Values[ix] = new yDataValue(Values[ix].Name, value);
            }
        }

    }
}
