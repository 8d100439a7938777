/*
 * Builds a set of SQL views for each group, named QueueView_<group number>_<index>, from the rows
 * of the Groups table. PrepareGroupsViews reads every group's Name and Code and passes them to
 * PrepareGroup. PrepareGroup first deletes that group's Screens rows. It then walks indices 0 to
 * 299 and, for each index that has a query in the switch, drops any object of the same name and
 * creates the view again. Several views select from lower-numbered views of the same group, so the
 * ascending loop creates each base view before any view built on it.
 */
using System;
using System.Text;
using Dalratra.Classes;

namespace Dalratra.Classes.Database
{
    public class GroupStaticOperations
    {
        /// <summary>
        /// Uses the current user's group number, so the result depends on UserProperties.Group
        /// being set.
        /// </summary>
        public string GetViewName(int Vw)
        {
            return GetViewName(Vw, UserProperties.Group.GroupNumber);
        }

        /// <summary>
        /// Example: Vw 3 and Gn 7 give QueueView_7_3. PrepareGroup builds names the same way, so
        /// names from here match the views it creates.
        /// </summary>
        public string GetViewName(int Vw, int Gn)
        {
            return "QueueView_" + Gn + "_" + Vw;
        }

        public void PrepareGroupsViews()
        {
            // Each Groups row leads to one PrepareGroup call, with Name as the group text and Code
            // as the view number. A Code of 0 makes PrepareGroup look the number up in Options.
            TBReader r = Functions.GetTBReader("SELECT * FROM [Groups]", DataAccessingType.Cached);
            while (r.Read())
                PrepareGroup(r.GetString("Name"), r.GetInt("Code"));
        }

        public void PrepareGroup(string Gd, int Vn)
        {
            // The delete and the Options lookup both run before the NoText check below, so they
            // happen even when that check then returns.
            Functions.ExcuteThis("DELETE FROM [Screens] WHERE CardType = '" + SqlText(Gd) + "'");
            string sql = "";
            // A zero view number is replaced by the Value of the Options row named after the
            // group, cast to int.
            if (Vn == 0)
                Vn = (int)Functions.GetNumber("SELECT Value FROM [Options] WHERE Name = '" + SqlText(Gd) + "'", DataAccessingType.Normal);
            
            if (Functions.NoText(Gd)) return;
            // Only sixteen indices have a case below; every other index leaves sql empty and is
            // skipped.
            for (int i = 0; i < 300; i++)
            {
                // Resetting on each pass keeps an index without a case from reusing the previous
                // index's query.
                sql = "";
                string newqueueview = "QueueView_" + Vn + "_" + i;
                switch (i)
                {
                    case 1:
                        // Joins tblQueue to the table named by the group name followed by "s", so
                        // that table must exist for CREATE VIEW to succeed.
                        sql = "SELECT DISTINCT SERVICE.*, OFFICE.Ofc_Name, " + Gd + "s.CardType " +
                            "FROM [tblQueue] Left JOIN " + Gd +
                            "s on [tblQueue].QueueNum = QueueNumber Left Join SERVICE ON tblQueue.QueueNum = SERVICE.Q_Num Left Join " +
                            "OFFICE ON SERVICE.OFFICECODE = OFFICE.Ofc_Code";
                        break;
                    case 3:
                        // Same joins as view 1, with NOLOCK hints. Keeps rows with no queue
                        // number, or non-cancelled services whose Q_Time falls on a day other than
                        // today.
                        sql = "SELECT DISTINCT SERVICE.*, OFFICE.Ofc_Name, " + Gd + "s.CardType " +
                                "FROM [tblQueue] WITH (NOLOCK) Left JOIN " + Gd +
                                "s WITH (NOLOCK) on [tblQueue].QueueNum = QueueNumber Left Join SERVICE WITH (NOLOCK) ON tblQueue.QueueNum = SERVICE.Q_Num Left Join " +
                                "OFFICE WITH (NOLOCK) ON SERVICE.OFFICECODE = OFFICE.Ofc_Code " +
                                "WHERE ([tblQueue].QueueNum Is NULL OR ((Convert(Date,[SERVICE].Q_Time) <> Convert(Date, GETDATE())) AND (Canceled = 0) AND NOT(SERVICE.Q_Time IS NULL)))";
                        break;
                    case 2:
                            // Today's served cards whose CardType does not appear in the group's
                            // table.
                            sql = "SELECT DISTINCT SERVICE.*, OFFICE.Ofc_Name, SERVEDCARDS.CardType " +
                                "FROM [tblQueue] Left JOIN [servedcards] " +
                                "on [tblQueue].QueueNum = [servedcards].QueueNumber Left Join SERVICE ON tblQueue.QueueNum = SERVICE.Q_Num Left Join " +
                                "OFFICE ON SERVICE.OFFICECODE = OFFICE.Ofc_Code WHERE [tblQueue].QueueNum Is not NULL AND (convert(date, SERVICE.Q_Time) = convert(date, getdate())) " +
                                "AND NOT EXISTS (SELECT " + Gd + "s.* FROM " + Gd + "s WHERE CardType = SERVEDCARDS.CardType)";
                            break;
                    case 10:
                        // Reads view 1 of the same group, which this loop has already created at
                        // index 1.
                        sql = "SELECT * FROM " + GetViewName(1, Vn) + " WITH (NOLOCK)";
                        break;
                    case 11:
                        // Rows of view 1 whose Q_Num also appears in view 2.
                        sql = "SELECT * FROM " + GetViewName(1, Vn) +
                                " WHERE Q_Num IN (SELECT Q_Num FROM " + GetViewName(2, Vn) + ")";
                        break;
                    case 25:
                        sql = "SELECT * FROM [Screens] WHERE CardType = '" + SqlText(Gd) + "'";
                        break;
                    case 30:
                        // Filters view 10 to non-cancelled rows, so view 30 rests on view 10,
                        // which rests on view 1.
                        sql = "SELECT * FROM " + GetViewName(10, Vn) + " WHERE Canceled = 0";
                        break;
                    case 87:
                        // Today's services whose Q_Num is absent from view 1.
                        sql = "SELECT DISTINCT SERVICE.*, OFFICE.Ofc_Name FROM SERVICE Left Join " +
                                "OFFICE ON SERVICE.OFFICECODE = OFFICE.Ofc_Code WHERE (convert(date, SERVICE.Q_Time) = convert(date, getdate())) " +
                                "AND SERVICE.Q_Num NOT IN (SELECT Q_Num FROM " + GetViewName(1, Vn) + " WHERE Q_Num IS NOT NULL)";
                        break;
                    case 132:
                        sql = "SELECT DISTINCT SERVICE.*, OFFICE.Ofc_Name, SERVEDCARDS.CardType " +
                                "FROM [tblQueue] Left JOIN [SERVICE] " +
                                "on [tblQueue].QueueNum = [SERVICE].Q_Num Left Join SERVEDCARDS ON tblQueue.QueueNum = SERVEDCARDS.QueueNumber Left Join " +
                                "OFFICE ON SERVICE.OFFICECODE = OFFICE.Ofc_Code " +
                                "WHERE ([tblQueue].QueueNum Is NULL OR ((Convert(Date,[SERVICE].Q_Time) <> Convert(Date, GETDATE())) AND (Canceled = 0) AND NOT(SERVICE.Q_Time IS NULL))) " +
                                "AND SERVEDCARDS.CARDTYPE ='" + SqlText(Gd) + "' AND SERVICE.Q_Num NOT IN (SELECT QueueNumber FROM " + Gd + "s WHERE QueueNumber IS NOT NULL)";
                        break;
                    case 174:
                        // Built on views 3 and 2, both created earlier in the loop.
                        sql = "SELECT DISTINCT * FROM " + GetViewName(3, Vn) +
                                " WHERE Q_Num NOT IN (SELECT Q_Num FROM " + GetViewName(2, Vn) + " WHERE Q_Num IS NOT NULL) " +
                                "AND (Q_Num IN (SELECT queuenumber FROM [Calls] WHERE Calls.Serving = 1) OR ServingStatus > 1)";
                        break;
                    case 187:
                        // Built on view 11, which itself depends on views 1 and 2.
                        sql = "SELECT DISTINCT * FROM " + GetViewName(11, Vn) + " WHERE Q_Num IN (SELECT QueueNumber FROM [SERVEDCARDS])";
                        break;
                    case 206:
                        sql = "SELECT DISTINCT [CARD].* FROM [CARD] WHERE [CardType] = '" + SqlText(Gd) + "' AND [CARD].LocalCode IS NOT NULL";
                        break;
                    case 228:
                        // A UNION ALL of two selects. The second joins the group table to CARD on
                        // three pairs of columns and to SERVICE through the column named "to"
                        // followed by the group name.
                        sql = "SELECT DISTINCT SERVICE.*, OFFICE.Ofc_Name, SERVEDCARDS.CardType " +
                                  "FROM [tblQueue] Left JOIN [servedcards] " +
                                  "on [tblQueue].QueueNum = [servedcards].QueueNumber Left Join SERVICE ON tblQueue.QueueNum = SERVICE.Q_Num Left Join " +
                                  "OFFICE ON SERVICE.OFFICECODE = OFFICE.Ofc_Code WHERE [tblQueue].QueueNum Is NULL OR (convert(date, SERVICE.Q_Time) = convert(date, getdate())) " +
                            "UNION ALL SELECT DISTINCT SERVICE.*, OFFICE.Ofc_Name, " + Gd + "s.CardType FROM " + Gd +
                            "s LEFT JOIN CARD ON" +
                                "(POSSERVED = CARD.COMPUTERCODE or POS = CARD.COMPUTERCODE)" +
                                "AND " +
                                "(CardServed = CARD.POSNUMBER OR Card = CARD.POSNUMBER)" +
                                "AND " +
                                "(DeviceIPServed = CARD.POSTERMINALSERVERIP OR DeviceIP = CARD.POSTERMINALSERVERIP)" +
                            "RIGHT JOIN SERVICE ON to" + Gd + " = SERVICE.Q_Num " +
                            "LEFT JOIN OFFICE ON SERVICE.OFFICECODE = OFFICE.Ofc_Code WHERE Card IS NULL";
                        break;
                    case 239:
                        // Built on view 228, keeping only rows that have a CardType.
                        sql = "SELECT DISTINCT * FROM " + GetViewName(228, Vn) + " WHERE [CardType] IS NOT NULL";
                        break;
                    case 246:
                        sql = "SELECT DISTINCT SERVICE.* " +
                                "FROM SERVICE Left Join [SERVEDCARDS] on [SERVEDCARDS].QueueNumber = SERVICE.Q_Num WHERE [CardType] = '" + SqlText(Gd) + "' AND SERVICE.Q_Num IS NOT NULL";
                        break;
                    case 258:
                        sql = "SELECT DISTINCT " + Gd + "s.* FROM " + Gd + "s WHERE Card <> '' AND Card Is Not NULL";
                        break;
                    default:
                        break;
                }
                if(!Functions.NoText(sql))
                {
                    if(i>=0)
                        sql = "CREATE VIEW " + newqueueview + " AS " + sql;
                    // Drops an existing object of the same name first, because CREATE VIEW fails
                    // when the name is already taken.
                    if(ObjectExists(newqueueview))
                        Functions.ExcuteThis("DROP VIEW " + newqueueview);
                    Functions.ExcuteThis(sql);
                }
            }
        }

        public bool ObjectExists(string VIm)
        {
            // Matches any object type in sys.objects by name, across all schemas; any count above
            // zero gives true.
            return Functions.GetNumber("SELECT COUNT(*) FROM sys.objects WHERE name = '" + SqlText(VIm) + "'", DataAccessingType.Default) > 0;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // ab'c becomes ab''c. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
