/*
 * Caches one set of group settings for the process and reads or writes numeric options for the
 * current user by building SQL text. PrepareGroup() loads the current group's row from XGroups and
 * hands it to the overload, which stores it only if nothing is cached yet. If Group is read before
 * any PrepareGroup call, default values get cached. Later PrepareGroup calls then change nothing
 * until Clear() empties the cache.
 */
using System;


namespace Dalratra.Classes.Database
{
	public static partial class UserProperties
	{
		private static GroupProperties _group;

		public static GroupProperties Group
		{
			get
			{
				// Defaults come from Statics.SeparateGroup, a start number of 0, empty setting IDs
				// and every Set flag false.
				if (_group == null)
					PrepareGroup(Statics.SeparateGroup, 0, "", "", "", "", "", false, false, false, false, false, null);
				return _group;
			}
		}

		public static void Clear()
		{
			_group = null;
		}

		private static string SqlText(object value)
		{
			string s = Convert.ToString(value);
			// Doubling single quotes keeps the value inside its SQL literal, so O'Neil becomes
			// O''Neil.
			return s == null ? s : s.Replace("'", "''");
		}
		
		public static void PrepareGroup()
		{
			TBReader r = Functions.GetTBReader("Select SpGroup, TrStartNo, CostSetting, ProjectSetting, BranchSetting, StoreSetting, CashAcSetting, CostSet, ProjectSet, BranchSet, StoreSet, CashAcSet From XGroups Where ID='" + SqlText(Statics.CurrentGroup) + "'", DataAccessingType.Oltp);

			// With no matching row nothing is cached, so the next Group read falls back to
			// defaults.
			if (r.Read())
			{
				PrepareGroup(
					r.Check_GetBoolean("SpGroup"), r.Check_GetInt("TrStartNo"), r.Check_GetGetString("CostSetting"),
					r.Check_GetGetString("ProjectSetting"), r.Check_GetGetString("BranchSetting"), r.Check_GetGetString("StoreSetting"),
					r.Check_GetGetString("CashAcSetting"), r.Check_GetBoolean("CostSet"), r.Check_GetBoolean("ProjectSet"), r.Check_GetBoolean("BranchSet"),
					r.Check_GetBoolean("StoreSet"), r.Check_GetBoolean("CashAcSet"), null);
			}
		}

		public static void PrepareGroup(bool _spGroup, int _trStartNo, string _costID, string _projectID, string _branchID, string _storeID, string _cashAcID, bool _costSet, bool _projectSet, bool _branchSet, bool _storeSet, bool _cashAcSet, TBReader nRd)
		{
			// Only the first call takes effect. Call Clear() first to replace cached settings.
			if (_group == null)
			{
				_group = new GroupProperties(_spGroup, _trStartNo, _costID, _projectID, _branchID, _storeID, _cashAcID, _costSet, _projectSet,
											 _branchSet, _storeSet, _cashAcSet, nRd);
			}
		}

		public static int UserLanguage
		{
			get
			{
				return (int)Functions.GetNumber("Select isNull(Language,0) From XUsersData Where UserID='" + SqlText(Statics.CurrentUser) + "'", DataAccessingType.Olap);
			}
		}

		public static double GetXtrNumberOption(string OpName) { return GetXtrNumberOption(OpName, "DoubleVal"); }
		public static double GetXtrNumberOption(string OpName, string Fld)
		{
			// Fld goes into the query unquoted as a column name.
			return Functions.GetNumber("Select " + Fld + " From XtraOptions Where OpName='" + SqlText(OpName) + "' and UserID='" + SqlText(Statics.CurrentUser) + "'", DataAccessingType.Olap);
		}

		public static void SetXtrNumberOption(string OpName, double Vlu) { SetXtrNumberOption(OpName, Vlu, "DoubleVal", true); }
		
		public static void SetXtrNumberOption(string OpName, double Vlu, string Fld, bool DeleteIf0)
		{
			// Any value above -1 is saved, including 0. A value of -1 or lower removes the option
			// only when DeleteIf0 is true.
			if (Vlu > -1)
			{
				// Updates the existing row when one exists for this user and option, otherwise
				// inserts one.
				if (Functions.GetNumber("Select Count(ID) From XtraOptions Where OpName='" + SqlText(OpName) + "' and UserID='" + SqlText(Statics.CurrentUser) + "'", DataAccessingType.Olap) > 0)
					Functions.ExcuteThis("Update XtraOptions Set " + Fld + "=" + Vlu.ToStr() + " Where OpName='" + SqlText(OpName) + "' and UserID='" + SqlText(Statics.CurrentUser) + "'");
				else
					Functions.ExcuteThis("Insert Into XtraOptions (" + Fld + ", OpName, UserID) Values (" + Vlu.ToStr() + ", '" + SqlText(OpName) + "', '" + SqlText(Statics.CurrentUser) + "')");
			}
			else
			{
				if (DeleteIf0)
					Functions.ExcuteThis("Delete From XtraOptions Where OpName='" + SqlText(OpName) + "' and UserID='" + SqlText(Statics.CurrentUser) + "'");
			}
		}
	}
}
