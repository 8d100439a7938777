/*
 * Imports one bulk routine that writes a DataSet's tables into the database, and a helper that
 * overwrites matching cells in one column of a DataTable. InsertIntoDataBase runs a fixed sequence
 * of InsertBillRows calls. The shared CardGuideField is set between some of those calls. It then
 * checks account codes from the document-number table and re-checks confirmed bills dated up to
 * today, grouped by bill type code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using Dalratra.Controls.Forms;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        /// <summary>
        /// Changes Dt in place; the ref lets the caller pass its own variable. Both the cell text
        /// and OldValue are trimmed before comparing, so a cell holding " 5 " matches OldValue "5".
        /// When Functions.NoText reports OldValue as empty, the test passes for every row, so the
        /// whole column is overwritten.
        /// </summary>
        public static void ReplaceValue(ref DataTable Dt, string Fld, object NewValue, string OldValue)
        {
            // An empty or null table is left untouched, so the column lookup below never runs for
            // it.
            if (Dt == null || Dt.Rows.Count == 0) return;
            OldValue = Functions.CString(OldValue).Trim();
            int FldIndex = Dt.Columns.IndexOf(Fld);
            for (int i = 0; i < (Dt.Rows.Count); i++)
            {
                if ((Functions.NoText(OldValue)) || (Functions.CString(Dt.Rows[i][FldIndex]).Trim() == OldValue))
                {
                    // A null NewValue is stored as DBNull.Value, since a DataRow cell holds DBNull
                    // rather than null for a missing value.
                    if (NewValue == null) Dt.Rows[i][FldIndex] = System.DBNull.Value;
                    else Dt.Rows[i][FldIndex] = NewValue;
                }
            }
        }
        /// <summary>
        /// The numeric first argument picks what each InsertBillRows call inserts. The calls run in
        /// the order written, with the last flag true for the earlier group and false for most
        /// later ones.
        /// </summary>
        public static void InsertIntoDataBase(DataSet Ds)
        {
            // Today's date is turned into the numeric form used in the ValueDate comparisons of
            // both queries below.
            double Value = Functions.GetDateValue(Functions.Today());
            InsertBillRows(1, "", Ds, 0, "", "", Language.CheckningAccount, "", 0, "", 0, "", true);
            InsertBillRows(2, Language.CheckBank, Ds, 0, "", "", Language.CheckningAccount, "", 0, "", 0, "", true);

            InsertBillRows(67, Language.Name, Ds, 0, "", "", "", "", 0, "", 0, "", true);

            InsertBillRows(81, "", Ds, 0, "", "", "", "", 0, "", 0, "", true);

            InsertBillRows(4, Language.Name, Ds, 0, "", "", "", "", 0, "", 0, "", true);
            InsertBillRows(49, Language.Description, Ds, 0, "", "", "", "", 0, "", 0, "", true);
            InsertBillRows(50, Language.Code, Ds, 0, "", "", "", "", 0, "", 0, "", true);
            InsertBillRows(5, Language.ValueDate, Ds, 0, "", "", "", "", 0, "", 0, "", true);
            InsertBillRows(25, "", Ds, 0, "", "", "", "", 0, "", 0, "", true);
            InsertBillRows(107, "", Ds, 0, "", "", "", "", 0, "", 0, "", true);

            InsertBillRows(6, Language.Name, Ds, 0, "", "", "", "", 0, "", 0, "", true);
            InsertBillRows(7, "", Ds, 0, "", "", "", "", 63, Language.AccountNumber, 0, "", true);

            InsertBillRows(8, Language.Title, Ds, 0, "", "", "", "", 0, "", 0, "", true);

            InsertBillRows(15, Language.Name, Ds, 0, "", "", "", "", 0, "", 0, "", true);
			InsertBillRows(16, "", Ds, 0, "", "", "", "", 0, "", 0, "", true);
            InsertBillRows(85, "", Ds, 0, "", "", "", "", 93, Language.Name, 0, "", true);

            InsertBillRows(10, "", Ds, 0, "", "", Language.Office, "", 38, Language.Name, 0, "", true);

            InsertBillRows(11, "", Ds, 0, "", "", "", "", 12, Language.Name, 0, "", true);

            #region Insert In Stocks And Accounts Table
            InsertBillRows(12, "", Ds, 0, "", "", "", "", 0, "", 0, "", false);
            #endregion

            #region Insert In AccountsAndPlaquesJoins Table
            InsertBillRows(22, "", Ds, 0, "", "", "", "", 23, Language.Name, 24, Language.Name, true);
            #endregion

            // CardGuideField is a shared static field, not an argument. It is "CardCode" when
            // calls 23 and 66 run, and "AccountCode" from call 24 onward. Reordering these lines
            // changes which value each call sees.
            CardGuideField = "CardCode";
            InsertBillRows(23, "", Ds, 0, "", "", "", "", 66, Language.Name, 0, "", false);
            InsertBillRows(66, "", Ds, 0, "", "", "", "", 0, "", 0, "", false);
            CardGuideField = "AccountCode";
            InsertBillRows(24, "", Ds, 0, "", "", "", "", 0, "", 0, "", false);

            #region Insert In Bands Table
            InsertBillRows(38, "", Ds, 0, "", "", "", "", 0, "", 0, "", false);
            #endregion

            #region Insert In BillPlaqueJoins Table
            InsertBillRows(63, "", Ds, 0, "", "", "", "", 0, "", 0, "", false);
            #endregion

            #region Insert In PaymentWays Table
            InsertBillRows(14, "", Ds, 0, "", "", "", "", 0, "", 0, "", false);
            #endregion

            #region Insert In TransactionRefrencesAndType Table
            InsertBillRows(114, "", Ds, 0, "", "", "", "", 0, "", 0, "", false);
            #endregion

            // Runs only when the DataSet holds the document-number table and that table has rows.
            // Each row's AccountCode goes to CheckBondEntry.
            if (Ds.Tables.IndexOf(TableNames.DocumentNumber) > -1 && Ds.Tables[TableNames.DocumentNumber].Rows.Count > 0)
            {
                foreach (DataRow Dr in Ds.Tables[TableNames.DocumentNumber].Rows)
                {
                    DatabaseValues.CheckBondEntry(Dr["AccountCode"].ToString());
                }
            }
            // Collects each distinct confirmed bill type code starting with "2." whose bills have
            // ValueDate on or before today.
            TBReader ResultTable2 = Functions.GetTBReader("Select DISTINCT BillTypeCode From Bills Where BillTypeCode like '2.%' and ValueDate<=" + Value + " and Confirmed=1", DataAccessingType.SQL);
            while (ResultTable2.Read())
            {
                string TransFormCode = ResultTable2.GetString("BillTypeCode");
                // Single quotes in the type code are doubled before it is placed inside the SQL
                // string literal.
                TBReader ResultTable3 = Functions.GetTBReader("Select Code From Bills Where ValueDate<=" + Value + " and Confirmed=1 and BillTypeCode='" + Functions.CString(TransFormCode).Replace("'", "''") + "'", DataAccessingType.SQL);
                while (ResultTable3.Read())
                {
                    string MyLan = TransFormCode.Trim();
                    if (MyLan != null)
                    {
                        // Types "2.5" and "2.9" are checked as a pair, each bill against the other
                        // type through CheckTransfareBill. Every other "2." type goes to
                        // CheckBill.
                        if (MyLan.Equals("2.5"))
                        {
                            DatabaseValues.CheckTransfareBill(ResultTable3.GetString("Code"), "2.9", true);
                        }
                        else if (MyLan.Equals("2.9"))
                        {
                            DatabaseValues.CheckTransfareBill(ResultTable3.GetString("Code"), "2.5", true);
                        }
                        else DatabaseValues.CheckBill(ResultTable3.GetString("Code"), false, false, 0);

                    }
                }
            }
        }
    }
}
