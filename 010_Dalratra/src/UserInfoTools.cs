/*
 * Gives the current user's and group's settings, each loaded from the database on first use and
 * then cached in fields. The constructor reads the user's MyUsers row into OtherValues, which
 * backs POSGuide, OptionGuide and RelatedAgent. Lock flags and group column IDs come from one
 * MyGroups row that TryGetPermissions reads once. Related groups, general permissions and
 * preference properties each have their own lazy load. DefaultCostCenter and GetNotification query
 * the database on every call.
 */
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra
{
    public class UserInfoTools
    {
        /// <summary>
        /// Filled by TryGetPermissions; they stay false when no group row exists.
        /// </summary>
        bool lAcnts, lInvs, lStrs, lAgnts, lCColumns, lProjs, lBrns, HColumn;
        public string GroupCostCenterID, GroupProjectID, GroupBranchID, GroupStoreID;
        List<ICardType> _hcolsTypes;
        public bool HideSeparatesColumn { get { TryGetPermissions(); return HColumn; } }
        private List<ICardType> HidedColumns
        { get
            {
                // Built once. Reading HideSeparatesColumn first loads the group IDs. When the hide
                // flag is set, each ID with text adds its card type, e.g. only cost center and
                // store IDs set gives two entries.
                if (_hcolsTypes == null)
                {
                    _hcolsTypes = new List<ICardType>();
                    if (HideSeparatesColumn)
                    {
                        if (!Classes.Functions.NoText(GroupCostCenterID)) _hcolsTypes.Add(ICardType.CostCenters);
                        if (!Classes.Functions.NoText(GroupProjectID)) _hcolsTypes.Add(ICardType.Projects);
                        if (!Classes.Functions.NoText(GroupBranchID)) _hcolsTypes.Add(ICardType.Branches);
                        if (!Classes.Functions.NoText(GroupStoreID)) _hcolsTypes.Add(ICardType.Stores);
                    }
                }
                return _hcolsTypes;
            }
        }
        public bool LockAccounts { get { TryGetPermissions(); return lAcnts; } }
        public bool LockItemsGroups { get { TryGetPermissions(); return lInvs; } }
        public bool LockStores { get { TryGetPermissions(); return lStrs; } }
        public bool LockAgentGroups { get { TryGetPermissions(); return lAgnts; } }
        public bool LockCostCenters { get { TryGetPermissions(); return lCColumns; } }
        public bool LockProjects { get { TryGetPermissions(); return lProjs; } }
        public bool LockBranches { get { TryGetPermissions(); return lBrns; } }
        bool _gp_tried;
        void TryGetPermissions()
        {
            // _gp_tried is set even when no row is found, so a missing group row leaves false
            // flags and empty IDs for this instance's lifetime.
            if (_gp_tried) return;
            // Targets the group-level row, the one where UserID IS NULL. Only the first row read
            // is used.
            Classes.TBReader MyReader = Classes.Functions.GetTBReader("SELECT * FROM MyGroups WHERE UserID IS NULL AND GroupID = '" + SqlText(GroupID) + "';", DataAccessingType.Syncro);
            if (MyReader.Read())
            {
                GroupCostCenterID = MyReader.GetString("CostCenterColumn");
                GroupProjectID = MyReader.GetString("ProjectColumn");
                GroupBranchID = MyReader.GetString("BranchColumn");
                GroupStoreID = MyReader.GetString("WarehouseColumn");
                lAcnts = MyReader.GetBoolean("LockAccounts");
                lCColumns = MyReader.GetBoolean("LockCostCenters");
                lProjs = MyReader.GetBoolean("LockProjects");
                lBrns = MyReader.GetBoolean("LockBranches");
                lStrs = MyReader.GetBoolean("LockWarehouses");
                lInvs = MyReader.GetBoolean("LockItems");
                lAgnts = MyReader.GetBoolean("LockAgents");
                HColumn = MyReader.GetBoolean("HideGroupColumn");
            }
            _gp_tried = true;
        }
        public string UserID { get { return Classes.Statics.CurrentUser; } }
        public string GroupID { get { return Classes.Statics.CurrentGroup; } }

        List<string> _managers, _allgroups;
        public List<string> MainDataGroups { get { if (_managers == null) GetDataGroups(); return _managers; } }
        public List<string> DataGroups { get { if (_allgroups == null) GetDataGroups(); return _allgroups; } }
        /// <summary>
        /// One query fills both lists with the groups linked to the current group in
        /// MyGroupsRelations, sorted by GroupID. Comparisons use Persian_100_CI_AI, which ignores
        /// case and accents.
        /// </summary>
        void GetDataGroups()
        {
            _allgroups = new List<string>();
            _managers = new List<string>();
            string SqlCode = "SELECT GroupID FROM MyGroups WHERE ";
            SqlCode += "GroupID IN (";
            SqlCode += "SELECT RelatedGroupID AS col FROM MyGroupsRelations WHERE GroupID = '" + SqlText(Classes.Statics.CurrentGroup) + "' COLLATE Persian_100_CI_AI";
            SqlCode += ") COLLATE Persian_100_CI_AI ORDER BY GroupID;";
            Classes.TBReader ThisReader = Classes.Functions.GetTBReader(SqlCode, DataAccessingType.Syncro);
            while (ThisReader.Read())
            {
                // MainDataGroups leaves out IDs equal to the current group, while DataGroups keeps
                // every returned ID.
                if (!Classes.Functions.IsEqualString(Classes.Statics.CurrentGroup, ThisReader.GetString(0))) _managers.Add(ThisReader.GetString(0));
                _allgroups.Add(ThisReader.GetString(0));
            }
        }
        public Classes.StringAndBoolCollection _genPermissions;
        /// <summary>
        /// The first call caches every PermissionName/PermissionValue pair of the current group.
        /// Later calls only look Prp up in that cache, so changes made after loading go unseen.
        /// </summary>
        public bool GetGeneralPermissions(string Prp)
        {
            if (_genPermissions == null)
            {
                _genPermissions = new Classes.StringAndBoolCollection();
                Classes.TBReader ThisReader = Classes.Functions.GetTBReader("SELECT PermissionName,PermissionValue  FROM MyGroupsPermissions WHERE GroupID = '" + SqlText(Classes.Statics.CurrentGroup) + "';", DataAccessingType.Syncro);
                while (ThisReader.Read()) _genPermissions.AddItem(ThisReader.GetString(0), ThisReader.GetBoolean(1));
            }
            return _genPermissions[Prp];
        }
        /// <summary>
        /// Holds each column of the user's MyUsers row as a SingleValue keyed by column name, and
        /// stays empty if no row exists.
        /// </summary>
        Classes.ValuesCollections OtherValues;
        public string POSGuide { get { return OtherValues["POSGuide"].StringValue; } }
        public string OptionGuide { get { return OtherValues["PreferencesGuide"].StringValue; } }
        public string RelatedAgent { get { return OtherValues["RelatedAgent"].StringValue; } }
        public string DefaultCostCenter { get { return Classes.Functions.GetString("SELECT DefaultCostCenter FROM MyUsers WHERE UserID = '" + SqlText(UserID) + "';", DataAccessingType.Scalar); } }
        public UserInfoTools()
        {
            lAcnts = false;
            lInvs = false;
            lStrs = false;
            lAgnts = false;
            lCColumns = false;
            lProjs = false;
            lBrns = false;
            HColumn = false;
            GroupCostCenterID = "";
            GroupProjectID = "";
            GroupBranchID = "";
            GroupStoreID = "";
            _hcolsTypes = null;
            _gp_tried = false;
            _managers = null;
            _allgroups = null;
            _genPermissions = null;
            // Only the first row is read.
            Classes.TBReader MyReader = Classes.Functions.GetTBReader("SELECT * FROM MyUsers WHERE UserID = '" + SqlText(Classes.Statics.CurrentUser) + "';", DataAccessingType.Syncro);
            OtherValues = new Classes.ValuesCollections();
            if (MyReader.Read())
            {
                foreach (string col in MyReader.ColumnsNames)
                    OtherValues[col] = new SingleValue(col, ValueType.NotSet, MyReader[col]);
            }
        }
        TreePropertiesClass _przak;
        /// <summary>
        /// Created on first use with OptionGuide as the row key into MyPreferences, so each
        /// preference column is fetched once and then cached.
        /// </summary>
        TreePropertiesClass _opPrp { get { if (_przak == null) _przak = new TreePropertiesClass("MyPreferences", OptionGuide); return _przak; } }
        public string QuickCommand { get { return _opPrp.GetHeadTextProperty("QuickCommand"); } }
        /// <summary>
        /// The cast truncates toward zero, e.g. 2.7 gives 2.
        /// </summary>
        public int CardMode { get { return (int)_opPrp.GetHeadDoubleProperty("CardMode"); } }
        public Classes.TBReader GetValuesTable()
        {
            string G = OptionGuide;
            // Returns null when there is no preferences guide. G is placed in the SQL unquoted, so
            // it must be a numeric literal.
            if (Classes.Functions.NoText(G)) return null;
            return Classes.Functions.GetTBReader("SELECT * FROM MyPreferencesValues WHERE MainRecord = " + G + " ORDER BY Rowid;", DataAccessingType.Asynchro);
        }
        /// <summary>
        /// Lists notifications for the current Plan term, newest first. A row qualifies if it was
        /// sent to the user or its form has matching MyRights entries. A value of 0 in fDt or tDt
        /// leaves that bound off.
        /// </summary>
        public Classes.TBReader GetNotification(int fDt, int tDt)
        {
            string SqlCode = "SELECT FileFormID,FileGuide,SendingDate,SeenDate,WorkingID,ThisNotSeen FROM MyFilesNotSendings WHERE "
                + "Plan = '" + SqlText(Classes.ProgramLanguage.Term("Plan")) + "' AND ("
                + "UserID = '" + SqlText(UserID) + "' OR "
                + "FileFormID IN (SELECT MainObjID FROM MyRights WHERE UserID = '" + SqlText(UserID) + "' AND (MultiTagMode = 0 AND Prop IN (0, 1, 9, 10, 13) OR MultiTagMode = 1 AND Prop NOT IN (3, 11)))) ";
            if (fDt > 0)
            {
                SqlCode += "AND SendingDate >= " + fDt.ToString();
                // A start with no end covers only that value: fDt = 20 and tDt = 0 give
                // SendingDate >= 20 AND SendingDate < 21.
                if (tDt == 0) tDt = fDt;
            }
            // Using tDt + 1 makes the end inclusive, e.g. tDt = 30 gives SendingDate < 31.
            if (tDt > 0) SqlCode += " AND SendingDate < " + (tDt + 1).ToString();
            SqlCode += " ORDER BY Rowid DESC;";
            return Classes.Functions.GetTBReader(SqlCode, DataAccessingType.Syncro);
        }
        private static string SqlText(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }
    }
}
