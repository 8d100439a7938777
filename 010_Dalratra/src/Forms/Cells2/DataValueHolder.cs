/*
 * Pairs a boxed value with an index and a text.
 */
using System;

namespace Dalratra.Forms.Cells2
{
    internal struct DataValueHolder
    {
        public ValueType Value;
        public int Index;
        public string Text;

        public DataValueHolder(ValueType c)
        {
            Value = c;
            // Only this constructor sets Index to -1 and Text to ""; default(DataValueHolder)
            // leaves Index 0 and Text null.
            Index = -1;
            Text = "";
        }
    }
}
