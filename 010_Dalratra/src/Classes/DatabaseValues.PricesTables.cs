/*
 * Static helpers that read and check accounting, billing, pricing and permission data by building
 * SQL text and passing it to the Functions query helpers, which return a scalar, a TBReader or a
 * DataTable. Every quoted string value goes through EscapeSqlText before it is placed inside a
 * quoted literal. Some results depend on shared session state in Statics: IsAdminGroup and
 * CurrentGroup narrow bill and price queries, and IsAdminGroup also overrides balance checks. No
 * method keeps state of its own between calls.
 */
using System;
using System.Data;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        #region resources
        /// <summary>
        /// Maps a card type to one of three #-prefixed label keys: EntryBills and AllBills share
        /// one key, Entries and EntryBonds share another, and every other type gets the generic
        /// key.
        /// </summary>
        private static string GetCardTypeLabel(ICardType CT)
        {
            switch (CT)
            {
                case ICardType.EntryBills:
                case ICardType.AllBills: return "#قیود_پایه_فاکتورها";
                case ICardType.Entries:
                case ICardType.EntryBonds: return "#قیود_پایه_اسناد";
                default: return "#قیود_پایه";
            }
        }
        /// <summary>
        /// The four entry and bill card types use the journal key set, where Posting and each
        /// Posted or UnPosted variant has its own key. Every other card type uses the card key set,
        /// which only covers the Posted commands and ViewBalance. Any command with no key for its
        /// card type, such as DeleteUnPosted on an ordinary card, returns an empty string.
        /// </summary>
        private static string GetCommandPermissionName(PermissionsCommand C, ICardType CT)
        {
            switch (CT){
                case ICardType.Entries:
                case ICardType.EntryBills:
                case ICardType.EntryBonds:
                case ICardType.AllBills:
                    switch (C)
                    {
                        case PermissionsCommand.Posting: return "#ثبت_تعدیل_قیود";
                        case PermissionsCommand.BrowsePosted: return "#ثبت_قیود_مشاهده";
                        case PermissionsCommand.BrowseUnPosted: return "#قیود_تدوین_مشاهده";
                        case PermissionsCommand.DeletePosted: return "#ثبت_قیود_حذف";
                        case PermissionsCommand.DeleteUnPosted: return "#قیود_تدوین_حذف";
                        case PermissionsCommand.InsertPosted: return "#ثبت_قیود_درج";
                        case PermissionsCommand.InsertUnPosted: return "#قیود_تدوین_درج";
                        case PermissionsCommand.UpdatePosted: return "#ثبت_قیود_ویرایش";
                        case PermissionsCommand.UpdateUnPosted: return "#قیود_تدوین_ویرایش";
                        default: return "";
                    }
                    default:
                    switch (C)
                    {
                        case PermissionsCommand.BrowsePosted: return "#کارت_ها_مشاهده";
                        case PermissionsCommand.DeletePosted: return "#کارت_ها_حذف";
                        case PermissionsCommand.InsertPosted: return "#کارت_ها_درج";
                        case PermissionsCommand.UpdatePosted: return "#کارت_ها_ویرایش";
                        case PermissionsCommand.ViewBalance: return "#موازنه_کارت_ها_دیدن";
                        default: return "";
                    }
            }
        }
        #endregion
        #region database
        public static string CopyBillHeader(string Gd)
        {
            // The new GUID is both the value returned on success and the prefix of the target
            // table in the INSERT.
            string NewGd = Guid.NewGuid().ToString();
            try
            {
                Functions.ExcuteThis("INSERT INTO " + NewGd + ".BillHeader SELECT * FROM " + EscapeSqlText(Gd) + ".BillHeader WHERE ID='" + EscapeSqlText(Gd) + "'");
            }
            catch
            {
                // Any exception from the insert is swallowed, and the caller sees an empty string
                // instead of a GUID.
                return "";
            }
            return NewGd;
        }
        public static bool CheckAccountBalance(string Ac, double Nmb)
        {
            // Starts as allowed. If the account row is missing, none of the checks run and the
            // method returns true.
            bool Allw = true;
            TBReader TBR = Functions.GetTBReader("SELECT Balance,MaxDebt,MaxCrdt FROM Accounts WHERE ID ='" + EscapeSqlText(Ac) + "'");
            if (TBR.Read())
            {
                // The limits come from the Accounts row, but the balance used in every test comes
                // from AccountBalance.
                double CurrentBalance = AccountBalance(Ac);
                double Crd = TBR.GetDouble("MaxCrdt");
                double Dbt = TBR.GetDouble("MaxDebt");
                // A MaxDebt of zero or less turns the debt limit off. Example: MaxDebt 1000,
                // balance 900, Nmb 200 gives 1100 > 1000, so the amount is refused.
                if (Dbt > 0 && CurrentBalance + Nmb > Dbt)
                {
                    Functions.MsgBox("#موجودی_حساب_مجاز");
                    Allw = false;
                }
                // The credit limit is checked against the negated projected balance. Example:
                // MaxCrdt 100, balance -50, Nmb -100 gives 150 > 100, so the amount is refused.
                if (Crd > 0 && (CurrentBalance + Nmb) * -1 > Crd)
                {
                    Functions.MsgBox("#موجودی_حساب_مجاز");
                    Allw = false;
                }
                // Separate from the limits, the amount is compared with the current balance
                // itself. A negative amount fails when it is below the balance, and a positive one
                // fails when it is above it.
                if (Nmb < 0)
                {
                    if (Nmb < CurrentBalance)
                    {
                        Functions.MsgBox("#موجودی_کالا_مجاز");
                        Allw = false;
                    }
                }
                else
                {
                    if (Nmb > CurrentBalance)
                    {
                        Functions.MsgBox("#موجودی_کالا_مجاز");
                        Allw = false;
                    }
                }
            }
            // Messages have already been shown at this point. Admin groups always pass, and other
            // groups pass only if OperationIsAllowed grants the named operation.
            if (!Allw)
            {
                if (Statics.IsAdminGroup)
                {
                    Allw = true;
                }
                else
                {
                    Allw = OperationIsAllowed("#مجاز_تجاوز_بدهکاری");
                }
            }
            return Allw;
        }
        public static string QuickFindData(string IdFld, string FindIn, string InFlds, string TxToFind)
        {
            // Empty search text returns an empty string before any query runs.
            if (Functions.NoText(TxToFind))
            {
                return "";
            }
            // Empty names from doubled or trailing commas are skipped. The first pass ORs an exact
            // match of the whole text against each listed field.
            string[] flds = InFlds.Split(',');
            string ExStr = "";
            foreach (string x in flds)
            {
                if (x.Length > 0)
                {
                    if (ExStr.Length > 0) ExStr += " OR ";
                    ExStr += x + " = '" + EscapeSqlText(TxToFind) + "'";
                }
            }
            // IdFld, FindIn and the field names are put into the SQL as given; only the search
            // text is escaped.
            TBReader TBR = Functions.GetTBReader("SELECT " + IdFld + " FROM " + FindIn + " WHERE " + ExStr, DataAccessingType.LikeView);
            if (TBR.Read())
            {
                return TBR.GetString(IdFld);
            }
            else
            {
                // Second pass: the text is split on '-' and every non-empty part is tried against
                // every field. Example: fields "Code,Name" and text "A-12" give Code = 'A' OR Code
                // = '12' OR Name = 'A' OR Name = '12'. Text with no '-' repeats the first query.
                string[] parts = TxToFind.Split('-');
                ExStr = "";
                foreach (string x in flds)
                {
                    if (x.Length > 0)
                    {
                        foreach (string y in parts)
                        {
                            if (y.Length > 0)
                            {
                                if (ExStr.Length > 0) ExStr += " OR ";
                                ExStr += x + " = '" + EscapeSqlText(y) + "'";
                            }
                        }
                    }
                }
                TBR = Functions.GetTBReader("SELECT " + IdFld + " FROM " + FindIn + " WHERE " + ExStr, DataAccessingType.LikeView);
                if (TBR.Read())
                {
                    return TBR.GetString(IdFld);
                }
                else
                {
                    return "";
                }
            }
        }
        public static bool AgentBelongsToGroup(string Ag, string Gr)
        {
            // The result is whatever GetBoolean reports for this row lookup. The first argument is
            // matched to AGID and the second to Agent.
            return Functions.GetBoolean("SELECT ID FROM AgentGroups WHERE AGID ='" + EscapeSqlText(Ag) + "' AND Agent ='" + EscapeSqlText(Gr) + "'");
        }
        public static string GroupMainAccount(string Grp)
        {
            return Functions.GetString("SELECT Account FROM AgentGroups WHERE ID ='" + EscapeSqlText(Grp) + "'", DataAccessingType.NonView);
        }
        public static StringDateAndDouble GetAccountLastPayment(string AcID)
        {
            StringDateAndDouble SDD = new StringDateAndDouble();
            // Picks the newest bond where the account is on either side. Ties on Date are broken
            // by RealDate, then Serial.
            TBReader TBR = Functions.GetTBReader("SELECT Date,Amount,ID,AgentsPrice,Currency FROM Bonds WHERE Debtor ='" + EscapeSqlText(AcID) + "' OR Creditor ='" + EscapeSqlText(AcID) + "' ORDER BY Date DESC, RealDate DESC, Serial DESC");
            if (TBR.Read())
            {
                SDD.Date = TBR.GetDate("Date");
                SDD.Double = TBR.GetDouble("Amount");
                SDD.Text = TBR.GetString("ID");
            }
            // With no matching bond, the default-constructed StringDateAndDouble is returned
            // unchanged.
            return SDD;
        }
        public static TBReader GetDynamicBonds(int BType)
        {
            // The description column gets an S or D suffix depending on whether the second program
            // language is active.
            string CommandText = "SELECT Reference,DateString AS Date,Debtor,Creditor,Describes" + (ProgramLanguage.IsSecondLang ? "S" : "D") + ",Amount,Balance,Check,BType,Not,MstCur FROM Bonds";
            // A BType of -1 or less leaves out the filter and returns bonds of all types.
            if (BType > -1) CommandText += " WHERE BType = " + BType;
            CommandText += " ORDER BY RealDate,Date,Serial";
            return Functions.GetTBReader(CommandText);
        }
        public static TBReader GetBills()
        {
            return GetBills("");
        }
        public static TBReader GetBills(string Db)
        {
            // A non-empty database name becomes a qualifier prefix, so "X" gives "X.BillsView".
            if (!Functions.NoText(Db)) Db += ".";
            string str = "SELECT " + DatabaseTables.BillHeaderFlds + " FROM " + Db + "BillsView ORDER BY Gd,ID";
            if (!Statics.IsAdminGroup)
            {
                // Non-admin users only see bills whose BranchID is a child of a child of the
                // branch named as Center of the current group. The group ID is put in unquoted,
                // and this query has no ORDER BY.
                str = "SELECT " + DatabaseTables.BillHeaderFlds + " FROM " + Db + "BillsView WHERE BranchID IN (SELECT CID FROM Branchs WHERE PID IN (SELECT CID FROM Branchs WHERE ID IN (SELECT Center FROM AgentGroups WHERE ID = " + Statics.CurrentGroup + ")))";
            }
            return Functions.GetTBReader(str, DataAccessingType.NonView);
        }
        public static TBReader GetOperationsBills() {
            string CommandText = "SELECT " + DatabaseTables.BillOperationsHeaderFlds + " FROM BillOperationsView";
                return Functions.GetTBReader(CommandText,DataAccessingType.NonView);
        }
        public static bool IsMainAccount(string AcID)
        {
            // Counts as a main account when LvlOneItem is positive; a missing row gives false if
            // GetNumber returns zero.
            return Functions.GetNumber("SELECT LvlOneItem FROM AccountCategories WHERE ID ='" + EscapeSqlText(AcID) + "'") > 0;
        }
        public static double ItemUnitVactor(string Itm, byte Unt)
        {
            // Units 0 and 1 always give a factor of 1 without a query. Example: unit 2 with Kllo
            // 12 returns 12.
            if (Unt > 1)
                return (double)Functions.GetNumber("SELECT Kllo FROM ItemUnits WHERE Unit = " + Unt + " AND Item ='" + EscapeSqlText(Itm) + "'");
            else
                return 1;
        }
        public static string POSItemsSource(string POSID)
        {
            // Builds SQL text for a caller to run; it is not executed here. It keeps the invoice
            // lines whose ID is not yet a POSItem on any item with the chosen Center.
            string Src = "SELECT ID,Item,Unit,Count,Balance FROM POSInvoiceItems WHERE PID ='" + EscapeSqlText(POSID) + "' AND ID NOT IN (SELECT POSItem FROM Items WHERE Center =";
            double STID = Functions.GetNumber("SELECT StoreItemsTransfer FROM POSInvoices WHERE ID ='" + EscapeSqlText(POSID) + "'", DataAccessingType.NonView);
            // The Center value is the invoice's StoreItemsTransfer, written with invariant culture
            // so that a decimal point, not a local separator, ends up in the SQL.
            return Src + STID.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endregion
        #region get tables
        /// <summary>
        /// The short overloads fill in an empty item, which means no item filter, and AllLoad =
        /// true.
        /// </summary>
        public static DataTable PricesTable()
        {
            return PricesTable("", true);
        }
        public static DataTable PricesTable(string ForItem)
        {
            return PricesTable(ForItem, true);
        }
        public static DataTable PricesTable(bool AllLoad)
        {
            return PricesTable("", AllLoad);
        }
        public static PriceType GetPriceType(string ColName)
        {
            // Exact, case-sensitive column names. Any other name, including a differently cased
            // one, gives PriceType.None.
            switch (ColName)
            {
                case "SavedCostPrice": return PriceType.SavedCostPrice;
                case "AgentPrice": return PriceType.AgentPrice;
                case "WholePrice": return PriceType.WholePrice;
                case "StanderCost": return PriceType.StanderCost;
                case "CostAverage": return PriceType.CostAverage;
                case "Price5": return PriceType.Price5;
                case "Price6": return PriceType.Price6;
                case "Price7": return PriceType.Price7;
                case "LastPurchasePrice": return PriceType.LastPurchasePrice;
                case "FIFO": return PriceType.FIFO;
                case "CostByDate": return PriceType.CostByDate;
                case "EndUserPrice": return PriceType.EndUserPrice;
                default: return PriceType.None;
            }
        }
        public static DataTable PricesTable(string ForItem, bool AllLoad)
        {
            string ItmFltr = "";
            // When AllLoad is false, a fixed ID condition is added. "WHERE 1 = 1" lets this
            // optional piece start with AND.
            if (!AllLoad) ItmFltr = " AND ID = -788.1313";
            // ItemsPrices takes three arguments: the admin flag as 1 or 0, the current group, and
            // the item. Only an item string longer than five characters is passed quoted; shorter
            // ones, including empty, become NULL.
            return Functions.GetTable(string.Concat(new object[]
            {
                "SELECT ID, Orgnl, Price1, Amount, Flag, Item AS I, Center AS K FROM ItemsPrices(",
                Convert.ToByte(Statics.IsAdminGroup),
                ", ",
                Statics.CurrentGroup,
                ", ",
                ForItem.Length > 5 ? "'" + EscapeSqlText(ForItem) + "'" : "NULL",
                ") WHERE 1 = 1",
                ItmFltr,
                " ORDER BY Item, Center, ID"
            }), DataAccessingType.SQLReader);
        }
        public static string BondRelatedBond(string Bnd)
        {
            return Functions.GetString("SELECT RelatedBond FROM Bonds WHERE ID ='" + EscapeSqlText(Bnd) + "'", DataAccessingType.NonView);
        }
        public static int GetDatabaseVersion()
        {
            // Reads the highest Ver from the master database and keeps the integer part before the
            // first dot. Example: "11.0.2100" gives 11 and returns 2012. Any major number not
            // listed returns 2016.
            string Vr = Functions.GetString("SELECT MAX(Ver) FROM Version;", DataAccessingType.MasterDB);
            int VrInt = (int)EnCoding.Val(Vr.Split('.')[0]);
            switch (VrInt)
            {
                case 8: return 2000;
                case 9: return 2005;
                case 10: return 2008;
                case 11: return 2012;
                case 12: return 2014;
                default: return 2016;
            }
        }
        #endregion

        #region functions
        public static DateLength GetDateLendg(string CID)
        {
            DateLength DL = new DateLength();
            // An empty CID skips the query. Both that case and a missing row give Count 0 with
            // DateType.Day.
            if (CID.Length > 0)
            {
                TBReader TBR = Functions.GetTBReader("SELECT Length,DateType FROM DateLength WHERE CID ='" + EscapeSqlText(CID) + "'", DataAccessingType.NonView);
                if (TBR.Read())
                {
                DL.Count = Functions.CInt(TBR["Length"]);
                // The stored number is cast straight to DateType, so values are taken as enum
                // ordinals.
                DL.DateType = (DateType)Functions.CInt(TBR["DateType"]);
                return DL;
                }
            }
            DL.Count = 0;
            DL.DateType = DateType.Day;
            return DL;
        }

        public static double MaxAllowAgentDiscount(string AgID)
        {
            return Functions.GetNumber("SELECT MaxAllowDiscount FROM AgentGroups WHERE ID ='" + EscapeSqlText(AgID) + "'");
        }

        public static double AgentItemsDiscount(string AgID)
        {
            return Functions.GetNumber("SELECT ItemsDiscount FROM AgentGroups WHERE ID ='" + EscapeSqlText(AgID) + "'");
        }

        public static bool SingleBondIsPayment(string Bnd)
        {
            // Only a positive PaymentMode marks the bond type as a payment.
            return Functions.GetNumber("SELECT PaymentMode FROM BondTypes WHERE ID ='" + EscapeSqlText(Bnd) + "'", DataAccessingType.NonView) > 0;
        }

        public static int NotePaperIsSingleMode(string NtPaperGd)
        {
            // Returns SingleMode truncated to int, so a caller can tell values apart rather than
            // just true or false.
            return (int)Functions.GetNumber("SELECT SingleMode FROM NotePapers WHERE ID ='" + EscapeSqlText(NtPaperGd) + "'", DataAccessingType.NonView);
        }
        #endregion

        #region commands
        public static string ItemStatementName(string Itm)
        {
            return Functions.GetString("SELECT Statement FROM Items WHERE ID ='" + EscapeSqlText(Itm) + "'");
        }
        #endregion
        public static string AgentsGroupAccount(string GrpID)
        {
            return Functions.GetString("SELECT Account FROM AgentGroups WHERE ID ='" + EscapeSqlText(GrpID) + "'", DataAccessingType.NonView);
        }

        private static string EscapeSqlText(string Value)
        {
            // Doubles each single quote so the value stays inside a '...' SQL literal; for example
            // it's becomes it''s. Null passes through as null.
            return Value == null ? null : Value.Replace("'", "''");
        }
    }
    
}
