using System;
using System.Collections.Generic;

namespace DbCommanderClass.Tools
{
    public class yColumnInfo
    {
        public String ColumnName = "";
        public yDataType ColumnsType = yDataType.Empty;
        public int Size = 0;
        public Boolean AllowNull = true;
        public byte Identity = 0;
        public String DefaultValue = "";
        public Boolean IsPrimary = false;
    }

    public class yColumnInfoCollection : List<yColumnInfo>
    {
        public yColumnInfo AddColumn(String ColName, yDataType ColType, int ColSize, Boolean ColAllowNull, byte ColIdentity, String ColDefaultValue, String ColText, Boolean ColIsPrimary)
        {
            yColumnInfo Cl = new yColumnInfo();
            Cl.ColumnName = ColName;
            Cl.ColumnsType = ColType;
            Cl.Size = ColSize;
            Cl.AllowNull = ColAllowNull;
            Cl.Identity = ColIdentity;
            Cl.DefaultValue = ColDefaultValue;
            Cl.IsPrimary = ColIsPrimary;
            this.Add(Cl);
            return Cl;
        }
    }

    public class yForeignKeyInfoCollection
    {
    }
}
