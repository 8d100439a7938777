/*
 * Builds the lookup lists and permission-filtered queries that forms use for language handling,
 * card types and user-visible bills, bonds and transactions. The language-exception helpers all
 * start from GetDatabaseLanguageExceptions, which takes a list from
 * DatabaseProperties.GeneralProperties or reads the DatabaseLanguageException table. The user
 * queries return TBReader results, and for non-admin groups most of them filter rows against a
 * PermissionsCommandView for Statics.CurrentGroup. The account-date helpers first turn the account
 * text into an invariant numeric literal before putting it into SQL, and return 0 when there is no
 * usable value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        /// <summary>
        /// Returns translated label and control-name pairs for the given card type. ItemsGroups
        /// gives three pairs, Items five, and EntryBills and AllBills share the same two. Any other
        /// type falls through the switch and returns an empty list, never null.
        /// </summary>
        public static List<StringAndObject> GetForceLatin(ICardType Tp)
        {
            List<StringAndObject> rslt = new List<StringAndObject>();
            switch (Tp)
            {
                case ICardType.ItemsGroups:
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(69545), "cmbGroup"));
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(15816), "cmbFather"));
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(22493), "txtCODE"));
                    break;
                case ICardType.Items:
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(69545), "cmbGroup"));
                    // These two labels are looked up by a string key instead of a numeric term id,
                    // so they go through the other Term overload.
                    rslt.Add(new StringAndObject(ProgramLanguage.Term("cmbGroup2"), "cmbGroup2"));
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(11693), "cmbGroup3"));
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(22493), "txtCODE"));
                    rslt.Add(new StringAndObject(ProgramLanguage.Term("txtCODE2"), "txtCODE2"));
                    break;
                case ICardType.EntryBills:
                case ICardType.AllBills:
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(32045), "txtNO"));
                    rslt.Add(new StringAndObject(ProgramLanguage.Term(5300), "chkJustScalable"));
                    break;
            }
            return rslt;
        }
        /// <summary>
        /// Uses the list stored under "DatabaseLanguageException" when that entry is a
        /// List&lt;TowStringsAndInt&gt;. When it is missing or of another type, only visible rows
        /// are read from the table, and this happens on every call.
        /// </summary>
        public static List<TowStringsAndInt> GetDatabaseLanguageExceptions()
        {
            {
                object ret = DatabaseProperties.GeneralProperties["DatabaseLanguageException"];
                if (ret is List<TowStringsAndInt>) return (List<TowStringsAndInt>)ret;
                List<TowStringsAndInt> rslt = new List<TowStringsAndInt>();
                TBReader t = Functions.GetTBReader("SELECT * FROM [DatabaseLanguageException] WHERE [Vis] = 1", DataAccessingType.PropertiesRead);
                while (t.Read())
                {
                    TowStringsAndInt tosi = new TowStringsAndInt(t.GetString("Value1"), t.GetString("Value2"), t.GetInt("Vlu"));
                    // A stored number of 0 means the row gives no card type, so the number is
                    // taken from GetSourceType of the row's source name. The ICardType overload of
                    // GetLangExeptionsFields can then still match the row.
                    if (tosi.Number == 0) tosi.Number = (int)GetSourceType(tosi.Value1);
                    rslt.Add(tosi);
                }
                return rslt;
            }
        }
        /// <summary>
        /// Matches on source name without regard to case, because both sides are lowercased. For
        /// example, "TblBillSpec" becomes "tblbills" and matches a row whose Value1 is "TBLBills".
        /// A null Src throws at ToLower.
        /// </summary>
        public static List<string> GetLangExeptionsFields(string Src)
        {
            Src = Src.ToLower();
            // Bill-spec sources share the exceptions defined for bills, so the name is mapped
            // before comparing.
            if (Src == "tblbillspec") Src = "tblbills";
            List<string> rslt = new List<string>();
            foreach (TowStringsAndInt ar in GetDatabaseLanguageExceptions())
            {
                if (Src == ar.Value1.ToLower()) rslt.Add(ar.Value2);
            }
            return rslt;
        }
        /// <summary>
        /// Compares the enum's integer value with each row's Number, including numbers filled in by
        /// GetSourceType. Duplicate rows add duplicate field names.
        /// </summary>
        public static List<string> GetLangExeptionsFields(ICardType Tp)
        {
            List<string> rslt = new List<string>();
            foreach (TowStringsAndInt ar in GetDatabaseLanguageExceptions())
            {
                if ((int)Tp == ar.Number) rslt.Add(ar.Value2);
            }
            return rslt;
        }
        /// <summary>
        /// Insertion order is the display order, so ids are not ascending. Entry -5 is always last
        /// unless WithCustom appends -6 after it.
        /// </summary>
        public static List<IntAndString> CardTypes(bool WithCustom)
        {

            List<IntAndString> rslt = new List<IntAndString>();
            rslt.Add(new IntAndString(0, Translator.Term(87880)));
            rslt.Add(new IntAndString(1, Translator.Term(91588)));
            rslt.Add(new IntAndString(2, Translator.Term(93146)));
            rslt.Add(new IntAndString(3, Translator.Term(14200)));
            rslt.Add(new IntAndString(4, Translator.Term(44064)));
            rslt.Add(new IntAndString(6, Translator.Term(94056)));
            rslt.Add(new IntAndString(7, Translator.Term(14176)));
            rslt.Add(new IntAndString(8, Translator.Term(14226)));
            rslt.Add(new IntAndString(9, Translator.Term(14254)));
            rslt.Add(new IntAndString(18, Translator.Term(12612)));
            rslt.Add(new IntAndString(10, Translator.Term(94574)));
            rslt.Add(new IntAndString(11, Translator.Term(9826)));
            rslt.Add(new IntAndString(16, Translator.Term(24050)));
            rslt.Add(new IntAndString(26, Translator.Term(24970)));
            rslt.Add(new IntAndString(56, Translator.Term(7284)));
            rslt.Add(new IntAndString(21, Translator.Term(21520)));
            rslt.Add(new IntAndString(83, Translator.Term(67632)));
            rslt.Add(new IntAndString(40, Translator.Term(20232)));
            rslt.Add(new IntAndString(13, Translator.Term(12624)));
            rslt.Add(new IntAndString(34, Translator.Term(62948)));
            rslt.Add(new IntAndString(35, Translator.Term(21286)));
            rslt.Add(new IntAndString(51, Translator.Term(19760)));
            rslt.Add(new IntAndString(46, Translator.Term(21192)));
            rslt.Add(new IntAndString(50, Translator.Term(19834)));
            rslt.Add(new IntAndString(58, Translator.Term(58762)));
            rslt.Add(new IntAndString(20, Translator.Term(18436)));
            rslt.Add(new IntAndString(76, Translator.Term(18436) + "*" + Translator.Term(14460) + "_"));
            rslt.Add(new IntAndString(45, Translator.Term(55074)));
            rslt.Add(new IntAndString(72, Translator.Term(12032)));
            rslt.Add(new IntAndString(23, Translator.Term(51392)));
            rslt.Add(new IntAndString(59, Translator.Term(12700)));
            rslt.Add(new IntAndString(24, Translator.Term(14262)));
            rslt.Add(new IntAndString(19, Translator.Term(14158)));
            rslt.Add(new IntAndString(29, Translator.Term(14230)));
            rslt.Add(new IntAndString(71, Translator.Term(22710)));
            rslt.Add(new IntAndString(43, Translator.Term(71684)));
            rslt.Add(new IntAndString(54, Translator.Term(59006) + "]"));
            rslt.Add(new IntAndString(80, Translator.Term(59178) + "]"));
            rslt.Add(new IntAndString(84, Translator.Term(59760) + "]"));
            rslt.Add(new IntAndString(53, Translator.Term(59090) + "]"));
            rslt.Add(new IntAndString(78, Translator.Term(71536)));
            rslt.Add(new IntAndString(-5, Translator.Term(71600)));
            if (WithCustom)
            {
                rslt.Add(new IntAndString(-6, Translator.Term(31764)));
            }
            return rslt;
        }







        /// <summary>
        /// Ignores Cm and every permission. It returns all non-cancelled bills with display aliases
        /// for the column headers.
        /// </summary>
        public static TBReader UserOperationBillToShow(PermissionsCommand Cm)
        {
            return Functions.GetTBReader("SELECT (Tblbills.Num) AS [Bill Number],[tblbills].[ReferenceBillNum] AS [2],[tblbills].[Dat] AS [3],[tblbills].[BillNamenew],[tblbills].[Fk_tblUser] AS [Entry User],[tblbills].[ModificationUser] AS [Modify User] FROM [tblbills] WHERE [tblbills].[Cancel]=0", DataAccessingType.SystemRead);
        }
        /// <summary>
        /// Both columns are read by position as strings, so the SELECT column order must stay
        /// Serial and then NAME.
        /// </summary>
        public static List<TowStringsValue> UserAttendanceTypes()
        {
            List<TowStringsValue> rslt = new List<TowStringsValue>();
            TBReader t = Functions.GetTBReader("SELECT [Serial], [NAME] FROM [TblAttendanceType]", DataAccessingType.SystemRead);
            while (t.Read()) rslt.Add(new TowStringsValue(t.GetString(0), t.GetString(1)));
            return rslt;
        }
        /// <summary>
        /// Admin groups see every bond. Other groups see only bonds whose RowID appears in the
        /// Bonds permission view for the current group with a non-zero Cm.
        /// </summary>
        public static TBReader UserBonds()
        {
            if (IsAdminGroup)
            {
                return Functions.GetTBReader("SELECT [RowID],[Num],[BondName] FROM [TblBonds]", DataAccessingType.SystemRead);
            }
            return Functions.GetTBReader("SELECT [RowID],[Num],[BondName] FROM [TblBonds] WHERE [RowID] IN (SELECT [BondSerial] FROM [PermissionsCommandView_" + GroupOperations.GetViewName(IPermissionsType.Bonds) + "] WHERE [GroupSerial] = " + Statics.CurrentGroup + " AND [Cm] <> 0)", DataAccessingType.SystemRead);
        }
        /// <summary>
        /// Changes the reader returned by UserBills in place, using a hand-managed index so rows
        /// can be removed while walking.
        /// </summary>
        public static TBReader UserBillsToShow(PermissionsCommand Cm)
        {
            TBReader b = UserBills(Cm);
            int i = 0;
            while (i < b.Count)
            {
                switch (Functions.CInt(b.Rows[i]["BillType"]))
                {
                    // Type 8 rows take their Num and BillNamenew from the TblLoanStates row whose
                    // users column equals the bill's Num. If no such row exists, the bill row is
                    // left as it is.
                    case 8:
                        TBReader r = Functions.GetTBReader("SELECT [Num],[TowStringsAndIntbT],[ColorOBJCT] FROM [TblLoanStates] WHERE [users]=" + Functions.CString(b.Rows[i]["Num"]), DataAccessingType.SystemRead);
                        if (r.Read())
                        {
                            b.Rows[i]["Num"] = r["TowStringsAndIntbT"];
                            b.Rows[i]["BillNamenew"] = r["ColorOBJCT"];
                        }
                        i++;
                        break;
                    case 9:
                        // The index is not advanced here, because RemoveAt moves the next row into
                        // position i. For example, bill types [9, 9, 1] become [9, 1] and then
                        // [1], both at i = 0. The loop then steps past the last row and stops.
                        b.Rows.RemoveAt(i);
                        break;
                    default:
                        i++;
                        break;
                }
            }
            return b;
        }
        public static TBReader UserTransactions(PermissionsCommand Cm)
        {
            if (Statics.IsAdminGroup)
                return Functions.GetTBReader("SELECT [RowID],[ColExStr],[TransDate],[TransRefNo],[TransGroup],[HappeningType] FROM [Transactions] WHERE [Vis]=1", DataAccessingType.SystemRead);
            else
                return Functions.GetTBReader("SELECT [RowID],[ColExStr],[TransDate],[TransRefNo],[TransGroup],[HappeningType] FROM [Transactions] WHERE [Vis]=1", DataAccessingType.SystemRead);
        }
        /// <summary>
        /// Non-admin groups only get bill types listed for their group in
        /// PermissionsCommandView_Bills with a non-zero Cm. Cancelled bills are excluded for
        /// everyone.
        /// </summary>
        public static TBReader UserBills(PermissionsCommand Cm)
        {
            if (Statics.IsAdminGroup)
                return Functions.GetTBReader("SELECT [RowID],[AccNum],[Num],[ReferenceBillNum],[Dat],[BillNamenew],[Fk_tblUser],0 AS [datkngmj],[BillType] FROM [TblBills] WHERE [Cancel] = 0", DataAccessingType.SystemRead);
            else
            {
                return Functions.GetTBReader("SELECT [RowID],[AccNum],[Num],[ReferenceBillNum],[Dat],[BillNamenew],[Fk_tblUser],0 AS [datkngmj],[BillType] FROM [TblBills] WHERE [Cancel] = 0 AND [BillType] IN (SELECT [BillType] FROM [PermissionsCommandView_Bills] WHERE [GroupSerial] = " + Statics.CurrentGroup + " AND [Cm] <> 0)", DataAccessingType.SystemRead);
            }
        }
        /// <summary>
        /// Admin groups always pass. Otherwise the current user's level for the card type must be
        /// at least the card's own level, and equal levels are allowed.
        /// </summary>
        public static bool AllowShowCardBalance(ICardType CTp, string CardID)
        {
            if (Statics.IsAdminGroup) return true;
            return CardShowBalanceCurrentUserLevel(CTp) >= CardShowBalanceLevel(CTp, CardID);
        }
        public static bool AllowShowReportPrices()
        {
            if (IsAdminGroup) return true;
            // Prices are shown only when the group's visible GroupReportPrices row has a
            // ShowReportPrices value above zero.
            return Functions.GetNumber("SELECT [ShowReportPrices] FROM [GroupReportPrices] WHERE [GroupSerial] = " + Statics.CurrentGroup + " AND [Vis]=1", DataAccessingType.PermissionsRead) > 0;
        }
        /// <summary>
        /// Gives back the account as a canonical invariant-culture decimal string, or null, so the
        /// SQL text holds only a plain number. Whitespace, a sign and a decimal point are accepted,
        /// but thousands separators and exponents are not. For example, " 1203 " gives "1203",
        /// "-5.50" keeps its scale as "-5.50", and "12,03" gives null.
        /// </summary>
        private static string AccountNumberLiteral(string Account)
        {
            decimal n;
            if (Account == null || !decimal.TryParse(Account, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out n)) return null;
            return n.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns the date value of the day after the last reconciliation. It returns 0 when the
        /// account does not parse or no date is stored, so callers can treat 0 as "no limit".
        /// </summary>
        public static double AccountLastReconciliationDate(string Account)
        {
            string acc = AccountNumberLiteral(Account);
            if (acc == null) return 0;
            object o = Functions.GetObject("SELECT [LastReconcileDate] FROM [Accounttree] WHERE [VisType] = 1 AND [AccNum] = " + acc, DataAccessingType.AccountsRead);
            if (!Functions.NoText(o)) return Functions.GetDateValue(Functions.CDate(o)) + 1;
            return 0;
        }
        /// <summary>
        /// Same "day after" rule as the reconciliation date, but for the closing date. ReadUnPosted
        /// picks the posted or unposted closing row, and it is turned into 1 or 0 by
        /// Convert.ToByte.
        /// </summary>
        public static double AccountLastCloseDate(string Account, bool ReadUnPosted)
        {
            string acc = AccountNumberLiteral(Account);
            if (acc == null) return 0;
            object o = Functions.GetObject("SELECT [MaxClosingDate] FROM [AccountTree] WHERE [VisType] = 1 AND [AccNum] = " + acc + " AND [UnPosted] = " + Convert.ToByte(ReadUnPosted) + " AND [Cancel] = 0", DataAccessingType.AccountsRead);
            // Here the result is checked with NoNumber, not NoText as in
            // AccountLastReconciliationDate.
            if (!Functions.NoNumber(o)) return Functions.GetDateValue(Functions.CDate(o)) + 1;
            return 0;
        }
    }
}
