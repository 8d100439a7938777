/*
 * Byte-backed enums for connection kinds, column data types and condition comparisons; yTableInfo
 * emits DDL only for SQL and the Integer, Varchar, NVarchar and Boolean types.
 */
using System;

namespace DbCommanderClass.Tools
{
    public enum yConnectionType : byte
    {
        SQL= 0,
        Access=1
    }

    public enum yDataType : byte
    {
        Boolean = 0,
        Integer = 1, 
        Decimal = 2,
        Varchar = 3,
        NVarchar = 4,
        Text = 5,
        NText = 6,
        Datetime = 7,
        Image = 8,
        Guide = 9,
        Empty = 200
    }

    public enum yConditionType : byte
    {
        Equal = 0,
        MoreThan = 1,
        MoreThanOrEqual = 2,
        LessThan = 3,
        LessThanOrEqual = 4
     }

}
