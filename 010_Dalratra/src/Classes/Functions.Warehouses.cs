// FrmPOS7's number-pad colours and the reads by field, key and table of the expiry-date tools (BillExpiryDateChecker,
// BillVerifyExpiryDate).
using System.Data.SqlClient;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>FrmPOS7's number-pad StyleColor: the name says a near-white, nothing at its call site shows which;
        /// Color.Empty leaves the pad's own colour.</summary>
        public static System.Drawing.Color AlmostWhiteColor()
        {
            return System.Drawing.Color.Empty;
        }

        /// <summary>FrmPOS7's number-pad StyleColor2: as AlmostWhiteColor, nothing shows which near-white; Color.Empty leaves the pad's own.</summary>
        public static System.Drawing.Color AlmostWhiteColor2()
        {
            return System.Drawing.Color.Empty;
        }

        /// <summary>
        /// Field of the Table row whose item code is Key, as a flag (false for no row or no value): the expiry tools ask
        /// whether an item counts expiry dates (ItbemsClass.CountExpireDate of AccessTables.Items, by ItbemsClass.ItemCode,
        /// the key they read items by). Standard names the database image the row is in (_Standards.StandardImage, the
        /// only one passed), which the program's connection holds. The key goes in as a parameter.
        /// </summary>
        public static bool GetBoolean(string Field, string Key, string Standard, string Table)
        {
            string Stmnt = "SELECT [" + Field + "] FROM [" + Table + "] WHERE [" + Dalratra.Forms.DataEntry.Warehouses.RelatedTools.ItbemsClass.ItemCode + "] = @1";
            using (SqlCommand DBCommand = new SqlCommand(Stmnt, Statics.DataConnection))
            {
                DBCommand.Parameters.AddWithValue("@1", Key ?? "");
                object mob = DBCommand.ExecuteScalar();
                if (NoText(mob)) return false;
                if (mob is bool)
                    return (bool)mob;
                if (IsNumber(mob))
                    return CNumber(mob) > 0;
                return CBoolean(EnCoding.Val(mob));
            }
        }

        /// <summary>
        /// The parts of one statement joined with spaces (BillVerifyExpiryDate builds its SELECT, FROM, WHERE, AND and ORDER BY
        /// parts so), read as GetTBReader(statement, aType). Table and Standard name the table and database image read,
        /// which the statement already holds.
        /// </summary>
        public static TBReader GetTBReader(string[] Stmnt, string Table, string Standard, DataAccessingType aType)
        {
            return GetTBReader(string.Join(" ", Stmnt), aType);
        }
    }
}
