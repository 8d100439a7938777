/*
 * Writes double-entry journal records and builds SQL filter text for the accounting database,
 * working only through Functions query helpers and an escaping helper that doubles single quotes.
 * BuildEntry either inserts a new BasicEntries header or updates an existing one, then writes a
 * mirrored pair of TmpTrans rows keyed by that entry's ID. The four condition builders recurse
 * down parent–child tables and join each descendant's ID into one OR expression. The remaining
 * methods resolve a user's group and check menu access for the current group.
 */
#region
using System;
using System.Data;
#endregion

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        /// <summary>
        /// Takes the insert path when EntryID has no text and the update path otherwise, and
        /// returns the ID in use. ProjectID, BranchID and CostCenter must not be null because
        /// .Length is read on them; MainBillGuide is read this way only on the insert path.
        /// </summary>
        public static string BuildEntry(string EntryID, string MainBillGuide, string ProjectID, string BranchID,
            string CostCenter, double EntryDate, string DbAc, string CrAc, double Vlu, string Crncy, double Rte,
            string Notes)
        {
            if (Functions.NoText((EntryID)))
            {
                // Takes the EntryID of the header with the latest CalculatedDate and stores it as
                // the new row's EntryFn.
                int Fn1 = (int) Functions.GetNumber((("SELECT TOP 1 EntryID FROM BasicEntries ORDER BY CalculatedDate DESC")),
                    DataAccessingType.MainData);
                // The column list and the value list N grow in step, so each optional column added
                // below is paired with its value.
                string Str = "(CalculatedDate, EntryFn, LastUpdate, [Currency], Rate, Notes";

                string N = (EntryDate) + "," + Fn1.ToString() + "," + (Functions.TodayValue()) + "," +
                           ("'" + EscapeSqlValue(Crncy) + "'") + "," + (Rte) + "," + ("'" + EscapeSqlValue(Notes) + "'");

                // Optional fields are added only when non-empty, so an empty string leaves that
                // column to its database default.
                if (MainBillGuide.Length > 0)
                {
                    Str += ",MainBillGuide";
                    N += ("," + "'" + EscapeSqlValue(MainBillGuide) + "'");
                }

                if (ProjectID.Length > 0)
                {
                    Str += ",ProjectID";
                    N += ("," + "'" + EscapeSqlValue(ProjectID) + "'");
                }

                if (BranchID.Length > 0)
                {
                    Str += ",BranchID";
                    N += ("," + "'" + EscapeSqlValue(BranchID) + "'");
                }

                if (CostCenter.Length > 0)
                {
                    Str += ",CostCenter";
                    N += ("," + "'" + EscapeSqlValue(CostCenter) + "'");
                }

                // OUTPUT INSERTED.EntryID returns the key the database generated, and the detail
                // rows below use it.
                EntryID = Functions.GetString(("INSERT INTO BasicEntries " + Str + ") OUTPUT INSERTED.EntryID VALUES (" + N + ")"),
                    DataAccessingType.MainData);
                // Both detail rows carry Vlu*Rte and Vlu, with the two accounts swapped; with Vlu
                // 100 and Rte 3 each row gets 300 and 100.
                Functions.ExcuteThis("INSERT INTO TmpTrans(TID,EntryID,Account,Credit,CurrencyG,CurRateG,ItemValueG,ItemValue,ItemValueCurG,Done,Notes) VALUES (" +
                                     ("NEWID()") + ",'" + EscapeSqlValue(EntryID) + "','" + EscapeSqlValue(DbAc) + "','" + EscapeSqlValue(Crncy) + "'," + (
                                         Vlu*Rte) + "," + (Vlu) + ",'" + EscapeSqlValue(CrAc) + "','" + EscapeSqlValue(Notes) + "')");

                Functions.ExcuteThis("INSERT INTO TmpTrans(TID,EntryID,Account,Debit,CurrencyG,CurRateG,ItemValueG,ItemValue,ItemValueCurG,Done,Notes) VALUES (" +
                                     ("NEWID()") + ",'" + EscapeSqlValue(EntryID) + "','" + EscapeSqlValue(CrAc) + "','" + EscapeSqlValue(Crncy) + "'," + (Vlu*
                                                                                                           Rte) + "," +
                                     (Vlu) + ",'" + EscapeSqlValue(DbAc) + "','" + EscapeSqlValue(Notes) + "')");
            }

            else
            {
                // The update always rewrites date, currency, rate and notes, and MainBillGuide is
                // not changed here.
                string ColInfo = ("[CalculatedDate]=" + (EntryDate) + "," + ("EntryFn=" + (Functions.TodayValue())) + "," + ("[Currency]=") +
                                  ("'" + EscapeSqlValue(Crncy) + "'") + "," + ("Rate=" + (Rte)) + "," + ("Notes=") +
                                  ("'" + EscapeSqlValue(Notes) + "'"));

                // On update, an empty value writes NULL, which differs from the insert path where
                // empty just omits the column.
                if (ProjectID.Length > 0)
                    ColInfo += "," + "ProjectID=" + (("'" + EscapeSqlValue(ProjectID) + "'"));
                else
                    ColInfo += "," + "ProjectID=" + ("NULL");

                if (BranchID.Length > 0)
                    ColInfo += "," + "BranchID=" + (("'" + EscapeSqlValue(BranchID) + "'"));
                else
                    ColInfo += "," + "BranchID=" + ("NULL");

                if (CostCenter.Length > 0)
                    ColInfo += "," + "CostCenter=" + (("'" + EscapeSqlValue(CostCenter) + "'"));
                else
                    ColInfo += "," + "CostCenter=" + ("NULL");

                Functions.ExcuteThis("UPDATE BasicEntries SET " + (ColInfo) + " WHERE EntryID=" + ("'" + EscapeSqlValue(EntryID) + "'"));

                // Old detail rows are deleted before the new pair is inserted, so calling this
                // again on the same entry still leaves only two rows.
                Functions.ExcuteThis(("DELETE FROM TmpTrans WHERE EntryID=" + ("'" + EscapeSqlValue(EntryID) + "'")));

                Functions.ExcuteThis("INSERT INTO TmpTrans(TID,EntryID,Account,Credit,CurrencyG,CurRateG,ItemValueG,ItemValue,ItemValueCurG,Done,Notes) VALUES (" +
                                     ("NEWID()") + ",'" + EscapeSqlValue(EntryID) + "','" + EscapeSqlValue(DbAc) + "','" + EscapeSqlValue(Crncy) + "'," + (
                                         Vlu*Rte) + "," + (Vlu) + ",'" + EscapeSqlValue(CrAc) + "','" + EscapeSqlValue(Notes) + "')");

                Functions.ExcuteThis("INSERT INTO TmpTrans(TID,EntryID,Account,Debit,CurrencyG,CurRateG,ItemValueG,ItemValue,ItemValueCurG,Done,Notes) VALUES (" +
                                     ("NEWID()") + ",'" + EscapeSqlValue(EntryID) + "','" + EscapeSqlValue(CrAc) + "','" + EscapeSqlValue(Crncy) + "'," + (Vlu*
                                                                                                           Rte) + "," +
                                     (Vlu) + ",'" + EscapeSqlValue(DbAc) + "','" + EscapeSqlValue(Notes) + "')");
            }

            return EntryID;
        }

        /// <summary>
        /// Depth first, a group and all its descendants become one OR chain; G1 with child G2,
        /// which has child G3, gives "F='G1' OR F='G2' OR F='G3'". GroupField is put into the SQL
        /// as given, and only GroupID is escaped.
        /// </summary>
        public static string GroupCondition(string GroupID, string GroupField)
        {
            string Cnd = GroupField + "=" + "'" + EscapeSqlValue(GroupID) + "'";
            DataTable Str = Functions.GetTable((("SELECT GroupID FROM GroupParent WHERE ParentID='" + EscapeSqlValue(GroupID) + "'")),
                DataAccessingType.MainData);

            // Each child row calls back into this method, so the recursion ends at groups that
            // have no children.
            foreach (DataRow R in Str.Rows)
            {
                Cnd = Cnd + " OR " + GroupCondition(R[0].ToString(), GroupField);
            }

            return Cnd;
        }

        /// <summary>
        /// Walks tblCostCenters by ParentID in the main data store and builds the same kind of OR
        /// chain as GroupCondition.
        /// </summary>
        public static string CostCenterCondition(string CostID, string CostField)
        {
            string Cnd = CostField + "=" + "'" + EscapeSqlValue(CostID) + "'";
            DataTable Str = Functions.GetTable((("SELECT CostID FROM tblCostCenters WHERE ParentID='" + EscapeSqlValue(CostID) + "'")),
                DataAccessingType.MainData);

            foreach (DataRow R in Str.Rows)
            {
                Cnd = Cnd + " OR " +
                      CostCenterCondition(R[0].ToString(), CostField);
            }

            return Cnd;
        }

        /// <summary>
        /// Child categories are the rows whose SecondaryCat equals the current ID, read from the
        /// stores data store.
        /// </summary>
        public static string CategoriesCondition(string CatID, string CatField)
        {
            string Cnd = CatField + "=" + "'" + EscapeSqlValue(CatID) + "'";
            DataTable Str = Functions.GetTable((("SELECT CatID FROM Categories WHERE SecondaryCat='" + EscapeSqlValue(CatID) + "'")),
                DataAccessingType.StoresData);

            foreach (DataRow R in Str.Rows)
            {
                Cnd = Cnd + " OR " + CategoriesCondition(R[0].ToString(), CatField);
            }

            return Cnd;
        }

        /// <summary>
        /// Runs the same cost-center parent walk as CostCenterCondition but reads from the stores
        /// data store.
        /// </summary>
        public static string BranchsCondition(string AcID, string CostField)
        {
            string Cnd = CostField + "=" + "'" + EscapeSqlValue(AcID) + "'";
            DataTable Str = Functions.GetTable((("SELECT CostID FROM tblCostCenters WHERE ParentID='" + EscapeSqlValue(AcID) + "'")),
                DataAccessingType.StoresData);

            foreach (DataRow R in Str.Rows)
            {
                Cnd = Cnd + " OR " + BranchsCondition(R[0].ToString(), CostField);
            }

            return Cnd;
        }

        /// <summary>
        /// Uses Statics.CurrentUser as the user code.
        /// </summary>
        public static string DatabaseUserGroup()
        {
            return DatabaseUserGroup(Statics.CurrentUser);
        }

        /// <summary>
        /// Reads GrdID for the user code from UsersList and passes it, together with that code, to
        /// EnCoding.GroupIDFromCoding.
        /// </summary>
        public static string DatabaseUserGroup(string Usg)
        {
            return EnCoding.GroupIDFromCoding(
                Functions.GetString((("SELECT GrdID FROM UsersList WHERE Code='" + EscapeSqlValue(Usg) + "'")),
                    DataAccessingType.UsersData), Usg);
        }


        /// <summary>
        /// The argument is matched against MenuID, but the group checked is always
        /// Statics.CurrentGroup; the button is allowed when that pair's GroupVal is above zero.
        /// </summary>
        public static bool AllowBtnNotePaper(string GrdID)
        {
            // Admin groups skip the lookup and are always allowed.
            if (IsAdminGroup)
            {
                return true;
            }

            return
                Functions.GetNumber((("SELECT GroupVal from AccessUsers WHERE GroupID='" +
                                      EscapeSqlValue(Statics.CurrentGroup) + "' AND MenuID='" + EscapeSqlValue(GrdID) + "'")),
                    DataAccessingType.UsersData)
                > 0d;
        }

        /// <summary>
        /// Null stays null; "O'Neil" becomes "O''Neil", so it can sit inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlValue(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }
    }
}
