/*
 * Maps card types to the database tables, search settings and extra SQL fragments that card
 * searches use, and resolves typed text or barcodes into card keys and display values. Card-type
 * lookups go in two directions: from a type to a numeric table index and a "C"-prefixed table
 * name, and from an index back to one representative type. The search helpers send text through
 * XtrSearchClass, which returns UKey values, and they turn a key back into readable text through
 * cached reads. The barcode helpers split a trailing quantity off scanned text and cut a barcode
 * into named fields using layout rows stored in the database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.SqlClient;
using Dalratra.Properties;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;


namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        static RegSrKey registrationKey;
        static x64EnterClass cachedDataHolder;
        static Database.GroupStaticOperations groupOperations;
        static List<TowStringsAndInt> languageExceptionList = new List<TowStringsAndInt>();
        static List<StringIntObject> intPairs = new List<StringIntObject>();
        public static double TempNumber = 0;
        /// <summary>
        /// Address cards open in tree search; every other type, including None, gets the normal
        /// search.
        /// </summary>
        public static SearchType GetDefultSearchType(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.AddressesCards:
                    return SearchType.Tree;
                default:
                    return SearchType.Normal;
            }
        }
        /// <summary>
        /// Swaps a hierarchical card type for its "Normal" variant when the matching general
        /// database property is set, for example Stores becomes StoresNormal when "StoreNormal" is
        /// true. If the flag is false, or the type has no variant, the type comes back unchanged.
        /// </summary>
        public static ICardType GetCardTypeByDBProperties(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.CostCenters:
                    if (DatabaseProperties.GeneralProperties.GetBoolean("CostCenterNormal")) return ICardType.CostCentersNormal;
                    break;
                case ICardType.Projects:
                    if (DatabaseProperties.GeneralProperties.GetBoolean("PrjctNormal")) return ICardType.ProjectsNormal;
                    break;
                case ICardType.Branches:
                    if (DatabaseProperties.GeneralProperties.GetBoolean("BrnchNormal")) return ICardType.BranchesNormal;
                    break;
                case ICardType.Stores:
                    if (DatabaseProperties.GeneralProperties.GetBoolean("StoreNormal")) return ICardType.StoresNormal;
                    break;
            }
            return Tp;
        }
        /// <summary>
        /// Returns a WHERE fragment that narrows the search; only Items gets one ("Type=0").
        /// Callers must treat the empty string as having no condition.
        /// </summary>
        public static string GetSearchExtraCondition(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.Items: return "Type=0";
            }
            return "";
        }
        /// <summary>
        /// Builds the table name from the index padded to four digits, so Items (7) gives "C0007"
        /// and Branches (50) gives "C0050". A type with no index gets -1, which formats as
        /// "C-0001"; only None is caught first and returns an empty name.
        /// </summary>
        public static string GetCardSourceTable(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.None:
                    return "";
            }
            string Rt = "C" + GetCardSourceTableNumber(Tp).ToString("0000");
            return Rt;
        }
        /// <summary>
        /// Maps a stored index back to one card type. Several types share an index in
        /// GetCardSourceTableNumber, so the round trip is not exact: 8 always returns Stores, never
        /// StoresNormal, and 14 returns HRAddition_Deduction even though all HR types use 14. Any
        /// unlisted index gives None.
        /// </summary>
        public static ICardType GetTypeBySourceIndex(int Tp)
        {
            switch (Tp)
            {
                case 1: return ICardType.Currency;
                case 2: return ICardType.ClosingAccounts;
                case 4: return ICardType.AllAccounts;
                case 5: return ICardType.CostCenters;
                case 6: return ICardType.ItemsGroups;
                case 7: return ICardType.Items;
                case 8: return ICardType.Stores;
                case 9: return ICardType.NormalBonds;
                case 10: return ICardType.EntryBonds;
                case 13: return ICardType.Users;
                case 14: return ICardType.HRAddition_Deduction;
                case 15: return ICardType.AgentsGroups;
                case 16: return ICardType.AllAgents;
                case 20: return ICardType.BillsTypes;
                case 22: return ICardType.EntryBills;
                case 27: return ICardType.InventoryAdjustment;
                case 30: return ICardType.AddressesCards;
                case 42: return ICardType.UsersGroups;
                case 49: return ICardType.Projects;
                case 50: return ICardType.Branches;
                case 81: return ICardType.Category;
                case 85: return ICardType.ArchiveCards;
                case 128: return ICardType.VariableUnits;
                case 122: return ICardType.OptionCard;
                default: return ICardType.None;
            }
        }
        /// <summary>
        /// Variants of the same card family share one table index, as the Stores, CostCenters,
        /// Branches and Projects groups show. Some unrelated types also share one: StockTransfer
        /// uses 22 like the bills, and AllOperationsBills uses 27 like InventoryAdjustment.
        /// Unmapped types return -1.
        /// </summary>
        public static int GetCardSourceTableNumber(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.AddressesCards:
                    return 30;
                case ICardType.AllAdministrationCards:
                    return 14;
                case ICardType.Entries:
                    return 11;
                case ICardType.VariableUnits:
                    return 128;
                case ICardType.HRPermanenceCards:
                case ICardType.HRAddition_Deduction:
                case ICardType.HRContracts:
                case ICardType.HRGeneral_Vacation:
                case ICardType.HRVacation_Types:
                    return 14;
                case ICardType.SalarySlipTypes:
                    return 119;
                case ICardType.ArchiveCards:
                    return 85;
                case ICardType.Currency:
                    return 1;
                case ICardType.ClosingAccounts:
                    return 2;
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                case ICardType.StoresNoPermissions:
                    return 8;
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                case ICardType.CostCentersNoPermissions:
                    return 5;
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                case ICardType.BranchesNoPermissions:
                    return 50;
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                case ICardType.ProjectsNoPermissions:
                    return 49;
                case ICardType.AgentsGroups:
                    return 15;
                case ICardType.ItemsGroups:
                    return 6;
                case ICardType.Items:
                    return 7;
                case ICardType.AgentsCards:
                case ICardType.AllAgents:
                case ICardType.AgentsNoPermissions:
                    return 16;
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                case ICardType.AccountsNoPermissions:
                    return 4;
                case ICardType.EntryBonds:
                    return 10;
                case ICardType.NormalBills:
                case ICardType.EntryBills:
                case ICardType.AllBills:
                    return 22;
                case ICardType.NormalBonds:
                case ICardType.NotePapers:
                    return 9;
                case ICardType.Category:
                    return 81;
                case ICardType.BillsTypes:
                    return 20;
                case ICardType.DialogWindow:
                    return 33;
                case ICardType.Users:
                    return 13;
                case ICardType.UsersGroups:
                    return 42;
                case ICardType.OptionCard:
                    return 122;
                case ICardType.InventoryAdjustment:
                    return 27;
                case ICardType.StockTransfer:
                    return 22;
                case ICardType.CreditCards:
                    return 25;
                case ICardType.DynamicAccounts:
                    return 75;
                case ICardType.AllOperationsBills:
                    return 27;
                case ICardType.FastTemplate:
                    return 150;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// The input is uppercased before matching, so "c0020" and "C0020" both give 28 and "C0038"
        /// gives 38. Every other value, including any spelling of "Crd0004", falls through to 23.
        /// </summary>
        public static int GetSourceTableIndex(string Src)
        {
            switch (Src.ToUpper())
            {
                case "c0020":
                case "C0020": return 28;
                case "Crd0004": return 23;
                case "C0038": return 38;
            }
            return 23;
        }
        /// <summary>
        /// Returns text that starts with a comma so it can be appended straight after a search's
        /// select list. Each extra column is a quoted constant aliased to the same name, so it
        /// carries its own label rather than a table value. For EntryBills, four of the labels come
        /// from ProgramLanguage.Term.
        /// </summary>
        public static string SearchExtraCols(ICardType CrdTp)
        {
            switch (CrdTp)
            {
                case ICardType.AgentsCards:
                    return ", 'FLAG1' AS FLAG1";
                case ICardType.ItemUnits:
                    return ", 'ItmUKey' AS ItmUKey";
                case ICardType.Items:
                    return ", 'ItemBar1' AS ItemBar1, 'ItemBar2' AS ItemBar2";
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    return ", 'FLAG1' AS FLAG1";
                case ICardType.EntryBonds:
                    return ", 'BondNum' AS BondNum";
                case ICardType.EntryBills:
                    return ", 'Bill_Num' AS Bill_Num, '" + ProgramLanguage.Term("مبيـعات") + "' AS sales, 'Acc_Ac' AS Acc_Ac, '" + ProgramLanguage.Term("مشتريات") + "' AS purchase, 'Acc_Cont' AS Acc_Cont, '" + ProgramLanguage.Term("مستودعات") + "' AS stores, 'StrKey' AS StrKey, '" + ProgramLanguage.Term("أخرى") + "' AS others";
            }
            return "";
        }

        /// <summary>
        /// Reads a quantity suffix from scanned text. The text must be longer than 7 characters,
        /// and its first '*' must come after index 0 and within the last four characters. For
        /// example, in "ABCDEFG*123" (length 11), '*' is at 7, which is greater than 11-5=6, so the
        /// last seven characters, "EFG*123", go to EnCoding.Val. Any other shape returns 0.
        /// </summary>
        public static double BarcodeQTY(string EntredTXT)
        {
            if (EntredTXT.Length > 7)
            {
                int pos = EntredTXT.IndexOf("*");
                if (pos > 0)
                {
                    if (pos > (EntredTXT.Length - 5))
                    {
                        return EnCoding.Val(EntredTXT.Substring( EntredTXT.Length - 7 ,  7 ));
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Strips the same seven trailing characters that BarcodeQTY parsed, but only when it found
        /// a positive quantity; otherwise the text is returned whole.
        /// </summary>
        public static string GetBarcode(string EnTxt)
        {
            if (BarcodeQTY(EnTxt) > 0) return EnTxt.Substring(0, EnTxt.Length - 7);
            else return EnTxt;
        }
        /// <summary>
        /// When no barcode layout key is given, it is looked up from the item's F0042 row. If there
        /// is still none, the result is null.
        /// </summary>
        public static yDataTable GetBarcodeInfos(string Im, string brc, string code)
        {
            if (Functions.NoText(brc)) brc = Functions.GetString("SELECT BarCode FROM F0042 WHERE ItmUKey='" + EscapeSqlText(Im) + "'", DataAccessingType.Oledb);
            if (Functions.NoText(brc)) return null; else
            {
                yDataTable Rtrn = new yDataTable();
                // Each S1042 row describes one field of the layout: the target column name
                // (fValObject), a 1-based start and a length.
                TBReader R = Functions.GetTBReader("SELECT * FROM S1042 LEFT OUTER JOIN S1005 ON S1042.EntryKey=S1005.UKey WHERE BarCode='" + EscapeSqlText(brc) + "';", DataAccessingType.SqlClient);
                int Stt = 0, Len = 0;
                string obj; int I = -1;
                while (R.Read())
                {
                    // The table gets a single row, added on the first layout record, and every
                    // field writes into it. If the layout has no records, the table is returned
                    // with no rows.
                    if (I < 0) { Rtrn.AddRow(); I++; }
                    obj = R.GetString("fValObject");
                    Stt = R.GetInt("fStart"); Len = R.GetInt("fLenth");
                    // A slice is taken only when it fits inside the code. For example, fStart=3
                    // and fLenth=4 on "1234567890" passes 3+4-1=6<=10 and gives "3456".
                    // Out-of-range fields are skipped and their columns are left unset.
                    if (Stt > 0 && Len > 0 && (Stt + Len - 1) <= code.Length)
                    {
                        string scod = code.Substring(Stt - 1, Len);
                        switch (obj.ToUpper())
                        {
                            // A "C0038" field is parsed as a date using the fFormat stored for
                            // this barcode in F1005. If no format is stored, the column stays
                            // unset.
                            case "C0038":
                                string frm = Functions.GetString("SELECT fFormat FROM F1005 WHERE UKey='" + EscapeSqlText(brc) + "'", DataAccessingType.SqlClient);
                                if (!Functions.NoText(frm)) Rtrn[I, obj] = Functions.GetDateFromFormatText(scod, frm);
                                break;
                            default: Rtrn[I, obj] = scod; break;
                        }
                    }
                }
                return Rtrn;
            }
        }

        public static string GetRandomSearch(string Txt, string StyleName,
         ICardType Ctp, bool AnyWay, CustomSecurityFilter cSecrity)
        {
            return GetRandomSearch(Txt, StyleName, Ctp, AnyWay, "", cSecrity);
        }
        /// <summary>
        /// Returns only the first key from GetRandomSearchList, or an empty string when nothing was
        /// found.
        /// </summary>
        public static string GetRandomSearch(string Txt, string StyleName,
         ICardType Ctp, bool AnyWay, string ExCndt, CustomSecurityFilter cSecrity)
        {
            string[] Result = GetRandomSearchList(Txt, StyleName, Ctp, AnyWay, ExCndt, cSecrity);
            if (Result.Length > 0) return Result[0];
            else return "";
        }
        public static string[] GetRandomSearchList(string Txt, string StyleName,
         ICardType Ctp, bool AnyWay, CustomSecurityFilter cSecrity)
        {
            return GetRandomSearchList(Txt, StyleName, Ctp, AnyWay, "", cSecrity);
        }
        /// <summary>
        /// AnyWay picks SearchThisAnyWay instead of SearchThis. Both ask for the "UKey" column. A
        /// result counts as found only if its first entry is non-empty; otherwise an empty array is
        /// returned, so callers never receive a list that starts with a blank key.
        /// </summary>
        public static string[] GetRandomSearchList(string Txt, string StyleName,
         ICardType Ctp, bool AnyWay, string ExCndt, CustomSecurityFilter cSecrity)
        {
            string[] Result = new string[] { };
            if (AnyWay) Result = new XtrSearchClass(null, Ctp, StyleName, ExCndt, cSecrity).SearchThisAnyWay(Txt, false, "UKey");
            else Result = new XtrSearchClass(null, Ctp, StyleName, ExCndt, cSecrity).SearchThis(Txt, false, "UKey");
            if (Result.Length > 0)
            {
                if ((Result[0].Length > 0))
                {
                    return Result;
                }
            }
            return new string[] { };
        }
        /// <summary>
        /// Turns a card key into display text. It selects the fields in String1 from table String3
        /// where String2 equals the key, reads only the first row, and joins the field values with
        /// "/", so "Code,Name" yields something like "C1/Name". The comma-split pieces are used
        /// unchanged as reader column names. Nothing is read when AllowShowCardValue refuses the
        /// key, and the result is then empty.
        /// </summary>
        public static string GetSeachText(string Sky,CellValueInformation Ctp)
        {
            string ReturnTxt = "";
            if (!Functions.NoText(Sky.Length))
            {
                if (AllowShowCardValue(Ctp.CardType, Sky))
                {
                    TBReader CReader = Functions.GetTBReader("SELECT " + Ctp.String1 + " FROM " + Ctp.String3 + " WHERE " + Ctp.String2 + " = '" + EscapeSqlText(Sky) + "'", DataAccessingType.Cached);
                    if (CReader.Read())
                    {
                        foreach (string TT in Ctp.String1.Split(',' ))
                        {
                            if (ReturnTxt.Length > 0) ReturnTxt += "/";
                            ReturnTxt += Functions.CString(CReader[TT]);
                        }
                    }
                }
            }
            return ReturnTxt;
        }
        /// <summary>
        /// Same lookup as the CellValueInformation overload, with the field list, key column and
        /// table taken from Value1, Value2 and Value3 of Flds.
        /// </summary>
        public static string GetSeachText(string Sky, ICardType Ctp, ThreeStringsValues Flds)
        {
            string ReturnTxt = "";
            if (!Functions.NoText(Sky.Length))
            {
                if (AllowShowCardValue(Ctp, Sky))
                {
                    TBReader CReader = Functions.GetTBReader("SELECT " + Flds.Value1 + " FROM " + Flds.Value3 + " WHERE " + Flds.Value2 + " = '" + EscapeSqlText(Sky) + "'", DataAccessingType.Cached);
                    if (CReader.Read())
                    {
                        foreach (string TT in Flds.Value1.Split(','))
                        {
                            if (ReturnTxt.Length > 0) ReturnTxt += "/";
                            ReturnTxt += Functions.CString(CReader[TT]);
                        }
                    }
                }
            }
            return ReturnTxt;
        }

        /// <summary>
        /// Every card type currently yields an empty sort string, because the Items case appends
        /// nothing.
        /// </summary>
        public static string DefaultSearchSortFields(ICardType CrdTp)
        {
            string ExtraCondition = "";
            switch (CrdTp)
            {
                case ICardType.Items: ExtraCondition += ""; break;
            }
            return ExtraCondition;
        }
        /// <summary>
        /// Tree searches read from the same source as normal searches for the given card type.
        /// </summary>
        public static string DefaultTreeSearchSource(ICardType CrdTp) => DefaultSearchSource(CrdTp);
    }
}
