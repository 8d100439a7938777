using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FastReport;
using Dalratra.Classes;

namespace Dalratra.Classes
{
    /// <summary>
    /// Database Values for external or no logic functions
    /// </summary>
    public static partial class DatabaseValues
    {
        /// <summary>
        /// Which return the Entry Name
        /// </summary>
        /// <param name="EntryGuide">The Entry Guid</param>
        /// <returns></returns>
        public static string EntryName(string EntryGuide)
        {
            TBReader TB = Functions.GetTBReader("SELECT NameAr, NameEn FROM BasicBasedEntries WHERE ID = '" + EscapeSqlText(EntryGuide) + "'", DataAccessingType.IndexedAndFastScrolling);
            string ret = "";
            if (TB.Read())
            {
                // Uses the name for the current program language and falls back to the other one
                // when it is empty. Returns an empty string when no entry matches the ID.
                if (!ProgramLanguage.IsSecondLang)
                {
                    ret = TB["NameAr"] + "";
                    if (ret == "")
                        ret = TB["NameEn"] + "";
                }
                else
                {
                    ret = TB["NameEn"] + "";
                    if (ret == "")
                        ret = TB["NameAr"] + "";
                }
            }
            return ret;
        }
        public static int EntryType(string EntryTp)
        {
            return (int)Functions.GetNumber("SELECT EntryType FROM BasicBasedEntries WHERE ID = '" + EscapeSqlText(EntryTp) + "'", DataAccessingType.IndexedAndFastScrolling);
        }
        /// <summary>
        /// Which return the Account balance for given date range
        /// </summary>
        /// <seealso cref="DatabaseValues.ClosingAccountBalance(string,double,double,PriceType,string,double,string,bool,bool,string,string,bool,bool,bool,bool,bool,int,bool,bool,bool,bool,bool,string,string,string,string,string)"/>
        public static AccountBalanceValue ClosingAccountBalance(string ClAcID, double FDte, double TDte, PriceType TypePrice, string CurID
            , double Rte, string Jb, bool ReadPosted, bool ReadUnPosted, string _Project, string _Branch, bool ReadInventoryBalance, bool DetailAssmpItems, int CheckDateType)
        {
            // Uses the full overload with every cost center, project, branch and category detail
            // flag set to false and all category IDs empty.
            return ClosingAccountBalance(ClAcID, FDte, TDte, TypePrice, CurID
                , Rte, Jb, ReadPosted, ReadUnPosted, _Project, _Branch, ReadInventoryBalance
                , false, false, false
                , DetailAssmpItems, CheckDateType
                , false, false, false, false, false
                , "", "", "", "", "");
        }
        /// <summary>
        /// Which return the Account balance for given date range
        /// </summary>
        /// <param name="ClAcID">The Account Guid</param>
        /// <param name="FDte">The date</param>
        /// <param name="TDte">The date</param>
        /// <param name="TypePrice">Price type value</param>
        /// <param name="Rte">The exchange Rate</param>
        /// <param name="CurID">Currency ID</param>
        /// <param name="ReadPosted">Read and calculate posted transactions </param>
        /// <param name="ReadUnPosted">Read and calculate unposted transactions </param>
        /// <param name="Jb">Cost centers</param>
        /// <param name="_Project">Projects</param>
        /// <param name="_Branch">Branches</param>
        /// <param name="ReadInventoryBalance">Read inventory closing balance</param>
        /// <param name="DetailAssmpItems">Calculate assumption items</param>
        /// <param name="DateFieldType">Check Date type</param>
        /// <param name="DetailPriceByCat1">Details price by category 1</param>
        /// <param name="DetailPriceByCat2">Details price by category 2</param>
        /// <param name="DetailPriceByCat3">Details price by category 3</param>
        /// <param name="DetailPriceByCat4">Details price by category 4</param>
        /// <param name="DetailPriceByCat5">Details price by category 5</param>
        /// <param name="CatID01">Category 1 Guid</param>
        /// <param name="CatID02">Category 2 Guid</param>
        /// <param name="CatID03">Category 3 Guid</param>
        /// <param name="CatID04">Category 4 Guid</param>
        /// <param name="CatID05">Category 5 Guid</param>
        /// <returns></returns>
        public static AccountBalanceValue ClosingAccountBalance(string ClAcID, double FDte, double TDte, PriceType TypePrice, string CurID
            , double Rte, string Jb, bool ReadPosted, bool ReadUnPosted, string _Project, string _Branch, bool ReadInventoryBalance
            , bool DetailPriceByCostCenter, bool DetailPriceByProject, bool DetailPriceByBranch
            , bool DetailAssmpItems, int DateFieldType
            , bool DetailPriceByCat1, bool DetailPriceByCat2, bool DetailPriceByCat3
            , bool DetailPriceByCat4, bool DetailPriceByCat5
            , string CatID01, string CatID02, string CatID03, string CatID04, string CatID05)
        {
            // This zero balance is what comes back when the rate is zero or the balance query
            // returns no table.
            AccountBalanceValue ret = AccountBalanceValue.NewBase(0, 0); 
            // Foreign-currency amounts below are divided by Rte, so a zero rate returns the zero
            // balance before any query runs.
            if (Rte == 0)
                return ret;
            // A selection string of five characters or fewer adds no cost center, project or
            // branch filter.
            string StrCndJb = Jb.Length > 5 ? " AND " + CostCenterCondition(Jb, "VoucherDetails") : "";
            if (_Project.Length > 5)
                StrCndJb += " AND " + ProjectsCondition(_Project, "[dbo].[VoucherDetails]");
            if(_Branch.Length > 5)
                StrCndJb += " AND " + BranchsCondition(_Branch, "[dbo].[VoucherDetails]");
            // Date field type 2 runs CheckEntriesDates before the balance query reads the Date
            // column.
            if (DateFieldType == 2)
                DatabaseVoids.CheckEntriesDates();
            string StrJr1 = "SELECT SUM(DebitBalance) As DebitBalance, SUM(CreditBalance) As CreditBalance" + Environment.NewLine +
                             "FROM ClosingAccountsBalanceView WHERE AccountID = '" + EscapeSqlText(ClAcID) + "'" + StrCndJb ;
            // A DateFieldType above zero filters on Date, otherwise on EntryDate. A FDte or TDte
            // of zero or less leaves that end of the range open.
            if (DateFieldType > 0)
            {
                if (FDte > 0)
                    StrJr1 += Environment.NewLine + "AND Date >= " + FDte.ToString();
                if (TDte > 0)
                    StrJr1 += Environment.NewLine + "AND Date <= " + (TDte + 1).ToString();
            }
            else
            {
                if (FDte > 0)
                    StrJr1 += Environment.NewLine + "AND EntryDate >= " + FDte.ToString();
                if (TDte > 0)
                    StrJr1 += Environment.NewLine + "AND EntryDate <= " + (TDte + 1).ToString();
            }

            // Posted state is filtered only when exactly one flag is set. When both flags are true
            // or both are false, all rows are read.
            if (ReadPosted != ReadUnPosted)
            {
                if (ReadPosted)
                    StrJr1 += Environment.NewLine + "AND [IsTransfered] <> 0";
                else
                    StrJr1 += Environment.NewLine + "AND [IsTransfered] = 0";
            }

            System.Data.DataTable DtA1 = Functions.GetTable(StrJr1
                , DataAccessingType.ReadOnly);
            if (DtA1 == null)
                return ret;
            for (int i = 0; i < DtA1.Rows.Count; i++)
            {
                // Rows in the requested currency take their amounts as they are. Other rows are
                // converted by dividing by Rte, so 500 at rate 5 adds 100. The query gives the debit
                // and credit sums alone, so its rows are converted.
                if (DtA1.Columns.Count > 4 && Functions.CString(DtA1.Rows[i][4]) == CurID)
                {
                    ret.DebitBalance += Functions.CNumber(DtA1.Rows[i][2]);
                    ret.CreditBalance += Functions.CNumber(DtA1.Rows[i][3]);
                }
                else
                {
                    ret.DebitBalance += Functions.CNumber(DtA1.Rows[i][0]) / Rte;
                    ret.CreditBalance += Functions.CNumber(DtA1.Rows[i][1]) / Rte;
                }

            }

            // Each sub-account's balance, including its own sub-accounts, is added with the same
            // filters and rate. The master/sub hierarchy has no depth guard, so it must not
            // contain a cycle.
            DtA1 = Functions.GetTable("SELECT ClosingSubAccountID FROM ClosingAccounts WHERE MasterAccountID = '" + EscapeSqlText(ClAcID) + "'", DataAccessingType.ForwardOnly);
            foreach (DataRow DrA1 in DtA1.Rows)
            {
                AccountBalanceValue QB1 = ClosingAccountBalance(DrA1[0] + "", FDte, TDte, TypePrice, CurID, Rte, Jb, ReadPosted, ReadUnPosted, _Project, _Branch, ReadInventoryBalance
                    , DetailPriceByCostCenter, DetailPriceByProject, DetailPriceByBranch, DetailAssmpItems, DateFieldType
                    , DetailPriceByCat1, DetailPriceByCat2, DetailPriceByCat3, DetailPriceByCat4, DetailPriceByCat5
                    , CatID01, CatID02, CatID03, CatID04, CatID05);
                ret.DebitBalance += QB1.DebitBalance;
                ret.CreditBalance += QB1.CreditBalance;
            }

            // Each recursive call also adds inventory for its own account, so inventory of
            // sub-accounts is counted through their calls.
            if (ReadInventoryBalance)
                {
                    // Balance sheet inventory up to TDte goes to the debit side, converted by Rte.
                    ret.DebitBalance += ClosingAccountInventoryTotal(0, TDte, ClAcID, TypePrice, ClosingInventoryType.BalanceSheet, Jb, ReadUnPosted, _Branch, _Project
                        , DetailAssmpItems, DetailPriceByCostCenter, DetailPriceByProject, DetailPriceByBranch, CurID, DetailPriceByCat1, DetailPriceByCat2, DetailPriceByCat3, DetailPriceByCat4, DetailPriceByCat5, CatID01, CatID02, CatID03, CatID04, CatID05) / Rte;
                    ret.CreditBalance += ClosingAccountInventoryTotal(0, TDte, ClAcID, TypePrice, ClosingInventoryType.Trading, Jb, ReadUnPosted, _Branch, _Project
                        , DetailAssmpItems, DetailPriceByCostCenter, DetailPriceByProject, DetailPriceByBranch, CurID, DetailPriceByCat1, DetailPriceByCat2, DetailPriceByCat3, DetailPriceByCat4, DetailPriceByCat5, CatID01, CatID02, CatID03, CatID04, CatID05) / Rte;
                    // Trading inventory is added up to TDte, and the amount at the day before FDte
                    // is subtracted. The credit side then holds only the change within the range.
                    // For example, 800 at TDte and 300 before FDte give 500 before division by
                    // Rte.
                    if (FDte > 10)
                        ret.CreditBalance -= ClosingAccountInventoryTotal(0, FDte - 1, ClAcID, TypePrice, ClosingInventoryType.Trading, Jb, ReadUnPosted, _Branch, _Project
                        , DetailAssmpItems, DetailPriceByCostCenter, DetailPriceByProject, DetailPriceByBranch, CurID, DetailPriceByCat1, DetailPriceByCat2, DetailPriceByCat3, DetailPriceByCat4, DetailPriceByCat5, CatID01, CatID02, CatID03, CatID04, CatID05) / Rte;
                }
            return ret;
        }
        /// <summary>
        /// Reads the raw sums with no currency conversion, posting or cost center filter. Unlike
        /// the public overload, it does not extend TDte by one day.
        /// </summary>
        private static AccountBalanceValue ReadAccountBalance(string AccountID, double FDte, double TDte)
        {
            string StrJr1 = "SELECT SUM(DebitBalance) As DebitBalance, SUM(CreditBalance) As CreditBalance" + Environment.NewLine +
                                     "FROM ClosingAccountsBalanceView WHERE AccountID = '" + EscapeSqlText(AccountID) + "'";
            if (FDte > 0)
                StrJr1 += Environment.NewLine + "AND EntryDate >= " + FDte;
            if (TDte > 0)
                StrJr1 += Environment.NewLine + "AND EntryDate <= " + TDte;

            System.Data.DataTable DtA1 = Functions.GetTable(StrJr1
                , DataAccessingType.ReadOnly);
            AccountBalanceValue ret = default(AccountBalanceValue);
            ret.DebitBalance = 0;
            ret.CreditBalance = 0;
            // When no row comes back, the balance stays at zero debit and zero credit.
            if (DtA1.Rows.Count > 0)
            {
                ret.DebitBalance = Functions.CNumber(DtA1.Rows[0][0]);
                ret.CreditBalance = Functions.CNumber(DtA1.Rows[0][1]);
            }
            return ret;
        }
        /// <summary>
        /// Which return the last item selected default payment type
        /// </summary>
        /// <param name="BillID">The Item Guid</param>
        /// <returns></returns>
        public static int BillDefaultPayType(string BillID)
        {
            // The stored value is truncated to an int by the cast.
            return (int)Functions.GetNumber("SELECT DefaultPayType FROM Bills WHERE ID = '" + EscapeSqlText(BillID) + "'"
                , DataAccessingType.IndexedAndFastScrolling);
        }
        /// <summary>
        /// Which return Local Admin Tax value if found
        /// </summary>
        /// <param name="BillID">The Invoice unique Guid</param>
        /// <returns></returns>
        public static double BillLocalAdminTax(string BillID)
        {
            // The local admin tax is read only when the invoice has non-empty LinkData. Otherwise
            // the result is 0.
            if (Functions.GetString("SELECT LinkData FROM Bills WHERE ID = '" + EscapeSqlText(BillID) + "'"
                , DataAccessingType.IndexedAndFastScrolling).Length > 0)
            {
                return Functions.GetNumber("SELECT DerivedDY1Tax FROM Bills WHERE ID = '" + EscapeSqlText(BillID) + "'"
                , DataAccessingType.IndexedAndFastScrolling);
            }
            return 0;
        }
        /// <summary>
        /// Which return if the moment selected item for search
        /// </summary>
        /// <param name="BillID">The Item Guid</param>
        /// <returns></returns>
        public static bool BillShowSearchOnNew(string BillID)
        {
            return Functions.GetBoolean("SELECT ShowSearchOnNew FROM Bills WHERE ID = '" + EscapeSqlText(BillID) + "'"
                , DataAccessingType.IndexedAndFastScrolling);
        }
        /// <summary>
        /// Which return the store Balance
        /// </summary>
        /// <param name="FDte">From date</param>
        /// <param name="TDte">To date</param>
        /// <param name="StoreID">The store Guid</param>
        /// <param name="SourceCndd">Items transfer series</param>
        /// <param name="TypePrice">Price type</param>
        /// <returns></returns>
        public static double GroupBalance(double FDte, double TDte, string StoreID, string SourceCndd, PriceType TypePrice)
        {
            // AcceptancePrice is the column for any price type not listed in the switch.
            string PrId = "AcceptancePrice";
            switch (TypePrice)
            {
                case PriceType.AgentPrice:
                    PrId = "AgentPrice";
                    break;
                case PriceType.EndUserPrice:
                    PrId = "EndUserSalePrice";
                    break;
                case PriceType.StanderCost:
                    PrId = "StanderCost";
                    break;
                case PriceType.WholePrice:
                    PrId = "WholeSalePrice";
                    break;
            }
            // The selected value is a column name that the string overload uses in its price
            // lookup.
            return GroupBalance(FDte, TDte, StoreID, SourceCndd, PrId);
        }
        /// <summary>
        /// Which return account code from guid value
        /// </summary>
        /// <param name="AcID">the account guid</param>
        /// <returns></returns>
        public static string ClosingAccountCode(string AcID)
        {
            return Functions.GetString("SELECT Code FROM GeneralAccounts WHERE GeneralAccountID = '" + EscapeSqlText(AcID) + "'", DataAccessingType.ForwardOnly);
        }
        /// <summary>
        /// Which return account Name from guid value
        /// </summary>
        /// <param name="AcID">the account guid</param>
        /// <returns></returns>
        public static string ClosingAccountName(string AcID)
        {
            return Functions.GetString("SELECT Name FROM GeneralAccounts WHERE GeneralAccountID = '" + EscapeSqlText(AcID) + "'"
                , DataAccessingType.ForwardOnly);
        }
    }
}
