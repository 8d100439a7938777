/*
 * Builds System.Drawing fonts, either from settings rows read from the database or from a parent
 * font, restores the database from a backup file, and runs deletes and column add or drop
 * statements against tables. GetControlFont only builds a query for GetFont, which loads the rows
 * once and picks name, size and style out of them in memory. RestoreDB reads file lists from the
 * current database and from the backup, closes the current database, runs one of two restore
 * statements and then reopens it. The delete overloads all end in the four-argument DeleteThis,
 * which asks for confirmation and then runs ExcuteThis; ExcuteThis retries a failing statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /*کود زیر جهت استفاده از فیلد کد برای گرفتن فونت از بانک اطلاعاتی استفاده شده*/

        /// <summary>
        /// یافتن  فونت ازروی آنر
        /// </summary>
        /// <param name="CrID"></param>
        /// <returns></returns>
        public static Font GetControlFont(int CrID)
        {
            // The control number is appended to a query prefix; "PropertyValue" is the column
            // holding each value, and the last three arguments are the keys of the name, size and
            // style rows, so any key that has no row keeps GetFont's default.
            return GetFont(Resources2.ResourceLookup.GetString2(7326) + CrID.ToString()
                            , Resources2.ResourceLookup.GetString2(7444), "PropertyValue", Resources2.ResourceLookup.GetString2(201962), Resources2.ResourceLookup.GetString2(201982), Resources2.ResourceLookup.GetString2(201940));
        }



        /// <summary>
        /// یافتن فونت ازروی فونت پدر
        /// </summary>
        /// <param name="F1"></param>
        /// <param name="F2"></param>
        /// <param name="FName"></param>
        /// <param name="FSize"></param>
        /// <param name="FBold"></param>
        /// <param name="FItalic"></param>
        /// <param name="FLine"></param>
        /// <returns></returns>
        public static Font GetSpGetFont(Font F1, Font F2, string FName, float FSize, bool FBold, bool FItalic, bool FLine)
        {

            //بر اساس فونت جاری پدر فونت را می گیرد
            Font df = (Font)IsNull(F1, F2);
            // The style starts as Regular and each true flag ORs in one bit, so FBold and FLine
            // give Bold|Underline; the style is never taken from df, only the name and the size
            // are.
            FontStyle fa = FontStyle.Regular;
            if (FBold) fa |= FontStyle.Bold;
            if (FItalic) fa |= FontStyle.Italic;
            if (FLine) fa |= FontStyle.Underline;


            // An empty name falls back to the name of df, the font that IsNull picks from F1 and
            // F2.
            if (NoText(FName)) FName = ((Font)df).Name;


            // Only an exact 0 means "inherit": with a df of 9pt and FSize 0 the new font is 9pt,
            // while any other value is passed to the constructor unchanged.
            if (FSize == 0)
                FSize = ((Font)df).Size;

            Font f;
            //مقدار دهی
            f = new Font(FName, FSize, fa);


            return f;
        }
        /// <summary>
        /// یافتن فونت ازروی مشخصات ان
        /// </summary>
        /// <param name="Statement"></param>
        /// <param name="IDFld"></param>
        /// <param name="ValueFld"></param>
        /// <param name="NameID"></param>
        /// <param name="SizeID"></param>
        /// <param name="StyleID"></param>
        /// <returns></returns>
        public static Font GetFont(string Statement, string IDFld, string ValueFld, string NameID, string SizeID, string StyleID)
        {
            //خواندن مشخصات فونت از جدولي خاص
            string FName = Resources2.ResourceLookup.GetString2(1246);
            // These defaults are used when the query returns no rows or when one of the three keys
            // has no row.
            float FSize = 8f;
            FontStyle FStyle = FontStyle.Regular;
            
            // The result is loaded once, and the three lookups below are in-memory filters over
            // this table instead of three more queries.
            DataTable tbl = GetTable(Statement, DataAccessingType.Unlocked);

            DataView tView;


            if (tbl.Rows.Count > 0)
            {
                tView = new DataView(tbl);

                // Each RowFilter assignment replaces the previous one, so the three lookups are
                // independent, and only the first matching row is read.
                tView.RowFilter = IDFld + Resources2.ResourceLookup.GetString2(18708) + NameID + Resources2.ResourceLookup.GetString2(1378);
                if (tView.Count > 0) FName = CString(tView[0][ValueFld]);

                tView.RowFilter = IDFld + Resources2.ResourceLookup.GetString2(18708) + SizeID + Resources2.ResourceLookup.GetString2(1378);
                if (tView.Count > 0) FSize = (float)CNumber(tView[0][ValueFld]);

                tView.RowFilter = IDFld + Resources2.ResourceLookup.GetString2(18708) + StyleID + Resources2.ResourceLookup.GetString2(1378);
                // The stored value is parsed as a number and cast to the FontStyle bit set, so a
                // stored 3 gives Bold|Italic (Bold is 1 and Italic is 2).
                if (tView.Count > 0) FStyle = (FontStyle)(int)EnCoding.Val(tView[0][ValueFld].ToString());
            }
            Font f = new Font(FName, FSize, FStyle);
            return f;
        }


        /// <summary>
        /// جایگزین کردن پایگاه داده با بک آپش
        /// </summary>
        /// <param name="FrmFile"></param>
        /// <returns></returns>
        public static bool RestoreDB(string FrmFile)
        {
            string sFile = "";
            try
            {
                // The uppercased connection string goes into the restore statement, and it is also
                // used to reopen the database and to find its entry in RecentFiles.
                string cnstr = Statics.DataConnection.ConnectionString.ToUpper();
                // This list has to be read before CloseCurrentDatabase, because the branch below
                // compares the backup's file names with the names from these rows.
                DataTable dt = GetTable(Resources2.ResourceLookup.GetString2(1628936), DataAccessingType.StoredProcsure);

                DatabaseOperations.CloseCurrentDatabase();

                // Single quotes in the path are doubled so that it stays one SQL string literal; a
                // null path becomes an empty string.
                DataTable dt1 = GetTable(Resources2.ResourceLookup.GetString2(1629030)
                    + (FrmFile ?? "").Replace("'", "''")
                    + Resources2.ResourceLookup.GetString2(1629106), Resources2.ResourceLookup.GetString2(627604));

                DataView tm = new DataView(dt1);
                tm.RowFilter = Resources2.ResourceLookup.GetString2(1629168);
                // Indexing tm[0] throws when the filter matches no row, and that exception ends in
                // the catch block, which returns false.
                string sBak = tm[0][Resources2.ResourceLookup.GetString2(1629188)].ToString().ToUpper();

                tm.RowFilter = Resources2.ResourceLookup.GetString2(1629214);
                //ما log نام فایل
                string sLog = tm[0][Resources2.ResourceLookup.GetString2(1629188)].ToString().ToUpper();

                tm = new DataView(dt);
                tm.RowFilter = Resources2.ResourceLookup.GetString2(1629234);
                // Each row supplies two values: a name, which is compared with the backup's name,
                // and a second value, which is used only in the longer restore statement.
                string curBak = tm[0][Resources2.ResourceLookup.GetString2(628166)].ToString().ToUpper();
                string moveBak = tm[0][Resources2.ResourceLookup.GetString2(1629254)].ToString().ToUpper();

                tm.RowFilter = Resources2.ResourceLookup.GetString2(1629274);
                string curLog = tm[0][Resources2.ResourceLookup.GetString2(628166)].ToString().ToUpper();
                string moveLog = tm[0][Resources2.ResourceLookup.GetString2(1629254)].ToString().ToUpper();

                // When both names from the backup equal the current ones, the short statement is
                // run; otherwise the statement also pairs each backup name with the current row's
                // second value. Both get a 36000-second (10-hour) timeout.
                if (sBak == curBak && sLog == curLog)
                {
                    RunSqlCommand(Resources2.ResourceLookup.GetString2(1629294) + cnstr + Resources2.ResourceLookup.GetString2(1629334) + (FrmFile ?? "").Replace("'", "''") + Resources2.ResourceLookup.GetString2(1629372), Resources2.ResourceLookup.GetString2(627604), 36000);
                }
                else
                {
                    //بازگردانی با نام فایل های جدید
                    RunSqlCommand(Resources2.ResourceLookup.GetString2(1629294)
                        + cnstr + Resources2.ResourceLookup.GetString2(1629448) + (FrmFile ?? "").Replace("'", "''") + Resources2.ResourceLookup.GetString2(1629482)
                        + sBak + Resources2.ResourceLookup.GetString2(1629532)
                        + moveBak + Resources2.ResourceLookup.GetString2(1629548)
                        + sLog + Resources2.ResourceLookup.GetString2(1629532)
                        + moveLog + Resources2.ResourceLookup.GetString2(1378), Resources2.ResourceLookup.GetString2(627604), 36000);
                }

                // The success message is shown before the reopen, so a failure in CheckAndOpen
                // still goes to the catch block and returns false after this message.
                MsgBox(Resources2.ResourceLookup.GetString2(1629570));

                // The reopen uses the same uppercased connection string, together with the value
                // that RecentFiles holds for it.
                DatabaseOperations.CheckAndOpen(cnstr, GetValueString(RecentFiles(), Resources2.ResourceLookup.GetString2(1629624) + cnstr + Resources2.ResourceLookup.GetString2(1378), Resources2.ResourceLookup.GetString2(21678)));

                return true;
            }
            catch (Exception ex)
            {
                sFile = ex.Message;
                // One specific error message gets its own notice; every other exception gets the
                // general one, and both paths return false.
                if (ex.Message == Resources2.ResourceLookup.GetString2(1629644))
                {
                    MsgBox(Resources2.ResourceLookup.GetString2(1386708));
                    return false;
                }
                MsgBox(Resources2.ResourceLookup.GetString2(1629878));
                return false;
            }
        }

        /// <summary>
        /// Each call opens its own connection to the named database, so it does not depend on the
        /// connection that RestoreDB closed. It returns the affected-row count from
        /// ExecuteNonQuery.
        /// </summary>
        static int RunSqlCommand(string statement, string dbName, int timeout)
        {
            SqlConnection cnstr = new SqlConnection(GetConnectionString(dbName));
            SqlCommand cmd = new SqlCommand(statement, cnstr);
            cnstr.Open();

            // A timeout of zero or less keeps SqlCommand's default of 30 seconds.
            if (timeout > 0)
                cmd.CommandTimeout = timeout;
            int fg = cmd.ExecuteNonQuery();
            cnstr.Close();


            return fg;
        }

        public static int ExcuteThis(string Stmnt, string DbName)
        {
            // The counter allows three retries after the first failure, so there are up to four
            // attempts in all, one second apart; the fourth failure rethrows the original
            // exception.
            int connectionWarning = 3;
            while (true)
            {
                try
                {
                    string cnstr = GetConnectionString(DbName);
                    SqlConnection cnctn = new SqlConnection(cnstr);
                    SqlCommand cmd = new SqlCommand(Stmnt, cnctn);
                    cnctn.Open();
                    int fg = cmd.ExecuteNonQuery();
                    cnctn.Close();
                    return fg;
                }
                catch
                {
                    if (connectionWarning > 0)
                    {
                        connectionWarning--;
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    throw;
                }
            }
            return 0;
        }




        /// <summary>
        /// حدف یک اقلام از جدول مورد نظر
        /// </summary>
        /// <param name="Tbl"></param>
        /// <param name="GdID"></param>
        /// <returns></returns>
        public static int DeleteThis(int Tbl, string GdID)
        {
            // The table name is a fixed prefix plus Tbl formatted with a format string; this
            // overload always asks for confirmation.
            return DeleteThis(Resources2.ResourceLookup.GetString2(281030) + Tbl.ToString(Resources2.ResourceLookup.GetString2(3008)), GdID, true);
        }


        /// <summary>
        /// حذف بر اساس شماره جدول و کد
        /// </summary>
        /// <param name="Tbl"></param>
        /// <param name="GdID"></param>
        /// <param name="WMsg"></param>
        /// <returns></returns>
        public static int DeleteThis(int Tbl, string GdID, bool WMsg)
        {
            return DeleteThis(Resources2.ResourceLookup.GetString2(281030) + Tbl.ToString(Resources2.ResourceLookup.GetString2(3008)), GdID, WMsg);
        }


        /// <summary>
        /// جذف بزساس کد جدول و شماره
        /// </summary>
        /// <param name="Tbl"></param>
        /// <param name="GdID"></param>
        /// <returns></returns>
        public static int DeleteThis(string Tbl, string GdID)
        {
            // Passing true makes the user confirm before anything is deleted.
            return DeleteThis(Tbl, GdID, true);
        }


        /// <summary>
        /// حدف بر اساس کد و نام جدول و نام میدان
        /// </summary>
        /// <param name="Tbl"></param>
        /// <param name="GdID"></param>
        /// <param name="WMsg"></param>
        /// <returns></returns>
        public static int DeleteThis(string Tbl, string GdID, bool WMsg)
        {
            // The empty field name makes the last overload use its default key field.
            return DeleteThis(Tbl, GdID, WMsg, "");
        }

        public static int DeleteThis(string Tbl, string GdID, bool WMsg, string GdFld)
        {
            if (WMsg)
            {
                // If the user declines, 0 is returned and nothing is sent to the database; 0 is
                // also what a failed delete returns.
                if (!BooleanMessege(Resources2.ResourceLookup.GetString2(136708)))
                    return 0;
            }

            try
            {
                if (NoText(GdFld))
                    GdFld = Resources2.ResourceLookup.GetString2(6330);
                // CatchError is cleared before the statement runs and set only in the catch block,
                // so after a 0 a caller can use it to tell an error apart from a refusal or from
                // no matching row.
                Statics.CatchError = false;
                // Only GdID has its quotes doubled; Tbl and GdFld are put into the statement as
                // they are.
                return ExcuteThis(Resources2.ResourceLookup.GetString2(18768) + Tbl + Resources2.ResourceLookup.GetString2(18716) + GdFld + Resources2.ResourceLookup.GetString2(18708) + (GdID ?? "").Replace("'", "''") + Resources2.ResourceLookup.GetString2(1378));
            }
            catch (Exception ex)
            {
                MsgBox(Resources2.ResourceLookup.GetString2(210860));
                Statics.CatchError = true;
                return 0;
            }
        }

        /// <summary>
        /// جهت  حدف کردن ستون از جدول
        /// بر اساس شماره جدول
        /// </summary>
        /// <param name="Columnname"></param>
        /// <param name="Tbl"></param>
        /// <returns></returns>
        public static bool CheckAndDeleteColumn(string Columnname, int Tbl)
        {
            // The table name is built the same way as in DeleteThis(int, ...).
            string HaTblName = Resources2.ResourceLookup.GetString2(281030) + Tbl.ToString(Resources2.ResourceLookup.GetString2(3008));
            string StrSQL;

            // The column is dropped only when GetNumber reports it exists, so the method returns
            // true when it dropped the column and false when there was nothing to drop.
            if (GetNumber(Resources2.ResourceLookup.GetString2(1630000) + HaTblName + Resources2.ResourceLookup.GetString2(1630136) + Columnname + Resources2.ResourceLookup.GetString2(1378), DataAccessingType.StoredProcsure) > 0)
            {
                StrSQL = Resources2.ResourceLookup.GetString2(212086) + HaTblName + Resources2.ResourceLookup.GetString2(1630178) + Columnname + Resources2.ResourceLookup.GetString2(1630212);
                ExcuteThis(StrSQL);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// بر اساس شماره جدول 
        /// </summary>
        /// <param name="Columnname"></param>
        /// <param name="Tbl"></param>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public static bool CheckAndAddColumn(string Columnname, int Tbl, string ColumnType)
        {
            string HaTblName = Resources2.ResourceLookup.GetString2(281030) + Tbl.ToString(Resources2.ResourceLookup.GetString2(3008));

            return CheckAndAddColumn(Columnname, HaTblName, ColumnType);
        }

        /// <summary>
        /// بر اساس نام جدول
        /// </summary>
        /// <param name="Columnname"></param>
        /// <param name="FromTable"></param>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public static bool CheckAndAddColumn(string Columnname, string FromTable, string ColumnType)
        {
            string StrSQL;

            // The return value means "already existed": true when the column was found, and false
            // after it has had to be added, so false is not a failure.
            if (GetNumber(Resources2.ResourceLookup.GetString2(1630000) + FromTable + Resources2.ResourceLookup.GetString2(1630136) + Columnname + Resources2.ResourceLookup.GetString2(1378), DataAccessingType.StoredProcsure) > 0)
                return true;
            else
            {
                // ColumnType is added as raw SQL after the column name, so it must be a complete
                // type clause such as a type name and its size.
                StrSQL = Resources2.ResourceLookup.GetString2(212086) + FromTable + Resources2.ResourceLookup.GetString2(212116) + Columnname + Resources2.ResourceLookup.GetString2(1630212) + ColumnType;
                ExcuteThis(StrSQL);
                return false;
            }
        }
    }
}
