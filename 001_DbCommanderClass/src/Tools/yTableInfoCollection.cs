/*
 * A list of yTableInfo with name lookup and a back-reference to the owning yDataInfo. AddTable
 * sets Data on every call, so the last caller wins, and duplicate names are accepted.
 */
using System;
using System.Collections.Generic;

namespace DbCommanderClass.Tools
{
  public class yTableInfoCollection : List<yTableInfo>
    {
      public yDataInfo Data;

      public yTableInfo AddTable(String TblName, String Description, yDataInfo Db)
      {
          yTableInfo NwTbl = new yTableInfo(TblName, Description, this);
          Data = Db;
          this.Add(NwTbl);
          return NwTbl;
      }
      /// <summary>
      /// Compares ignoring case and returns the first match, or null.
      /// </summary>
      public yTableInfo this[String Tbl]
      {
          get
          {
              Tbl = Tbl.ToLowerInvariant();
              foreach (yTableInfo TbInfo in this)
              {
                  if (TbInfo.Name.ToLowerInvariant() == Tbl)
                      return TbInfo;
              }
              return null;
          }
      }
    }
}
