/*
 * Reads accounting values for accounts, bills, items and form settings by building SQL text from
 * the caller's arguments and passing it to the shared Functions helpers. Those helpers return a
 * single number, a string, a boolean, a table or a reader, and each query names the source it runs
 * against through DataAccessingType. The AccountBalance overloads chain toward the six-argument
 * version, filling in defaults for currency, rate, dates and posting state. Filter values are
 * concatenated straight into the query text, so callers must pass them already in a form the SQL
 * accepts. The file closes with a lazily created registration key and a feature check for
 * commands.
 */
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        public static double BillPayments(string BillID, string CrID, double Rate, string SrcDB)
        {
            // Sums type-2 entries in the current database. When SrcDB is given, the same sum from
            // that database's view is added, so "Archive" reads from Archive.VW_BILL_ACCOUNT and
            // both totals are combined.
            double RT = Functions.GetNumber("SELECT SUM(ACN_Value) FROM VW_BILL_ACCOUNT WHERE (ACN_BillID = " + BillID + ") AND (ACN_Rate = " + CrID + ") AND (ACI_DisType = 2) AND (ACN_Ratio = " + Rate.ToString("G") + ")", DataAccessingType.SQL);
            if (!Functions.NoText(SrcDB)) { SrcDB = SrcDB + "."; RT += Functions.GetNumber("SELECT SUM(ACN_Value) FROM " + SrcDB + "VW_BILL_ACCOUNT WHERE (ACN_BillID = " + BillID + ") AND (ACN_Rate = " + CrID + ") AND (ACI_DisType = 2) AND (ACN_Ratio = " + Rate.ToString("G") + ")", DataAccessingType.SQL); }
            return RT;
        }

        public static string BillCachAccount(string BillID)
        {
            return Functions.GetString("SELECT BLL_AcCash FROM VW_BILLS WHERE (BLL_ID = " + BillID + ")", DataAccessingType.Access);
        }
        public static double AccountBalance(string ACID)
        {
            return AccountBalance(ACID, true);
        }
        public static string AccountAgent(string ACID)
        {
            if (ACID.CursorPos() > 0) return Functions.GetString("SELECT ACD_AGENTCODE FROM VW_ACCOUNT_DOWNLOAD WHERE (ACD_SELL_CODE = " + ACID + ")", DataAccessingType.SQL); else return "";
        }
        public static double AccountBalance(string ACID, bool ReadUnPosted)
        {
            // Uses the default currency, rate 1 and dates 0. Dates of 10 or less add no date bound
            // in the six-argument overload, so the balance covers all dates.
            if (ACID.CursorPos() > 0) return AccountBalance(ACID, DatabaseProperties.DefaultCurrency, 1, 0, 0, ReadUnPosted); else return 0;
        }
        public static double AccountBalance(string ACID, string CRID, double Rate, double FDate, double TDate)
        {
            return AccountBalance(ACID, CRID, Rate, FDate, TDate, true);
        }
        public static TBReader AccountCurrenciesBalance(string ACID, double FDate, double TDate, bool ReadUnPosted)
        {
            // Returns one row per ACN_RATE, with BALANCE being the sum of value times rate. When
            // ReadUnPosted is false, only posted rows are counted.
            string SQL = "SELECT ACN_ACID, SUM(ACN_VALUE*ACN_RATE) AS BALANCE,ACN_RATE FROM dbo.VW_BILL_ACCOUNT WHERE (ACN_ACID = " + ACID + ") AND ACN_DATE >= " + FDate + " AND ACN_DATE <= " + TDate + (ReadUnPosted ? "" : " AND ACN_Posted = 1") + "    GROUP BY ACN_ACID,ACN_RATE    ORDER BY ACN_ACID, ACN_RATE";
            return Functions.GetTBReader(SQL, DataAccessingType.SQL);
        }
        public static double AccountBalance(string ACID, string CRID, double Rate, double FDate, double TDate, bool ReadUnPosted)
        {
            // An empty account id yields 0 without querying.
            if (Functions.NoText(ACID)) return 0;
            Rate = Rate.Decimals(6);
            // A currency id whose CursorPos() is not above zero becomes (1=1), so entries in every
            // currency are summed.
            CRID = CRID.CursorPos() > 0 ? "(ACN_RATE = " + CRID + ")" : "(1=1)";
            // Each date bound is added only when it is above 10. When Statics.SeparateGroup is
            // set, rows are limited to Statics.CurrentGroup.
            return Functions.GetNumber("SELECT SUM(ACN_VALUE) FROM VW_BILL_ACCOUNT WHERE ((ACN_ACID = " + ACID + ") AND " + CRID + " AND ACN_RATIO = " + Rate + (FDate > 10 ? " AND ACN_DATE >= " + FDate : "") + (TDate > 10 ? " AND ACN_DATE <= " + TDate : "") + (ReadUnPosted ? "" : " AND ACN_Posted = 1") + " AND " + (Statics.SeparateGroup ? "(ACN_Group = " + Statics.CurrentGroup + ")" : "(1=1)") + ")", DataAccessingType.SQL);
        }
        public static double AccountNotePaperBalance(string AcID)
        {
            return Functions.GetNumber("select SUM(ACN_VALUE) from VW_ACCOUNT_NOTEPAPER_BILL where (ACN_ACID = " + AcID + ")", DataAccessingType.SQL);
        }
        public static double AccountBalance(string ACID, string CRID, double Rate, double FDate, double TDate, string CostCenter, string Project, string Branch, string Agent, bool ReadUnPosted)
        {
            // Optional filters are collected here and appended to both subqueries below. Empty
            // cost center, project, branch or agent values add no condition.
            string OT = ReadUnPosted ? "" : "AND (ACN_Posted  = 1)";
            // The upper bound is TDate + 1, so a TDate of 45000 keeps rows dated up to 45001.
            if (FDate > 10) OT += " AND (ACN_DATE >= " + FDate + ")"; if (TDate > 10) OT += " AND (ACN_DATE <= " + (TDate + 1) + ")";
            if (!Functions.NoText(CostCenter)) OT += " AND (ACN_COST_CENTER = " + CostCenter + ")";
            if (!Functions.NoText(Project)) OT += " AND (ACN_Project = " + Project + ")";
            if (!Functions.NoText(Branch)) OT += " AND (ACN_Branch = " + Branch + ")";
            if (!Functions.NoText(Agent)) OT += " AND (ACN_Agent = " + Agent + ")";
            // Both subqueries match closing-account codes that start with ACID, so "12" also
            // matches "125". The first subquery also requires ACN_RATIO = Rate, and the second has
            // no ratio condition. The result is the first sum minus the second.
            string SQL = "SELECT (SELECT SUM(VW_BILL_ACCOUNT.ACN_VALUE) AS BALANCE FROM VW_BILL_ACCOUNT WHERE (ACN_CLACCOUNT LIKE '" + ACID + "%') AND (ACN_RATE = " + CRID + ") " + OT + " AND (ACN_RATIO = " + Rate + ")) - (SELECT SUM(VW_BILL_ACCOUNT.ACN_VALUE) AS BALANCE FROM VW_BILL_ACCOUNT WHERE (ACN_CLACCOUNT LIKE '" + ACID + "%') AND (ACN_RATE = " + CRID + ") " + OT + ")";
            return Functions.GetNumber(SQL, DataAccessingType.SQL);
        }

        public static TowDoubleValues CostCenterBalance(string ACID, string CRID, double Rate, double FDate, double TDate)
        {
            double T = Functions.GetNumber("SELECT SUM(ACN_VALUE) FROM VW_BILL_ACCOUNT WHERE (ACN_CLACCOUNT = " + ACID + ") AND (ACN_RATE = " + CRID + ") AND (ACN_RATIO = " + Rate + ") AND (ACN_DATE >= " + FDate + ") AND (ACN_DATE <= " + TDate + ")", DataAccessingType.SQL);
            // Returns the sum and the sum times Rate. For example, a sum of 100 with a Rate of 1.5
            // gives 100 and 150.
            return new TowDoubleValues(T, T * Rate);
        }

        public static string FormDefaultPrintType(string FrmKey)
        {
            return Functions.GetString("SELECT ITM_ParamText FROM VW_AC_ItemBase_SYSTEM WHERE ITM_ParamField = " + FrmKey + " AND ITM_ParamClass = 9832", DataAccessingType.Local);
        }

        public static double CurrencyBalance(string ACID, string CRID, double FDate, double TDate)
        {
            return Functions.GetNumber("SELECT SUM(ACN_VALUE) FROM VW_BILL_ACCOUNT WHERE (ACN_CLACCOUNT = " + ACID + ") AND (ACN_RATE = " + CRID + ") AND (ACN_DATE >= " + FDate + ") AND (ACN_DATE <= " + TDate + ")", DataAccessingType.SQL);
        }

        public static int AccountSonsCount(string AccountID)
        {
            // Counts the direct children of the account in the account view chosen by
            // GroupOperations.GetViewName(1).
            return (int)Functions.GetNumber("SELECT  COUNT(*) FROM " + GroupOperations.GetViewName(1) + " WHERE (ACC_ParentCode = " + AccountID + ")", DataAccessingType.SQL);
        }
        public static string AgentAccount(string AgentID)
        {
            return Functions.GetString("SELECT AGT_ACID FROM VW_AGENTS_SYSTEM WHERE (AGT_CODE = " + AgentID + ")", DataAccessingType.SQL);
        }
        public static string AccountCodeandName(string AccountID)
        {
            return Functions.GetString("SELECT ACM_Name + ' ' + ACC_Code FROM VW_ACCOUNT_MAIN WHERE (ACC_ID = " + AccountID + ")", DataAccessingType.SQL);
        }
        public static string AccountCode(string AccountID)
        {
            return Functions.GetString("SELECT ACC_Code FROM VW_ACCOUNT_MAIN WHERE (ACC_ID = " + AccountID + ")", DataAccessingType.SQL);
        }
        public static string AccountClosingAccountInfo(string AcID)
        {
            string CL = AccountClosingAccount(AcID);
            // Looks up the account's closing account once, then joins its code and name as "code -
            // name".
            return ClosingAccountCode(CL) + " - " + ClosingAccountName(CL);
        }
        public static string AccountName(string AccountID)
        {
            // Ids whose CursorPos() is not above zero return an empty string without querying.
            if (AccountID.CursorPos() > 0) return Functions.GetString("SELECT ACM_Name FROM VW_ACCOUNT_MAIN WHERE (ACC_ID = " + AccountID + ")", DataAccessingType.SQL); else return "";
        }
        public static string AccountLatinName(string AccountID)
        {
            return Functions.GetString("SELECT ACM_Latin_Name FROM VW_ACCOUNT_MAIN WHERE (ACC_ID = " + AccountID + ")", DataAccessingType.SQL);
        }

        public static DataTable AccountSons(string AccountID, string OrderByColumn)
        {
            // The caller supplies the ORDER BY column text, and it is inserted as given.
            return Functions.GetTable("SELECT ACC_ID, ACM_Name, ACC_FatherName AS Son FROM " + GroupOperations.GetViewName(1) + " WHERE (ACC_ParentCode = " + AccountID + ") ORDER BY " + OrderByColumn, DataAccessingType.SQL);
        }
        public static DataTable MainAccount(string OrderByColumn)
        {
            // Top-level accounts are the ones whose parent code is '0'.
            return Functions.GetTable("SELECT ACC_ID, ACM_Name, ACC_FatherName AS Son FROM " + GroupOperations.GetViewName(1) + " WHERE (ACC_ParentCode = '0') ORDER BY " + OrderByColumn, DataAccessingType.SQL);
        }

        public static string BillDefaultStore(string BillID)
        {
            return Functions.GetString("SELECT BlT_StoreCode FROM VW_BILLTYPES WHERE (BLL_ID = " + BillID + ")", DataAccessingType.Access);
        }
        public static bool BillDynamicPost(string BillID)
        {
            // The stored flag is negated, so the result is true when the bill type is not set to
            // post automatically.
            return !Functions.GetBoolean("SELECT BlT_Automatic_Post FROM VW_BILLTYPES WHERE (BLL_ID = " + BillID + ")", DataAccessingType.Access);
        }
        public static bool ShortBill(string BillID)
        {
            return Functions.GetBoolean("SELECT ITM_ParamBool FROM VW_AC_ItemBase_SYSTEM WHERE ((ITM_ParamField = " + BillID + ") AND (ITM_ParamClass = 10324))", DataAccessingType.Access);
        }
        public static int ItemDefaultUint(string ItemID)
        {
            return (int)Functions.GetNumber("SELECT ITM_DefaultUnit FROM VW_AC_Inventry WHERE (ITM_UNIQ = " + ItemID + ")", DataAccessingType.SQL);
        }
        public static IntDoubleString UnitFact(string ItemID, int Unt)
        {
            TBReader R = Functions.GetTBReader("SELECT ITM_DefaultUnit1, ITM_DefaultUnit2, ITM_DefaultUnit3, ITM_Fact2, ITM_Fact3 FROM VW_AC_Inventry WHERE (ITM_UNIQ = " + ItemID + ")", DataAccessingType.SQL);
            // If no item row is read, unit 1 with factor 1 is returned.
            if (R.Read())
            {
                // Unit 3 is used only when its factor is positive. Otherwise any unit above 1
                // falls back to unit 2's factor and name when that factor is positive, while Unt
                // is returned as passed. For example, Unt 3 with Fact3 0 and Fact2 12 gives (3,
                // 12, unit 2's name).
                if ((Unt == 3) && (R.GetDouble("ITM_Fact3") > 0)) return new IntDoubleString(Unt, R.GetDouble("ITM_Fact3"), R.GetString("ITM_DefaultUnit3"));
                else if ((Unt > 1) && (R.GetDouble("ITM_Fact2") > 0)) return new IntDoubleString(Unt, R.GetDouble("ITM_Fact2"), R.GetString("ITM_DefaultUnit2"));
                else return new IntDoubleString(1, 1, R.GetString("ITM_DefaultUnit"));
            }
            else return new IntDoubleString(1, 1, R.GetString("ITM_DefaultUnit"));
        }

        /// <summary>
        /// Creates the registration key on the first call and returns that same instance
        /// afterwards.
        /// </summary>
        static RegSrKey GetRegistrationKey() { if (registrationKey == null) registrationKey = new RegSrKey(); return registrationKey; }

        public static bool CommandAllowd(string Cmd, bool pActivated)
        {
            // When the command is not flagged for activation, it is always allowed. Otherwise the
            // device info decides, based on the feature type mapped from Cmd.
            if (!pActivated) return true;
            return Methods.SmXDeviceInfo.FeatureIsActivated(GetFeatueType(Cmd));
        }

    }
}
