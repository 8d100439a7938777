/*
 * Static helpers that build SQL text, run it through the Functions query helpers with a
 * DataAccessingType, and turn the result into settings, ids or lookup lists. Balance-display
 * levels come either from the current group's row in the users store or from a card's own row, and
 * both methods stop early for admin groups. Other members resolve an agent's group and accounts,
 * find or create a main account by name, read the newest price of a currency part, build fixed
 * tax-field choice lists, map a source keyword to an ICardType and assemble tree column
 * descriptors. The query-backed members read the database on every call; nothing here stores
 * results between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        /// <summary>
        /// Gets the balance-display level of the current group for a card kind. Admin groups get 4
        /// with no query. Otherwise the enum picks which column to read from the group cards or
        /// groups table, on the row whose ID is Statics.CurrentGroup, and the number is cast to
        /// int. For example, a non-admin asking for StoresNormal reads SHOWSTORESBALANCE from the
        /// group cards table. Kinds with no column of their own leave the switch and get 4, the
        /// same value admins get.
        /// </summary>
        public static int CardShowBalanceCurrentUserLevel(ICardType CTp)
        {
            if (Statics.IsAdminGroup)
                return 4;
            switch (CTp)
            {
                case ICardType.AgentsCards:
                    // AgentsCards reads the same accounts-balance column as MainAccounts and
                    // NormalAccounts below, while AgentsGroups reads from the groups table
                    // instead.
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWACCOUNTSBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.AgentsGroups:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.GroupsView.SHOWACCOUNTSBALANCE} from {Tables.Groups.Groups.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.ClosingAccounts:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWCLOSINGACCOUNTBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWCOSTCENTERSBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWPROJECTSBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWBRANCHESBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.CreditCards:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWCREDITCARDSBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.Currency:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWCURRENCYBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.Items:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWITEMSBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.ItemsGroups:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.GroupsView.SHOWITEMSGROUPSBALANCE} from {Tables.Groups.Groups.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWACCOUNTSBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                    return (int)Functions.GetNumber($"Select {Tables.Groups.CardsView.SHOWSTORESBALANCE} from {Tables.Groups.Cards.NAME} where ID = {Statics.CurrentGroup.ToSqlValue()}", DataAccessingType.Users);
                // These kinds, and any kind not named in the switch, break out and fall through to
                // the final return of 4.
                case ICardType.ItemsTree:
                case ICardType.NormalBonds:
                case ICardType.Contracts:
                case ICardType.ItemUnits:
                case ICardType.DesignedReport:
                case ICardType.AllBills:
                case ICardType.AllOperationsBills:
                case ICardType.StockTransfer:
                    break;
            }
            return 4;
        }
        /// <summary>
        /// Gets the balance-display level stored on one card, found by CardID in the accounts cards
        /// table through normal data access. Admin groups get 0 here, whereas
        /// CardShowBalanceCurrentUserLevel gives them 4. Only agent and account kinds query the
        /// card's row. Items and every other kind return 4.
        /// </summary>
        public static int CardShowBalanceLevel(ICardType CTp, string CardID)
        {
            if (Statics.IsAdminGroup)
                return 0;
            switch (CTp)
            {
                case ICardType.AgentsCards:
                    return (int)Functions.GetNumber($"Select {Tables.Accounts.CardsView.SHOWACCOUNTSBALANCE} from {Tables.Accounts.Cards.NAME} where ID = {CardID.ToSqlValue()}", DataAccessingType.Normal);
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                    return (int)Functions.GetNumber($"Select {Tables.Accounts.CardsView.SHOWACCOUNTSBALANCE} from {Tables.Accounts.Cards.NAME} where ID = {CardID.ToSqlValue()}", DataAccessingType.Normal);
                case ICardType.Items:
                    break;
            }
            return 4;
        }
        /// <summary>
        /// Returns the ParentID that Functions.GetString yields for the agent's row in AgentCards.
        /// </summary>
        public static string AgentGroup(string AgID) => Functions.GetString($"Select ParentID from AgentCards where AgentID = {AgID.ToSqlValue()}", DataAccessingType.Normal);
        public static List<string> GetAgentAccounts(string AgID)
        {
            // Repeats the AgentGroup lookup. The result is placed after "in" without quoting, so
            // it has to already be a valid SQL IN operand for the second query to parse.
            string Ags = Functions.GetString($"Select ParentID from AgentCards where AgentID = {AgID.ToSqlValue()}", DataAccessingType.Normal);
            // An empty parent value skips the second query and yields a new empty list.
            if(Ags.Length > 0)
                return Functions.GetList($"Select AccountID from AgentCards where AgentID in {Ags}");
            else
            return new List<string>();
        }
        /// <summary>
        /// Finds a main account by name or creates one under InAcc, and returns its AcID as a
        /// string. When the AcDependonInAcc general property is true, the name lookup is skipped,
        /// Ac stays empty and a new account is always created. When it is false, an existing
        /// account with that exact name is reused. A new account takes its id from the AcSequance
        /// sequence, its closing account from InAcc, and a fresh code from NewAccountCode. That
        /// code is written to both OwnerID and Code.
        /// </summary>
        public static string BuidAccount(string AcName, string InAcc)
        {
            string Ac = "";
            if (!DatabaseProperties.GeneralProperties.GetBoolean(Tables.GeneralProperties.AcDependonInAcc))
                Ac = Functions.GetString($"Select Acid from MainAccounts where Name = {AcName.ToSqlValue()}", DataAccessingType.Normal);
            if (Functions.NoText(Ac))
            {
                // The id is taken from the sequence before the insert, so the value returned is
                // the one written into the AcID column.
                Ac = Functions.GetLong(Tables.MainAccounts.AcSequance).ToString();

                string CL = DatabaseValues.AccountClosingAccount(InAcc);
                string NewCde = DatabaseValues.NewAccountCode(InAcc, 1);
                // The new row gets an empty note, Tp 0, AcSide 0 and ForceEntry 1.
                Functions.ExcuteThis($"Insert into MainAccounts (AcID,ClosingAcid,OwnerID,Code,Name,InAcNumber,Note,Tp,AcSide,ForceEntry) values ({Ac},{CL},{NewCde},{NewCde},{AcName.ToSqlValue()},{InAcc.ToSqlValue()},'',0,0,1)");
            }
            return Ac;
        }
        /// <summary>
        /// Reads only the first row from GetLastPatchCode. Because that query sorts by serial
        /// descending, this is the newest entry for the part. When there are no rows the method
        /// returns 0.
        /// </summary>
        public static double GetPatchLastPrice(string Ptch)
        {
            TBReader RD = GetLastPatchCode(Ptch);
            if (RD.Read())
                return RD.GetDouble("Price");
            return 0;
        }
        /// <summary>
        /// Selects the final-price column from CurrencyParts for the given Cid, newest serial
        /// first. The caller owns the returned reader.
        /// </summary>
        public static TBReader GetLastPatchCode(string Ptch) => Functions.GetTBReader($"Select {Tables.Currency.CURRENCYPARTS.FINALPRICE} from CurrencyParts where Cid = {Ptch.ToSqlValue()} order by serial desc", DataAccessingType.Normal);
        /// <summary>
        /// Returns the fixed tax field groups. Codes 1 to 3 are the input side and codes 11 to 13
        /// the output side. GetTaxFieldsByType splits them at 10, so the numbers must stay on their
        /// side of that boundary.
        /// </summary>
        public static List<IntAndString> GetTaxFieldsTypes()
        {
            List<IntAndString> L = new List<IntAndString>();
            L.Add(new IntAndString(1, ProgramLanguage.Term("Tax Input")));
            L.Add(new IntAndString(2, ProgramLanguage.Term("Tax Operations")));
            L.Add(new IntAndString(3, ProgramLanguage.Term("Tax Columns")));

            L.Add(new IntAndString(11, ProgramLanguage.Term("Tax Output")));
            L.Add(new IntAndString(12, ProgramLanguage.Term("Operations Tax Values")));
            L.Add(new IntAndString(13, ProgramLanguage.Term("Operations Tax Columns")));
            return L;
        }
        /// <summary>
        /// Picks the field list for a type code from GetTaxFieldsTypes. A code above 10, for
        /// example 12, gets the Name, Data and two ValueNumber fields. Any other code, including 0
        /// and negatives, gets the price and value fields. Both lists start with a "0" entry, and
        /// the keys keep their prefixes exactly as written.
        /// </summary>
        public static List<TowStringsValue> GetTaxFieldsByType(int Tp)
        {
            var L = new List<TowStringsValue>();
            if (Tp > 10)
            {
                L.Add(new TowStringsValue("0", ProgramLanguage.Term("0")));
                L.Add(new TowStringsValue("@s:Name", ProgramLanguage.Term("Name")));
                L.Add(new TowStringsValue("@s:Data", ProgramLanguage.Term("Data")));
                L.Add(new TowStringsValue("@n:ValueNumberOne", ProgramLanguage.Term("ValueNumberOne")));
                L.Add(new TowStringsValue("@n:ValueNumberTwo", ProgramLanguage.Term("ValueNumberTwo")));
            }
            else
            {
                L.Add(new TowStringsValue("0", ProgramLanguage.Term("0")));
                L.Add(new TowStringsValue("@n:EntryPrice", ProgramLanguage.Term("Entry Price1")));
                L.Add(new TowStringsValue("@n:Price", ProgramLanguage.Term("Price1")));
                L.Add(new TowStringsValue("@n:Value1", ProgramLanguage.Term("Value One1")));
                L.Add(new TowStringsValue("@n:Value2", ProgramLanguage.Term("Value Two1")));
            }
            return L;
        }
        /// <summary>
        /// Normalizes the keyword before matching: it trims the left side, removes every space and
        /// lowercases the text. For example, " Cost Centers" becomes "costcenters" and maps to
        /// CostCenters. Both "items" and "itemsall" map to Items. The numeric strings "12" and "5"
        /// are also accepted. Any keyword not listed returns ICardType.None.
        /// </summary>
        public static ICardType GetSourceType(string Src)
        {
            switch (Src.LTrim().Remove(" ").ToLower())
            {
                case "entries":
                    return ICardType.Entries;
                case "itemsassets":
                    return ICardType.AssetsItems;
                case "items":
                    return ICardType.Items;
                case "entrymanufactures":
                    return ICardType.EntryManufatureBill;
                case "dynamicaccounts":
                    return ICardType.DynamicAccounts;
                case "currency":
                    return ICardType.Currency;
                case "closingaccounts":
                    return ICardType.ClosingAccounts;
                case "allaccounts":
                    return ICardType.AllAccounts;
                case "costcenters":
                    return ICardType.CostCenters;
                case "itemsgroups":
                    return ICardType.ItemsGroups;
                case "itemsall":
                    return ICardType.Items;
                case "stores":
                    return ICardType.Stores;
                case "12":
                    return ICardType.NormalBonds;
                case "normalbondsall":
                    return ICardType.EntryBonds;
                case "5":
                    return ICardType.Users;
                case "agentsgroups":
                    return ICardType.AgentsGroups;
                case "agentscards":
                    return ICardType.AgentsCards;
                case "normalbills":
                    return ICardType.NormalBills;
                case "entrybills":
                    return ICardType.EntryBills;
                case "creditcards":
                    return ICardType.CreditCards;
                case "projects":
                    return ICardType.Projects;
                case "branches":
                    return ICardType.Branches;
                case "categories":
                    return ICardType.Category;
                case "archivecards":
                    return ICardType.ArchiveCards;
                case "allcards":
                    return ICardType.AllAdministrationCards;
                default:
                    return ICardType.None;
            }
        }
        /// <summary>
        /// Builds the column descriptors for a tree of the given card kind. The first entry is
        /// always the "@!DATAN" column. Its second value comes from the search information for the
        /// type, and its title is FL passed through Translator.Term. The second switch then appends
        /// extra columns for a few kinds.
        /// </summary>
        public static List<ThreeStringsValues> TreeLoadCols(ICardType ForType)
        {
            List<ThreeStringsValues> L = new List<ThreeStringsValues>();

            ThreeStringsValues STS = Functions.GetSearchInformation(ForType);

            // FL keeps this initial value for any kind not listed in the switch below.
            string FL = "";
            switch (ForType)
            {
                case ICardType.MunefactureMethod:
                    FL = "6";
                    break;
                case ICardType.AllManufactureMethods:
                    FL = "6";
                    break;
                case ICardType.AgentsGroups:
                    FL = "178";
                    break;
                case ICardType.AssetsGroups:
                case ICardType.ItemsGroups:
                    FL = "178";
                    break;
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                    FL = "86";
                    break;
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                    FL = "85";
                    break;
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                    FL = "98";
                    break;
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                    FL = "97";
                    break;
                case ICardType.ClosingAccounts:
                case ICardType.MainAccounts:
                case ICardType.AllAccounts:
                    FL = "5";
                    break;
                case ICardType.CategoriesTypes:
                    FL = "7";
                    break;
                case ICardType.ArchiveTypes:
                    FL = "167";
                    break;
                case ICardType.HRSectionsGuide:
                    FL = "180";
                    break;
                default:
                    break;
            }
            // The header column is added before the type-specific columns, so it is always at
            // index 0.
            L.Add(new ThreeStringsValues("@!DATAN", STS.Value1, Translator.Term(FL)));
            switch (ForType)
            {
                case ICardType.MunefactureMethod:
                case ICardType.AllManufactureMethods:
                    L.Add(new ThreeStringsValues("@n:Qun", "Qun", ProgramLanguage.Term("Qun")));
                    L.Add(new ThreeStringsValues("@n:PatchesCount", "PatchesCount", ProgramLanguage.Term("PatchesCount")));
                    break;
                case ICardType.AllAccounts:
                    // Unlike the other entries, the AllAccounts columns pass literal strings for
                    // both the second and third values instead of going through
                    // ProgramLanguage.Term.
                    L.Add(new ThreeStringsValues("@!DC_Type_Name", "30042", "30032"));
                    L.Add(new ThreeStringsValues("@b:ForceEntry", "ForceEntry", "ForceEntry"));
                    break;
                // ItemsGroups gets the same two columns as the manufacture methods, plus
                // ForceEntry.
                case ICardType.ItemsGroups:
                    L.Add(new ThreeStringsValues("@n:Qun", "Qun", ProgramLanguage.Term("Qun")));
                    L.Add(new ThreeStringsValues("@n:PatchesCount", "PatchesCount", ProgramLanguage.Term("PatchesCount")));
                    L.Add(new ThreeStringsValues("@b:ForceEntry", "ForceEntry", "ForceEntry"));
                    break;
                case ICardType.DynamicAccounts:
                    break;
            }
            return L;
        }
        /// <summary>
        /// Forwards to the four-argument overload, with an empty string as the last argument.
        /// </summary>
        public static string AddAgentAccount(string AgName, string LAgName, string GrpID) => AddAgentAccount(AgName, LAgName, GrpID, "");
    }
}
