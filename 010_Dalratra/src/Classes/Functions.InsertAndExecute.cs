/*
 * Builds SQL text by concatenation and runs it on the shared Statics.DataConnection. Relation,
 * insert and job helpers all end in ExcuteThis, which retries once after a successful connection
 * reset; the one exception is the event insert path, which hands its statement to
 * DatabaseVoids.AddEventToData. Threaded statement lists and readers are passed to a new
 * MissionExecuter on every call. Callers must supply field lists and values already written as
 * SQL, because the text is inserted verbatim. The remaining methods are standalone helpers for
 * dates, images, Excel column letters, clipboard tables and substring counts.
 */
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dalratra.Classes.Database;
using System.Data.SqlClient;
using System.Data;

namespace Dalratra.Classes
{
    /// <summary>
    /// Class Contains Usefull Functions shared by Form Constructer
    /// </summary>
    public partial class Functions
    {
        /// <summary>
        /// Add Relation In Database
        /// </summary>
        /// <param name="SlaveTbl">Slave Table reference Id</param>
        /// <param name="MainTbl">Main Table reference Id</param>
        /// <param name="MainFld">Main Field Name</param>
        /// <param name="SlaveFld">Slave Field Name</param>
        public static void AddRelation(int MainTbl, int SlaveTbl, string MainFld, string SlaveFld, RelationType Rtp, int Cnt)
        {
            // Cnt is appended directly after the main table id with no separator, so several
            // relations between the same pair of tables get distinct constraint names.
            string RtName = "R_" + SlaveTbl.TrueId() + "_" + MainTbl.TrueId() + Cnt.ToString();

            String Stmnt = "ALTER TABLE " + SlaveTbl.TrueId() + " ADD  CONSTRAINT " + RtName + "" +
                            " FOREIGN KEY(" + SlaveFld + ")" +
                            " REFERENCES " + MainTbl.TrueId() + " ( " + MainFld + ")";
            // Only DeleteAndUpdate adds cascading rules; any other RelationType leaves SQL
            // Server's default NO ACTION behaviour.
            if (Rtp == RelationType.DeleteAndUpdate)
                Stmnt += " ON UPDATE CASCADE ON DELETE CASCADE";
            ExcuteThis(Stmnt);
        }

        /// <summary>
        /// Add Relation In Database
        /// </summary>
        /// <param name="RtName">Relation Name</param>
        /// <param name="SlaveTbl">Slave Table reference Id</param>
        /// <param name="MainTbl">Main Table reference Id</param>
        /// <param name="MainFld">Main Field Name</param>
        /// <param name="SlaveFld">Slave Field Name</param>
        public static void AddRelation(int MainTbl, int SlaveTbl, string MainFld, string SlaveFld, RelationType Rtp, string RtName)
        {
            // RtName must not be null because Length is read; an empty name falls back to the
            // table-pair name without a counter.
            if (RtName.Length == 0)
                RtName = "R_" + SlaveTbl.TrueId() + "_" + MainTbl.TrueId();
            String Stmnt = "ALTER TABLE " + SlaveTbl.TrueId() + " ADD  CONSTRAINT " + RtName + "" +
                            " FOREIGN KEY(" + SlaveFld + ")" +
                            " REFERENCES " + MainTbl.TrueId() + " ( " + MainFld + ")";
            if (Rtp == RelationType.DeleteAndUpdate)
                Stmnt += " ON UPDATE CASCADE ON DELETE CASCADE";
            ExcuteThis(Stmnt);
        }

        /// <summary>
        /// Insert Values to Table In DataBase
        /// </summary>
        /// <param name="TBL">Table Reference ID</param>
        /// <param name="Flds">Fields ORDER by , </param>
        /// <param name="Vals">Values Order by ,</param>
        public static int InsertValues(int TBL, string Flds, string Vals)
        {
            // The short overload always takes the direct path, so no event record is produced.
            return InsertValues(TBL, Flds, Vals, true);
        }
        public static int InsertValues(int TBL, string Flds, string Vals, bool NoEvent)
        {
            // The direct path returns ExcuteThis's result: rows affected, 0 for a statement with
            // no text, or -1 on a handled error. The event path applies SqlCoated to the whole
            // Vals string and returns whatever AddEventToData returns.
            if (NoEvent)
                return ExcuteThis("INSERT INTO " + TBL.TrueId() + "(" + Flds + ") VALUES (" + Vals + ");");
            else
            {
                // An empty id is passed to AddEventToData here.
                string rId = "";
                return DatabaseVoids.AddEventToData(rId, "INSERT INTO " + TBL.TrueId() + "(" + Flds + ") VALUES ("
                    + Vals.SqlCoated() + ");", 0, TBL, "", "");
            }

        }
        /// <summary>
        /// Insert Values to Table In DataBase
        /// </summary>
        /// <param name="TBL">Table Reference Name</param>
        /// <param name="Flds">Fields ORDER by , </param>
        /// <param name="Vals">Values Order by ,</param>
        public static int InsertValues(string TBL, string Flds, string Vals)
        {
            // The table name is used exactly as given, unlike the integer overload, which resolves
            // it with TrueId.
            return ExcuteThis("INSERT INTO " + TBL + "(" + Flds + ") VALUES (" + Vals + ");");
        }

        public static void ThreadExcute(List<TowStringsValue> Stmnts, string _title)
        {
            Database.ScriptsTools.MissionExecuter ms = new Database.ScriptsTools.MissionExecuter();
            ms.RunCommand(Stmnts, _title);
        }

        public static TBReader ThreadGetTbReader(string Stmnts)
        {
            // The default progress title is passed through ProgramLanguage.Term before
            // MissionExecuter shows it.
            return ThreadGetTbReader(Stmnts, Classes.ProgramLanguage.Term("Loading..."));
        }

        public static TBReader ThreadGetTbReader(string Stmnts, string _title)
        {
            Database.ScriptsTools.MissionExecuter ms = new Database.ScriptsTools.MissionExecuter();

            return ms.GetTbReader(Stmnts, _title);

        }


        public static void AddExternalExecuteJob(string _caption, string Stmnt)
        {
            // Jobs go into table 162. A caption that is itself a select statement is inserted
            // unquoted, so SQL evaluates it as a subquery; any other caption is quoted as a
            // literal. Both paths go through the direct insert with no event.
            if (StatementsTools.IsSelectStatement(_caption))
                InsertValues(162, "Caption, QStmnt", _caption + ",'" + Stmnt.SqlCoated() + "'");
            else
                InsertValues(162, "Caption, QStmnt", "'" + _caption.SqlCoated() + "','"
                    + Stmnt.SqlCoated() + "'");
        }

        /// <summary>
        /// Excute Statement On Database
        /// </summary>
        /// <param name="Stmnt">Statement to execute</param>
        public static int ExcuteThis(string Stmnt)
        {
            // A timeout of -1 fails the TmOut > 0 test, so the command keeps the connection's
            // default timeout.
            return ExcuteThis(Stmnt, -1);
        }
        /// <summary>
        /// Excute Statement On Database
        /// </summary>
        /// <param name="Stmnt">Statement to execute</param>
        public static int ExcuteThis(string Stmnt, int TmOut)
        {

            // Returns 0 without touching the database when NoText accepts the statement.
            if (NoText(Stmnt))
                return 0;
            int rslt = 0;

            // Limits re-execution to one pass after a connection reset; a second failure after
            // another successful reset is rethrown.
            bool OneRetry = false;

            while (true)
            {
                try
                {

                    SqlCommand cmd = new SqlCommand(Stmnt, Statics.DataConnection);

                    if (TmOut > 0)
                        cmd.CommandTimeout = TmOut;

                    // The shared static flag is set before execution and cleared in the error
                    // path. It remains true after both success and the early -1 returns.
                    ExcutingComplated = true;

                    rslt = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // These three messages are matched by exact text. They return -1 at once, with
                    // no reset, retry or error display.
                    if (ex.Message == "Index was outside the bounds of the array." || ex.Message == "بيانات المفتاح المكرر" || ex.Message == "الفهرس موجود أصلا")
                        return -1;
                    
                    ExcutingComplated = false;
                    // When the reset succeeds, the same statement runs again on the next loop
                    // pass.
                    if (DatabaseVoids.ResetConnection())
                    {
                        if (!OneRetry)
                        {
                            OneRetry = true;
                            continue;
                        }

                        throw ex;
                    }

                    // This branch runs only when the reset fails. With CatchError set, the error
                    // is shown and -1 is returned; otherwise the exception propagates.
                    if (Statics.CatchError)
                        DatabaseVoids.ShowError(ex, Stmnt);
                    else
                        throw ex;

                    rslt = -1;
                }

                // Leaves the loop after a success or a handled error; only the retry path skips
                // this through continue.
                break;
            }
            return rslt;
        }


        /// <summary>
        /// Convert Date to string
        /// </summary>
        /// <param name="Dt">Date To Be Converted</param>
        /// <returns>String Date With Proper Format</returns>
        public static string DateTimeToString(DateTime Dt)
        {
            // Produces a 12-hour time: hour 0 becomes 12 AM and hour 12 stays 12 PM. Only the hour
            // is zero-padded, so 13:05:07 gives "01:5:7 PM", followed by an unpadded
            // day/month/year.
            string D;
            if (Dt.Hour <= 11)
                D = (Dt.Hour == 0 ? 12 : Dt.Hour).ToString("00");
            else
                D = (Dt.Hour == 12 ? 12 : Dt.Hour - 12).ToString("00");
            string Date = D + ":" + Dt.Minute.ToString() + ":" + Dt.Second.ToString() + (Dt.Hour <= 11 ? " AM" : " PM") + " " + Dt.Day.ToString() + "/" + Dt.Month.ToString() + "/" + Dt.Year.ToString();
            return Date;
        }

        public static Image GetImageFromLocation(string Lc)
        {
            // Returns null when the file is missing or cannot be loaded as an image. The caller
            // owns any returned Image and should dispose it.
            if (File.Exists(Lc))
                try
                {
                    return Image.FromFile(Lc);
                }
                catch
                {

                }

            return null;
        }

        /// <summary>
        /// Maps a 1-based index to Excel letters in bijective base 26. Zero or a negative index
        /// returns an empty string. For example, 28 gives mod 2 and prefix (28-2)/26 = 1, so the
        /// result is "A" + "B" = "AB".
        /// </summary>
        public static string ExcelColumnName(int ColIndex)
        {
            string rslt = "";
            if (ColIndex > 26)
            {
                int mod = ColIndex % 26;
                // A remainder of 0 is treated as 26 because Excel's scheme has no zero digit. For
                // 52, mod becomes 26 and the prefix is (52-26)/26 = 1, which gives "AZ".
                if (mod == 0)
                    mod = 26;
                rslt = ExcelColumnName((ColIndex - mod) / 26) + ExcelColumnName(mod);
            }
            else
                switch (ColIndex)
                {
                    case 1:
                        return "A";
                    case 2:
                        return "B";
                    case 3:
                        return "C";
                    case 4:
                        return "D";
                    case 5:
                        return "E";
                    case 6:
                        return "F";
                    case 7:
                        return "G";
                    case 8:
                        return "H";
                    case 9:
                        return "I";
                    case 10:
                        return "J";
                    case 11:
                        return "K";
                    case 12:
                        return "L";
                    case 13:
                        return "M";
                    case 14:
                        return "N";
                    case 15:
                        return "O";
                    case 16:
                        return "P";
                    case 17:
                        return "Q";
                    case 18:
                        return "R";
                    case 19:
                        return "S";
                    case 20:
                        return "T";
                    case 21:
                        return "U";
                    case 22:
                        return "V";
                    case 23:
                        return "W";
                    case 24:
                        return "X";
                    case 25:
                        return "Y";
                    case 26:
                        return "Z";
                }
            return rslt;
        }

        public static TowStringsValue GetTowStringsValues(string Val1, string Val2)
        {


            return new TowStringsValue { Value1 = Val1, Value2 = Val2 };


        }

        public static DataTable GetCopiedData()
        {
            // The text is read first; a DataTable object on the clipboard under the DataTable
            // format is returned as is, ignoring the text.
            string tbl = Clipboard.GetText();
            
            DataTable DT = new DataTable(); object data = Clipboard.GetData("System.Data.DataTable");
            if (data != null)
            {
                if (data.GetType() == typeof(DataTable))
                    return (DataTable)data;
            }

        
            // CRLF is normalised so lines split on LF alone. Only an empty final line is skipped,
            // so empty clipboard text yields an empty table with no columns.
            string[] Lines = tbl.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < Lines.Length; i++)
            {
                if (i == Lines.Length - 1 && Lines[i].Length == 0)
                    break;
                DataRow DR = DT.NewRow();
                string[] Cels = Lines[i].Split('\t');
                for (int j = 0; j < Cels.Length; j++)
                {
                    // Columns are added on demand as string columns named by their index, such as
                    // Column0. A row with fewer cells than earlier rows leaves the remaining cells
                    // as DBNull.
                    if (j > DT.Columns.Count - 1)
                    {
                        DT.Columns.Add("Column" + j, typeof(string));
                    }
                    DR[j] = Cels[j];
                }
                DT.Rows.Add(DR);
            }

            return DT;
        }


        /// <summary>
        /// Counts overlapping, case-sensitive matches after trimming both strings; for example,
        /// "aaa" with "aa" gives 2. If FChr trims to empty, every position matches, so the result
        /// is the trimmed length plus one.
        /// </summary>
        public static int CharCount(string Statement, string FChr)
        {
            Statement = Statement.Trim();
            FChr = FChr.Trim();
            int Sl = FChr.Length;
            int Rslt = 0;

            for (int i = 0; i <= Statement.Length - Sl; i++)
            {
                if (Statement.Substring(i, Sl) == FChr)
                {
                    Rslt++;
                }
            }
            return Rslt;
        }
    }
}
