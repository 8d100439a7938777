/*
 * Answers permission questions for the current user group and builds SQL fragments that match an
 * account together with its related accounts. Permission checks read boolean columns of the
 * group's tbGroups row, and the general property list serves as a cache of those results. Most
 * checks first read Statics.IsAdminGroup, whose getter also loads the group's settings into
 * Statics.SeparateGroup and the user properties before it returns the admin flag. The condition
 * builders walk tbDetTree rows, recursing where needed, and return text for a WHERE clause with
 * each term prefixed by the caller's field or alias.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        /// <summary>
        /// An admin group with no rows in cnsSecuarityTable is granted every tab. Otherwise the
        /// result is the boolean in the tbGroups column named by TbName for the current group, so
        /// TbName must be a real column of tbGroups.
        /// </summary>
        public static bool TabIsAllowedAllow(string TbName)
        {
            // Reading Statics.IsAdminGroup runs a group query and refreshes the group settings as
            // a side effect, so this test costs a query before the count is even run.
            if (Statics.IsAdminGroup && Functions.GetNumber("Select Count(*) FROM cnsSecuarityTable Where GroupID = " + Functions.Optized(Statics.CurrentGroup) + "", DataAccessingType.Online | DataAccessingType.Offline) == 0)
                return true;
            return Functions.GetBoolean("Select " + TbName + " FROM tbGroups Where GroupID = " + Functions.Optized(Statics.CurrentGroup) + "", DataAccessingType.Offline | DataAccessingType.OfflineForce);
        }

        /// <summary>
        /// Returns the text for a card field chosen by Tp: 7 and 8 give the two company name
        /// properties, 6 the form caption, 0 the current user name, 4 the current page and 5 an
        /// empty string. Any other code formats the current time with TFormat.
        /// </summary>
        public static string GetInformation(int Tp, string TFormat, Controls.Report.DesignCard.CardPrenter Crtp, Form Frm)
        {
            switch (Tp)
            {
                case 7:
                    return DatabaseProperties.GeneralProperties.GetText("CompName");
                case 8:
                    return DatabaseProperties.GeneralProperties.GetText("CompName2");
                // Uses the passed form first, then the card printer's form, and falls back to a
                // translated default term when neither exists.
                case 6:
                    if (Frm != null)
                        return Frm.Text;
                    else if (Crtp != null && Crtp.MyForm != null)
                        return Crtp.MyForm.Text;
                    else
                        return ProgramLanguage.Term("فاكتور فروشي");
                case 0:
                    return DatabaseProperties.CurrentUserName;

                case 4:
                    // Without a card printer there is no page number, so the field prints empty.
                    if (Crtp != null)
                        return Crtp.CurrentPage.ToString();
                    return "";
                case 5:
                    return "";
                // For example, Tp 1 with TFormat "HH:mm" at five past two in the afternoon yields
                // "14:05".
                default:
                    var date = DateTime.Now;
                    return date.ToString(TFormat);
            }
        }

        /// <summary>
        /// Leaves CheckAdmin at true, so an admin group is granted the operation without its
        /// tbGroups column being read.
        /// </summary>
        public static bool OperationIsAllowed(string OpName)
        {
            return OperationIsAllowedAllow(OpName);
        }
        /// <summary>
        /// The name is mapped first, then looked up in the general properties. A boolean found
        /// there is returned as is. Otherwise the value is read from the tbGroups column of that
        /// name and stored back as a boolean property, so the next call for the same name returns
        /// from the cache.
        /// </summary>
        public static bool OperationIsAllowedAllow(string OpName, bool CheckAdmin = true)
        {
            OpName = OperationReplacement(OpName);

            var pr = DatabaseProperties.GeneralProperties[OpName];
            if (pr is bool)
                return (bool)pr;
            else
            {

                pr = Functions.CString(pr).ToLower();
                var Vl = true;
                if (Statics.IsAdminGroup)
                {
                    // With CheckAdmin false, even an admin group is held to its own tbGroups
                    // column.
                    if (!CheckAdmin)
                        Vl = Functions.GetBoolean("Select "
                                     + OpName + " FROM tbGroups Where GroupID = " +
                                     Functions.Optized(Statics.CurrentGroup) + "", DataAccessingType.Offline | DataAccessingType.OfflineForce);
                    else
                        Vl = true;

                }
                else
                {
                    Vl = Functions.GetBoolean("Select " + OpName +
                                              " FROM tbGroups Where GroupID = " +
                                              Functions.Optized(Statics.CurrentGroup) + "", DataAccessingType.Offline | DataAccessingType.OfflineForce);
                }

                // Any existing entry for the name is removed before the boolean result is added,
                // so the list keeps one entry under that name.
                DatabaseProperties.GeneralProperties.DeleteProperty(OpName);

                DatabaseProperties.GeneralProperties.Items.Add(new PropertyValue(OpName, "", OptionType.Boolean, Vl));
                return Vl;
            }

        }
        /// <summary>
        /// Maps some operation names to the tbGroups column that holds them; for example,
        /// AllowDateChange becomes ChForDate. Names with no case here pass through unchanged.
        /// </summary>
        public static string OperationReplacement(string Src)
        {
            switch (Src)
            {
                case "AllowChangeAgent":
                    return "ChangeWH";
                case "AllowDateChange":
                    return "ChForDate";
                case "ChangeDateTime":
                    return "ChangeDateTime";
                case "AllowFastTransaction":
                    return "AllowFastTransaction";
            }
            return Src;
        }
        /// <summary>
        /// Unlike TabIsAllowedAllow, any admin group is granted every report, whether or not it has
        /// rows in cnsSecuarityTable.
        /// </summary>
        public static bool ReportIsAllowedAllow(string TbName)
        {
            TbName = OperationReplacement(TbName);
            if (Statics.IsAdminGroup)
                return true;
            return Functions.GetBoolean("Select " + TbName + " FROM tbGroups Where GroupID = " + Functions.Optized(Statics.CurrentGroup) + "", DataAccessingType.Offline | DataAccessingType.OfflineForce);
        }
        public static int SecurityLevelForBill(string BillID)
        {
            return 4;

        }
        /// <summary>
        /// In mobile mode every non-serial item is listed using all access modes. Otherwise only
        /// items flagged ShowOnPad are listed, from the offline store, ordered by ShowOnPadText. A
        /// null IsSerial counts as non-serial because of ISNULL.
        /// </summary>
        public static DataTable ItemsLabels()
        {
            if (DatabaseProperties.GeneralProperties.GetBoolean("MobileMode"))
                return Functions.GetTable("Select ItemID,ItemName FROM vwItemsLabels Where (ISNULL(IsSerial,0) <> 1)", DataAccessingType.AllMode);
            else
                return Functions.GetTable("Select ItemID,ItemName FROM vwItemsLabels Where (ISNULL(IsSerial,0) <> 1) and ShowOnPad = 1 Order By ShowOnPadText", DataAccessingType.OfflineForce);
        }

        /// <summary>
        /// Returns true at once, with no query, when the database is closed. Otherwise it reads the
        /// current group's vwGroups row and, as a side effect, sets Statics.SeparateGroup and
        /// prepares the user properties from the group's own columns or from defaults.
        /// </summary>
        public static bool IsAdminGroup
        {
            get
            {
                if (DatabaseProperties.DatabaseClosed)
                    return true;
                // InShowError stays set for the length of the query and is cleared on both return
                // paths below.
                DatabaseVoids.InShowError = true;
                var User =
                    Functions.GetTBReader("Select dbo.vwGroups.* From dbo.vwGroups Where vwGroups.GroupID = " +
                                          Functions.Optized(Statics.CurrentGroup) + "", DataAccessingType.Offline | DataAccessingType.OfflineForce);
                // A missing group row means not admin, and no group settings are prepared.
                if (!User.Read())
                {
                    DatabaseVoids.InShowError = false;
                    return false;
                }
                else
                {
                    Statics.SeparateGroup = false;
                    // The group's own warehouse, prices, printer and rights are applied only when
                    // the view has a SeparateGroup column and it is true.
                    if (User.Columns.IndexOf("SeparateGroup") > 0)
                    {
                        Statics.SeparateGroup = User.GetBoolean("SeparateGroup");
                        if (Statics.SeparateGroup)
                            Database.UserProperties.PrepareGroup(Statics.SeparateGroup, User.GetInt("WareHouse"),
                                                                 User.GetString("UserPrice"),
                                                                 User.GetString("PurchasePrice"),
                                                                 User.GetString("DefaultAddUnit"),
                                                                 User.GetString("MainDocType"),
                                                                 User.GetString("SystemPrinter"),
                                User.GetBoolean("DecUserQty"), User.GetBoolean("ShowDecPrice"),
                                User.GetBoolean("ChForDate"), User.GetBoolean("ChangeDateTime"),
                                User.GetBoolean("ChangeWH"), User);
                    }
                    // A missing column and a false flag both fall back to the parameterless
                    // PrepareGroup.
                    if (!Statics.SeparateGroup)
                    {
                        Database.UserProperties.PrepareGroup();
                    }
                    DatabaseVoids.InShowError = false;
                    // Only an IsAdmin value of exactly 1 counts as admin.
                    return User.GetInt("IsAdmin") == 1;
                }
            }
        }

        /// <summary>
        /// Returns an open reader over the active users of the given group, which the caller reads.
        /// </summary>
        public static TBReader UsersOfGroup(string GroupID)
        {
            return
                Functions.GetTBReader(
                    "Select * From vwUsers Where GroupID = " + Functions.Optized(GroupID) + " and UserActive = 1", DataAccessingType.Offline | DataAccessingType.OfflineForce);
        }

        /// <summary>
        /// Checks the given group rather than the current one, and unlike IsAdminGroup it changes
        /// no group settings.
        /// </summary>
        public static bool GroupIsAdmin(string Grg)
        {
            return
                Functions.GetNumber(
                    "Select IsAdmin From tbGroups Where GroupID = " + Functions.Optized(Grg) + "", DataAccessingType.Offline | DataAccessingType.OfflineForce) == 1;
        }

        /// <summary>
        /// Adds the item's Tax, COM and ChargeTax and treats nulls as zero; for example, 9, null
        /// and 1 give 10.
        /// </summary>
        public static double ItemTax(string ItmID)
        {
            return Functions.GetNumber("Select IfNull(Tax,0) + IfNull(COM,0) + IfNull(ChargeTax,0) From tbItems Where ItemID = " + Functions.Optized(ItmID) + "", DataAccessingType.Online);
        }

        public static bool AgentSubjectToTax(string AgID)
        {
            // A null SubjectToTax is read as false.
            return Functions.GetBoolean("SELECT IfNull(SubjectToTax,CONVERT(bit, 0)) From tbAgents Where AgentID = " + Functions.Optized(AgID) + "", DataAccessingType.Online);
        }

        /// <summary>
        /// این متد مشخص می کند که رسید مورد نظر جزو رسیدهای مرتبط با فاکتور سریع ( فاک 4 و فاک 5) هست یا خیر
        /// </summary>
        public static bool BillIsQuickForMainPage(string BillID)
        {
            // Both the bill id and each comma-separated entry are trimmed, so a stored list "4, 5"
            // matches the bill id " 5".
            BillID = BillID.Trim();
            var Quicks = Functions.GetString("SELECT MetaValue1 From cnsSysConstants WHERE ConstantsID = 'FQBills'", DataAccessingType.Online | DataAccessingType.Offline);
            var Parts = Quicks.Split(',');

            foreach (var PAWt in Parts)
            {
                if (PAWt.Trim() == BillID)
                    return true;
            }
            return false;
        }

        public static bool IsPOSUser()
        {
            return Functions.GetBoolean("Select IsPOS From tbGroups Where GroupID = " + Functions.Optized(Statics.CurrentGroup) + "", DataAccessingType.Offline | DataAccessingType.OfflineForce);
        }

        /// <summary>
        /// Joins with OR the AccountCondition of every SubAc listed for AcID in tbDynamicAccounts.
        /// With no rows the result is an empty string.
        /// </summary>
        public static string DynamicAccountCondition(string AcID, string GuideFld)
        {
            var Strt = "";
            var Tr = Functions.GetTBReader("Select * From tbDynamicAccounts Where AcID = " + Functions.Optized(AcID) + "", DataAccessingType.Online | DataAccessingType.OfflineForce);
            while (Tr.Read())
            {
                if (Strt.Length > 0)
                    Strt += " OR ";
                Strt += AccountCondition(Functions.CString(Tr["SubAc"]), GuideFld);
            }
            return Strt;

        }

        /// <summary>
        /// Builds an OR chain that matches AcID and, recursively, every account whose MainAcSbl
        /// points to it. For A with child B and grandchild C, the result matches A, B and C.
        /// </summary>
        public static string ChildAccountsCondition(string AcID, string FldMainGuide)
        {
            string Str = FldMainGuide + ".AcID = " + Functions.Optized(AcID);
            var Tr = Functions.GetTBReader("Select * From tbDetTree Where MainAcSbl = " + Functions.Optized(AcID) + "", DataAccessingType.Online);
            while (Tr.Read())
            {
                // Str already holds the AcID term, so an OR is added before every child.
                if (!Functions.NoText(Str))
                    Str += " OR ";

                Str += FldMainGuide + ".AcID = " + Functions.Optized(Tr.GetString(0)) + "";
                var StrT = ChildAccountsCondition(Tr.GetString(0), FldMainGuide);
                if (!Functions.NoText(StrT))
                    Str += " Or " + StrT;
            }
            return Str;
        }

        public static string MainAccountCondition(string AcID, string GuideFld)
        {
            // Scores a row: 3 when the field equals AcID, 2 when the field is a direct child in
            // tbAccount or a dynamic account under AcID, and 0 otherwise.
            return "(Case When " + GuideFld + " = " + Functions.Optized(AcID) + " Then 3 When (" +
                   GuideFld + " IN (SELECT AcID FROM tbAccount WHERE (MainAcSbl =" +
                   Functions.Optized(AcID) + "))) Then 2  When (" + GuideFld +
                   " IN (Select Acid FROM tbDynamicAccounts WHERE (MainAc =" +
                   Functions.Optized(AcID) + "))) Then 2 Else 0 end)";
        }
        /// <summary>
        /// Matches AcID plus its direct children from the view given by GetViewName(1) that have no
        /// BalanceID; unlike ChildAccountsCondition, it does not go deeper.
        /// </summary>
        public static string AccountConditionMainOnly(string AcID, string GuideFld)
        {
            string Str = GuideFld + ".AcID = " + Functions.Optized(AcID) + "";
            var Tr = Functions.GetTBReader("Select AcID From " + GroupOperations.GetViewName(1) + " Where MainAcSbl = " +
                                            Functions.Optized(AcID) + " and BalanceID IS NULL", DataAccessingType.Online);
            while (Tr.Read())
            {
                Str += " Or " + GuideFld + ".AcID = " + Functions.Optized(Tr.GetString("AcID")) + "";
            }
            return Str;
        }

        /// <summary>
        /// Starts with AcID itself and adds the MainAcSbl of each of its tbDetTree rows. A parent
        /// reached through a dynamic relation is expanded recursively; any other parent is added as
        /// a single term.
        /// </summary>
        public static string AccountCondition(string AcID, string GuideFld)
        {
            var Strt = "";
            string Str = GuideFld + ".AcID = " + Functions.Optized(AcID) + "";
            var Tr = Functions.GetTBReader("Select * From tbDetTree Where AcID = " + Functions.Optized(AcID) + "",
                                           DataAccessingType.Online);
            while (Tr.Read())
            {
                if (Tr.GetBoolean("HasDynamicRelation"))
                {
                    Strt = AccountCondition(Tr.GetString("MainAcSbl"), GuideFld);

                    if (Strt.Trim().Length > 0)
                        Str += " Or " + Strt;
                }
                else
                {
                    Str += " Or " + GuideFld + ".AcID = " + Functions.Optized(Tr.GetString("MainAcSbl")) + "";
                }
            }
            return Str;
        }
        /// <summary>
        /// Matches the AgentID of every tbDetTree row whose BalanceID is AcID, then recurses into
        /// each child group row (TreeMode 2 with AcParent equal to AcID), using that row's first
        /// column as the key. The result is empty when no level has any agents.
        /// </summary>
        public static string AgentsGroupAccountsCondition(string AcID, string GuideFld)
        {
            var Tr = Functions.GetTBReader("Select * From tbDetTree Where BalanceID = " + Functions.Optized(AcID) + "", DataAccessingType.Online);
            string Str = "";
            while (Tr.Read())
            {
                // Any term added is longer than three characters, so this test works as a
                // non-empty check.
                if (Str.Length > 3)
                    Str += " Or ";

                Str += GuideFld + ".AcID = " + Functions.Optized(Tr.GetString("AgentID")) + "";
            }

            var Ds = Functions.GetTable("Select * FROM tbDetTree Where TreeMode = 2 and AcParent = " + Functions.Optized(AcID) + "", DataAccessingType.Online);
            foreach (DataRow DR in Ds.Rows)
            {
                var StrT = AgentsGroupAccountsCondition(Functions.CString(DR[0]), GuideFld);
                if (StrT.Trim().Length > 0)
                {
                    if (Str.Length > 0)
                        Str += " Or " + StrT;
                    else
                        Str += StrT;
                }
            }

            return Str;
        }
    }
}
