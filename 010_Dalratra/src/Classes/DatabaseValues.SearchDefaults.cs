/*
 * Maps each ICardType to the settings a card search needs: the source query text, an extra
 * security condition, the id field, whether new cards may be added, the fields searched, the sort
 * order and the quick-find fields. Each method is a switch on the card type with a fallback for
 * unlisted types, so callers get a value for any type. Several branches read shared static state
 * (Statics.IsAdminGroup, Statics.CurrentGroup, Statics.LastSearchInForm) or general database
 * property flags, so the same card type can yield different results depending on the current user
 * group, the last form searched and the program language.
 */
using System.Windows.Forms;
using System.Data;

using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes.Database;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        /// <summary>
        /// Returns a query fragment that starts with a table or view name, sometimes followed by an
        /// alias, a "View on" key clause and an Order By. For grouped cards (accounts, stores,
        /// items, agents) the view name comes from GroupOperations.GetViewName instead of a
        /// literal. Any type without a case falls through to the empty string returned at the end,
        /// so callers must handle "" as "no default source".
        /// </summary>
        public static string DefaultSearchSource(ICardType CrdTp)
        {
            switch (CrdTp)
            {
                case ICardType.TransferWithEntry:
                    // StockTransfer delegates to this case, so editing this text also changes the
                    // StockTransfer source.
                    return "AQR_vf2 View on A.AQR_VF2.VF2.VF2_ID";

                case ICardType.VariableUnits:
                    return "AQR_vf83 As VF83 Order By VF83.VF83_ID";

                case ICardType.AddressesCards:
                    return "AQR_v_04 Order By V04_ID";

                case ICardType.EntryManufatureBill:
                    return "AQR_vf82 View on A.AQR_VF82.VF01_ID";
                case ICardType.UsersGroups:
                    return "Users_Groups";

                case ICardType.HRVacation:
                    return "HR_30 View on A.HR_30.HR1_ID";

                case ICardType.HrSalariesPeriods:
                    return "AQR_hrr19 As HRR19 View On A.HRR19.HRR19_ID OrdeR By HRR19.HRR19_StartDate";

                case ICardType.HrRefinementCards:
                    return "AQR_hrr22 As HRR22 ORDER By HRR22.HRR22_ID";

                case ICardType.HRVacation_Types:
                    return "HR_31 As HR31 Order By HR31_ID";

                case ICardType.HRGeneral_Vacation:
                    return "AQR_hrr33 As HRR33 OrdeR By HRR33.HRR33_ActionAt DESC";

                case ICardType.DialogWindow:
                    return "AQR_vf80 As VF80 Order By VF80.VF80_ID";

                case ICardType.HRContracts:
                    return "AQR_hrr1 As HRR1 Order By HRR1.HRR1_ID";

                case ICardType.HRAddition_Deduction:
                    return "AQR_hrr31 As HRR31 Order By HRR31.HRR31_ID";

                case ICardType.HRPermanenceCards:
                    return "AQR_hrr30 As HRR30 Order By HRR30.HRR30_ID";

                case ICardType.SalarySlipTypes:
                    return "AQR_hrr18 As HRR18 Order By HRR18.HRR18_ID";

                case ICardType.AttendanceTypes:
                    return "AQR_hrr28 As HRR28 Order By HRR28.HRR28_ID";

                case ICardType.EntryBills:
                    // Uses the same AQR_vf2 view as TransferWithEntry, but with an alias and
                    // ordered by document date instead of by id.
                    return "AQR_vf2 As VF2 View On A.VF2.VF2_ID Order By VF2.VF2_DocDate";
                case ICardType.EntryBonds:
                    return "AQR_vf5 As VF5 View On A.VF5.VF5_ID Order By VF5.VF05_Serial";
                case ICardType.Users:
                    return "Users";

                case ICardType.Currency:
                    return "Currencies Order By CU_ID";

                case ICardType.ClosingAccounts:
                    return "AQR_V09 As V09 Order By V09_ID";

                case ICardType.DesignedReport:
                    return "AQR_VF80 As VF80 Order By VF80.VF80_ID";

                case ICardType.AllBills:
                    return "AQR_V25 Order By VF25_ID";

                case ICardType.CostCentersNormal:
                    // The "Normal" variants of cost centers, branches and projects use the s_q
                    // views keyed on the m_ alias. The plain and AllWithMain variants share one
                    // ordered source, and the NoPermissions variants name the bare table.
                    return "s_qcc as CC View on m_CC.cc_id";

                case ICardType.CostCenters:
                // Two card types fall through to one return, so they always share the same source.
                case ICardType.CostCentersAllWithMain:
                    return "s_cc Order By cc_ID";
                case ICardType.CostCentersNoPermissions:
                    return "Cost_Centers";
                case ICardType.BranchesNormal:
                    return "s_qBranch As Br View On m_Br.br_id";
                case ICardType.Branches:
                case ICardType.BranchesAllWithMain:
                    return "s_Branch Order By Br_ID";
                case ICardType.BranchesNoPermissions:
                    return "Branches";
                case ICardType.ProjectsNormal:
                    return "s_qproject as m_Proj View On m_Proj.m_id";
                case ICardType.Projects:
                case ICardType.ProjectsAllWithMain:
                    return "s_project Order By M_ID";
                case ICardType.ProjectsNoPermissions:
                    return "Projects";

                case ICardType.MainAccounts:
                    // Account views are resolved through GroupOperations rather than written here,
                    // so the text depends on what GetViewName returns for each GroupViews value.
                    return GroupOperations.GetViewName(GroupViews.VF30);
                case ICardType.NormalAccounts:
                    return GroupOperations.GetViewName(GroupViews.VF11);

                case ICardType.ItemsGroups:
                    return "Item_Groups Order By IG_ID";

                case ICardType.StoresNormal:
                    return GroupOperations.GetViewName(GroupViews.VF239);
                case ICardType.Stores:
                case ICardType.StoresAllWithMain:
                    return GroupOperations.GetViewName(GroupViews.VF228);
                case ICardType.StoresNoPermissions:
                    return "Stores";

                case ICardType.AgentsGroups:
                    return "V12 as V12 Order By V12_ID";

                case ICardType.AgentsNoPermissions:
                    // The AgentsAsAccounts flag is read on every call. When it is true, agents
                    // without permissions read the V04 view; when it is false, they read the VF258
                    // group view. AgentsCards below makes the same switch between VF132 and VF258.
                    return (DatabaseProperties.GeneralProperties.GetBoolean("AgentsAsAccounts"))? "V04 as V04 Order By V04_ID" : GroupOperations.GetViewName(GroupViews.VF258);
                case ICardType.AgentsCards:
                    return (DatabaseProperties.GeneralProperties.GetBoolean("AgentsAsAccounts"))? GroupOperations.GetViewName(GroupViews.VF132) : GroupOperations.GetViewName(GroupViews.VF258);
                case ICardType.AllAccounts:
                    return GroupOperations.GetViewName(GroupViews.VF174);
                case ICardType.AccountsNoPermissions:
                    return "AQR_VF1 as VF1 Order By VF1_ID";

                case ICardType.AllAdministrationCards:
                    return "V25 Order By V25_ID";
                case ICardType.NormalBonds:
                    return "AQR_VF5 as VF5 Order By VF05_Serial";

                case ICardType.NotePapers:
                    return "AQR_VF04 as VF04 Order By VF04_ID";

                case ICardType.Contracts:
                    return "Contracts as A View on A.co_id";

                case ICardType.Items:
                    return GroupOperations.GetViewName(GroupViews.VF246);
                case ICardType.ItemUnits:
                    return "AQR_v15 View on V15.It_id";

                case ICardType.CreditCards:
                    return "AQR_vf081 as A Order By A.VF081_ID";

                case ICardType.DynamicAccounts:
                    return "DynamicViews";

                case ICardType.AllOperationsBills:
                    return "AQR_V26 As V26 Order By VF26_ID";
                case ICardType.MunefactureMethod:
                    return "AQR_vf040 As vf40 Order By VF40_ID";

                case ICardType.Category:
                    return "AQR_V20 as A Order By IC_ID";

                case ICardType.ArchiveCostCards:
                    return "AQR_vf080 As VF80 Order By VF80.VF80_ID";

                case ICardType.EducaionHalls:
                    // EducaionHalls and ArchiveCards return identical text, so both card types
                    // search the same HR_OB11 source ordered by date.
                    return "HR_OB11 As V05 Order By OB11_Date";

                case ICardType.ArchiveCards:
                    return "HR_OB11 As V05 Order By OB11_Date";

                case ICardType.CategoriesTypes:
                    return "AQR_hrr2 As hrr2 Order By hrr2.HRR2_ID";

                case ICardType.DesignForm:
                    return "AQR_V06 As V06 Order By V06_Code";

                case ICardType.Periods:
                    return "Years As Y Order By Y_ID";

                case ICardType.AssetsGroups:
                    return "AQR_vf280 As VF280 Order By VF280.VF280_ID";

                case ICardType.AssetsItems:
                    return "AQR_vf282 As VF282 Order By VF282.VF282_ID";

                case ICardType.ArchiveTypes:
                    return "AQR_vf081 As VF81 Order By VF81.VF81_ID";

                case ICardType.HRSectionsGuide:
                    // Returns the same source as AllBills.
                    return "AQR_V25 Order By VF25_ID";

                case ICardType.POSTypes:
                    return "AQR_POS1 View On A.POS1 Order By A.POS1_ID";

                case ICardType.StockTransfer:
                    // Recursive call with a different type. It ends at once because
                    // TransferWithEntry returns a literal, so StockTransfer always gets exactly
                    // the TransferWithEntry text.
                    return DatabaseValues.DefaultSearchSource(ICardType.TransferWithEntry);

				case ICardType.NormalBills:
				case ICardType.BillsTypes:
					if (Statics.IsAdminGroup)
						return "AQR_VF083 as VF083 Order By VF083_ID";
					else
						return FixSql.Bracket("AQR_VF084 as VF084 Where VF084_GroupID=@I And VF084_EditStyle=@S Order By VF084_No", Statics.CurrentGroup, "");

				case ICardType.Templates:
					// Starts empty, so the unfiltered fallback below is chosen whenever the last
					// searched form is not a DataForm.
					string CurrentGuide = "";
					// Only a DataForm carries a CurrentGuide. The type test guards the cast, so
					// any other form type, including null, leaves the guide empty.
					if (Statics.LastSearchInForm is DataForm)
						CurrentGuide = ((DataForm)Statics.LastSearchInForm).CurrentGuide;

					if (CurrentGuide.Length > 0)
						return FixSql.Bracket
					("AQR_vf085 as VF085 Where VF085_GroupID=@I And VF085_EditStyle=@S Order By VF085_No", CurrentGuide, "");
					else
						return "AQR_VF082 as V82 Order By V82_ID";
				case ICardType.Stages:
					return "AQR_Vf270 as VF270 Order By Vf270_ID";
				case ICardType.AllBonds:
					return "VF23 as VF23 Order By VF23_Serial";
                case ICardType.AllAgents:
                    return GroupOperations.GetViewName(GroupViews.VF206);

                case ICardType.PayMethod:
                    // The PayMethod source is built from eleven pieces, not a literal. Five
                    // ProgramLanguage terms are separated by the same resource string 4972 and
                    // framed by resources 1436410 and 1436440. Because the terms come from
                    // ProgramLanguage, the resulting text can change with the active program
                    // language.
                    return string.Concat(new string[]
                        { Resources2.ResourceLookup.GetString2(1436410),
                        ProgramLanguage.Term(12122), Resources2.ResourceLookup.GetString2(4972),
                        ProgramLanguage.Term(131018), Resources2.ResourceLookup.GetString2(4972),
                        ProgramLanguage.Term(1435232), Resources2.ResourceLookup.GetString2(4972),
                        ProgramLanguage.Term(1435254), Resources2.ResourceLookup.GetString2(4972),
                        ProgramLanguage.Term(131070), Resources2.ResourceLookup.GetString2(1436440) });

                case ICardType.OptionCard:
                    return "AQR_vf240 as VF240 Order By VF240.VF240_ID";
                case ICardType.FinancialStatementsCards:
                    return "AQR_V50 as VF50 Order By VF50_ID";
                case ICardType.InventoryAdjustment:
                    return "ItemCountings As J40 Order By ID";
                case ICardType.ManufactureModules_SingleOutput:
                    return "AQR_v41 As v41 Order By VF41_ID";
                case ICardType.AllManufactureMethods:
                    return "AQR_vf045 as VF045 Order By VF045_ID";
                case ICardType.HrInterval:
                    return "AQR_hrr35 As HRR35 order by HRR35.HRR35_ID";
                case ICardType.FastTemplate:
                    return "AQR_vf070 As VF70 order by VF70_ID";
            }

            // Fallback for every card type without a case above; callers receive an empty source.
            return "";
        }

        /// <summary>
        /// Returns an extra filter for non-admin users. The admin check comes first, so admin-group
        /// users never get a condition, whatever the card type or cuSecurity. Types not listed also
        /// return "", which means no filtering. The result is a condition only, with no Where
        /// keyword.
        /// </summary>
        public static string DefaultSearchSecurityCondition(ICardType CrdTp, CustomSecurityFilter cuSecurity)
        {
            if (Statics.IsAdminGroup)
                return "";

            switch (CrdTp)
            {
                case ICardType.ClosingAccounts:
                case ICardType.CostCenters:
                case ICardType.Branches:
                case ICardType.Projects:
                case ICardType.MainAccounts:
                case ICardType.AgentsGroups:
                case ICardType.ItemsGroups:
                case ICardType.Stores:
                case ICardType.NormalAccounts:
                case ICardType.Items:
                case ICardType.AgentsCards:
                case ICardType.CreditCards:
                case ICardType.AllAccounts:
                case ICardType.DynamicAccounts:
                case ICardType.MunefactureMethod:
                case ICardType.ArchiveCards:
                case ICardType.AllBonds:
                case ICardType.AssetsGroups:
                case ICardType.AssetsItems:
                case ICardType.HRPermanenceCards:
                case ICardType.HRAddition_Deduction:
                case ICardType.HRContracts:
                case ICardType.HRGeneral_Vacation:
                case ICardType.HRVacation_Types:
                case ICardType.HRVacation:
                case ICardType.AllAgents:
                case ICardType.OptionCard:
                case ICardType.HrSalariesPeriods:
                case ICardType.ManufactureModules_SingleOutput:
                case ICardType.HrRefinementCards:
                case ICardType.CostCentersNormal:
                case ICardType.ProjectsNormal:
                case ICardType.BranchesNormal:
                case ICardType.CostCentersAllWithMain:
                case ICardType.ProjectsAllWithMain:
                case ICardType.BranchesAllWithMain:
                case ICardType.DesignedReport:
                case ICardType.AllBills:
                case ICardType.AllOperationsBills:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                case ICardType.AllManufactureMethods:
                case ICardType.FinancialStatementsCards:
                    // All listed types share one rule: the security level from CardSecurityLevel,
                    // computed for this type with an empty second argument and the caller's
                    // cuSecurity, is bracketed into the "Language=@E" template. Adding a card type
                    // to this list makes its searches filtered for non-admin users.
                    return FixSql.Bracket("Language=@E", CardSecurityLevel(CrdTp, "", cuSecurity));

                case ICardType.NormalBills:
					// NormalBills ignores cuSecurity and uses a fixed condition. This only applies
					// to non-admin users, because the admin check above has already returned.
					return "Ed_No>0 And Ed_EditOptions=1";
            }

            return "";
        }

        /// <summary>
        /// Names the column that identifies a card in search results. ItemUnits and PayMethod use
        /// "Num", Users uses "ID", and every other type, including unknown ones, defaults to "VF".
        /// </summary>
        public static string DefaultCardIDField(ICardType CrdTp)
        {
            switch (CrdTp)
            {
                case ICardType.ItemUnits:
                case ICardType.PayMethod:
                    return "Num";

                case ICardType.Users:
                    return "ID";
            }

            return "VF";
        }

        /// <summary>
        /// Decides whether a search window may offer adding a new card. The SynchoControlMovements
        /// property is checked before the switch, so when it is true every card type returns false.
        /// Otherwise the listed types return false and all remaining types, including any future
        /// ones, return true. A new card type therefore allows adding unless it is added to this
        /// list.
        /// </summary>
        public static bool SearchAllowAddNew(ICardType CrdTp)
        {
            if (DatabaseProperties.GeneralProperties.GetBoolean("SynchoControlMovements")) return false;

            switch (CrdTp)
            {
                case ICardType.Currency:
                case ICardType.ClosingAccounts:
                case ICardType.NormalBonds:
                case ICardType.Contracts:
                case ICardType.ItemUnits:
                case ICardType.CreditCards:
                case ICardType.MunefactureMethod:
                case ICardType.ArchiveCards:
                case ICardType.CategoriesTypes:
                case ICardType.AllBonds:
                case ICardType.Users:
                case ICardType.AssetsItems:
                case ICardType.NormalBills:
                case ICardType.AttendanceTypes:
                case ICardType.Templates:
                case ICardType.TransferWithEntry:
                case ICardType.HRPermanenceCards:
                case ICardType.PayMethod:
                case ICardType.HRAddition_Deduction:
                case ICardType.HRContracts:
                case ICardType.NotePapers:
                case ICardType.HRGeneral_Vacation:
                case ICardType.HRVacation_Types:
                case ICardType.HRVacation:
                case ICardType.AllAgents:
                case ICardType.UsersGroups:
                case ICardType.OptionCard:
                case ICardType.InventoryAdjustment:
                case ICardType.VariableUnits:
                case ICardType.HrSalariesPeriods:
                case ICardType.ManufactureModules_SingleOutput:
                case ICardType.HrRefinementCards:
                case ICardType.DesignedReport:
                case ICardType.AllBills:
                case ICardType.AllOperationsBills:
                case ICardType.AllManufactureMethods:
                case ICardType.FinancialStatementsCards:
                case ICardType.AllAdministrationCards:
                case ICardType.FastTemplate:
                case ICardType.AddressesCards:
                case ICardType.SalarySlipTypes:
                case ICardType.StoresNoPermissions:
                case ICardType.CostCentersNoPermissions:
                case ICardType.ProjectsNoPermissions:
                case ICardType.BranchesNoPermissions:
                case ICardType.AgentsNoPermissions:
                case ICardType.AccountsNoPermissions:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the fields a search looks in. Listed types override the caller's value with
        /// fixed text, written as a single field, several fields separated by ';', or patterns with
        /// '%' and '{^}'. Every other type returns SrhFlds unchanged, so a null input comes back as
        /// null.
        /// </summary>
        public static string DefaultSearchInFields(ICardType CrdTp, string SrhFlds)
        {
            switch (CrdTp)
            {
                case ICardType.Projects:
                    return "VF_Name";
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    // The account types use the same resource string 183454 that QuickFindFields
                    // uses for them.
                    return Resources2.ResourceLookup.GetString2(183454);
                case ICardType.Items:
                case ICardType.AssetsItems:
                    // Items and AssetsItems share the same field pattern.
                    return "VF%{^}V15_Name%";

                case ICardType.EntryManufatureBill:
                case ICardType.AllOperationsBills:
                    return "V01_Name"; /// Manufacture Bills
                case ICardType.TransferWithEntry:
                    return "VF2_Name"; /// Stock Transfers 
                case ICardType.VariableUnits:
                    return Resources2.ResourceLookup.GetString2(1436774);
                case ICardType.AttendanceTypes:
                    return "HRR28_Name%"; /// Attendance Types
                case ICardType.UsersGroups:
                    return "Name%";
                case ICardType.AddressesCards:
                    // Two fields separated by ';': the name with a trailing '%' and the code
                    // without one.
                    return "v04_Name%;v04_Code";
                case ICardType.AllAgents:
                case ICardType.AgentsCards:
                    return "VF132_Name%;VF132_Code";
                case ICardType.PayMethod:
                    return "Title%"; /// Payment Method
                case ICardType.OptionCard:
                case ICardType.FinancialStatementsCards:
                    // OptionCard and FinancialStatementsCards return the same text here and in
                    // QuickFindFields.
                    return "VF240_Names";
            }

            return SrhFlds;
        }

        /// <summary>
        /// Returns the sort columns for search results, allocating a new array on each call so a
        /// caller may change it without affecting other calls. Agents sort by two columns, Type_ID
        /// then ID. The grouped types and their Normal and AllWithMain variants sort by m_ID, and
        /// every other type falls back to "Num".
        /// </summary>
        public static string[] DefaultSearchOrder(ICardType Crd)
        {
            switch (Crd)
            {
                case ICardType.AgentsCards:
                case ICardType.AllAgents:
                    return new string[] { "Type_ID", "ID" };
                case ICardType.CostCenters:
                case ICardType.Branches:
                case ICardType.Projects:
                case ICardType.MainAccounts:
                case ICardType.Stores:
                case ICardType.NormalAccounts:
                case ICardType.Items:
                case ICardType.AllAccounts:
                    // This group and the one below both return { "m_ID" }; they are separate case
                    // lists that give the same result.
                    return new string[] { "m_ID" };

                case ICardType.AddressesCards:
                    return new string[] { "V04_ID" };
                case ICardType.CostCentersNormal:
                case ICardType.ProjectsNormal:
                case ICardType.BranchesNormal:
                case ICardType.CostCentersAllWithMain:
                case ICardType.ProjectsAllWithMain:
                case ICardType.BranchesAllWithMain:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                    return new string[] { "m_ID" };

                default:
                    return new string[] { "Num" };
            }
        }

        /// <summary>
        /// Returns the fields used by quick find. Accounts, projects and item types read resource
        /// strings, and OptionCard and FinancialStatementsCards reuse the "VF240_Names" text from
        /// DefaultSearchInFields. Every other type falls back to DefaultSearchFields, which is a
        /// different method from DefaultSearchInFields, so the two lookups can disagree for the
        /// same card type.
        /// </summary>
        public static string QuickFindFields(ICardType CrdTp)
        {
            switch (CrdTp)
            {
                case ICardType.AllAccounts:
                case ICardType.NormalAccounts:
                case ICardType.MainAccounts:
                    return Resources2.ResourceLookup.GetString2(183454);

                case ICardType.Projects:
                    return Resources2.ResourceLookup.GetString2(180318);

                case ICardType.AssetsItems:
                // AssetsItems and Items share resource 1437064 here, while DefaultSearchInFields
                // gives them a literal pattern instead.
                case ICardType.Items: return Resources2.ResourceLookup.GetString2(1437064);
                case ICardType.OptionCard:
                case ICardType.FinancialStatementsCards:
                    return "VF240_Names";
                default:
                    // Default branch: any type not listed above takes its quick-find fields from
                    // DefaultSearchFields.
                    return DefaultSearchFields(CrdTp);
            }
        }
    }
}
