/*
 * Holds the current group's settings for the session and answers what forms ask about it: whether
 * a form's table is kept separate per group, which cost center, project, branch, store and
 * cash-account defaults apply, and what SQL condition limits data to related groups. The
 * constructor takes the group's flags and IDs, plus an optional reader for one extra column.
 * Everything else is loaded on first read, from DatabaseProperties.GeneralProperties or from
 * queries run through Functions, and then cached in fields. Tri-state SpBoolean fields record
 * whether a cached setting has been read yet. Several getters build SQL text from string-table
 * fragments joined with values passed through EscapeSqlText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalratra.Classes;
using System.Windows.Forms;

namespace Dalratra.Classes.Database
{
    public partial class GroupProperties
    {
        #region Fields
        /// <summary>
        /// Null until CurrenctUserData is first read. After that it stays cached, even when the
        /// query returned no row and the collection is empty.
        /// </summary>
        TowStringsValueCollection currentUserData;
        /// <summary>
        /// These three start as NotSet and are resolved once from the general settings by their
        /// matching properties.
        /// </summary>
        SpBoolean separateBranchIncludedInBranches;
        SpBoolean separateBranchIncludedInProjects;
        SpBoolean separateBranchIncludedInCostCenters;
        /// <summary>
        /// Pairs of table name and description, filled by the constructor with a fixed set of card
        /// tables.
        /// </summary>
        List<TowStringsValue> cardsCanBeSeparated;
        /// <summary>
        /// Upper-cased group IDs loaded lazily by IsSeparate(string); null means not loaded yet.
        /// </summary>
        List<string> cardsCanBeSeparated_Grps;
        /// <summary>
        /// Upper-cased copies of the table names in cardsCanBeSeparated, which HaveUserInfo
        /// compares against form names.
        /// </summary>
        List<string> allCardsGroups;
        int group_Number;
        /// <summary>
        /// Each flag is true only if the caller asked for it and the matching ID passed the length
        /// test in the constructor.
        /// </summary>
        bool setCostCenter, setProject, setBranch, setStore, setCashAc;
        bool separateFinancialReports;
        bool separateGroup;
        int trStartFrom;
        private string costID, projectID, branchID, storeID, cashAcID;
        /// <summary>
        /// These three lists are null until their getter or method first runs its query, and are
        /// reused after that.
        /// </summary>
        List<string> cardGroups_Numbers;
        List<StringAndInt> groupsStartNumbers;
        List<string> relatedGroups;

        /// <summary>
        /// Each of these pairs caches a flag and a table name that are read together by the
        /// InFilterFormData properties.
        /// </summary>
        SpBoolean inFilterFormDataCostCenter;
        string filterFormDataCostCenter;

        SpBoolean inFilterFormDataProject;
        string filterFormDataProject;

        SpBoolean inFilterFormDataBranch;
        string filterFormDataBranch;
        #endregion .. Fields ..
        #region Properties
        public bool SeparateBranchIncludedInBranches
            {
            get
                {
                // The setting is read once; storing True or False stops the lookup from running
                // again on later calls.
                if (separateBranchIncludedInBranches == SpBoolean.NotSet)
                    {
                    if (DatabaseProperties.GeneralProperties.GetBoolean(GenSet.P.CentralSettings_SeparateBranch_IncludedInBranches))
                        separateBranchIncludedInBranches = SpBoolean.True;
                    else
                        separateBranchIncludedInBranches = SpBoolean.False;
                    }
                return separateBranchIncludedInBranches == SpBoolean.True;
                }
            }
        public bool SeparateBranchIncludedInProjects
            {
            get
                {
                if (separateBranchIncludedInProjects == SpBoolean.NotSet)
                    {
                    if (DatabaseProperties.GeneralProperties.GetBoolean(GenSet.P.CentralSettings_SeparateBranch_IncludedInProjects))
                        separateBranchIncludedInProjects = SpBoolean.True;
                    else
                        separateBranchIncludedInProjects = SpBoolean.False;
                    }
                return separateBranchIncludedInProjects == SpBoolean.True;
                }
            }
        public bool SeparateBranchIncludedInCostCenters
            {
            get
                {
                if (separateBranchIncludedInCostCenters == SpBoolean.NotSet)
                    {
                    if (DatabaseProperties.GeneralProperties.GetBoolean(GenSet.P.CentralSettings_SeparateBranch_IncludedInCostCenters))
                        separateBranchIncludedInCostCenters = SpBoolean.True;
                    else
                        separateBranchIncludedInCostCenters = SpBoolean.False;
                    }
                return separateBranchIncludedInCostCenters == SpBoolean.True;
                }
            }
        /// <summary>
        /// Builds, on first access, a column-name-to-text map from the first row that the
        /// current-user query returns.
        /// </summary>
        public TowStringsValueCollection CurrenctUserData
            {
            get
                {
                if (currentUserData == null)
                    {
                    currentUserData = new TowStringsValueCollection();
                    // The user name has its single quotes doubled before it is placed between the
                    // two query fragments.
                    TBReader tb_RD = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(52406), EscapeSqlText(Statics.CurrentUser), StringTable.StringTable.GetString2(1378)), DataAccessingType.DataTable);
                    if (tb_RD.Read())
                        {
                        foreach (string col in tb_RD.ColumnsNames)
                            {
                            string col_Dir = col.ToUpper();
                            // Two columns, matched by upper-cased name against string-table
                            // entries, are left out of the map.
                            if (col_Dir == StringTable.StringTable.GetString2(566704) || col_Dir == StringTable.StringTable.GetString2(566732))
                                continue;
                            // The value's type decides its text. A bool becomes "1" or "0" through
                            // Convert.ToByte. Numbers come from GetString. Dates go through
                            // GetDateValue. Any other value is escaped and wrapped in string-table
                            // fragments.
                            if (tb_RD[col] is bool)
                                currentUserData.Add(col, Convert.ToByte(tb_RD[col]).ToString());
                            else if (Functions.IsNumber(tb_RD[col]))
                                currentUserData.Add(col, tb_RD.GetString(col));
                            else if (tb_RD[col] is DateTime)
                                currentUserData.Add(col, Functions.GetDateValue((DateTime)tb_RD[col]).ToString());
                            else
                                {
                                // Empty or missing text is stored as the literal NULL instead of a
                                // wrapped empty value.
                                if (!Functions.NoText(tb_RD[col]))
                                    currentUserData.Add(col, string.Concat(StringTable.StringTable.GetString2(4964), EscapeSqlText(tb_RD.GetString(col)), StringTable.StringTable.GetString2(1378)));
                                else
                                    currentUserData.Add(col, "NULL");
                                }
                            }
                        }
                    }
                return currentUserData;
                }
            }
        /// <summary>
        /// Returns the list built in the constructor, not a copy, so callers that change it change
        /// the cached data.
        /// </summary>
        public List<TowStringsValue> CardsCanBeSeparated
            {
            get
                {
                return cardsCanBeSeparated;
                }
            }
        /// <summary>
        /// The seven correction form types always get true. Any other form gets true only when its
        /// upper-cased Name equals one of the table names registered in the constructor.
        /// </summary>
        public bool HaveUserInfo(Dalratra.Forms.InheritsDalratra.DataForm Frm)
            {
            if (IsCorrectionTabelsForm(Frm))
                return true;
            string FrmGrp = Frm.Name.ToUpper();

            // This is an exact match against upper-cased names, so a form named like "Bank_Card"
            // does not match "BANKCARD".
            foreach (string allCardsGroup in allCardsGroups)
                {
                if (FrmGrp == allCardsGroup)
                    return true;
                }
            return false;
            }
        /// <summary>
        /// Tests only the runtime type of the form, so subclasses of these seven forms count as
        /// well.
        /// </summary>
        bool IsCorrectionTabelsForm(Dalratra.Forms.InheritsDalratra.DataForm c)
            {
            return
                (c is Forms.DataEntry.Warehouses.FrmBill) ||
                (c is Forms.DataEntry.Warehouses.POS) ||
                (c is Forms.DataEntry.Warehouses.FrmBond) ||
                (c is Forms.DataEntry.EntryBond) ||
                (c is Forms.DataEntry.JournalEntry) ||
                (c is Forms.DataEntry.SingleBond) ||
                (c is Forms.DataEntry.Warehouses.SingleNotePaper);
            }
        /// <summary>
        /// Correction forms return true before the separateGroup check in the string overload runs.
        /// They are reported as separate even when the group itself is not separate.
        /// </summary>
        public bool IsSeparate(Dalratra.Forms.InheritsDalratra.DataForm Frm)
            {
            if (IsCorrectionTabelsForm(Frm))
                return true;
            return IsSeparate(Frm.Name);
            }
        bool IsSeparate(string FrmGrp)
            {
            #region If This Group Is Not Separated
            // When the group is not separate the answer is false, and the group list is never
            // loaded.
            if (!separateGroup)
                {
                return false;
                }
            #endregion If This Group Is Not Separated
            FrmGrp = FrmGrp.ToUpper();
            #region Filling Separated Groups list
            // This runs once per instance; later calls reuse the upper-cased IDs read from the
            // groups query.
            if (cardsCanBeSeparated_Grps == null)
                {
                cardsCanBeSeparated_Grps = new List<string>();
                TBReader tb_RD = Functions.GetTBReader(StringTable.StringTable.GetString2(566752), DataAccessingType.DataTableAndCheckRelated);
                while (tb_RD.Read())
                    {
                    cardsCanBeSeparated_Grps.Add(tb_RD.GetString(MetaData.Groups.AID).ToUpper());
                    }
                }
            #endregion Filling Separated Groups list
            foreach (string itm in cardsCanBeSeparated_Grps)
                {
                if (itm == FrmGrp)
                    return true;
                }
            return false;
            }
        /// <summary>
        /// Values below 1 are not treated as cached, so if the query yields 0 it runs again on
        /// every read.
        /// </summary>
        public int GroupNumber
            {
            get
                {
                if (group_Number < 1)
                    group_Number = (int)Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(566796),
                        EscapeSqlText(GroupID), StringTable.StringTable.GetString2(1378)), DataAccessingType.ValueAndCheckRelated);
                return group_Number;
                }
            }
        /// <summary>
        /// This is not stored. It reads Statics.CurrentGroup each time, so it follows any change to
        /// the current group.
        /// </summary>
        public string GroupID
            {
            get
                {
                return Statics.CurrentGroup;
                }
            }
        /// <summary>
        /// Adds the table to both lists at once, which keeps them in the same order and the same
        /// size.
        /// </summary>
        void addToCardsCanBeSeparated_AndList(string s, string v)
            {
            cardsCanBeSeparated.Add(new TowStringsValue(s, v));
            allCardsGroups.Add(s.ToUpper());
            }
        // Ctor
        public GroupProperties(bool _separateGroup, int _trID, string _coID, string _prID, string _brID, string _strID, string _cshAcID, bool _costSet, bool _projectSet, bool _branchSet, bool _storeSet, bool _cashAcSet, TBReader nRd)
            {
            // Every field gets its default first, so the lazy getters see null or NotSet and load
            // their data on first use.
            currentUserData = null;
            separateBranchIncludedInBranches = SpBoolean.NotSet;
            separateBranchIncludedInProjects = SpBoolean.NotSet;
            separateBranchIncludedInCostCenters = SpBoolean.NotSet;
            cardsCanBeSeparated = null;
            cardsCanBeSeparated_Grps = null;
            allCardsGroups = null;
            group_Number = 0;
            setCostCenter = false;
            setProject = false;
            setBranch = false;
            setStore = false;
            setCashAc = false;
            separateFinancialReports = false;
            separateGroup = false;
            trStartFrom = 0;
            costID = "";
            projectID = "";
            branchID = "";
            storeID = "";
            cashAcID = "";
            cardGroups_Numbers = null;
            groupsStartNumbers = null;
            relatedGroups = null;
            inFilterFormDataCostCenter = SpBoolean.NotSet;
            filterFormDataCostCenter = "";
            inFilterFormDataProject = SpBoolean.NotSet;
            filterFormDataProject = "";
            inFilterFormDataBranch = SpBoolean.NotSet;
            filterFormDataBranch = "";

            // Both lists must exist before the helper calls below, because the helper adds to both
            // of them.
            cardsCanBeSeparated = new List<TowStringsValue>();
            allCardsGroups = new List<string>();
            // Nine card tables are registered. For three of them the table name is also used as
            // the description.
            addToCardsCanBeSeparated_AndList(MetaData.TB30_Table.TableName, DatabaseTableDescription.BondHead);
            addToCardsCanBeSeparated_AndList(MetaData.MddeDatabase.TableName, DatabaseTableDescription.TerminalLocalDatabase);
            addToCardsCanBeSeparated_AndList(MetaData.Ba4GoodCard_Table.TableName, MetaData.Ba4GoodCard_Table.TableName);
            addToCardsCanBeSeparated_AndList(MetaData.AccountsCard_Table.TableName, DatabaseTableDescription.AccountCard);
            addToCardsCanBeSeparated_AndList(MetaData.BankCard_Table.TableName, DatabaseTableDescription.BankCard);
            addToCardsCanBeSeparated_AndList(MetaData.FundsCardsTable.TableName, DatabaseTableDescription.FundCard);
            addToCardsCanBeSeparated_AndList(MetaData.SanadCard_Table.TableName, DatabaseTableDescription.FinNote);
            addToCardsCanBeSeparated_AndList(MetaData.ChequeBooksTable.TableName, MetaData.ChequeBooksTable.TableName);
            addToCardsCanBeSeparated_AndList(MetaData.ChequesTable.TableName, MetaData.ChequesTable.TableName);

            trStartFrom = _trID;
            costID = _coID;
            projectID = _prID;
            branchID = _brID;
            separateGroup = _separateGroup;
            storeID = _strID;
            cashAcID = _cshAcID;
            // For example, _costSet true with a costID whose GetStrLenH value is 8 leaves
            // setCostCenter false. The ID is still stored and is still returned by CostID.
            setCostCenter = _costSet && MyGeneral_Lib.GetStrLenH(costID) > 10;
            setProject = _projectSet && MyGeneral_Lib.GetStrLenH(projectID) > 10;
            setBranch = _branchSet && MyGeneral_Lib.GetStrLenH(branchID) > 10;
            setStore = _storeSet && MyGeneral_Lib.GetStrLenH(storeID) > 10;
            setCashAc = _cashAcSet && MyGeneral_Lib.GetStrLenH(_cshAcID) > 10;
            // With no reader, separateFinancialReports stays false. The other values are already
            // assigned at this point.
            if (nRd == null)
                return;
            #region If Burd Table Exists
            // The column is read only if it exists, so a reader without it leaves the flag false
            // and throws no error.
            if (nRd.ColumnExsits(MetaData.Burd.HaveEndTBInFinancialReports))
                separateFinancialReports = nRd.GetBoolean(MetaData.Burd.HaveEndTBInFinancialReports);
            #endregion If Burd Table Exists
            }
        public bool SeparateFinancialReports
            {
            get
                {
                return separateFinancialReports;
                }
            }
        public bool SetCostCenter
            {
            get
                {
                return setCostCenter;
                }
            }
        public bool SetProject
            {
            get
                {
                return setProject;
                }
            }
        public bool SetBranch
            {
            get
                {
                return setBranch;
                }
            }
        public bool SetStore
            {
            get
                {
                return setStore;
                }
            }
        public bool SetCashAc
            {
            get
                {
                return setCashAc;
                }
            }
        public bool SeparateGroup
            {
            get
                {
                return separateGroup;
                }
            }
        /// <summary>
        /// A group that is not separate always reports 0, whatever start number was passed to the
        /// constructor.
        /// </summary>
        public int TransactionsStartNo
            {
            get
                {
                if (separateGroup)
                    return trStartFrom;
                return 0;
                }
            }
        /// <summary>
        /// The first column of each row is stored upper-cased, and the query runs only once per
        /// instance.
        /// </summary>
        List<string> CardGroupsNumbers
            {
            get
                {
                #region Filling Cards Groups list
                if (cardGroups_Numbers == null)
                    {
                    cardGroups_Numbers = new List<string>();
                    TBReader tb_RD = Functions.GetTBReader(StringTable.StringTable.GetString2(566878), DataAccessingType.DataTableAndCheckRelated);
                    while (tb_RD.Read())
                        {
                        cardGroups_Numbers.Add(tb_RD.GetString(0).ToUpper());
                        }
                    }
                #endregion Filling Cards Groups list
                return cardGroups_Numbers;
                }
            }
        /// <summary>
        /// If the upper-cased name is in the card-groups list, that upper-cased name is returned;
        /// for example, "abc" found returns "ABC". Otherwise the current group is returned.
        /// </summary>
        public string GetCardGroupID(string Grp)
            {
            Grp = Grp.ToUpper();
            foreach (string c in CardGroupsNumbers)
                {
                if (c == Grp)
                    return Grp;
                }
            return Statics.CurrentGroup;
            }
        /// <summary>
        /// The first call loads every group's start number into a cache. Later calls only search
        /// that cache.
        /// </summary>
        public int GetGroupStartNumber(string Grp)
            {
            Grp = Grp.ToUpper();
            if (groupsStartNumbers == null)
                {
                groupsStartNumbers = new List<StringAndInt>();
                TBReader tb_RD = Functions.GetTBReader(StringTable.StringTable.GetString2(566938), DataAccessingType.DataTableAndCheckRelated);
                while (tb_RD.Read())
                    {
                    groupsStartNumbers.Add(new StringAndInt(
                        tb_RD.GetString(StringTable.StringTable.GetString2(6330)).ToUpper(), tb_RD.GetInt(MetaData.Groups.GroupCenterNumbersStartsFrom)));
                    }
                }
            foreach (StringAndInt c in groupsStartNumbers)
                {
                if (c.Txt == Grp)
                    return c.Value;
                }
            // 0 is returned both for unknown groups and for groups whose stored start number is 0.
            return 0;
            }
        /// <summary>
        /// The current group's ID is escaped and placed in the query once. Later changes to
        /// Statics.CurrentGroup do not update this list.
        /// </summary>
        public List<string> RelatedGroups
            {
            get
                {
                if (relatedGroups == null)
                    relatedGroups = Functions.GetList(string.Concat(StringTable.StringTable.GetString2(567094),
                        EscapeSqlText(Statics.CurrentGroup), StringTable.StringTable.GetString2(2094)));
                return relatedGroups;
                }
            }
        /// <summary>
        /// Builds one term for each related group and joins the terms with
        /// AdvanceOps.SELECT_All_Condition. With no related groups the result is an empty string.
        /// </summary>
        public string GetGroupsDataCondition(string SvSrc)
            {
            // A non-empty source prefix gets the SaveSrc column name added to it, so each term
            // names that column. An empty prefix stays empty.
            if (!Functions.NoText(SvSrc))
                SvSrc = string.Concat(SvSrc, MetaData.TB30_Table.SaveSrc);
            string str = "";
            foreach (string itm in RelatedGroups)
                {
                // The separator goes between terms only. For groups A and B the result is termA,
                // separator, termB, with no separator in front.
                if (!Functions.NoText(str))
                    str = string.Concat(str, AdvanceOps.SELECT_All_Condition);
                str = string.Concat(new string[] { str, SvSrc, StringTable.StringTable.GetString2(567150), EscapeSqlText(itm), StringTable.StringTable.GetString2(1378) });
                }
            return str;
            }
        /// <summary>
        /// Null is returned as null. Otherwise each single quote is doubled, so "O'Neil" becomes
        /// "O''Neil".
        /// </summary>
        static string EscapeSqlText(string value)
            {
            if (value == null)
                return value;
            return value.Replace("'", "''");
            }
        /// <summary>
        /// True only when the setting is on and its table-name key is not empty. Either failure
        /// caches False.
        /// </summary>
        public bool InFilterFormDataCostCenter
            {
            get
                {
                if (inFilterFormDataCostCenter == SpBoolean.NotSet)
                    {
                    bool tmp = DatabaseProperties.GeneralProperties.GetBoolean(GenSet.P.CentralSettings_SeparateBranch_IncludedInCostCenters);
                    if (tmp)
                        {
                        // The table name is kept in the field even if the check below fails, but
                        // FilterFormDataCostCenter then returns "".
                        filterFormDataCostCenter = DatabaseProperties.GeneralProperties.GetKey(GenSet.P.CentralSettings_SeparateBranch_IncludedInCostCenters_TableName);
                        if (!Functions.NoText(filterFormDataCostCenter))
                            {
                            inFilterFormDataCostCenter = SpBoolean.True;
                            return true;
                            }
                        }
                    // This line is reached when the setting is off or the table name is empty.
                    // Both cases are cached as False.
                    inFilterFormDataCostCenter = SpBoolean.False;
                    }
                return inFilterFormDataCostCenter == SpBoolean.True;
                }
            }
        /// <summary>
        /// Reading this triggers the lazy lookup above, so it never returns a name without the
        /// matching flag being true.
        /// </summary>
        public string FilterFormDataCostCenter
            {
            get
                {
                if (InFilterFormDataCostCenter)
                    return filterFormDataCostCenter;
                else
                    return "";
                }
            }
        public bool InFilterFormDataProject
            {
            get
                {
                if (inFilterFormDataProject == SpBoolean.NotSet)
                    {
                    bool tmp = DatabaseProperties.GeneralProperties.GetBoolean(GenSet.P.CentralSettings_SeparateBranch_IncludedInProjects);
                    if (tmp)
                        {
                        filterFormDataProject = DatabaseProperties.GeneralProperties.GetKey(GenSet.P.CentralSettings_SeparateBranch_IncludedInProjects_TableName);
                        if (!Functions.NoText(filterFormDataProject))
                            {
                            inFilterFormDataProject = SpBoolean.True;
                            return true;
                            }
                        }
                    inFilterFormDataProject = SpBoolean.False;
                    }
                return inFilterFormDataProject == SpBoolean.True;
                }
            }
        public string FilterFormDataProject
            {
            get
                {
                if (InFilterFormDataProject)
                    return filterFormDataProject;
                else
                    return "";
                }
            }
        public bool InFilterFormDataBranch
            {
            get
                {
                if (inFilterFormDataBranch == SpBoolean.NotSet)
                    {
                    bool tmp = DatabaseProperties.GeneralProperties.GetBoolean(GenSet.P.CentralSettings_SeparateBranch_IncludedInBranches);
                    if (tmp)
                        {
                        filterFormDataBranch = DatabaseProperties.GeneralProperties.GetKey(GenSet.P.CentralSettings_SeparateBranch_IncludedInBranches_TableName);
                        if (!Functions.NoText(filterFormDataBranch))
                            {
                            inFilterFormDataBranch = SpBoolean.True;
                            return true;
                            }
                        }
                    inFilterFormDataBranch = SpBoolean.False;
                    }
                return inFilterFormDataBranch == SpBoolean.True;
                }
            }
        public string FilterFormDataBranch
            {
            get
                {
                if (InFilterFormDataBranch)
                    return filterFormDataBranch;
                else
                    return "";
                }
            }
        public string CostID
            {
            get
                {
                return costID;
                }
            }
        public string ProjectID
            {
            get
                {
                return projectID;
                }
            }
        public string BranchID
            {
            get
                {
                return branchID;
                }
            }
        public string StoreID
            {
            get
                {
                return storeID;
                }
            }
        public string CashAcID
            {
            get
                {
                return cashAcID;
                }
            }
        #endregion .. Properties ..
        }
    }
