/*
 * Creates and drops a numbered series of triggers, one per index below MaxNameLength, checking
 * sysobjects so that only existing triggers are dropped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Microsoft.Office.Interop.Excel;


namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
       
        private string SelectVersionSql()
        {
            // Above version 8 the arguments stay in order with a space, e.g. "a b"; otherwise they
            // are reversed and dot-joined: "  b.a".
            if (ServerVersion > 8)
                return "{0} {1}";
            else
                return "  {1}.{0}";
        }

        public void BuildTrigers()
        {
            for (int i = 0; i < MaxNameLength; i++)
                BuildTriger(i);
        }
        public void DeleteTriggers()
        {
            string sql = "";
            for (int i = 0; i < MaxNameLength; i++)
            {
                // Names run StrchkTrigger0 up to StrchkTrigger(MaxNameLength-1).
                sql = string.Concat("StrchkTrigger", i.ToString());
                DeleteTrigger(sql);
            }

        }
        public void DeleteTrigger(string TrName)
        {
            // A null name is looked up as empty, and quotes are doubled inside the object_id
            // literal.
            if (ExecuteScalarNumber(string.Concat("select count(1) from sysobjects where id=object_id('", (TrName ?? string.Empty).Replace("'", "''"), "')")) > 0d)
                ExecuteCommand(string.Concat("  DROP trigger ", TrName));
        }
    }
}
