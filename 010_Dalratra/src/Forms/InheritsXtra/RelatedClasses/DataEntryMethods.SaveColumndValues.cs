/*
 * Stores column settings tied to a guide value and reacts to a data-changed event. When the
 * input's flag is set, SaveColumndValues first runs one command built around CurrentGuide, then
 * makes one InsertValues call per list entry. Each call joins that entry's fields with
 * string-table separators; fields 4 to 7 pass through EscapeColumnValue, while fields 1 to 3 go in
 * as they are. OnDataChanged sets the shared dataLoaded flag before printing queued reports.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Dalratra.Classes;
using Dalratra.Classes.Database;

using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using Dalratra.Controls.Report.ForFastReport;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
	public static partial class DataEntryMethods
	{
	/*============================ Public Functions============================*/
		public static void SaveColumndValues(BoolAnd5StringsInt ColsValues,string CurrentGuide)
		{
		    // When BoolValue is false nothing is executed at all, not even the leading command.
		    if(ColsValues.BoolValue)
		    {
		       // Runs before the loop, so it completes ahead of every per-entry InsertValues call
		       // for the same guide.
		       Functions.ExcuteThis(TextFormatter.Concatenate(StringTable.StringTable.GetString2(210948),CurrentGuide,StringTable.StringTable.GetString2(211022),TextFormatter.Concat));
		       for(int i=0;i<ColsValues.List.Count;i++)
		       {
		           // Copied to a local because FileScanner.Reference takes its argument by ref,
		           // and a list element's property cannot be passed by ref.
		           int number=ColsValues.List[i].Number;
		           Functions.InsertValues(94,
		                                   StringTable.StringTable.GetString2(211060),
		                                   ArrayJoiner.Join(new string[]
		                                   {
		                                       StringTable.StringTable.GetString2(1378),CurrentGuide,
		                                       StringTable.StringTable.GetString2(4972),ColsValues.List[i].Value1,
		                                       StringTable.StringTable.GetString2(211284),ColsValues.List[i].Value2,
		                                       StringTable.StringTable.GetString2(5004),ColsValues.List[i].Value3,
		                                       StringTable.StringTable.GetString2(5010),EscapeColumnValue(ColsValues.List[i].Value4),
		                                       StringTable.StringTable.GetString2(4984),FileScanner.Reference(ref number,FileScanner.ToStringCall),
		                                       StringTable.StringTable.GetString2(5010),EscapeColumnValue(ColsValues.List[i].Value5),
		                                       StringTable.StringTable.GetString2(4972),EscapeColumnValue(ColsValues.List[i].Value6),
		                                       StringTable.StringTable.GetString2(4972),EscapeColumnValue(ColsValues.List[i].Value7),
		                                       StringTable.StringTable.GetString2(1378)
		                                   },ArrayJoiner.Concat),true
		                                 );
		       }
		    }
		}

		/// <summary>
		/// Converts the value to text, applies TextHelper.ToUpperText with TextHelper.Trim, then
		/// PublisherHolder.FormatText with table entries 1378 and 8178. Entry 1378 is the same text
		/// that opens and closes the joined value list, so values containing it are processed
		/// before joining.
		/// </summary>
		static string EscapeColumnValue(object value)
		{
		    return PublisherHolder.FormatText(TextHelper.ToUpperText(Functions.CString(value),TextHelper.Trim),
		                                      StringTable.StringTable.GetString2(1378),
		                                      StringTable.StringTable.GetString2(8178),
		                                      PublisherHolder.Replacement);
		}

		/// <summary>
		/// The flag is set before PrintQueuedReports runs, so the queued printing already sees the
		/// data as loaded.
		/// </summary>
		static void OnDataChanged(object sender, EventArgs e)
		{
		    dataLoaded=true;
		    PrintQueuedReports();
		}
    }
}
