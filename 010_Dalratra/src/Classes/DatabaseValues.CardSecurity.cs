/*
 * Answers card-related questions for the data-entry forms: which fields to search for each card
 * type, whether the current user may see or act on a card, which block rules apply to a form, and
 * a few database updates. Permission checks compare a level for the current user with a level
 * stored in the database, and members of the admin group are let through before any query runs.
 * Block rules work in two steps: a form is first mapped to a numeric type, and that number then
 * filters rows of the block rule table. Every caller-supplied text goes through EscapeSqlQuotes
 * before it is put into SQL.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FastReport;
using System.Security.Cryptography;
using System.Text;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.Reports;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.DataEntry.Restaurant;
using Dalratra.Forms.DataEntry.Custumize;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
	{
        /// <summary>
        /// Returns the default search fields for a card type as one string of field names, mostly
        /// separated by commas. Several card types share one list. Any type without a case, for
        /// example a type used only in AllowShowCardValue, falls out of the switch and gets an
        /// empty string.
        /// </summary>
        public static string DefaultSearchFields(ICardType CrdTp)
        {
            switch (CrdTp)
            {
                case ICardType.TransferWithEntry:
                    // StockTransfer uses this same list further down.
                    return "AccountName" + "," + "BillDateW" + "," + "ReciptNo";
                case ICardType.VariableUnits:
                    return "ItemName" + "," + "ItmSlicesCount" + "," +
                           "SubItemName1" + "," + "SubItemName2" + "," + "SubItemName3" + "," + "SubItemName4" + "," +
                           "UnitName";
                case ICardType.AddressesCards:
                    return "Name" + "," + "NoteDescription" + "," + "Street" + "," + "PhoneNumber" + "," + "Mobile";
                case ICardType.AllOperationsBills:
                    return "AccountName" + "," + "Notes" + "," + "Userrecord1" + "," + "SuspensionRes" + "," + "BillMechanism";
                case ICardType.InventoryAdjustment:
                    return "AdjuestmentNotes" + "," + "AdjuestmentTimeW";
                case ICardType.OptionCard:
                case ICardType.FinancialStatementsCards:
                    return "Name" + "," + "SubName";
                case ICardType.UsersGroups:
                    // The slash appears inside a single entry here and in the other user-type
                    // lists, so the code that splits this string decides how that entry is read.
                    return "DisplayName/PersianName" + "," + "PersianName";
                case ICardType.AttendanceTypes:
                    return "DisplayName/PersianName" + "," + "PersianName";
                case ICardType.EntryBills:
                case ICardType.AllBills:
                    // Semicolons occur in this and several later lists next to commas; how each
                    // separator is read is up to the code that splits the string.
                    return "AccountName" + "," + "BillDateW" + "," + "ReciptNo;" + "Userrecord1";
                case ICardType.EntryBonds:
                    return "ACName" + "," + "BondDateW" + "," + "Userrecord1" + "," + "Notes" + "," + "StockReciptNo";
                case ICardType.Currency:
                    return "Symbol" + "," + "Name" + "," + "Change";
                case ICardType.NormalBonds:
                case ICardType.Contracts:
                case ICardType.AllBonds:
                case ICardType.NotePapers:
                    return "AccountName" + "," + "BondDateW" + "," + "Userrecord1/ReciptNo" + "," + "Notes";
                case ICardType.ClosingAccounts:
                    return "Name" + "," + "Notes" + "," + "RecptNoStart" + "," + "RecptNoEnd" + "," + "LeftStatus";
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                case ICardType.CostCentersNoPermissions:
                    return "Name" + "," + "Description" + "," + "Notes";
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                case ICardType.ProjectsNoPermissions:
                    return "Name" + "," + "Description" + "," + "Notes";
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                case ICardType.BranchesNoPermissions:
                    return "Name" + "," + "Description" + "," + "Notes" + "," + "Street";

                case ICardType.AgentsGroups:
                case ICardType.HRSectionsGuide:
                    return "Name" + "," + "SubName" + "," + "Notes";

                case ICardType.ItemsGroups:
                case ICardType.AssetsGroups:
                    return "Name" + "," + "SubName" + "," + "Notes";

                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                case ICardType.StoresNoPermissions:
                    return "Name" + "," + "SubName" + "," + "Notes";

                case ICardType.AgentsCards:
                case ICardType.AllAgents:
                case ICardType.AgentsNoPermissions:
                    return "Name" + "," + "NoteDescription" + "," + "Street" + "," + "LstPhone;" + "Mobile" + "," + "eMail";

                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                case ICardType.AccountsNoPermissions:
                    return "ReciptCode" + "," + "Name" + "," + "SubName" + "," + "DescriptionS" + "," +
                        "Mobile;" + "NoteDescription" + "," + "LeftAccBalanceW" + "," + "InItemBalanceW";

                case ICardType.DynamicAccounts:
                    return "Name" + "," + "ACNamesInclude" + "," + "ItemNamesInclude";

                case ICardType.Items:
                case ICardType.AssetsItems:
                    // The semicolon after Notes marks off the price and unit fields from the name
                    // and code fields, so the split on semicolons gives two groups.
                    return "NationalID" + "," +
                            "Name" + "," + "SubName" + "," + "BarCode" + "," + "Notes" + ";" +
                            "PurchasePriceW" + "," + "Price1" + "," + "Price2" + "," + "Price3" + "," +
                            "UnitName" + "," +
                            "SubItemName1" + "," + "SubItemName2" + "," + "SubItemName3" + "," + "SubItemName4" + "," +
                            "SubItemName5";
                case ICardType.ItemUnits:
                    return "UnitName" + "," + "Value" + "," + "Price1" + "," + "Price2" + "," +
                           "Price3" + "," + "Price4" + "," + "Price5" + "," + "Price6";
                case ICardType.CreditCards:
                    return "AccountName" + "," + "LeftOver" + "," + "AccountSubName" + "," + "AccountCode";
                case ICardType.MunefactureMethod:
                case ICardType.ManufactureModules_SingleOutput:
                case ICardType.AllManufactureMethods:
                    return "MethodName" + "," + "CostLaborW" + "," + "ManufactureTimeW" + "," + "MethodNotes";
                case ICardType.HRPermanenceCards:
                case ICardType.HRAddition_Deduction:
                case ICardType.HRContracts:
                case ICardType.HRGeneral_Vacation:
                case ICardType.HRVacation_Types:
                case ICardType.HrSalariesPeriods:
                case ICardType.HrRefinementCards:
                case ICardType.DesignedReport:
                case ICardType.AllAdministrationCards:
                case ICardType.HrInterval:
                    return "Name" + "," + "SubName";
                case ICardType.SalarySlipTypes:
                    return "DisplayName/PersianName" + "," + "PersianName";
                case ICardType.HRVacation:
                    return "Name" + "," + "SubName" + "," + "Notes" + "," + "PrimaryAccount" + "," + "SecondryAccount" +
                           "," + "RemindUponApproval";
                case ICardType.Category:
                    return "Name" + "," + "Reference" + "," + "Notes" + "," + "PrimaryAccount" + "," +
                           "SecondryAccount" + "," + "Tax" + "," + "CalculationWay";
                case ICardType.ArchiveTypes:
                case ICardType.Stages:
                    return "Name";
                case ICardType.ArchiveCostCards:
                    // This list uses semicolons in two places, which gives three groups when split
                    // on semicolons: the employee name, the name and text fields, and the number
                    // and date ranges.
                    return "EmployeeName;ArchiveTimeW" + "," + "SubName" + "," + "Notes" + "," + "Name1" + "," + "Name2" + "," + "Name3" + "," +
                           "Name4" + "," +
                           "Name5" + "," +
                           "AddString1" + "," + "AddString2" + ";" + "AddFromNumber" + "," + "AddToNumber" + "," +
                           "AddFromDate" + "," + "AddToDate";
                case ICardType.EducaionHalls:
                    return "Code" + "," + "Name" + "," + "Notes";
                case ICardType.ArchiveCards:
                    return "Code" + "," + "Name" + "," + "Notes";
                case ICardType.CategoriesTypes:
                    return "Name" + "," + "BillType";
                case ICardType.Periods:
                    return "Name" + "," + "SubName" + "," + "Notes";
                case ICardType.NormalBills:
                case ICardType.POSTypes:
                    return "Name" + "," + "Code" + "," + "Notes";
                case ICardType.StockTransfer:
                    return "AccountName" + "," + "BillDateW" + "," + "ReciptNo";
                case ICardType.BillsTypes:
                    return "Name" + "," + "Code" + "," + "Notes";
                case ICardType.Templates:
                    return "Name";
                case ICardType.Users:
                    return "DisplayName/PersianName" + "," + "PersianName";
                case ICardType.PayMethod:
                    return "AccountName" + "," + "CreditCardNumber" + "," + "AccountSubName" + "," + "AccountCode" +
                           "," + "AccountNotes";
                case ICardType.FastTemplate:
                    return "Name" + "," + "Code";
            }
            // An empty result means no default search fields are defined for this card type.
            return "";
        }
     
        /// <summary>
        /// Shortcut that gets the user's general level for a card type, using an empty card key and
        /// the CustomAndSecurityRuleForCurrentUser filter.
        /// </summary>
        public static  Byte CardSecurityLevel(ICardType CrdTp)
        {
            return CardSecurityLevel(CrdTp,"",CustomSecurityFilter.CustomAndSecurityRuleForCurrentUser);
        }
        /// <summary>
        /// Members of the admin group can see every card without a query. Everyone else goes
        /// through the three-argument overload with an empty second key.
        /// </summary>
        public static bool AllowShowCardValue(ICardType CrdTp, string CardKey)
        {
            // This admin check exists only in this overload. Callers of the three-argument
            // overload get no admin bypass.
            if (Statics.IsAdminGroup)
                return true;
            return AllowShowCardValue(CrdTp, CardKey, "");
        }
        /// <summary>
        /// Compares the user's level from CardSecurityLevel with the Guide number stored in
        /// Tbl_Module_SearchGdCode. That row's Code is a prefix for the card family joined directly
        /// to CardKey; for example, an Items card with key K looks up Code 'IGsK'. CardKey2 is the
        /// key passed to the level rule, not to the lookup. Access is granted when the user's level
        /// is greater than or equal to the stored number.
        /// </summary>
        public static bool AllowShowCardValue(ICardType CrdTp,string CardKey,string CardKey2)
        {
            // Quotes are doubled before CardKey is put inside the quoted Code literal. CardKey2 is
            // not used in SQL here.
            CardKey = EscapeSqlQuotes(CardKey);
            switch (CrdTp)
            {
                case ICardType.OptionCard:
                case ICardType.FinancialStatementsCards:
                    // Only option and financial-statement cards use the
                    // CustomAndSecurityRuleForCurrentUser filter. Every other checked family uses
                    // CustomAndBasicSecurityRuleForCurrentUser.
                    return CardSecurityLevel(CrdTp,CardKey2,CustomSecurityFilter.CustomAndSecurityRuleForCurrentUser) >= 
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" + 
                        "1" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.HRPermanenceCards:
                case ICardType.HRAddition_Deduction:
                case ICardType.HRContracts:
                case ICardType.HRGeneral_Vacation:
                case ICardType.HRVacation_Types:
                case ICardType.HRVacation:
                case ICardType.HrSalariesPeriods:
                case ICardType.HrRefinementCards:
                case ICardType.DesignedReport:
                    return CardSecurityLevel(CrdTp,CardKey2, CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "5" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.ClosingAccounts:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "ClosingAccounts" + CardKey + "'", DataAccessingType.ReadFromArchive);
                // Cost centres, branches, projects and stores all use the same "Warehouses"
                // prefix, so they read the same Code row for a given key.
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "Warehouses" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "Warehouses" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "Warehouses" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "ACs" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.AgentsGroups:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "AGs" + CardKey + "'", DataAccessingType.ReadFromArchive);
                // Agent cards use the "ACs" prefix, the same one as accounts, while agent groups
                // use "AGs".
                case ICardType.AgentsCards:
                case ICardType.AllAgents:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "ACs" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.ItemsGroups:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "IGs" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "Warehouses" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.Items:
                case ICardType.AssetsItems:
                    return CardSecurityLevel(CrdTp, CardKey2,CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "IGs" + CardKey + "'", DataAccessingType.ReadFromArchive);
                case ICardType.MunefactureMethod:
                case ICardType.ManufactureModules_SingleOutput:
                    return CardSecurityLevel(CrdTp, CardKey2, CustomSecurityFilter.CustomAndBasicSecurityRuleForCurrentUser) >=
                        Functions.GetNumber("Select Guide from Tbl_Module_SearchGdCode Where Code = '" +
                        "IGs" + CardKey + "'", DataAccessingType.ReadFromArchive);
                // The types from here to the end of the switch break out and reach the final
                // return true. So does any type not listed at all, so those cards are always
                // shown.
                case ICardType.ItemsTree:
                    break;
                case ICardType.NormalBonds:
                    break;
                case ICardType.Contracts:
                    break;
                case ICardType.ItemUnits:
                    break;
                case ICardType.CreditCards:
                    break;
                case ICardType.GeneralLedger:
                    break;
                case ICardType.DynamicAccounts:
                    break;
                case ICardType.PayMethod:
                    break;
                case ICardType.DesignedForm:
                    break;
                case ICardType.NotePapers:
                    break;
                case ICardType.UsersGroups:
                    break;
                case ICardType.InventoryAdjustment:
                    break;
                case ICardType.VariableUnits:
                    break;
                case ICardType.HrSectionCards:
                    break;
                case ICardType.AllBills:
                    break;
                case ICardType.AllOperationsBills:
                    break;
                case ICardType.StockTransfer:
                    break;
                case ICardType.AllManufactureMethods:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Asks DatabaseProperties.DataRules.ActionLevel for the card rule of this type and key
        /// under the given filter, then casts the result to Byte.
        /// </summary>
        public static Byte CardSecurityLevel(ICardType CrdTp, string CardKey,CustomSecurityFilter SrhTp)
        {

            return (Byte)DatabaseProperties.DataRules.ActionLevel(SrhTp, RulesForType.Cards, CrdTp, CardKey);
        }

        /// <summary>
        /// Returns 0 without a query when TaxMethod is below 1. Otherwise it counts
        /// BRIVINORAgentSpecifications rows whose Tp is 3 or 4.
        /// </summary>
        public static int WaintingAPIMissions()
        {
            if (DatabaseProperties.TaxMethod < 1)
                return 0;
            return (int)Functions.GetNumber("SELECT Count(*) FROM [BRIVINORAgentSpecifications] WHERE [Tp]=4 OR [Tp]=3 ", DataAccessingType.ReadFromArchive);
        }
        /// <summary>
        /// Creates a new TaxMethodTools instance on every call. Nothing is cached here.
        /// </summary>
        public static Dalratra.Forms.DataEntry.Warehouses.RelatedTools.TaxMethodTools GetTaxMethods()
        {
            Dalratra.Forms.DataEntry.Warehouses.RelatedTools.TaxMethodTools t = new Dalratra.Forms.DataEntry.Warehouses.RelatedTools.TaxMethodTools();
            return t;
        }
        /// <summary>
        /// Maps a form to a numeric type, and the first check that matches wins. A form that is
        /// none of the earlier types but has SaveInTable equal to "in_values" gets 1; ToLower makes
        /// this case-insensitive. Designed loader forms and DetailsDataEntry forms both get 100,
        /// and anything unmatched gets 0.
        /// </summary>
        public static int GetFormTypeID(Dalratra.Forms.InheritsDalratra.DataForm Frm)
        {
            if (Frm is Dalratra.Forms.DataEntry.Custumize.DataFormDesignLoader)
                return 100;
            else if (Frm is Dalratra.Forms.DataEntry.Warehouses.SingleNotePaper)
                return 10;
            else if (Frm is Dalratra.Forms.DataEntry.Warehouses.FrmBill)
                return 2;
            else if (Frm is Dalratra.Forms.DataEntry.EntryBond)
                return 9;

            else if (Frm is Dalratra.Forms.DataEntry.Gym.FrmSubscriptionsCards)
                return 12;
            else if (Frm is Dalratra.Forms.DataEntry.Warehouses.FrmBond || Frm.SaveInTable.ToLower() == "in_values")
                return 1;
            else if (Frm is Dalratra.Forms.DataEntry.Warehouses.POS)
                return 3;
            else if (Frm is Dalratra.Forms.DataEntry.Manufacture.ManufacturingForm)
                return 4;
            else if (Frm is Dalratra.Forms.DataEntry.Warehouses.StockTransfare || Frm is Dalratra.Forms.DataEntry.Warehouses.EntryStockTransfer)
                return 5;
            else if (Frm is Dalratra.Forms.DataEntry.Custumize.DetailsDataEntry)
                return 100;
            // Type 0 changes the SQL condition in GetBlockRule(int, string, string), so unmatched
            // forms also match rules that have a FromValue or ToValue set.
            return 0;
        }
        /// <summary>
        /// A form type of 100 or more identifies the card by the form's own __PrimaryKey, and lower
        /// types use the supplied _cardID. The parent menu item's Name is used as the form name
        /// that rules are stored under.
        /// </summary>
        public static FourIntBoolString GetBlockRule(Dalratra.Forms.InheritsDalratra.DataForm Frm, string _cardID)
        {
            int xFormTp = GetFormTypeID(Frm);
            return GetBlockRule(xFormTp, xFormTp >= 100 ? Frm.__PrimaryKey : _cardID, Frm.ParentMenuItem.Name);
        }
        public static TBReader GetDesignedFormCommands(string Gd)
        {
            // Reads every column of the _PublicReportCommands rows for this guide through the
            // reports connection. The guide is written as a Unicode literal.
            return Functions.GetTBReader("select * from _PublicReportCommands where Guide = N'" + EscapeSqlQuotes(Gd) + "'", DataAccessingType.ReadFromReports);
        }
        /// <summary>
        /// Looks for an active block rule of the current user for this card and form. Only the
        /// first row returned is used. The result holds Guide, ActionLevel, UserID and GroupID in
        /// Int1 to Int4, ENDate in Text, and Bool set to true. With no matching row every field
        /// keeps its default: zeros, false and an empty string.
        /// </summary>
        public static FourIntBoolString GetBlockRule(int _cardType, string _cardID, string FrmName)
        {
            _cardID = EscapeSqlQuotes(_cardID);
            FrmName = EscapeSqlQuotes(FrmName);
            // This literal is left open on purpose; the query closes it with "')". For type 2 the
            // condition becomes "( SubGuide = N'2')".
            string xCardCondition = " SubGuide = N'" + _cardType;
            if (_cardType == 0)
            {
                // For type 0 the condition becomes "( SubGuide = N'0' or FromValue <> '' or
                // ToValue <> '')". This widens the match to rules that have either range bound
                // set.
                xCardCondition += "' or FromValue <> '' or ToValue <> '";
            }
            // A rule applies only between EnableFromTime and EnableUntillTime, measured by the
            // server's GETDATE(). It must also have a non-empty IP or MAC address and match the
            // card ID and form name exactly.
            TBReader xBR = Functions.GetTBReader("select Guide,ActionLevel,UserID,GroupID,ENDate from " +
                "(Select * from _ModulesBlockRule Where UserID = " + Statics.CurrentUser +
                " and EnableFromTime <= GETDATE() and EnableUntillTime >= getdate() and (" + xCardCondition +
                "') And ( (( IPAddress <>  N'' and IPAddress <> '') or (macAddress <> N''  and macAddress <> '')) ) and CardID = N'" + _cardID + "' and FormName = N'" + FrmName + "' union all  " +
                "Select * from _ModulesBlockRule Where UserID = " + Statics.CurrentUser +
                " and EnableFromTime <= GETDATE() and EnableUntillTime >= getdate() and (" + xCardCondition +
                "') And ( (( IPAddress <>  N'' and IPAddress <> '') or (macAddress <> N''  and macAddress <> '')) ) and CardID = N'" + _cardID + "' and FormName = N'" + FrmName + "' ) Rules", DataAccessingType.ReadFromManagement);
            FourIntBoolString xVal = new FourIntBoolString(0, 0, 0, 0, false, "");

            // Only a single Read is done, so when several rules match, the one the server returns
            // first decides the result.
            if (xBR.Read())
            {

                xVal.Int1 = xBR.GetInt("Guide");
                xVal.Int2 = xBR.GetInt("ActionLevel");
                xVal.Int3 = xBR.GetInt("UserID");
                xVal.Int4 = xBR.GetInt("GroupID");
                xVal.Text = xBR.GetString("ENDate");
                xVal.Bool = true;

            }
            return xVal;
        }

        
        /// <summary>
        /// Adds 0.0000000001 to PercentAccountGD for rows with the given UseType, and an empty Tp
        /// returns at once. Each call adds the amount again, so three calls add 0.0000000003 in
        /// total. Both UPDATE statements are sent as one batch.
        /// </summary>
        public static void CheckAccountInDynamicAccounts(string Tp)
        {
            if (Functions.NoText(Tp))
                return;
            Tp = EscapeSqlQuotes(Tp);
            // In the first table every row of the type is touched. The second statement skips
            // accounts whose PercentAccountGD is 0, so those rows stay exactly zero.
            Functions.ExcuteThis("UPDATE [Tbl_Warehouse_DynamicAccounts] SET PercentAccountGD = PercentAccountGD + 0.0000000001 WHERE UseType = '" + Tp + "' "
                +
             "UPDATE [Tbl_Warehouse_Accounts] SET PercentAccountGD = PercentAccountGD + 0.0000000001 WHERE PercentAccountGD <> 0 And " +

             "(UseType = '" + Tp +
              "')");
        }
        /// <summary>
        /// Sets AfterOpGuide to BillGuide on the _MirrorPOS rows whose BillGuide equals the given
        /// POS guide, and only when that guide is present in Tbl_Warehouse_POS. It returns the
        /// input unchanged whether or not any row was updated.
        /// </summary>
        public static string GetOperationBillOfPOS(string POSGuide)
        {
            Functions.ExcuteThis(@" Update _MirrorPOS Set AfterOpGuide =  BillGuide 
              From _MirrorPOS  Join [Tbl_Warehouse_POS]" +
              " POS On    POS.POSGuide =  _MirrorPOS.BillGuide Where POS.POSGuide = '" + EscapeSqlQuotes(POSGuide) + "'");
            return POSGuide;
        }

        /// <summary>
        /// Members of the admin group are always allowed. Everyone else needs a level from
        /// GetActionLevel at least as high as the ActionLevel stored on the card row in its source
        /// table. For example, a user level of 2 against a card level of 3 gives false.
        /// </summary>
        public static bool AllowAction(PermissionsCommand Cmd, string CID, ICardType Tp)
        {
            if (Statics.IsAdminGroup)
                return true;
            // The -1 start value is always overwritten by GetActionLevel before the comparison.
            int xActionLevel = -1;
            int xCodeActionLevel = 0;
            xActionLevel = GetActionLevel(Cmd, CID, Tp);
            // The card's own level is looked up by Guide in the table that GetCardSourceTable
            // names for this card type.
            xCodeActionLevel = (int)Functions.GetNumber("Select ActionLevel from " + GetCardSourceTable(Tp) +
                " Where Guide = '" + EscapeSqlQuotes(CID) + "'", DataAccessingType.ReadFromManagement);
            return xActionLevel >= xCodeActionLevel;
        }
        public static int GetActionLevel(PermissionsCommand Cmd, string CID, ICardType Tp)
        {
            // With no security name for the card there is nothing to look up, so the user gets
            // level 4 without a query. Otherwise the level comes from _SecurityRulesPermission for
            // the current group, filtered by command permission name, card type label and code.
            string xCode = SecurityCardName(Tp, CID);
            if (Functions.NoText(xCode)) return 4;
            return (int)Functions.GetNumber("Select ActionLevel from _SecurityRulesPermission " +
                "Where PermissionsName = '" + GetCommandPermissionName(Cmd, Tp) + "' and ClassName = '" + GetCardTypeLabel(Tp) + "' " +
                "and GroupID = '" + Statics.CurrentGroup
                + "' and Code = '" + xCode + "'", DataAccessingType.ReadFromManagement);

        }
        /// <summary>
        /// Only NormalAccounts and AllAccounts get a real balance from AccountBalance. Every other
        /// type, MainAccounts included, returns 0.
        /// </summary>
        public static double GetCardBalance(string Gd, ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    return AccountBalance(Gd);
            }
           return 0;
        }
        /// <summary>
        /// Entries always map to the fixed name "EntryCard". Entry bonds and entry bills use the
        /// SubID stored on their own row, looked up by Guide, so each card can carry its own
        /// security name. All other types are passed to the single-argument overload.
        /// </summary>
        static string SecurityCardName(ICardType CrdTp, string Gd)
        {
            switch (CrdTp)
            {
                case ICardType.Entries:
                    return "EntryCard";
                case ICardType.EntryBonds:
                    return Functions.GetString("Select SubID from EntryBond Where Guide = '" + EscapeSqlQuotes(Gd) + "'", DataAccessingType.ReadFromArchive);
                case ICardType.EntryBills:
                case ICardType.AllBills:
                    return Functions.GetString("Select SubID from EntryBill Where Guide = '" + EscapeSqlQuotes(Gd) + "'", DataAccessingType.ReadFromArchive);
            }
            return DatabaseValues.SecurityCardName(CrdTp);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. A null input is returned as null.
        /// </summary>
        static string EscapeSqlQuotes(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }
        
    }
}
