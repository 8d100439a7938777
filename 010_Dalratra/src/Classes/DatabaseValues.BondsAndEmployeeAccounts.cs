/*
 * Builds SQL text by string concatenation and runs it through Functions for stock balances, tax
 * flags, employee sub-accounts and accounting entries (bonds). GroupBalance sums one price column
 * over prItems, with optional filters. CheckEmployeeAccount looks up an account for an employee
 * and operation type, and creates one under a parent account code when none exists. BuildBond
 * either inserts a new acEntries header with one acEntryDt line, or rewrites an existing one. Both
 * BuildBond paths finish by recomputing EntryWeight. Text values pass through QuoteText before
 * they go into quoted SQL literals.
 */
using System;
using System.Text;
using Dalratra.Forms.DataEntry.HR;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        public static double GroupBalance(double FDte, double TDte, string StoreID, string SourceCndd, string PriceField)
        {
            // Tracks whether a WHERE has already been written, so that each later filter is joined
            // with And instead of opening a second Where.
            bool Hnst = false;
            string MySql = "SELECT Sum(" + PriceField + ") As MyBalance From prItems";
            if (StoreID.Length > 0)
            {
                Hnst = true;
                MySql += " Where (mtID=" + StoreID + ") ";
            }
            // A zero or negative date skips that bound. For example, with an empty StoreID, FDte=5
            // and TDte=9, the query gets " Where mtDate>=5 And mtDate<=9".
            if (FDte > 0)
                if (Hnst)
                    MySql += " And mtDate>=" + FDte;
                else
                {
                    Hnst = true;
                    MySql += " Where mtDate>=" + FDte;
                }
            if (TDte > 0)
                if (Hnst)
                    MySql += " And mtDate<=" + TDte;
                else
                {
                    Hnst = true;
                    MySql += " Where mtDate<=" + TDte;
                }
            if (SourceCndd.Length > 0)
                if (Hnst)
                    MySql += " And (mtCndd = " + SourceCndd + ")";
                else
                {
                    Hnst = true;
                    MySql += " Where (mtCndd = " + SourceCndd + ")";
                }
            // The single MyBalance column is read as a number and returned unchanged.
            double Hjii = Functions.GetNumber(MySql, DataAccessingType.GetReader);
            return Hjii;
        }
        public static double DefaultGroupTax(string GrpID)
        {
            return Functions.GetNumber("Select gItemTax from MyGroups where gID=" + GrpID, DataAccessingType.GetReader);
        }
        public static bool AllowTaxForAgent(string AgentID)
        {
            // Any ID of ten characters or fewer returns false without a query; otherwise the
            // agent's rePRTax must be greater than zero.
            if (AgentID.Length > 10)
                return (Functions.GetNumber("Select rePRTax from paReps where reID=" + AgentID, DataAccessingType.GetReader) > 0);
            else
                return false;
        }
        public static void CheckAllEmployeeAccount(string Ag)
        {
            // Each acErps row is passed to CheckEmployeeAccount, with the same Ag and the row's
            // erID as the type.
            TBReader Dr = Functions.GetTBReader("Select erName,erAc,erID From acErps", DataAccessingType.GetReaderAuto);
            while (Dr.Read())
                CheckEmployeeAccount(Ag, Dr.GetInt("erID"));
        }
        public static string CheckEmployeeAccount(string Ag, int nTp)
        {
            // An empty Ag yields "" before any query runs.
            if (Functions.NoText(Ag))
                return "";
            string ErID = nTp.ToString();
            TBReader Dr = Functions.GetTBReader("Select acID From AcAccs Where acErID=" + Ag + " And acType=" + ErID, DataAccessingType.GetReader);
            // An existing row whose acID is not empty is returned as is, so no new account is
            // created.
            if (Dr.Read() && !Functions.NoText(Dr[0]))
            {
                return Dr.GetString(0);
            }
            // The parent code is read from the account whose acID equals the type number; without
            // it nothing is created.
            string AcCode = Functions.GetString("Select acCode From acAccs Where acID=" + ErID, DataAccessingType.GetReaderAuto);
            if (Functions.NoText(AcCode))
                return "";
            // Only a type that matches Value1 of an HR operation gets an account; if none matches,
            // the method returns "".
            foreach (TowStringsValue X in HRStaticsTools.GetOperations())
            {
                if (X.Value1 == ErID)
                {
                    string ErName = Functions.GetString("Select erName from acErps where erID=" + Ag, DataAccessingType.GetReader);
                    // The new account is named after the employee, with the translated operation
                    // name in parentheses.
                    ErName = ErName + " (" + ProgramLanguage.Term(X.Value2) + ")";
                    string NewAcID = Guid.NewGuid().ToString();
                    string Ac5 = AccountClosingAccount(AcCode);
                    string NAccountCode = NewAccountCode(AcCode, 1);
                    Functions.InsertValues(4, "acAccs", "'" + NewAcID + "','" + Ac5 + "','" + NAccountCode + "','" + QuoteText(ErName) + "','" + AcCode + "'");
                    // Any previous link for this employee and type is deleted before the new one
                    // is inserted, so at most one link row remains.
                    Functions.ExcuteThis("Delete From acErpAcs Where acErID=" + Ag + " And acType=" + ErID);
                    Functions.InsertValues(92, "acErpAcs", "0," + Ag + ",'" + ErID + "'," + NewAcID + "");
                    return NewAcID;
                }
            }
            return "";
        }
        public static string BuildBond(string EntryID, string TypeID, string ProjectID, string BranchID, string CostCenter, double EntryDate, string MainAc, string RtAc, double Dbt, double Ctr, string Crncy, double Rte, string Notes)
        {
            if (Functions.NoText(EntryID))
            {
                // The next entry number is one above the current maximum Name for this TypeID, so
                // numbering runs per type.
                int no = (int)Functions.GetNumber("Select Max(Name) From acEntries Where TypeID=" + TypeID, DataAccessingType.GetReader) + 1;
                string vl1 = "acEntryDate,Name,TypeID,acUserID,acCurrencyID,acCurrencyValue,acNotes,acAccountID";
                string vl2 = EntryDate.ToString() + "," + no + "," + TypeID + "," + Functions.TodayValue().ToString() + "," + Crncy + "," + Rte + ",'" + QuoteText(Notes) + "'," + MainAc;
                // Optional project, branch and cost-center columns are added only when given, so
                // an empty value leaves them out of the insert.
                if (ProjectID.Length > 0)
                {
                    vl1 += ",acProjectID";
                    vl2 += "," + ProjectID;
                }
                if (BranchID.Length > 0)
                {
                    vl1 += ",acBranchID";
                    vl2 += "," + BranchID;
                }
                if (CostCenter.Length > 0)
                {
                    vl1 += ",acCostCenterID";
                    vl2 += "," + CostCenter;
                }
                Functions.ExcuteThis("Insert INTO acEntries (" + vl1 + ") Values (" + vl2 + ")");
                // The new entry's ID is taken as the largest ID in acEntries right after the
                // insert.
                EntryID = Functions.GetString("Select Max(ID) From acEntries", DataAccessingType.GetReader);
                // The detail's Debit column takes Ctr times Rte and its Credit column takes Dbt
                // times Rte. For example, with Ctr=100 and Rte=2 it stores Debit 200 and
                // CurrencyDebit 100.
                Functions.ExcuteThis("Insert INTO acEntryDt (EntryID,AccountID,CurrencyID,Debit,CurrencyDebit,Credit,CurrencyCredit,Notes) Values (" + EntryID + "," + RtAc + "," + Crncy + "," + (Ctr * Rte).ToString() + "," + Ctr.ToString() + "," + (Dbt * Rte).ToString() + "," + Dbt.ToString() + ",'" + QuoteText(Notes) + "')");
            }
            else
            {
                string apl = "acEntryDate=" + EntryDate.ToString() + ",acUserID=" + Functions.TodayValue().ToString() + ",acCurrencyID=" + Crncy + ",acCurrencyValue=" + Rte + ",acNotes='" + QuoteText(Notes) + "'";
                // When updating, an empty optional ID is written as 0, which replaces any earlier
                // value.
                if (ProjectID.Length > 0)
                    apl += ",acProjectID=" + ProjectID;
                else
                    apl += ",acProjectID=0";
                if (BranchID.Length > 0)
                    apl += ",acBranchID=" + BranchID;
                else
                    apl += ",acBranchID=0";
                if (CostCenter.Length > 0)
                    apl += ",acCostCenterID=" + CostCenter;
                else
                    apl += ",acCostCenterID=0";
                Functions.ExcuteThis("Update acEntries set " + apl + " Where ID=" + EntryID);
                // The existing detail lines are deleted and replaced by one new line built the
                // same way as in the insert path.
                Functions.ExcuteThis("Delete from acEntryDt where EntryID=" + EntryID);
                Functions.ExcuteThis("Insert INTO acEntryDt (EntryID,AccountID,CurrencyID,Debit,CurrencyDebit,Credit,CurrencyCredit,Notes) Values (" + EntryID + "," + RtAc + "," + Crncy + "," + (Ctr * Rte).ToString() + "," + Ctr.ToString() + "," + (Dbt * Rte).ToString() + "," + Dbt.ToString() + ",'" + QuoteText(Notes) + "')");
            }
            // EntryWeight is set to half the sum of the entry's detail debits.
            Functions.ExcuteThis("Update acEntries set EntryWeight=(Select Sum(debit)/2 From acEntryDt Where acEntryDt.EntryID=acEntries.ID) Where ID=" + EntryID);
            return EntryID;
        }
        public static string FirstAccountCustomer(string AcID)
        {
            return Functions.GetString("Select acName from acAccs where acID=" + AcID, DataAccessingType.GetReader);
        }
        private static string QuoteText(string value)
        {
            // Doubles each single quote for use inside a quoted SQL literal, so O'Neil becomes
            // O''Neil; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
