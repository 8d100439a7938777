/*
 * Decides whether the application runs as licensed, and answers permission questions for the
 * current user group by reading security tables. DnxExist checks a registration key, then a
 * dongle, then a device. It stores the result in Statics.DongleExist and updates the main form's
 * label. DoNotOpen and ShowDemoMsg use that stored result to block unlicensed use once record
 * totals pass fixed limits. The permission methods build SQL from Statics.CurrentGroup and an id
 * normalized by SqlNumber, then read one value through Functions.GetNumber or
 * Functions.GetBoolean. Admin groups skip most lookups and get a fixed maximum.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Dalratra.Classes.Methods;

namespace Dalratra.Classes
{
   public static partial class DatabaseValues
    {
       //Dnx
        public static bool DnxExist()
        {
         
            // Checks run in order and the first success wins. An active registration key returns
            // at once, without changing the label or the stored activation.
            if (GetRegistrationKey().AppIsOn)
            {
                Statics.DongleExist = true;
                return true;
            }

            else if (!Statics.IsMiniVersion && EnterClass.DongleUser() == EnterClass.ProductDongleID)
            {
                // MainForm can be null when this runs before the main form exists, so the label is
                // only written when a form is there.
                if (Launcher.ProgramEntry.MainForm != null)
                    Launcher.ProgramEntry.MainForm.UserEmail.Text = Statics.DNXSN + EnterClass.DongleID().ToString();
                Statics.DongleExist = true;
              // Stores the dongle id as the activation value, so a later
              // GetRegistrationKey().AppIsOn check can succeed without reading the dongle again.
              GetRegistrationKey().SetActivation(EnterClass.DongleID().ToString());
                return true;
            }
            else if (SmXDeviceInfo.DeviceReady())
            {
                if (Launcher.ProgramEntry.MainForm != null)
                    Launcher.ProgramEntry.MainForm.UserEmail.Text = Statics.DNXSN + SmXDeviceInfo.ShortID;

                Statics.DongleExist = true;
                GetRegistrationKey().SetActivation(SmXDeviceInfo.ShortID);
                return true;
            }
            else
            {
                if (Launcher.ProgramEntry.MainForm != null)
                {
                    Launcher.ProgramEntry.MainForm.UserEmail.Text = Statics.CallForDNXMsg;
                }
                // Every path sets Statics.DongleExist, which DoNotOpen reads instead of checking
                // the hardware again.
                Statics.DongleExist = false;
                return false;
            }
        }
        /// <summary>
        /// Depends on DnxExist having already set Statics.DongleExist. The demo limit trips when
        /// any one total passes its threshold: above 100 for debit, or above 50 for cheques or
        /// bills. For example, 60 bills with 10 cheques returns true.
        /// </summary>
        public static bool DoNotOpen()
        {
            if (Statics.DongleExist)
                return false;

            else if ((Functions.GetNumber(Properties.Resources.SQLGetSumDebit, DataAccessingType.DirectAccess)) > 100 || (Functions.GetNumber(Properties.Resources.SQLGetSumCheque, DataAccessingType.DirectAccess)) > 50 || (Functions.GetNumber(Properties.Resources.SQLGetSumBills, DataAccessingType.DirectAccess)) > 50)
            {
                // ShowDemoMsg calls DnxExist again. That call can refresh Statics.DongleExist and
                // the label, and shows nothing if a key or device is found now.
                DatabaseValues.ShowDemoMsg();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The bill id goes through SqlNumber before it is appended to the resource query. Text
        /// that is not an integer throws instead of becoming part of the SQL.
        /// </summary>
        public static bool BillMaxMized(string BillID)
        {
            return Functions.GetBoolean(Properties.Resources.SQLGetBillIsMaxMized + SqlNumber(BillID) + "", DataAccessingType.CompanyData);
        }
        /// <summary>
        /// True only when the stored POS type id is exactly 2.
        /// </summary>
        public static bool POSIsRestaurant(string POSID)
        {
            return Functions.GetNumber(Properties.Resources.SQLGetPosTypeID + SqlNumber(POSID) + "", DataAccessingType.CompanyData) == 2;
        }
        public static void ShowDemoMsg()
        {
            if (DnxExist()) return;
            Functions.MsgBox(Properties.Resources.AppIsDemoMsg);
        }

        /// <summary>
        /// Turns an id into plain invariant digits. Whitespace and a leading sign are accepted, so
        /// " 007 " becomes "7". Null, non-integer text, or values outside the long range throw.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The flag picks the table: true reads SystemSecurity, false reads SystemSecurityUnPosted.
        /// The row is keyed by the current group and the parsed bill id.
        /// </summary>
        private static double DiscountLimit(string c, bool e)
        {
            if (e)
                return Functions.GetNumber("SELECT AllowDesc FROM SystemSecurity where GroupKey =" + Statics.CurrentGroup + " and BillID=" + SqlNumber(c) + "", DataAccessingType.CompanyData);
            else
                return Functions.GetNumber("SELECT AllowDesc FROM SystemSecurityUnPosted where GroupKey =" + Statics.CurrentGroup + " and BillID=" + SqlNumber(c) + "", DataAccessingType.CompanyData);
            
        }
        /// <summary>
        /// Same lookup as DiscountLimit, but it reads the AllowExtra column.
        /// </summary>
        private static double ExtrasLimit(string c, bool e)
        {
            if (e)
                return Functions.GetNumber("SELECT AllowExtra FROM SystemSecurity where GroupKey =" + Statics.CurrentGroup + " and BillID=" + SqlNumber(c) + "", DataAccessingType.CompanyData);
            else
                return Functions.GetNumber("SELECT AllowExtra FROM SystemSecurityUnPosted where GroupKey =" + Statics.CurrentGroup + " and BillID=" + SqlNumber(c) + "", DataAccessingType.CompanyData);
        }
        /// <summary>
        /// Works out how far net differs from total as a percentage of total, and checks it against
        /// the allowed limit for the bill. A message is shown only when the limit is exceeded.
        /// </summary>
        public static bool AllowDescountsAndExtras(double TotalValue, double NetValue, string BillGuide, bool Posted)
        {
            // Admin groups are never limited, and no lookup is made.
            if (IsAdminGroup)
                return true;

            if (NetValue > TotalValue)
            {
                // Net above total is checked against AllowDesc. For example, total 200 and net 210
                // gives 10/200*100 = 5, which passes if AllowDesc is 5 or more.
                if (((NetValue - TotalValue) / TotalValue * 100) <= DiscountLimit(BillGuide, Posted))
                    return true;
                else
                {
                    Functions.MsgBox(Messages.ExceedMaximumDescount);
                    return false;
                }
            }

            else if (NetValue < TotalValue)
            {
                // Net below total is checked against AllowExtra. For example, total 200 and net
                // 190 gives 5 percent. Equal values skip both lookups and return true.
                if (((TotalValue - NetValue) / TotalValue * 100) <= ExtrasLimit(BillGuide, Posted))
                    return true;
                else
                {
                    Functions.MsgBox(Messages.ExceedMaximumExtra);
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// The item id goes through SqlText rather than SqlNumber, and the item counts as stock
        /// only when the query returns 1.
        /// </summary>
        public static bool ItemIsStockItem(string ItemID)
        {
            return Functions.GetNumber(Properties.Resources.SQLGetItemIsStockByItemID + SqlText(ItemID) + "", DataAccessingType.DirectAccess) == 1;
        }

        /// <summary>
        /// Stock items read the AllowChangeItemPrice column, and all other items read
        /// AllowChangeItemServicePrice. Both come from posted SystemSecurity through the Tajmeeat
        /// connection.
        /// </summary>
        public static bool CanChangeItemPrice(string ItemID, string BillID)
        {
            if (ItemIsStockItem(ItemID))
                return Functions.GetBoolean("SELECT AllowChangeItemPrice FROM SystemSecurity where GroupKey =" + Statics.CurrentGroup + " and BillID=" + SqlNumber(BillID) + "", DataAccessingType.Tajmeeat);                
            
            else
                return Functions.GetBoolean("SELECT AllowChangeItemServicePrice FROM SystemSecurity where GroupKey =" + Statics.CurrentGroup + " and BillID=" + SqlNumber(BillID) + "", DataAccessingType.Tajmeeat);                
        }

        /// <summary>
        /// Only entry types use the id, and they choose the posted or unposted table. Every other
        /// type falls back to the one-argument overload.
        /// </summary>
        public static int SecurityLevel(SearchControlType Tp, string CiD)
        {
            switch (Tp)
            {
                case SearchControlType.EntriesPosted:
                    return (int)Functions.GetNumber("Select AllowPostReturningEntries from SystemSecurity where BillID =" + SqlNumber(CiD) + "and GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.EntriesUnPosted:
                    return (int)Functions.GetNumber("Select AllowPostReturningEntries from SystemSecurityUnPosted where BillID =" + SqlNumber(CiD) + "and GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                default: return SecurityLevel(Tp);
            }
        }



        /// <summary>
        /// Admins and any type not listed get 5. Listed types read their own AllowInsertIn column
        /// for the current group.
        /// </summary>
        public static int SecurityInsertLevel(SearchControlType Tp)
        {
            if (IsAdminGroup)
                return 5;

            switch (Tp)
            {
                case SearchControlType.Accounts:
                    return (int)Functions.GetNumber("Select AllowInsertInAccounts from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.Agents:
                    return (int)Functions.GetNumber("Select AllowInsertInAgents from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.Items:
                    return (int)Functions.GetNumber("Select AllowInsertInItems from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.Groups:
                    return (int)Functions.GetNumber("Select AllowInsertInGroups from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.ClosingAccounts:
                    return (int)Functions.GetNumber("Select AllowInsertInClosingAccounts from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.Stors:
                    return (int)Functions.GetNumber("Select AllowInsertInStores from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.Currencies:
                    return (int)Functions.GetNumber("Select AllowInsertInCurrencies from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.CostCenters:
                    return (int)Functions.GetNumber("Select AllowInsertInCostCenters from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.Projects:
                    return (int)Functions.GetNumber("Select AllowInsertInProjects from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                case SearchControlType.Branches:
                    return (int)Functions.GetNumber("Select AllowInsertInBranches from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                default: return 5;
            }
        }

        /// <summary>
        /// Bill and entry types read a per-bill row when the id is positive. A zero, negative or
        /// null id uses the general overload, because Convert.ToInt32 turns null into 0.
        /// </summary>
        public static int SecurityInsertLevel(SearchControlType Tp, string CiD)
        {
            if (Convert.ToInt32(CiD) > 0)
            {
                switch (Tp)
                {
                    case SearchControlType.EntriesPosted:
                        return (int)Functions.GetNumber("Select AllowInsertInClosingAccounts from SystemSecurity where BillID =" + SqlNumber(CiD) + "and GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                    case SearchControlType.EntriesUnPosted:
                        return (int)Functions.GetNumber("Select AllowInsertInClosingAccounts from SystemSecurityUnPosted where BillID =" + SqlNumber(CiD) + "and GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                    case SearchControlType.BillsPosted:
                        return (int)Functions.GetNumber("Select AllowInsertInClosingAccounts from SystemSecurity where BillID =" + SqlNumber(CiD) + "and GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                    case SearchControlType.BillsUnPosted:
                        return (int)Functions.GetNumber("Select AllowInsertInClosingAccounts from SystemSecurityUnPosted where BillID =" + SqlNumber(CiD) + "and GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);
                    default: return SecurityInsertLevel(Tp);
                }
            }
            else
                return SecurityInsertLevel(Tp);
        }


        /// <summary>
        /// Allows the insert when the group's account insert level is at least the account's
        /// AccTypeId. For example, level 3 with type 2 gives true. Ids of zero or below always give
        /// false.
        /// </summary>
        public static bool AllowInsertInAccount(string AcID)
        {
            if (Convert.ToInt32(AcID) > 0)
                return SecurityInsertLevel(SearchControlType.Accounts) >= Functions.GetNumber("Select AccTypeId from Acc where AccID=" + SqlNumber(AcID) + "", DataAccessingType.DirectAccess);
            else
                return false;
        }

        /// <summary>
        /// Admins get 10. Otherwise the column name is built from the enum's byte value: a value of
        /// 3 reads PriceType_3Level.
        /// </summary>
        public static int SecurityLevelForPrice(PriceType Tp)
        {
            if (Statics.IsAdminGroup)
                return 10;

            return (int)Functions.GetNumber("Select PriceType_" + (byte)Tp + "Level from SystemSecurity where GroupKey =" + Statics.CurrentGroup + "", DataAccessingType.Tajmeeat);

        }


        /// <summary>
        /// Several card variants share one search type. For example, StoresNormal and
        /// StoresAllWithMain both map to Stors.
        /// </summary>
        public static SearchControlType CardTypeToSearchControlType(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.CreditCards: return SearchControlType.CreditCards;
                case ICardType.ArchiveCards: return SearchControlType.ArchiveCards;
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain: return SearchControlType.CostCenters;
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain: return SearchControlType.Projects;
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain: return SearchControlType.Branches;
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain: return SearchControlType.Stors;
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts: return SearchControlType.Accounts;
                case ICardType.Items: return SearchControlType.Items;
                case ICardType.ItemsGroups: return SearchControlType.Groups;
                case ICardType.AgentsGroups: return SearchControlType.AgentsGroups;
                // AgentsCards, and any card type not listed above, map to Agents.
                case ICardType.AgentsCards:
                default: return SearchControlType.Agents;

            }

        }
        /// <summary>
        /// Returns the Arabic label shown for each card group. Variants of the same group share one
        /// label.
        /// </summary>
        public static string SecurityCardName(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts: return "الحسابات";
                case ICardType.AgentsCards: return "القوائم";
                case ICardType.Items: return "الاصناف";
                case ICardType.ItemsGroups: return "افراخ الاصناف";
                case ICardType.ClosingAccounts: return "حسابات الاقفال";
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain: return "المخازن";
                case ICardType.Currency: return "العملات";
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain: return "مراكز التكلفة";
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain: return "المشاريع";
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain: return "الفروع";
                case ICardType.AgentsGroups: return "قوائم اخرى";
                case ICardType.VariableUnits: return "الاصناف المتغيرة";
                // Card types with no label get an empty string instead of an exception.
                default: return string.Empty;
            }

        }
    }
}
