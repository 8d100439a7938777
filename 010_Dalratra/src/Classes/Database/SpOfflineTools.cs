using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.InheritsXtra;
using Microsoft.Win32;
using StaticClasses;
using Dalratra.Forms.InheritsDalratra;
using Registry = Microsoft.Win32.Registry;

namespace Dalratra.Classes.Database
{
    public partial class SpOfflineTools
    {
        #region Variables

        List<TowStringsValue> generalAPIParams;
        List<TowStringsValue> oldCostCenterAllow;
        List<TowStringsValue> oldProjectAllow;
        List<TowStringsValue> oldBranchAllow;
        SpBoolean hasOfflineExtraSaving;
        SpBoolean hasOfflineExtraReading;
        List<StringAndObjectCollection> offlineExtraSavingLocations;
        List<StringAndObjectCollection> offlineExtraReadingLocations;
        public string ProcessName;
        TowStringsValueCollection towStringsValueCollection;
        SpOfflineIndexFile spOfflineIndexFile;
        SpBoolean enableForRead;
        string strEnableForRead;
        string strLocationForRead;
        string strLocation;

        #endregion Variables

        #region API	

        /// <summary>
        /// Get Offline API Missions.
        /// </summary>		
        public List<TowStringsIntBoolean> GetAPIMissions()
        {
            List<TowStringsIntBoolean> list = new List<TowStringsIntBoolean>();
            // Rows come back in MrValue order, and that order is the order of the returned list.
            TBReader Rel = Functions.GetTBReader("SELECT MrAssembly, MrNameSpace, MrActive FROM OMMD ORDER BY MrValue", DataAccessingType.Online);
            while (Rel.Read())
                list.Add(new TowStringsIntBoolean(Rel.GetString(0), Rel.GetString(1), Rel.GetBoolean(2)));
            return list;
        }

        /// <summary>
        /// Save Offline API Missions.
        /// </summary>		
        public void SaveAPIMissions(List<TowStringsIntBoolean> NewList, ICardType Tp)
        {
            string TbName = "";
            switch (Tp)
            {
                case ICardType.NormalBills: TbName = "OMMD"; break;
                default:
                    Functions.MsgBox("This Type of Bills Can not talk What Offline");
                    return;
            }
            // Every row is deleted before inserting, so the list replaces the table, and a null or
            // empty list leaves it empty. Other bill types return above without deleting anything.
            Functions.ExcuteThis("DELETE FROM " + TbName);
            if (NewList == null || NewList.Count == 0) 
                return;
            const string firstpart = "INSERT INTO OMMD (MrValue,MrAssembly,MrNameSpace,MrActive) VALUES (";
            string SaveOfflineMissions = "INSERT INTO " + TbName + " (MrValue,MrAssembly,MrNameSpace,MrActive) VALUES (";
            foreach (TowStringsIntBoolean TSIB in NewList)
            {
                // Entries with an empty assembly or namespace are dropped rather than inserted.
                if (!Functions.NoText(TSIB.Value1) && !Functions.NoText(TSIB.Value2))
                {
                    // Single quotes are doubled to keep them inside the SQL literal, so "O'Neil"
                    // becomes "O''Neil". The flag is written as 0 or 1.
                    SaveOfflineMissions = firstpart + "'" + TSIB.Value1.Replace("'", "''") + "','" + TSIB.Value2.Replace("'", "''") + "','" +
                                              Convert.ToByte(TSIB.BoolValue).ToString() + "')";
                    Functions.InsertValues(53, firstpart, SaveOfflineMissions);
                }
            }
        }

        /// <summary>
        /// Get Offline API Events.
        /// </summary>		
        public List<TowStringsValue> GeneralAPIParams
        {
            get
            {
                /*Load this information Once......*/
                if (this.generalAPIParams == null)
                {
                    // The list is built on first access and kept. Names are "ODRQ" plus the field
                    // number, so 7 gives "ODRQ7". Terms are translated once, so a later language
                    // change is not reflected.
                    this.generalAPIParams = new List<TowStringsValue>();
                    foreach (IntAndString FieldInfo in DatabaseProperties.Structure.FileInfos)
                        this.generalAPIParams.Add(new TowStringsValue("ODRQ" + FieldInfo.IntValue, ProgramLanguage.Term(FieldInfo.StringValue)));
                }
                return this.generalAPIParams;
            }
        }
        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>	
        public bool AllowOfflineCommand(DataForm Frm, StringAndObjectCollection Im)
        {
            // The form is dispatched on its runtime type. Any form type not listed here is always
            // allowed.
            if (Frm is FrmBill) return AllowOfflineCommand((FrmBill)Frm, Im);
            if (Frm is FrmBond) return AllowOfflineCommand((FrmBond)Frm, Im);
            if (Frm is EntryBond) return AllowOfflineCommand((EntryBond)Frm, Im);
            if (Frm is JournalEntry) return AllowOfflineCommand((JournalEntry)Frm, Im);
            if (Frm is SingleBond) return AllowOfflineCommand((SingleBond)Frm, Im);
            if (Frm is EntryStockTransfer) return AllowOfflineCommand((EntryStockTransfer)Frm, Im);
            return true;
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Cs">Current CostCenter.</param>	
        /// <param name="Pr">Current Project.</param>	
        /// <param name="Br">Current Branch.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>
        private bool AllowSpecialOfflineCommand(string Cs, string Pr, string Br, StringAndObjectCollection Im)
        {
            // The second keys are passed empty. CheckOldValues returns false for an empty key, so
            // in this form only the first value of each kind can allow the item.
            return AllowSpecialOfflineCommand(Cs, "", Pr, "", Br, "", Im);
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="C1">Current CostCenter1.</param>	
        /// <param name="C2">Current CostCenter2.</param>	
        /// <param name="P1">Current Project1.</param>	
        /// <param name="P2">Current Project2.</param>	
        /// <param name="B1">Current Branch1.</param>	
        /// <param name="B2">Current Branch2.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>	
        private bool AllowSpecialOfflineCommand(string C1, string C2, string P1, string P2, string B1, string B2, StringAndObjectCollection Im)
        {
            // A null collection or item list means there is nothing to restrict, so saving is
            // allowed.
            if (Im == null) return true;
            if (Im.Items == null) return true;
            foreach (StringAndObject So in Im.Items)
            {
                // Items are matched by their lowered name against the cost centre, project and
                // branch names, and items with any other name are ignored. A value is rejected
                // only when it fails against both the first and the second key of its kind, so
                // either key can allow it.
                string Sdrs = So.Name.LowerPersian();
                /*Repeat this procedure for any setisfying SDRs.*/
                if (Sdrs != null)
                {
                    /*Check if the SDRs is a CostCenter.*/
                    if (Sdrs == strCostCenter)
                    {
                        /*The two cse should be checked.*/
                        if (!AllowCastCenterOff(Functions.CString(So.Value), C1))
                            if (!AllowCastCenterOff(Functions.CString(So.Value), C2)) return false;
                        continue;
                    }

                    /*Check if the SDRs is a Project.*/
                    if (Sdrs == strProject)
                    {
                        /*The two cse should be checked.*/
                        if (!AllowProjectOldValue(Functions.CString(So.Value), P1))
                            if (!AllowProjectOldValue(Functions.CString(So.Value), P2)) return false;
                        continue;
                    }

                    /*Check if the SDRs is a Branch.*/
                    if (Sdrs == strBranch)
                    {
                        /*The two cse should be checked.*/
                        if (!AllowBranchOldValue(Functions.CString(So.Value), B1))
                            if (!AllowBranchOldValue(Functions.CString(So.Value), B2)) return false;
                        continue;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>
        private bool AllowOfflineCommand(EntryStockTransfer Frm, StringAndObjectCollection Im)
        {
            return AllowSpecialOfflineCommand(Frm.SrhCostCenter.Value, Frm.SrhCostCenterI.Value, Frm.SrhProject.Value, Frm.SrhProjectI.Value, Frm.SrhBranch.Value, Frm.SrhBranchI.Value, Im);
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>
        private bool AllowOfflineCommand(SingleBond Frm, StringAndObjectCollection Im)
        {
            return AllowSpecialOfflineCommand(Frm.SrhCostCenter.Value, Frm.SrhContraCostCenter.Value, Frm.xtrSearchData1.Value, Frm.SrhContraProject.Value, Frm.xtrSearchData3.Value, Frm.SrhContraBranch.Value, Im);
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>
        private bool AllowOfflineCommand(FrmBill Frm, StringAndObjectCollection Im)
        {
            return AllowSpecialOfflineCommand(Frm.SrhCostCenter.Value, Frm.SrhProject.Value, Frm.SrhBranch.Value, Im);
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>
        private bool AllowOfflineCommand(FrmBond Frm, StringAndObjectCollection Im)
        {
            return AllowSpecialOfflineCommand(Frm.SrhCostCenter.Value, Frm.xtrSearchData1.Value, Frm.xtrSearchData3.Value, Im);
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>
        private bool AllowOfflineCommand(EntryBond Frm, StringAndObjectCollection Im)
        {
            return AllowSpecialOfflineCommand(Frm.SrhCostCenter.Value, Frm.SrhProject.Value, Frm.SrhBranch.Value, Im);
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>
        private bool AllowOfflineCommand(JournalEntry Frm, StringAndObjectCollection Im)
        {
            return AllowSpecialOfflineCommand(Frm.SrhCostCenter.Value, Frm.xtrSearchData1.Value, Frm.xtrSearchData2.Value, Im);
        }

        /// <summary>
        /// Check if this Field Can save Offline.
        /// <param name="Frm">Current PgForm.</param>	
        /// <param name="Im">PgField.</param>				
        /// </summary>	
        public bool AllowOfflineCommand(XtrAutoSaveGrid Frm, StringAndObjectCollection Im)
        {
            // Grids are always allowed and none of their fields are checked.
            return true;
        }

        /// <summary>
        /// Construct the list for Old CostCenters.
        /// using this function once to prevent load table repetition.
        /// </summary>		
        private bool AllowCastCenterOff(string P, string Key)
        {
            // The table is read once per instance and then kept. Rows changed in the database
            // later are not seen until a new SpOfflineTools is made. The same holds for the
            // project and branch lists below.
            if (this.oldCostCenterAllow == null)
            {
                this.oldCostCenterAllow = new List<TowStringsValue>();
                TBReader Rel = Functions.GetTBReader("SELECT CstCode, CstValue FROM HECC", DataAccessingType.DataBase);
                while (Rel.Read())
                    this.oldCostCenterAllow.Add(new TowStringsValue(Rel.GetString(0).LowerPersian(), Functions.CString(Rel[1]).LowerPersian()));
            }
            return CheckOldValues(this.oldCostCenterAllow, P, Key);
        }

        /// <summary>
        /// Construct the list for Old Project.
        /// using this function once to prevent load table repetition.
        /// </summary>		
        private bool AllowProjectOldValue(string P, string Key)
        {
            if (this.oldProjectAllow == null)
            {
                this.oldProjectAllow = new List<TowStringsValue>();
                TBReader Rel = Functions.GetTBReader("SELECT PrjCode, PrjValue FROM PRJC", DataAccessingType.DataBase);
                while (Rel.Read())
                    this.oldProjectAllow.Add(new TowStringsValue(Rel.GetString(0).LowerPersian(), Functions.CString(Rel[1]).LowerPersian()));
            }
            return CheckOldValues(this.oldProjectAllow, P, Key);
        }

        /// <summary>
        /// Construct the list for Old Branches.
        /// using this function once to prevent load table repetition.
        /// </summary>		
        private bool AllowBranchOldValue(string P, string Key)
        {
            if (this.oldBranchAllow == null)
            {
                this.oldBranchAllow = new List<TowStringsValue>();
                TBReader Rel = Functions.GetTBReader("SELECT BrCode, BrValue FROM OBRN", DataAccessingType.DataBase);
                while (Rel.Read())
                    this.oldBranchAllow.Add(new TowStringsValue(Rel.GetString(0).LowerPersian(), Functions.CString(Rel[1]).LowerPersian()));
            }
            return CheckOldValues(this.oldBranchAllow, P, Key);
        }

        /// <summary>
        /// Check the values in List.
        /// </summary>		
        private bool CheckOldValues(List<TowStringsValue> TSV, string P, string Key)
        {
            // Both sides are lowered, and the cached rows were lowered on load, so all matching
            // here ignores case. An empty key always refuses. An equal value always allows.
            // Otherwise a cached row allows when its Value1 equals the key and its Value2 equals
            // the value. For example, the row ("c1", "c9") allows "c9" on a form whose key is
            // "c1".
            P = P.LowerPersian();
            Key = Key.LowerPersian();
            /*This is not system data.*/
            if (Functions.NoText(Key))
                return false;

            /*This is normal project.*/
            if (P == Key)
                return true;

            /*Otherwise try to find.*/
            foreach (TowStringsValue Pr in TSV)
                if (Pr.Value2 == P && Pr.Value1 == Key)
                    return true;
            return false;
        }
        #endregion API

        #region Extra Saving

        /// <summary>
        /// Registry Key of Extra Locations for Offline Saving.
        /// </summary>
        private string OfflineExtraSavingLocationsKey
        {
            get { return "XPEAAB\\miriRia\\" + ProgramProperties.ProgamName + "\\PrgSets\\" + DatabaseProperties.DatabaseName + "\\OfflineSaveLocations\\"; }
        }

        /// <summary>
        /// Registry Key of Extra Locations for Offline Reading.
        /// </summary>
        private string OfflineExtraReadingLocationsKey
        {
            // The reading key and RegSubKey are built from the database name only. The saving key
            // above also carries the program name.
            get { return "XPEAAB\\miriRia\\PrgSets\\" + DatabaseProperties.DatabaseName + "\\OfflineReadLocations\\"; }
        }

        public bool WithExtraSaving
        {
            get
            {
                // This tri-state is loaded once. Registry changes made after the first access are
                // not seen by this instance.
                if (this.hasOfflineExtraSaving == SpBoolean.NotSet)
                {
                    this.offlineExtraSavingLocations = LoadSavingMissions();
                    if (this.offlineExtraSavingLocations.Count > 0)
                        this.hasOfflineExtraSaving = SpBoolean.True;
                    else
                        this.hasOfflineExtraSaving = SpBoolean.False;
                }
                return this.hasOfflineExtraSaving == SpBoolean.True;
            }

        }


        public bool WithExtraReading
        {
            get
            {
                if (this.hasOfflineExtraReading == SpBoolean.NotSet)
                {
                    this.offlineExtraReadingLocations = LoadReadingMissions();
                    if (this.offlineExtraReadingLocations.Count > 0)
                        this.hasOfflineExtraReading = SpBoolean.True;
                    else
                        this.hasOfflineExtraReading = SpBoolean.False;
                }
                return this.hasOfflineExtraReading == SpBoolean.True;
            }
        }
        /// <summary>
        /// Extra Locationsfor Offline Saving.
        /// </summary>
        public List<StringAndObjectCollection> ExtraSavingLocations
        {
            get
            {
                // Null, not an empty list, is returned when there are no locations.
                if (WithExtraSaving)
                    return this.offlineExtraSavingLocations;
                return null;
            }
        }

        /// <summary>
        /// Extra Locationsfor Reading Saving.
        /// </summary>
        public List<StringAndObjectCollection> ExtraReadingLocations
        {
            get
            {
                if (this.WithExtraReading)
                    return this.offlineExtraReadingLocations;
                return null;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Load Extra Locationsfor Offline Saving.
        /// </summary>
        public List<StringAndObjectCollection> LoadSavingMissions()
        {
            List<StringAndObjectCollection> OfflineExtraSavingLocations = new List<StringAndObjectCollection>();
            TreeSubKey T = RegTools.GetTree(OfflineExtraSavingLocationsKey);
            if (T != null)
            {
                if (T.TreeKeys != null)
                {
                    // Each direct subkey becomes one location. Its values and those of its
                    // immediate subkeys are merged into one collection, and a later value
                    // overwrites an earlier one with the same name. Deeper levels are not read.
                    foreach (TreeSubKey TI in T.TreeKeys)
                    {
                        StringAndObjectCollection NewLoc = new StringAndObjectCollection();
                        foreach (var It in TI)
                            NewLoc[It.KeyName] = It.KeyValue;
                        if (TI.TreeKeys != null)
                            foreach (TreeSubKey TII in TI.TreeKeys)
                                foreach (var It in TII)
                                    NewLoc[It.KeyName] = It.KeyValue;
                        OfflineExtraSavingLocations.Add(NewLoc);
                    }
                }
            }
            return OfflineExtraSavingLocations;
        }

        /// <summary>
        /// Load Extra Locationsfor Reading Saving.
        /// </summary>
        public List<StringAndObjectCollection> LoadReadingMissions()
        {
            List<StringAndObjectCollection> OfflineExtraLocations = new List<StringAndObjectCollection>();
            TreeSubKey T = RegTools.GetTree(OfflineExtraReadingLocationsKey);
            if (T != null)
            {
                if (T.TreeKeys != null)
                {
                    foreach (TreeSubKey TI in T.TreeKeys)
                    {
                        StringAndObjectCollection NewLoc = new StringAndObjectCollection();
                        foreach (var It in TI)
                            NewLoc[It.KeyName] = It.KeyValue;
                        if (TI.TreeKeys != null)
                            foreach (TreeSubKey TII in TI.TreeKeys)
                                foreach (var It in TII)
                                    NewLoc[It.KeyName] = It.KeyValue;
                        OfflineExtraLocations.Add(NewLoc);
                    }
                }
            }
            return OfflineExtraLocations;
        }
        #endregion

        #region App Control

        /// <summary>
        /// Delete the Offline Read Files and Build an Empty Directory.
        /// </summary>
        public void ClearOfflineReadFiles()
        {
            // Reading LocationForRead can itself create the default subfolder and reload the index
            // before the delete below.
            string FullName = LocationForRead;
            if (Functions.NoText(FullName)) return;
            if (!Directory.Exists(FullName)) return;
            // The whole read folder is removed recursively, then only the default subfolder is
            // recreated.
            Directory.Delete(FullName, true);
            /*Create a Directory.*/
            if (!FullName.EndsWith(@"\")) FullName = FullName + @"\";
            FullName = FullName + IntValues.OfflineUtcDefaultDir + @"\";
            /*New Directory Created.*/
            CheckAndBuildDirecory(FullName);
        }

        /// <summary>
        /// APP is Running or Not.
        /// Name Of This App should be Defined Prior To.
        /// </summary>
        public bool AppIsRunning()
        {
            System.Diagnostics.Process[] RunningProcesses = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ProcessName));
            foreach (System.Diagnostics.Process Ir in RunningProcesses)
                return true;
            return false;
        }

        /// <summary>
        /// Somethimes we need to Turn On or Off our Process.
        /// State Must be Selected as True To Run the Process and False to Close.
        /// Function Returns an Errro Message OR An Empty string on no error opccured.
        /// </summary>
        public string SetProcessState(bool _running)
        {
            try
            {
                if (_running)
                {
                    // A running process is left alone, so the app is never started twice from
                    // here.
                    if (AppIsRunning()) return "";
                    // The path is a plain concatenation, so MyLocation has to end with a directory
                    // separator.
                    Voids.RunApp(ProgramProperties.MyLocation + ProcessName);
                }
                else
                {
                    System.Diagnostics.Process[] RunningProcesses = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ProcessName));
                    foreach (System.Diagnostics.Process Ir in RunningProcesses)
                        Ir.Kill();
                }
            }
            catch (Exception Err)
            {
                // Any failure is returned as text. An empty string always means success.
                return Err.ToString();
            }
            return "";
        }

        /// <summary>
        /// Get Table From any Location in Offline Reading Location List.
        /// </summary>
        /// <param name="Qry">Query.</param>
        /// <returns>Reader Contain Data.</returns>
        public TBReader GetTbReader(string Qry)
        {
            return new TBReader(GetTable(Qry));
        }
        private TowStringsValueCollection TowStrings
        {
            get
            {
                if (this.towStringsValueCollection == null)
                {
                    this.towStringsValueCollection = new TowStringsValueCollection();
                }
                return this.towStringsValueCollection;
            }
        }

        public object GetObject(string Qry)
        {
            // The index file is created in the constructor, so it is never null here.
            return this.spOfflineIndexFile.GetSavedValue(Qry, ValueType.NotSet);
        }

        public double GetNumber(string Qry)
        {
            return this.spOfflineIndexFile.GetSavedNumber(Qry);
        }

        public DateTime GetDate(string Qry)
        {
            return this.spOfflineIndexFile.GetSavedDate(Qry);
        }

        public string GetString(string Qry)
        {
            return this.spOfflineIndexFile.GetSavedText(Qry);
        }

        /// <summary>
        /// Get Table From any Location in Offline Reading Location List.
        /// </summary>
        /// <param name="Qry">Query.</param>
        /// <returns>TabelData Contain Data.</returns>
        public DataTable GetTable(string Qry)
        {
            /*We Need to Find an Index For this Query as it Done in Normal Situations.*/
            var Qs = Qry.LowerPersian().Replace("set nocount on; ", "").Replace("set nocount off;", "").Replace(";", "");
            string Index = this.spOfflineIndexFile[Qs];
            /*Check if Index is Null or Empty We Request For Values From Servers.*/
            while (true)
            {
                if (Functions.NoText(Index))
                {
                    // The cache file is named after the current tick count, for example
                    // 638000000000000000.xml, so each fetch gets its own file name in the read
                    // folder.
                    Index = DateTime.Now.Ticks + ".xml";
                    // strLocation is filled only by the LocationForRead getter, so that getter
                    // must have run with a stored path before this. It already ends with a
                    // backslash, so this join adds a second one.
                    string Location = this.strLocation + "\\" + Index;
                    TBReader Rel = Functions.OnlineGetTBReader(Qry, 0);
                    ExportToXml(Rel, Location);
                    /*Save.*/
                    this.spOfflineIndexFile[Qs] = Index;
                    /*Save OfflineIndxes.*/
                    this.spOfflineIndexFile.ReBuild();
                    /*Create Our Table.*/
                    return Rel.Data;
                }
                /*Otherwise try to find True one.*/
                DataTable Dt = ImportFromXml(this.strLocation + "\\" + Index);
                // Null comes back only when the file is missing. A file that exists but fails to
                // parse comes back as the single OCoError column table, and that table is returned
                // to the caller as if it were data.
                if (Dt != null)
                    return Dt;
                /*This is a bad index.*/
                Index = "";
            }
        }

        #endregion

        #region App Control

        /// <summary>
        /// Register SubKey Address to Save Local Setting.
        /// </summary>
        public string RegSubKey
        {
            get { return "XPEAAB\\miriRia\\PrgSets\\" + DatabaseProperties.DatabaseName + "\\DTUTC\\"; } /*Option Saving Path.*/
        }

        #endregion

        #region SpOfflineIndexFile

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SpOfflineTools()
        {
            this.generalAPIParams = null;
            this.oldCostCenterAllow = null;
            this.oldProjectAllow = null;
            this.oldBranchAllow = null;
            this.hasOfflineExtraSaving = SpBoolean.NotSet;
            this.hasOfflineExtraReading = SpBoolean.NotSet;
            this.offlineExtraSavingLocations = null;
            this.offlineExtraReadingLocations = null;
            this.ProcessName = "XtraOfflineApp.exe";
            this.towStringsValueCollection = null;
            this.spOfflineIndexFile = null;
            this.enableForRead = SpBoolean.NotSet;
            this.strEnableForRead = "";
            this.strLocationForRead = "";
            this.strLocation = "";
            // This sets a shared RegTools setting, so it affects every later RegTools caller, not
            // only this instance.
            RegTools.IsLocalMachine = false;
            // The index file is created last and is given this instance after all fields are set.
            this.spOfflineIndexFile = new SpOfflineIndexFile(this);
        }

        /// <summary>
        /// Space Enable Offline.
        /// </summary>
        public bool EnableForRead
        {
            get
            {
                if (this.enableForRead == SpBoolean.NotSet)
                {
                    // Read is enabled only when the flag is set and a read location exists.
                    // Reading LocationForRead here also builds the folder and reloads the index.
                    if (Functions.CBoolean(RegTools.get(RegSubKey, "EnableOfflineRead", Registry.CurrentUser)) && !Functions.NoText(LocationForRead))
                        this.enableForRead = SpBoolean.True;
                    else
                        this.enableForRead = SpBoolean.False;

                    this.strEnableForRead = Functions.CString(RegTools.get(RegSubKey, "OfflineUTCRead", Registry.CurrentUser));
                }
                return this.enableForRead == SpBoolean.True;
            }
            set
            {
                RegTools.set(RegSubKey, "EnableOfflineRead", value, Registry.CurrentUser);
                // Resetting to NotSet makes the next get read the registry again.
                this.enableForRead = SpBoolean.NotSet;
            }
        }

        /// <summary>
        /// Space Enable Offline.
        /// </summary>
        public bool EnableForSave
        {
            get
            {
                // There is no cache, so every get reads the registry.
                return Functions.CBoolean(RegTools.get(RegSubKey, "EnableOfflineSave", Registry.CurrentUser));
            }
            set { RegTools.set(RegSubKey, "EnableOfflineSave", value, Registry.CurrentUser); }
        }

        /// <summary>
        /// Space Dir Location to Read Offline.
        /// </summary>
        public string LocationForRead
        {
            get
            {
                // The path is cached once it is non-empty. While the registry value is empty,
                // every access reads the registry again.
                if (Functions.NoText(this.strLocationForRead))
                {
                    this.strLocationForRead = Functions.CString(RegTools.get(RegSubKey, "OfflineUTCRead", Registry.CurrentUser));
                    if (!Functions.NoText(this.strLocationForRead))
                    {
                        // The working folder is the read root plus the default subfolder, with
                        // trailing backslashes. For example, "D:\Off" becomes "D:\Off\" followed
                        // by the default folder and a final backslash.
                        this.strLocation = this.strLocationForRead;
                        if (!this.strLocation.EndsWith("\\")) this.strLocation = this.strLocation + "\\";
                        this.strLocation = this.strLocation + IntValues.OfflineUtcDefaultDir + "\\";
                        CheckAndBuildDirecory(this.strLocation);
                        // The index is reloaded so that its entries refer to files in the new
                        // folder.
                        this.spOfflineIndexFile.Reload();
                    }
                }
                return this.strLocationForRead;
            }
            set
            {
                // Only the cached path is cleared. strLocation keeps the old folder until the
                // getter runs again.
                this.strLocationForRead = "";
                RegTools.set(RegSubKey, "OfflineUTCRead", value, Registry.CurrentUser);
            }
        }


        /// <summary>
        /// Space Dir Location 2 Write Offline.
        /// </summary>
        public string LocationForSave
        {
            get { return Functions.CString(RegTools.get(RegSubKey, "OfflineUTCSave", Registry.CurrentUser)); }
            set { RegTools.set(RegSubKey, "OfflineUTCSave", value, Registry.CurrentUser); }
        }

        /// <summary>
        /// Delete Local FileName, Exceptions are Handled Automatically.
        /// </summary>
        public static bool DeleteFile(string XFileName)
        {
            // True is returned when the file is absent. False is returned only when the delete
            // threw.
            if (File.Exists(XFileName))
                try { File.Delete(XFileName); }
                catch { return false; }
            return true;
        }

        /// <summary>
        /// Create Directory
        /// </summary>
        public static void CheckAndBuildDirecory(string XFileName)
        {
            if (!Directory.Exists(XFileName))
                Directory.CreateDirectory(XFileName);
        }

        /// <summary>
        /// Create Directory
        /// </summary>
        public static bool BuildDirectory(string XFileName)
        {
            // This is the catching form of CheckAndBuildDirecory, which lets exceptions through.
            try { CheckAndBuildDirecory(XFileName); }
            catch { return false; }
            return true;
        }

        #endregion

        #region file manager

        /// <summary>
        /// Export To Local Xml File.
        /// </summary>
        public static void ExportToXml(TBReader Rd, string Lc)
        {
            /*File Extention.*/
            if (Lc.IndexOf(".", StringComparison.Ordinal) < 1) Lc = Lc + ".xml";
            /*Delete File from Disk.*/
            if (!DeleteFile(Lc)) return;
            /*Create and Save a New File.*/
            XmlWriter XmlWr = XmlWriter.Create(Lc);
            // The layout is an XtraCaPE root, then Elements with one child per column holding its
            // FieldType text, then Data with one element per row. ImportFromXml reads exactly this
            // layout.
            XmlWr.WriteStartElement("XtraCaPE"); //<XtraCaPE>
            /*We Need to Write Optional Elements in the File.
             * When These are Completed We could Read the File Any Time we want.*/
            XmlWr.WriteStartElement("Elements"); //<Elements>
            foreach (DataColumn Dc in Rd.Columns)
            {
                /*Write the Name.*/
                XmlWr.WriteStartElement(Dc.ColumnName); //<XXXX>
                /*Write Some Information on this Field Type.*/
                XmlWr.WriteStartElement("FieldType");/*Field Type*/
                // The lowered type name is what ImportFromXml switches on, for example "String"
                // becomes "string".
                XmlWr.WriteString(Dc.DataType.Name.LowerPersian());
                /*End of Write.*/
                XmlWr.WriteEndElement(); //</FieldType>
                /*Finish.*/
                XmlWr.WriteEndElement(); //</XXXX>
            }
            XmlWr.WriteEndElement(); //</Elements>

            /*Start with Nodes.*/
            XmlWr.WriteStartElement("Data"); //<Data>
            while (Rd.Read())
            {
                // The row index only makes element names distinct, such as Row0 and Row1.
                // ImportFromXml ignores row element names.
                XmlWr.WriteStartElement("Row" + Rd.CurrentRowIndex); //<RowX>
                foreach (DataColumn Dc in Rd.Columns)
                {
                    switch (Dc.DataType.Name.LowerPersian())
                    {
                        //byte[]
                        case "bin":
                            /*Binary Data is Not Written in This Version.*/
                            break;

                        //DateTime
                        case "date":
                        case "datetime":
                            // A null value writes no element, so after import that cell stays
                            // DBNull.
                            if (Functions.NoValue(Rd[Dc.ColumnName])) break;
                            XmlWr.WriteStartElement(Dc.ColumnName); //<XXXX>
                            XmlWr.WriteString(Rd.GetDateTimeValue(Dc.ColumnName).ToString().Replace("/", "."));
                            XmlWr.WriteEndElement(); //</XXXX>
                            break;

                        //Byte
                        case "tinyint":
                            XmlWr.WriteStartElement(Dc.ColumnName); //<XXXX>
                            XmlWr.WriteString(Rd.GetInt(Dc.ColumnName).ToString());
                            XmlWr.WriteEndElement(); //</XXXX>
                            break;

                        default:
                            // As with dates, null values are left out and come back as DBNull.
                            if (!Functions.NoValue(Rd[Dc.ColumnName]))
                            {
                                XmlWr.WriteStartElement(Dc.ColumnName); //<XXXX>
                                XmlWr.WriteString(Rd.GetString(Dc.ColumnName));
                                XmlWr.WriteEndElement(); //</XXXX>
                            }
                            break;
                    }
                }
                XmlWr.WriteEndElement(); //</RowX>
            }

            XmlWr.WriteEndElement();//</Data>
            XmlWr.WriteEndElement(); //</XtraCaPE>
            XmlWr.Close();
        }

        /// <summary>
        /// Import DataTable from Local File.
        /// </summary>
        public static DataTable ImportFromXml(string Qry)
        {
            // ".xml" is added only when the given name neither exists nor already ends in .xml.
            // For example, "638000000000000000" becomes "638000000000000000.xml".
            if (!File.Exists(Qry) && !Qry.LowerPersian().EndsWith(".xml")) Qry = Qry + ".xml";
            /*No File Exists. We Will Create it From Server..*/
            if (!File.Exists(Qry)) return null;
            DataTable Dt = new DataTable();
            try
            {
                /*Open File.*/
                XmlDocument Doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities named in the
                // file.
                Doc.XmlResolver = null;
                Doc.Load(Qry);
                /*Is there Any Data in File.*/
                if (Doc.ChildNodes.Count > 0)
                {
                    foreach (XmlNode Root in Doc.ChildNodes)
                    {
                        if (Root.Name.LowerPersian() != "xtracape") continue;
                        /*Node.*/
                        foreach (XmlNode Node in Root.ChildNodes)
                        {
                            string NodeName = Node.Name.LowerPersian();
                            /*Elements.*/
                            if (NodeName == "elements")
                            {
                                foreach (XmlNode Header in Node.ChildNodes)
                                {
                                    /*Make a DataColumn.*/
                                    switch (Header.InnerText.LowerPersian())
                                    {
                                        case "bin":
                                        case "byte[]":
                                            Dt.Columns.Add(Header.Name, typeof(Byte[]));
                                            break;
                                        case "date":
                                        case "datetime":
                                            Dt.Columns.Add(Header.Name, typeof(DateTime));
                                            break;
                                        case "double":
                                            Dt.Columns.Add(Header.Name, typeof(Double));
                                            break;
                                        case "decimal":
                                            Dt.Columns.Add(Header.Name, typeof(Decimal));
                                            break;
                                        case "byte":
                                            Dt.Columns.Add(Header.Name, typeof(Byte));
                                            break;
                                        case "int":
                                        case "int32":
                                            Dt.Columns.Add(Header.Name, typeof(Int32));
                                            break;
                                        case "int64":
                                            Dt.Columns.Add(Header.Name, typeof(Int64));
                                            break;
                                        case "short":
                                        case "int16":
                                            Dt.Columns.Add(Header.Name, typeof(Int16));
                                            break;
                                        case "guid":
                                            Dt.Columns.Add(Header.Name, typeof(Guid));
                                            break;
                                        case "boolean":
                                            Dt.Columns.Add(Header.Name, typeof(bool));
                                            break;
                                        case "string":
                                            Dt.Columns.Add(Header.Name, typeof(string));
                                            break;
                                    }
                                }
                            }

                            /*Data.*/
                            else if (NodeName == "data")
                            {
                                /*Ready for Read.*/
                                foreach (XmlNode Row in Node.ChildNodes)
                                {
                                    #region Build a Row
                                    DataRow Rw = Dt.NewRow();
                                    foreach (XmlNode Rc in Row.ChildNodes)
                                    {
                                        /*Find Header Node.*/
                                        switch (Dt.Columns[Rc.Name].DataType.Name.LowerPersian()) /*This is Dt FieldType.*/
                                        {
                                            case "bin":
                                                /*Binary Data is Not Ready for this Version.*/
                                                break;
                                            /*DateTime*/
                                            case "date":
                                            case "datetime":
                                                // Texts of two characters or fewer leave the cell
                                                // DBNull. Anything longer is read as an OLE
                                                // Automation date number, where the fraction is the
                                                // time of day. For example, "45000/5" becomes
                                                // 45000.5, which is noon on day 45000.
                                                if (Rc.InnerText.Length > 2)
                                                    Rw[Rc.Name] = DateTime.FromOADate(Functions.CNumber(Rc.InnerText.Replace("/", ".")));
                                                break;
                                            case "double":
                                            case "decimal":
                                            case "byte":
                                            case "int":
                                            case "int32":
                                            case "int64":
                                            case "short":
                                            case "int16":
                                                // Every numeric column goes through CNumber, and the
                                                // DataRow then converts the result to the column's
                                                // own type.
                                                Rw[Rc.Name] = Functions.CNumber(Rc.InnerText);
                                                break;
                                            case "guid":
                                                Rw[Rc.Name] = Rc.InnerText;
                                                break;
                                            case "boolean":
                                                // Only the exact text "False" gives false. Any other
                                                // text, including "false" or "0", gives true.
                                                if (Rc.InnerText == "False") Rw[Rc.Name] = false;
                                                else Rw[Rc.Name] = true;
                                                break;
                                            case "string":
                                                Rw[Rc.Name] = Rc.InnerText;
                                                break;
                                        }
                                    }
                                    /*Add a Row.*/
                                    Dt.Rows.Add(Rw);
                                    #endregion
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ub)
            {
                /*There is a Problem.
                 * The Table is Returned with a Single Error Column Holding the Exception.*/
                Dt.Columns.Clear();
                // Rows and columns read before the failure are dropped. Callers recognise a failed
                // load by the single OCoError column, whose one row holds the exception text.
                Dt.Rows.Clear();
                Dt.Columns.Add("OCoError", typeof(string));
                Dt.Rows.Add(new object[1] { Ub.ToString() });
            }
            return Dt;
        }
        #endregion
    }
}
