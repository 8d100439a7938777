/*
 * Gathers, from a tree of data-entry controls, one record per bound input control naming the field
 * it saves into, its table, a value-type code and a second code, and also maps form type names to
 * their images. GetFieldsFor calls itself recursively. Each recognised input control adds exactly
 * one record. A grid box recurses into its items and rewrites each child's table information. Any
 * other control is treated as a container and its children are walked. GetFormImage is a lookup
 * that returns null for names it does not know. The last two helpers read a number from a
 * calculator form and build a syntax-error exception.
 */
using System;
using System.Collections.Generic;
using Dalratra.Forms.DataEntry;
using System.Data.SqlClient;
using System.Resources;
using System.Management;
using System.Drawing;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.Tools;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// Builds a flat list for the control Cr and everything beneath it, in the order the
        /// control collections enumerate. Only the first matching `is` test decides a control's
        /// record, so a control that matches several branches gets only the earlier branch's
        /// record. The first number is a VlTypes code, or the control's own ValueType for design
        /// boxes. The second number is 0 except for search boxes, where it is SearchAutoType or
        /// SearchFor.
        /// </summary>
        public static List<ThreeStringsTowInt> GetFieldsFor(Control Cr)
        {
            // Accumulator for this call and all nested calls. It is returned even when nothing
            // matched, so a control with no bound inputs yields an empty list rather than null.
            List<ThreeStringsTowInt> StrinsTable = new List<ThreeStringsTowInt>();
            // Holds the list returned by each recursive call while its entries are copied into
            // StrinsTable.
            List<ThreeStringsTowInt> Table = null;
            // Leaf branches fill the table with Rotate.computeRowControl(control, "SaveInTable").
            // The text control records StringTime, and the numeric and number controls share
            // Number. The combo records Search with second number 0. The image box passes its
            // table through IsEmpty with the translated "ImagesTable" term and records the Sql
            // type.
            if (Cr is XtrDataNumber)
                StrinsTable.Add(new ThreeStringsTowInt(((XtrDataNumber)Cr).SaveInField, Rotate.computeRowControl((XtrDataNumber)Cr, "SaveInTable"), (int)VlTypes.Number, 0));
            else if (Cr is XtrDataText)
                StrinsTable.Add(new ThreeStringsTowInt(((XtrDataText)Cr).SaveInField, Rotate.computeRowControl((XtrDataText)Cr, "SaveInTable"), (int)VlTypes.StringTime, 0));
            else if (Cr is XtrDataDate)
                StrinsTable.Add(new ThreeStringsTowInt(((XtrDataDate)Cr).SaveInField, Rotate.computeRowControl((XtrDataDate)Cr, "SaveInTable"), (int)VlTypes.Date, 0));
            else if (Cr is XtrSearchData)
                StrinsTable.Add(new ThreeStringsTowInt(((XtrSearchData)Cr).SaveInField, Rotate.computeRowControl((XtrSearchData)Cr, "SaveInTable"), (int)VlTypes.Search, (int)((XtrSearchData)Cr).SearchAutoType));

            else if (Cr is XtrDataNumeric)
                StrinsTable.Add(new ThreeStringsTowInt(((XtrDataNumeric)Cr).SaveInField, Rotate.computeRowControl((XtrDataNumeric)Cr, "SaveInTable"), (int)VlTypes.Number, 0));

            else if (Cr is XtrDataCombo)
                StrinsTable.Add(new ThreeStringsTowInt(((XtrDataCombo)Cr).SaveInField, Rotate.computeRowControl((XtrDataCombo)Cr, "SaveInTable"), (int)VlTypes.Search, 0));
            else if (Cr is XtrDataTime)
                StrinsTable.Add(new ThreeStringsTowInt(((XtrDataTime)Cr).SaveInField, Rotate.computeRowControl((XtrDataTime)Cr, "SaveInTable"), (int)VlTypes.TimeDate, 0));
            else if (Cr is DesignFindBox)
                StrinsTable.Add(new ThreeStringsTowInt(((DesignFindBox)Cr).SaveInField, Rotate.computeRowControl((DesignFindBox)Cr, "SaveInTable"), (int)((DesignFindBox)Cr).ValueType, (int)((DesignFindBox)Cr).SearchFor));
            else if (Cr is DesignTextBox)
                StrinsTable.Add(new ThreeStringsTowInt(((DesignTextBox)Cr).SaveInField, Rotate.computeRowControl((DesignTextBox)Cr, "SaveInTable"), (int)((DesignTextBox)Cr).ValueType, 0));
            else if (Cr is DesignCheckBox)
                StrinsTable.Add(new ThreeStringsTowInt(((DesignCheckBox)Cr).SaveInField, Rotate.computeRowControl((DesignCheckBox)Cr, "SaveInTable"), (int)VlTypes.Boolean, 0));
            else if (Cr is DesignImageBox)
                StrinsTable.Add(new ThreeStringsTowInt(((DesignImageBox)Cr).SaveInField, IsEmpty(Rotate.computeRowControl((DesignImageBox)Cr, "SaveInTable"), ProgramLanguage.Term("ImagesTable")), (int)VlTypes.Sql, 0));
            else if (Cr is DesignGridBox)
            {
                // The grid's own SaveInTable is read directly, uncomputed, and becomes the third
                // string of every record produced under this grid.
                string SaveInTbl = ((DesignGridBox)Cr).SaveInTable;
                // Each grid item is walked recursively, so items that are containers themselves
                // still contribute their nested inputs.
                foreach (Control Crl in ((DesignGridBox)Cr).Items)
                {
                    Table = GetFieldsFor(Crl);
                    if (Table != null)
                    {
                        // Keeps the child's field name and both numbers, but replaces the table.
                        // The new table comes from a four-argument computeRowControl call on the
                        // grid's computed table, "Code", the child's table and "SaveInTable".
                        // Value3 becomes the grid's SaveInTable. For example, a child record (F,
                        // T, Number, 0) becomes (F, computed-from-T, gridTable, Number, 0).
                        foreach (ThreeStringsTowInt TOs in Table)
                            StrinsTable.Add(new ThreeStringsTowInt(TOs.Value1, Rotate.computeRowControl(Rotate.computeRowControl(Cr, "SaveInTable"), "Code", TOs.Value2, "SaveInTable"), SaveInTbl, TOs.Number1, TOs.Number2));
                    }
                }
            }
            else
            {
                // Fallback for every control not matched above. A control with no children adds
                // nothing, which is how labels and other unbound controls drop out.
                Control.ControlCollection ribbon;
                // A toggle button's inputs live in its MyControl, so that control's children are
                // walked instead of the button's own.
                if (Cr is SpToggleButton)
                    ribbon = ((SpToggleButton)Cr).MyControl.Controls;
                else
                    ribbon = Cr.Controls;
                foreach (Control CcrM in ribbon)
                {
                    Table = GetFieldsFor(CcrM);
                    if (Table != null)
                    {
                        // Child records are copied field for field into new objects with the
                        // five-argument constructor, so Value3 set by a nested grid survives to
                        // the top.
                        foreach (ThreeStringsTowInt Ths in Table)
                            StrinsTable.Add(new ThreeStringsTowInt(Ths.Value1, Ths.Value2, Ths.Value3, Ths.Number1, Ths.Number2));
                    }
                }
            }
            // The result may contain duplicates if two controls save into the same field, since no
            // filtering is done.
            return StrinsTable;
        }


        /// <summary>
        /// Returns the image shown for a form or window type name. Matching is exact and
        /// case-sensitive because a string switch compares ordinally. For example,
        /// "frmItemStatement" matches but "FrmItemStatement" does not. Images come from both
        /// ProgramIcons and the project resources. Callers must handle a null result for unlisted
        /// names.
        /// </summary>
        public static Image GetFormImage(string TpName)
        {
            switch (TpName)
            {
                // Stacked labels share one image; all four of these names give TreeGuide.
                case "Items":
                case "FrmGetItemAttributes":
                case "FrmReLoadMoreItemPrices":
                case "CmbNote":
                    return ProgramIcons.TreeGuide;
                case "basItems":
                case "FrmItemGuide":
                    return ProgramIcons.ItemsGuide;
                case "Accounts":
                case "AccountTrans":
                    return ProgramIcons.CardsAccount;
                case "basAgents":
                    return ProgramIcons.CardsAgents;
                case "basCloseInventory":
                    return ProgramIcons.CardsClosingAccount;
                case "basGroups_Agents":
                    return ProgramIcons.CardsAgentsGroups;
                case "basGroups_Items":
                    return ProgramIcons.CardsItems;
                case "basGroups_Accounts":
                    return ProgramIcons.CardsGroups;
                case "basStores":
                    return ProgramIcons.CardsStores;
                case "basCostCenter":
                    return ProgramIcons.CardsCostCentes;
                case "basProjects":
                    return ProgramIcons.CardsProjects;
                case "basBranches":
                    return ProgramIcons.CardsBranches;
                case "basCurrency":
                    return ProgramIcons.CardsCurrencies;
                case "FrmAgentsStatement":
                    return ProgramIcons.ReportAgentStatement;
                case "FrmAccuntsTrialBalance":
                    return ProgramIcons.ReportTrialBalance;
                case "FrmReportGeneralLadger":
                    return ProgramIcons.ReportGeneralLadger;
                case "FrmTotalInResult":
                    return ProgramIcons.ReportTotalsReport;
                case "FrmMonthlyAccountMovement":
                    return ProgramIcons.ReportAccountMonthlyMovment;
                case "FrmAccountsResult":
                    return ProgramIcons.ReportAccountTotals;
                case "FrmCloseInventoryReport":
                    return ProgramIcons.ReportClosingAccount;
                case "FrmEntryFailActions":
                    return ProgramIcons.ReprotGeneralJournal;
                case "frmItemStatement":
                    return ProgramIcons.ReportItemActivity;
                case "FrmItemBalanceReport":
                    return ProgramIcons.ReportInventoryChicklist;
                case "FrmProfitAnalysisForItem":
                    return ProgramIcons.ReportProfitablityOfSales;
                case "FrmDailyReport":
                    return ProgramIcons.ReportDailyActivity;
                case "FrmPrintBarcodeAttributes":
                    return ProgramIcons.ReportPrintBarcode;
                case "FrmDownLoadInfo":
                    return ProgramIcons.ReportInformations;
                case "FrmRebForBills":
                    return ProgramIcons.ReportProfitabilityOfBillsItems;
                // Bills and BillsPayment both use the Bills resource, unlike the neighbouring
                // names, which each have their own image.
                case "Bills":
                case "BillsPayment":
                    return global::Dalratra.Properties.Resources.Bills;
                case "POS":
                    return global::Dalratra.Properties.Resources.POS;
                case "BondsStatement":
                    return global::Dalratra.Properties.Resources.Bonds;
                // From here through ReturnCheque, eight names each return the same Notepaper
                // resource through separate case blocks.
                case "DuteNote":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "CollectCash":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "DrawCash":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "PutCash":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "FrmJournalEntry":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "FrmEntry":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "FrmClearCheque":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "ReturnCheque":
                    return global::Dalratra.Properties.Resources.Notepaper;
                case "BTBorrow":
                    return global::Dalratra.Properties.Resources.BtBorrow;
                case "FrmStoreCheqDetails":
                    return global::Dalratra.Properties.Resources.StoreCheques;
                case "FrmStoresHistory":
                    return global::Dalratra.Properties.Resources.StoreChequesHis;
                case "FrmKyubi":
                    return global::Dalratra.Properties.Resources.kyuby2;
                case "ServiceReceive":
                    return global::Dalratra.Properties.Resources.ServiceReceive;
                case "ServiceCall":
                    return global::Dalratra.Properties.Resources.ServiceCall;
                case "ServiceRecieptFromService":
                    return global::Dalratra.Properties.Resources.ServiceRecieptFromService;
                case "Service":
                    return global::Dalratra.Properties.Resources.ServiceBills;
                case "ServiceRehousing":
                    return global::Dalratra.Properties.Resources.ServiceRehousing;
                case "ServiceDischargeDevice":
                    return global::Dalratra.Properties.Resources.ServiceDischargeDevice;
                case "ReceiverService":
                    return global::Dalratra.Properties.Resources.WorkersandReceiversService;
                case "OperationDevice":
                    return global::Dalratra.Properties.Resources.operation;
                // Tool and administration forms map to ProgramIcons entries rather than to project
                // resources.
                case "frmChangeItemsPrice":
                    return ProgramIcons.ToolsPricingManagment;
                case "FrmCombineItems":
                    return ProgramIcons.ToolsMergeTwoItems;
                case "FrmCombineAccounts":
                    return ProgramIcons.ToolsMergeTwoAccounts;
                case "Users":
                    return ProgramIcons.ToolsUsersAdministrations;
                case "basUsersManagement":
                    return ProgramIcons.ToolsUsersGroupsAdministration;
                case "FrmContract":
                    return global::Dalratra.Properties.Resources.FrmContract;
                case "FrmContractTemplate":
                    return global::Dalratra.Properties.Resources.FrmContractTemplates;
                case "FrmContractStatment":
                    return global::Dalratra.Properties.Resources.FrmContractStatment;
                case "XtraFrmPosSales":
                    return ProgramIcons.CreditCards;
                case "BaseFrmDesignProductionLines":
                    return ProgramIcons.ManufactureManagment;
                // The production-lines designer has a second name with its own image, distinct
                // from BaseFrmDesignProductionLines.
                case "BaseFrmDesignProductionLines2":
                    return ProgramIcons.ManafctureModel;
                case "FrmFactoryOut":
                    return ProgramIcons.ManagmentEntries;
                case "FrmOrders":
                    return global::Dalratra.Properties.Resources.FrmOrders;
                case "FrmOrdersTrans":
                    return global::Dalratra.Properties.Resources.FrmOrdersTrans;


                // Unlisted names leave the switch here and reach the null return below.
                default:
                    break;
            };
            // Reached only through default, because every case returns directly.
            return null;
        }

        /// <summary>
        /// Creates a new calculator form on every call and returns whatever its GetNumber produces.
        /// How the form is shown and what is returned on cancel are decided inside FrmCalculator.
        /// </summary>
        public static double GetNumberFromCalc()
        {
            return new FrmCalculator().GetNumber();
        }

        /// <summary>
        /// Only builds the exception and does not throw it, so callers must throw or otherwise use
        /// it. The message is the translated "IncorrectStatementSyntax" term.
        /// </summary>
        public static Exception XtrExceptionOfConnection()
        {
            // The message is looked up through Dalratra.Translator on each call, so it follows the
            // current language setting of that translator.
            Exception e = new Exception(Dalratra.Translator.Term("IncorrectStatementSyntax"));
            return e;
        }
    }

}
