/*
 * Maps a card type to three search strings and returns them in a new ThreeStringsValues. Nearly
 * every string comes from StringTable.GetString2 by numeric key. A single switch picks the keys,
 * and several card types fall through to a shared block. A few cases take the first value from a
 * different key when a Latin name is forced in the second program language. Value3 is built from
 * several pieces for the bill and pay-method cases, and two cases get Value3 from
 * GroupOperations.GetViewName instead of the string table.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Media;
using System.Data.SqlClient;



using System.Management ;


namespace Dalratra.Classes
{
    public partial class Functions
    {

        /// <summary>
        /// Given Card Type, It Returns the Search Parameters For this Card
        /// </summary>
        public static ThreeStringsValues GetSearchInformation(ICardType Tp)
        {
            // A new object is made on every call, so a caller that edits the returned fields does
            // not affect what other callers get. A card type with no case below gets this object
            // back with no field set by this method, holding only what the ThreeStringsValues
            // constructor gives it.
            ThreeStringsValues Parameters = new ThreeStringsValues();
            // Computed once per call from the current settings, so a change of language or of the
            // Latin-name setting shows up on the next call. It is true only when both the setting
            // and the second-language flag are on. It is read only for Value1 and never changes
            // Value2 or Value3.
            bool forceLatinName = (Statics.ForceLatinName == true && ProgramLanguage.IsSecondLang);
            // There is no default branch, so an unlisted card type falls through with Parameters
            // untouched. Value2 is the 6330 entry in every case except Users (85852), PayMethod
            // and ItemUnits (both 5704). Each case calls GetString2 itself, so changing one card
            // type's key leaves the others as they are.
            switch (Tp)
            {
                // AddressesCards uses the 7012 entry for Value1, which is the Value1 key of most
                // cases below. Here only the Value3 key sets this card type apart.
                case ICardType.AddressesCards:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1230650);
                        break;
                    }

                // VariableUnits shares its Value1 key 190836 with ItemUnits further down, but the
                // two differ in Value2 and Value3.
                case ICardType.VariableUnits:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(190836);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(232328);
                        break;
                    }

                // Two card types fall through into one block and always get identical values.
                // Giving them different results means splitting them into separate cases.
                case ICardType.FinancialStatementsCards:
                case ICardType.OptionCard:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(322198);
                        break;
                    }

                // UsersGroups keeps the common 7012 and 6330 pair, and only its Value3 key differs
                // from its neighbours.
                case ICardType.UsersGroups:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(52124);
                        break;
                    }

                // From DialogWindow to AttendanceTypes, every case except AllBonds and HRVacation
                // uses the 7012 and 6330 pair, so the Value3 key is the only thing that tells
                // these cases apart.
                case ICardType.DialogWindow:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435974);
                        break;
                    }
                        
                // AllBonds takes Value1 from key 133820, the same key that NormalBonds, NotePapers
                // and Contracts use below. EntryBonds does not use it.
                case ICardType.AllBonds:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(133820);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(654206);
                        break;
                    }

                case ICardType.HRContracts:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435990);
                        break;
                    }

                case ICardType.HrInterval:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436546);
                        break;
                    }

                case ICardType.HRGeneral_Vacation:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435958);
                        break;
                    }

                case ICardType.HRVacation_Types:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435942);
                        break;
                    }

                case ICardType.HrSalariesPeriods:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435910);
                        break;
                    }

                case ICardType.HrRefinementCards:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435926);
                        break;
                    }
                case ICardType.DesignedReport:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436070);
                        break;
                    }
                // Unlike the HR cases on either side of it, HRVacation takes Value1 from key
                // 1438824 instead of 7012.
                case ICardType.HRVacation:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1438824);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435894);
                        break;
                    }

                case ICardType.HRAddition_Deduction:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436006);
                        break;
                    }

                case ICardType.HRPermanenceCards:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436022);
                        break;
                    }

                case ICardType.SalarySlipTypes:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1073030);
                        break;
                    }

                case ICardType.AttendanceTypes:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1226300);
                        break;
                    }

                // AllBills and EntryBills share Value1 key 1634176 and Value2, and differ only in
                // the Value3 key.
                case ICardType.AllBills:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1634176);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436086);
                        break;
                    }


                case ICardType.EntryBills:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1634176);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436038);
                        break;
                    }


                // EntryBonds uses its own Value1 key 1437318 rather than the 133820 key shared by
                // the other bond cases.
                case ICardType.EntryBonds:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1437318);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436054);
                        break;
                    }


                case ICardType.DesignForm:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436286);
                        break;
                    }

                case ICardType.CategoriesTypes:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012) ;
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(646978);
                        break;
                    }
                // This is the first case that reads forceLatinName. With it on, Value1 comes from
                // key 19232, otherwise from 12672. Key 19232 is also the forced key for
                // HRSectionsGuide, AgentsGroups and the three agent cases. The cost-center,
                // account, group, item and dynamic-account cases use 1508030 instead.
                case ICardType.Currency:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(19232) : StringTable.StringTable.GetString2(12672);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(180188);
                        break;
                    }
                // ClosingAccounts is the only case whose forced Latin key is 1634218. Its normal
                // Value1 key is 180502.
                case ICardType.ClosingAccounts:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(1634218) : StringTable.StringTable.GetString2(180502);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(180486);
                        break;
                    }
                // Four cost-center variants fall through to one block and get identical values.
                // For example, with the Latin setting on in the second language, Value1 is the
                // 1508030 entry, and in any other state it is the 180260 entry.
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                case ICardType.CostCentersNoPermissions:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(1508030) : StringTable.StringTable.GetString2(180260);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(182182);
                        break;
                    }
                // The four branch variants share one block. Value1 here does not depend on
                // forceLatinName, so the language setting never changes their result.
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                case ICardType.BranchesNoPermissions:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(180378);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(183060);
                        break;
                    }
                // The four project variants share one block and, like branches, ignore
                // forceLatinName for Value1.
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                case ICardType.ProjectsNoPermissions:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(180318);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(182916);
                        break;
                    }


                // AllAdministrationCards uses the common 7012 and 6330 pair with its own Value3
                // key.
                case ICardType.AllAdministrationCards:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(216182);
                        break;
                    }
                                
                // Four account card types share one block. Value1 is the 1508030 entry when a
                // Latin name is forced and the 180144 entry otherwise.
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                case ICardType.AccountsNoPermissions:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(1508030) : StringTable.StringTable.GetString2(180144);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(180058);
                        break ;
                    }
                                   
                // HRSectionsGuide and AgentsGroups below produce exactly the same three values
                // from separate blocks. Editing one does not change the other.
                case ICardType.HRSectionsGuide:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(19232) : StringTable.StringTable.GetString2(45230);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(112412);
                        break;
                    }

                case ICardType.AgentsGroups:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(19232) : StringTable.StringTable.GetString2(45230);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(112412);
                        break;
                    }
                                                    
                // ItemsGroups and AssetsGroups share one block. Their Value1 follows the same
                // forced-Latin rule as accounts, with 180938 as the normal key.
                case ICardType.ItemsGroups:
                case ICardType.AssetsGroups:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(1508030) : StringTable.StringTable.GetString2(180938);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(58686);
                        break;
                    }

                // The four store variants share one block and ignore forceLatinName, like branches
                // and projects.
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                case ICardType.StoresNoPermissions:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(183350)  ;
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(183194);
                        break;
                    }


                // The three agent cases share the same Value1 rule (19232 when forced, otherwise
                // 145942) and the same Value2. They differ only in how Value3 is obtained.
                case ICardType.AgentsNoPermissions:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(19232) : StringTable.StringTable.GetString2(145942);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(145828);
                        break;
                    }
                // AgentsCards gets Value3 from GroupOperations.GetViewName(206) rather than from
                // the string table, so its value comes from that call each time this method runs.
                case ICardType.AgentsCards:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(19232) : StringTable.StringTable.GetString2(145942);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = DatabaseValues.GroupOperations.GetViewName(206);
                        break;
                    }
                // AllAgents takes Value3 from string-table key 1634286, unlike AgentsCards just
                // above.
                case ICardType.AllAgents:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(19232) : StringTable.StringTable.GetString2(145942);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1634286);
                        break;
                    }
                // EntryManufatureBill and AllOperationsBills fall through to one block and always
                // get identical values.
                case ICardType.EntryManufatureBill:
                case ICardType.AllOperationsBills:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1634302);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436222);
                        break;
                    }
                // InventoryAdjustment has its own Value1 and Value3 keys and shares none of the
                // grouped patterns above.
                case ICardType.InventoryAdjustment:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1634350);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436498);
                        break;
                    }
                // StockTransfer and TransferWithEntry further down return identical values from
                // separate blocks.
                case ICardType.StockTransfer:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(58828);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435878);
                        break;
                    }
                // Three card types share Value1 and Value2, but Value3 is chosen inside the block
                // by card type and by the user's group.
                case ICardType.NormalBills:
                case ICardType.BillsTypes:
                case ICardType.POSTypes:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(66242);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        // POSTypes always gets the fixed 1436350 entry. NormalBills and BillsTypes
                        // go to the group-dependent branch instead.
                        if (Tp == ICardType.POSTypes)
                        {
                            Parameters.Value3 = StringTable.StringTable.GetString2(1436350);
                        }
                        else
                        {
                            // Both the admin flag and the current group are read at call time. For
                            // a non-admin user whose CurrentGroup prints as 5, Value3 is the
                            // 1436382 entry, then "5", then the 2094 entry.
                            if (DatabaseValues.IsAdminGroup)
                                Parameters.Value3 = StringTable.StringTable.GetString2(1436366);
                            else
                                Parameters.Value3 = StringTable.StringTable.GetString2(1436382) + Statics .CurrentGroup.ToString  () +
                                        StringTable.StringTable.GetString2(2094);
                        }
                        break;
                    }
                // NormalBonds, NotePapers and Contracts share Value1 key 133820 with AllBonds and
                // differ only in the Value3 key.
                case ICardType.NormalBonds:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(133820);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(647434);
                        break;
                    }

                case ICardType.NotePapers:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(133820);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(783480);
                        break;
                    }

                case ICardType.Contracts:

                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(133820);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1326018);
                        break;
                    }
                // Items takes Value3 from GroupOperations.GetViewName(246) rather than the string
                // table. Its Value1 is the 1508030 entry when forced and the 436908 entry
                // otherwise.
                case ICardType.Items:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(1508030) : StringTable.StringTable.GetString2(436908);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = DatabaseValues.GroupOperations.GetViewName(246);
                        break;
                    }
                // AssetsItems uses the same Value1 rule as Items, but takes Value3 from
                // string-table key 751484 instead of GetViewName.
                case ICardType.AssetsItems:
                    {
                        Parameters.Value1 =forceLatinName == true ? StringTable.StringTable.GetString2(1508030) : StringTable.StringTable.GetString2(436908);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 =StringTable.StringTable.GetString2(751484);
                        break;
                    }
                // CreditCards uses the common 7012 and 6330 pair.
                case ICardType.CreditCards:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436206);
                        break;
                    }
                // DynamicAccounts uses forced key 1508030 like the account cases, but its normal
                // Value1 key is 1634392.
                case ICardType.DynamicAccounts:
                    {
                        Parameters.Value1 = forceLatinName == true ? StringTable.StringTable.GetString2(1508030) : StringTable.StringTable.GetString2(1634392);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1402190);
                        break;
                    }
              
                
                // ManufactureModules_SingleOutput, AllManufactureMethods and EducaionHalls share
                // Value1 key 1438978. MunefactureMethod between them uses 1634430 instead.
                case ICardType.ManufactureModules_SingleOutput:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1438978);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436514);
                        break;
                    }
                case ICardType.MunefactureMethod:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1634430);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436238);
                        break;
                    }
                case ICardType.AllManufactureMethods:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1438978);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436530);
                        break;
                    }
                // Category uses the common 7012 and 6330 pair.
                case ICardType.Category:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(249468);
                        break;
                    }
                // ArchiveCards and ArchiveCostCards each use their own Value1 key, and share only
                // Value2 with the other cases.
                case ICardType.ArchiveCards:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1634472);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(750266);
                        break;
                    }
                case ICardType.EducaionHalls:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1438978);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436270) ;
                        break;
                    }
                case ICardType.ArchiveCostCards:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(1634558);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436254);
                        break;
                    }
                // Users is the only case whose Value2 is the 85852 entry. None of its three keys
                // is shared with another case.
                case ICardType.Users:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(50882);
                        Parameters.Value2 = StringTable.StringTable.GetString2(85852);
                        Parameters.Value3 = StringTable.StringTable.GetString2(49874);
                        break;
                    }
                // Periods uses its own Value1 key 233384 with the common Value2.
                case ICardType.Periods:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(233384);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(233804);
                        break;
                    }
                // ArchiveTypes, Templates and Stages all use the common 7012 and 6330 pair.
                case ICardType.ArchiveTypes:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436318);
                        break;
                    }
                case ICardType.Templates:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(13644);
                        break;
                    }

                case ICardType.Stages:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(7012);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(732808);
                        break;
                    }

                // PayMethod takes Value2 from key 5704, which it shares only with ItemUnits.
                case ICardType.PayMethod:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(89256);
                        Parameters.Value2 = StringTable.StringTable.GetString2(5704);
                        // Value3 is the 1436410 entry, then five string-table entries each passed
                        // through ProgramLanguage.Term, with the 4972 entry placed between each
                        // pair (four times), then the 1436440 entry. Adding a sixth term needs one
                        // more 4972 separator before it to keep that alternation.
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436410) +
                            ProgramLanguage.Term(StringTable.StringTable.GetString2(12122)) 
                            + StringTable.StringTable.GetString2(4972) +
                            ProgramLanguage.Term(StringTable.StringTable.GetString2(131018)) 
                            + StringTable.StringTable.GetString2(4972) +
                            ProgramLanguage.Term(StringTable.StringTable.GetString2(1435232)) + StringTable.StringTable.GetString2(4972) +
                            ProgramLanguage.Term(StringTable.StringTable.GetString2(1435254)) + StringTable.StringTable.GetString2(4972) +
                            ProgramLanguage.Term(StringTable.StringTable.GetString2(131070)) + StringTable.StringTable.GetString2(1436440);
                        break;
                    }
                // TransferWithEntry returns the same three values as StockTransfer.
                case ICardType.TransferWithEntry:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(58828);
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1435878);
                        break;
                    }
                // ItemUnits shares Value1 key 190836 with VariableUnits and Value2 key 5704 with
                // PayMethod. Its Value3 key is its own.
                case ICardType.ItemUnits:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(190836);
                        Parameters.Value2 = StringTable.StringTable.GetString2(5704);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1634604);
                        break;
                    }
                // FastTemplate is the only case that reads key 13148 for Value1.
                case ICardType.FastTemplate:
                    {
                        Parameters.Value1 = StringTable.StringTable.GetString2(13148); 
                        Parameters.Value2 = StringTable.StringTable.GetString2(6330);
                        Parameters.Value3 = StringTable.StringTable.GetString2(1436562);
                        break;
                    }
            }

            // Returns the object filled in by the matching case, or the object as constructed when
            // no case matched the card type.
            return Parameters;

        }

    }
}
