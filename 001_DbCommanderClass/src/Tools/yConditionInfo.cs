using System;

namespace DbCommanderClass.Tools
{
    public struct yConditionInfo
    {
        public String FieldName;
        public Object Value;

        public yConditionInfo(String _fieldName, Object _value)
        {
            FieldName = _fieldName;
            Value = _value;
        }
    }

    public struct ObjectValue
    {
        public String Name;
        public Object Value;

        public ObjectValue(String _name, Object _value)
        {
            Name = _name;
            Value = _value;
        }
    }

    public struct yConnectionInfo
    {
        public yConnectionType ConnectionType;
        public String Param1;

        public yConnectionInfo(yConnectionType _connectionType, String _param1)
        {
            ConnectionType = _connectionType;
            Param1 = _param1;
        }
    }
}
