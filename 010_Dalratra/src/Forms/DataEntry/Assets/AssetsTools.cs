/*
 * Static helpers for the assets data-entry screens: one returns a stored guide key and inserts a
 * new one when none exists, one builds the fixed list of asset functions as key and localized-term
 * pairs, and two readiness checks confirm that required GUID options are set. ReadyForAsstes calls
 * ReadyForGroups first, so the group option is checked before the assets option. Any failed check
 * goes through ShowMissingOptions, which shows a message and then runs a command.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;

using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Assets
{
	public static class AssetsTools
	{
		#region FinancialTransactionsGuide ...
		/// <returns></returns>
		public static string FinancialTransactionsGuide()
		{
			// When the read returns no text, a new GUID is created and a row carrying it is
			// inserted before the GUID is returned.
			string guide = Functions.GetString(StringTable.StringTable.GetString2(169780), DataAccessingType.OptionValue);
			if (Functions.NoText(guide)) {
				// Com and Dep may be empty; an empty one is written as a fixed fragment instead of
				// a quoted value.
				string Com = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(161078));
				string Dep = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(161220));
				guide = Guid.NewGuid().ToString();
				
				// The values are joined into SQL text, so single quotes in Com and Dep are doubled
				// to keep them inside their literals. The boolean property is written as 0 or 1
				// through Convert.ToByte.
				Functions.InsertValues(119, StringTable.StringTable.GetString2(169950), string.Concat(new string[] {
				                       StringTable.StringTable.GetString2(1378), guide, StringTable.StringTable.GetString2(170138),
				                       Convert.ToByte(DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(161342))).ToString(),
				                       StringTable.StringTable.GetString2(5010), ProgramLanguage.Term(StringTable.StringTable.GetString2(170154)),
				                       StringTable.StringTable.GetString2(4972), ProgramLanguage.Term(StringTable.StringTable.GetString2(170154), 0),
				                       StringTable.StringTable.GetString2(4984), Functions.NoText(Com) ? StringTable.StringTable.GetString2(4992) : StringTable.StringTable.GetString2(1378) + Com.Replace("'", "''") + StringTable.StringTable.GetString2(1378),
				                       StringTable.StringTable.GetString2(5004), Functions.NoText(Dep) ? StringTable.StringTable.GetString2(4992) : StringTable.StringTable.GetString2(1378) + Dep.Replace("'", "''") + StringTable.StringTable.GetString2(1378) }));
			}
			return guide;
		}
		#endregion
		/// <returns></returns>
		public static List<TowStringsValue> AssetsFunctions()
		{
			// Four pairs in a fixed order; the first string of each pair is a key and the second
			// is its localized term.
			List<TowStringsValue> functions = new List<TowStringsValue>();
			functions.Add(new TowStringsValue(StringTable.StringTable.GetString2(170202), ProgramLanguage.Term(StringTable.StringTable.GetString2(90522))));
			functions.Add(new TowStringsValue(StringTable.StringTable.GetString2(170226), ProgramLanguage.Term(StringTable.StringTable.GetString2(22378))));
			functions.Add(new TowStringsValue(StringTable.StringTable.GetString2(170250), ProgramLanguage.Term(StringTable.StringTable.GetString2(170282))));
			functions.Add(new TowStringsValue(StringTable.StringTable.GetString2(170314), ProgramLanguage.Term(StringTable.StringTable.GetString2(69944))));
			return functions;
		}
		public static string AssetsGroup {
			get {
				// Not cached: each read of the property fetches the option again.
				return DatabaseProperties.GetGuidOption(StringTable.StringTable.GetString2(159886));
			}
		}

		private static void ShowMissingOptions()
		{
			Functions.MsgBox(StringTable.StringTable.GetString2(141356));
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(170346));
		}

		#region ReadyForGroups[-213] ...
		public static bool ReadyForGroups()
		{
			// A value of five characters or fewer, including an empty string, counts as unset. A
			// 36-character GUID string passes.
			if (AssetsGroup.Length > 5) {
				// Runs only once the group option has been found.
				Functions.ExcuteThis(StringTable.StringTable.GetString2(170380));
				return true;
			}
			else {
				ShowMissingOptions();
				return false;
			}
		}
		#endregion
		
		#region ReadyForAsstes[-214] ...
		public static bool ReadyForAsstes()
		{
			if (ReadyForGroups()) {
				// Reached only after ReadyForGroups has succeeded and run its command, so the
				// assets option is checked second.
				string assetsOption = DatabaseProperties.GetGuidOption(StringTable.StringTable.GetString2(160030));
				if (assetsOption.Length > 5) {
					return true;
				}
				else {
					ShowMissingOptions();
					return false;
				}
			}
			else {
				// ReadyForGroups has already shown the message, so nothing more is done here.
				return false;
			}
		}
		#endregion
	}
}
