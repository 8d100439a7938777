/*
 * Defines two value structs. ObjectValue is a named value with typed read accessors, a Return flag
 * and optional related items; ListValue is a named list of values with a default. Both are
 * structs, so lists hand out copies and any change must be written back into the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime;

namespace DeviceManager.Classes
{
    #region Object Structures

    public struct ObjectValue
    {
        public string Text { get { return Functions.CString(Value); } }
        public double Number { get { return Functions.CDouble(Value); } }
        public int IntNumber { get { return Functions.CInt(Value); } }
        /// <summary>
        /// A bool Value is used as is; anything else counts as true only when Functions.Val gives
        /// more than zero.
        /// </summary>
        public bool Boolean
        {
            get
            {
                if (Value is bool)
                    return Convert.ToBoolean(Value);

                return Functions.Val(Value) > 0;

            }
        }

        public ObjectValueCollection RelatedItems;
        public string Name;
        public object Value;
        /// <summary>
        /// Set true by the two-argument constructor. Lookups such as GeneralTools.FindValue set it
        /// false to mark a miss.
        /// </summary>
        public bool Return;

        public ObjectValue(string _name, object _value)
        {
            Name = _name;
            Value = _value;
            Return = true;
            RelatedItems = null;
        }
        public ObjectValue(string _name, object _value,bool Actv)
        {
            Name = _name;
            Value = _value;
            Return = Actv;
            RelatedItems = null;
        }
        public ObjectValue(string _name, object _value,bool Actv,ObjectValueCollection RtlItems)
        {
            Name = _name;
            Value = _value;
            Return = Actv;
            RelatedItems = RtlItems;
        }
    }
    public struct ListValue
    {
        public string Name;
        public List<object> Items;
        public object Default;

        public ListValue(string imName, List<object> Ims, object defValue)
        {
            Name = imName;
            Items = Ims;
            Default = defValue;
        }
    }

    #endregion
}
