/*
 * Sets up the report's detail grid and its option lists in one method. GenerateSyncedColumns first
 * adjusts ReportGrid.Details itself. It then adds the columns through ReportGrid.AddCol, each with
 * a key, a translated header, a width and sometimes a number format. Only after that does it
 * register the matching ChkFields choices and AddField entries, many of which read their starting
 * state from the column stored under the same key. Keys come from
 * StringTable.StringTable.GetString2 and must be identical wherever one column is named.
 * CheckBoxes receives a separate set of report options, both lists get ItemChecked handlers, two
 * columns become CalcCol1 and CalcCol2, and ConfigureGridColumns runs last.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
	public partial class InventoryCheckListXtra : FinalReport
	{
		/// <summary>
		/// Works in a fixed order because its steps depend on each other: the lookups in the second
		/// half find columns only by the keys added in the first half. It returns nothing. All of
		/// its effects land on ReportGrid, ChkFields, CheckBoxes and the fields given to AddField.
		/// </summary>
		private void GenerateSyncedColumns()
		{
			// Fetched once for ICardType.Items and used only by the loop over cols below, which
			// tests each pair's second key for membership. An empty list means no column is forced
			// left-to-right.
			List<string> _etFields = DatabaseValues.GetLangExeptionsFields(ICardType.Items);
			// Passes true with InstanceHolder67.Slot01 for the object ValidatorHolder returns from
			// ReportGrid.Details and ValidatorHolder.Primary. This acts on the grid rather than on
			// a column, and it happens before any column is added.
			InstanceHolder67.Invoke(ValidatorHolder.Invoke(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
			// Applies the iGrid library's iGContentAlignment.MiddleCenter, under
			// InstanceHolder80.ContentAlignment, to the object reached from ReportGrid.Details
			// through SharedStateAw.Accessor and then ScrollState.Horizontal.
			InstanceHolder80.Invoke(ScrollState.Invoke(SharedStateAw.Invoke(ReportGrid.Details, SharedStateAw.Accessor), ScrollState.Horizontal), iGContentAlignment.MiddleCenter, InstanceHolder80.ContentAlignment);
			// Each AddCol call takes a key, a header run through Translator.Term, a width and, for
			// numeric columns, a format from DatabaseProperties. The returned column then gets the
			// boolean passed with InstanceHolder67.Visible. Eight columns get true: this one, key
			// 25644, and the six from key 381158 through key 12134. Every other column starts with
			// false.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(90058), Translator.Term(StringTable.StringTable.GetString2(90058)), 200), true, InstanceHolder67.Visible);
			// The header ID (381008) differs from the key (380986). The later ChkFields lookup for
			// this column matches on the key, not on the header ID.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(380986), Translator.Term(StringTable.StringTable.GetString2(381008)), 100), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(45230), Translator.Term(StringTable.StringTable.GetString2(381032)), 125), false, InstanceHolder67.Visible);
			// Starts visible like the first column. Its key 25644 is the first one ChkFields lists
			// further down, where its starting state is read back from this column.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(25644), Translator.Term(StringTable.StringTable.GetString2(25644)), 200), true, InstanceHolder67.Visible);
			// Key 49400 also appears in the cols array below, so this column may later be forced
			// left-to-right when _etFields holds its paired key.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(49400), Translator.Term(StringTable.StringTable.GetString2(49460)), 100), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(49440), Translator.Term(StringTable.StringTable.GetString2(49482)), 125), false, InstanceHolder67.Visible);
			// Key 381056 is in cols too; its pair checks _etFields for key 19232, not for this
			// header's 19254.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(381056), Translator.Term(StringTable.StringTable.GetString2(19254)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(31742), Translator.Term(StringTable.StringTable.GetString2(31742)), 200), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(190856), Translator.Term(StringTable.StringTable.GetString2(381086)), 100), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(190878), Translator.Term(StringTable.StringTable.GetString2(381110)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(30260), Translator.Term(StringTable.StringTable.GetString2(61904)), 200), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(61930), Translator.Term(StringTable.StringTable.GetString2(61952)), 200), false, InstanceHolder67.Visible);
			// Width 120 is the only one of that size in the list. Key 146286 is also the last
			// entry of cols, where both of its keys are the same ID.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), 120), false, InstanceHolder67.Visible);
			// Key 381134 is in cols, and this header ID 173422 is also the second key of that
			// pair.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(381134), Translator.Term(StringTable.StringTable.GetString2(173422)), 125), false, InstanceHolder67.Visible);
			// First of five columns formatted with DatabaseProperties.QuantityFormat (keys 380914
			// through 22378). These first two start hidden and the next three start shown.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(380914), Translator.Term(StringTable.StringTable.GetString2(76874)), 100, DatabaseProperties.QuantityFormat), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(380952), Translator.Term(StringTable.StringTable.GetString2(298468)), 100, DatabaseProperties.QuantityFormat), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(381158), Translator.Term(StringTable.StringTable.GetString2(65866)), 100, DatabaseProperties.QuantityFormat), true, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(381172), Translator.Term(StringTable.StringTable.GetString2(65880)), 100, DatabaseProperties.QuantityFormat), true, InstanceHolder67.Visible);
			// Key 22378 is also given to Functions.GetTowStringsValues for ReportGrid.CalcCol1
			// with the same QuantityFormat, so the key and format there must stay in step with
			// this call.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(22378), Translator.Term(StringTable.StringTable.GetString2(33276)), 100, DatabaseProperties.QuantityFormat), true, InstanceHolder67.Visible);
			// Has no format argument, unlike its numeric neighbours, so it uses the shorter AddCol
			// form.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(26258), Translator.Term(StringTable.StringTable.GetString2(26258)), 100), true, InstanceHolder67.Visible);
			// Header ID 61658 is reused as the middle caption term of AddField key 27520 further
			// down.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(27558), Translator.Term(StringTable.StringTable.GetString2(61658)), 100, DatabaseProperties.ValuesFormat), true, InstanceHolder67.Visible);
			// Key 12134 and DatabaseProperties.ValuesFormat are reused for ReportGrid.CalcCol2,
			// and header ID 12134 is reused in the caption of AddField key 381936.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(12134), Translator.Term(StringTable.StringTable.GetString2(12134)), 100, DatabaseProperties.ValuesFormat), true, InstanceHolder67.Visible);
			// Starts a run of sixteen hidden columns with width 125, ending at key 381252. The
			// AddField calls further down mirror them one-for-one in the same order and read their
			// third argument back from these columns.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(145942), Translator.Term(StringTable.StringTable.GetString2(145964)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(302802), Translator.Term(StringTable.StringTable.GetString2(302834)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(302734), Translator.Term(StringTable.StringTable.GetString2(302766)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(182958), Translator.Term(StringTable.StringTable.GetString2(182984)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(302870), Translator.Term(StringTable.StringTable.GetString2(302896)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(302974), Translator.Term(StringTable.StringTable.GetString2(183124)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(302924), Translator.Term(StringTable.StringTable.GetString2(302948)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(11760), Translator.Term(StringTable.StringTable.GetString2(60344)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(30010), Translator.Term(StringTable.StringTable.GetString2(60188)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(30060), Translator.Term(StringTable.StringTable.GetString2(60032)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(30110), Translator.Term(StringTable.StringTable.GetString2(59876)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(30160), Translator.Term(StringTable.StringTable.GetString2(59720)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(381188), Translator.Term(StringTable.StringTable.GetString2(220770)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(381220), Translator.Term(StringTable.StringTable.GetString2(220606)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(223794), Translator.Term(StringTable.StringTable.GetString2(223794)), 125), false, InstanceHolder67.Visible);
			// The header is composed by InstanceHolder26.Concatenate from Translator.Term of
			// 223794, the separator 15314 and Term of 381272. The identical expression is repeated
			// in this key's AddField call below, so both must be changed together.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(381252), InstanceHolder26.Concatenate(Translator.Term(StringTable.StringTable.GetString2(223794)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(381272)), InstanceHolder26.Concat), 125), false, InstanceHolder67.Visible);
			// Final five hidden columns of this run (keys 173330 through 172582). ChkFields lists
			// them in the same order near the end.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(173330), Translator.Term(StringTable.StringTable.GetString2(181910)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(173062), Translator.Term(StringTable.StringTable.GetString2(181936)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(172902), Translator.Term(StringTable.StringTable.GetString2(181966)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(172742), Translator.Term(StringTable.StringTable.GetString2(181996)), 125), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(172582), Translator.Term(StringTable.StringTable.GetString2(182026)), 125), false, InstanceHolder67.Visible);

			// Pairs a column key (Value1) with a key looked up in _etFields (Value2). All five
			// Value1 keys are columns added above, and only the last two pairs use the same ID for
			// both halves or reuse the column's header ID.
			TowStringsValue[] cols = {
			                         	new TowStringsValue(StringTable.StringTable.GetString2(49400), StringTable.StringTable.GetString2(49420)),
			                         	new TowStringsValue(StringTable.StringTable.GetString2(49440), StringTable.StringTable.GetString2(46156)),
			                         	new TowStringsValue(StringTable.StringTable.GetString2(381056), StringTable.StringTable.GetString2(19232)),
			                         	new TowStringsValue(StringTable.StringTable.GetString2(381134), StringTable.StringTable.GetString2(173422)),
			                         	new TowStringsValue(StringTable.StringTable.GetString2(146286), StringTable.StringTable.GetString2(146286)),
			                         };
			// Trace: if _etFields holds the entry for key 46156 and none of the others, only the
			// column under key 49440 is forced left-to-right. An entry listed twice changes
			// nothing, since the loop tests only IndexOf >= 0.
			foreach (TowStringsValue col in cols)
			{
				// Addresses the column by its key, so each Value1 must match a key already passed
				// to AddCol above.
				if (_etFields.IndexOf(col.Value2) >= 0) ReportGrid.Details.SetColForceLeftToRight(col.Value1);
			}

			// This three-argument AddField passes false outright, unlike the later calls that read
			// the value from a column; key 381302 has no column among those added above.
			AddField(StringTable.StringTable.GetString2(381302), StringTable.StringTable.GetString2(381318), false);

			// CheckBoxes holds report options, not columns. Each entry is a key, a caption read
			// raw from the string table without Translator.Term, and a starting checked state. Of
			// the eleven entries, keys 130946 and 140616 start true, one takes a stored setting,
			// and the rest start false.
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(381342), StringTable.StringTable.GetString2(381372), false);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(381404), StringTable.StringTable.GetString2(381450), false);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130946), StringTable.StringTable.GetString2(381502), true);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130980), StringTable.StringTable.GetString2(381538), false);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(381576), StringTable.StringTable.GetString2(381608), false);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285846), StringTable.StringTable.GetString2(285914), false);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(381642), StringTable.StringTable.GetString2(381670), false);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130926), StringTable.StringTable.GetString2(343872), false);
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(140616), StringTable.StringTable.GetString2(140642), true);
			// The starting state comes from DatabaseProperties.GeneralProperties.GetBoolean under
			// key 129522, so this option follows a saved general setting instead of a literal.
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(381702), StringTable.StringTable.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));
			CheckBoxes.AddChoice(StringTable.StringTable.GetString2(381726), StringTable.StringTable.GetString2(381774), false);

			// Both handlers are attached with StateHolder99.ItemChecked. CheckBoxes is already
			// filled by the time ApplyReportOption is attached, whereas every ChkFields choice is
			// added only after HandleChecklistItemChecked is attached.
			StateHolder99.Invoke(ChkFields, new ItemCheckedEventHandler(HandleChecklistItemChecked), StateHolder99.ItemChecked);
			StateHolder99.Invoke(CheckBoxes, new ItemCheckedEventHandler(ApplyReportOption), StateHolder99.ItemChecked);

			// CalcCol1 and CalcCol2 each pair a column key with the format that column was created
			// with. Both keys, 22378 and 12134, are columns added visible above.
			ReportGrid.CalcCol1 = Functions.GetTowStringsValues(StringTable.StringTable.GetString2(22378), DatabaseProperties.QuantityFormat);
			ReportGrid.CalcCol2 = Functions.GetTowStringsValues(StringTable.StringTable.GetString2(12134), DatabaseProperties.ValuesFormat);

			// From here on, each choice takes its starting state from the column under the same
			// key: UpsilonStateHolder.GetColumns yields the columns of ReportGrid.Details,
			// FieldHolder.Item picks one by key, and WorkbookHolder.Visible reads its state. Key
			// 25644 was created with true and key 49400 on the next line with false, and each
			// choice picks up its own column's state rather than a literal.
			ChkFields.AddChoice(StringTable.StringTable.GetString2(25644), Translator.Term(StringTable.StringTable.GetString2(25644)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(25644), FieldHolder.Item), WorkbookHolder.Visible));
			// The caption repeats the header ID used at AddCol for this key (49460 with key
			// 49400). The two are separate literals, so changing one does not update the other.
			ChkFields.AddChoice(StringTable.StringTable.GetString2(49400), Translator.Term(StringTable.StringTable.GetString2(49460)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(49400), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(49440), Translator.Term(StringTable.StringTable.GetString2(49482)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(49440), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(381056), Translator.Term(StringTable.StringTable.GetString2(19254)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(381056), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(381134), Translator.Term(StringTable.StringTable.GetString2(173422)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(381134), FieldHolder.Item), WorkbookHolder.Visible));
			// Quantity choices follow (keys 380914 through 22378), then 26258 and the two value
			// columns. This block covers every column created visible except key 90058, which is
			// listed in the next block.
			ChkFields.AddChoice(StringTable.StringTable.GetString2(380914), Translator.Term(StringTable.StringTable.GetString2(76874)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(380914), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(380952), Translator.Term(StringTable.StringTable.GetString2(298468)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(380952), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(381158), Translator.Term(StringTable.StringTable.GetString2(65866)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(381158), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(381172), Translator.Term(StringTable.StringTable.GetString2(65880)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(381172), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(22378), Translator.Term(StringTable.StringTable.GetString2(22378)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(22378), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(26258), Translator.Term(StringTable.StringTable.GetString2(26258)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(26258), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(27558), Translator.Term(StringTable.StringTable.GetString2(61658)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(27558), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(12134), Translator.Term(StringTable.StringTable.GetString2(12134)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(12134), FieldHolder.Item), WorkbookHolder.Visible));

			// The caption is the raw string for 79648, without Term. The next five fields run that
			// same ID through Term as the first part of their caption.
			AddField(StringTable.StringTable.GetString2(284868), StringTable.StringTable.GetString2(79648), false);
			// The caption is built by SlotHolderD.Invoke from Term of 79648, the separator 129678,
			// a column's header term and the closing piece 8254. The middle terms of these five
			// calls (65866, 65880, 33276, 61658, 12134) are the headers of columns 381158, 381172,
			// 22378, 27558 and 12134. The extra false and the format go to the five-argument
			// AddField.
			AddField(StringTable.StringTable.GetString2(381828), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation), false, false, DatabaseProperties.QuantityFormat);
			AddField(StringTable.StringTable.GetString2(381860), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation), false, false, DatabaseProperties.QuantityFormat);
			AddField(StringTable.StringTable.GetString2(381894), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(33276)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation), false, false, DatabaseProperties.QuantityFormat);
			AddField(StringTable.StringTable.GetString2(27520), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(61658)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation), false, false, DatabaseProperties.QuantityFormat);
			// Uses DatabaseProperties.ValuesFormat, the same format that column 12134 was created
			// with.
			AddField(StringTable.StringTable.GetString2(381936), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(12134)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation), false, false, DatabaseProperties.ValuesFormat);

			// Term is called unqualified here, as in the composed captions above, rather than
			// through Translator.
			AddField(StringTable.StringTable.GetString2(79876), Term(StringTable.StringTable.GetString2(79876)), false);

			// This second ChkFields block covers the remaining keys from the start of the AddCol
			// list, beginning with the visible key 90058. It reads each starting state from its
			// column as the first block does.
			ChkFields.AddChoice(StringTable.StringTable.GetString2(90058), Translator.Term(StringTable.StringTable.GetString2(90058)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(90058), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(380986), Translator.Term(StringTable.StringTable.GetString2(381008)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(380986), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(45230), Translator.Term(StringTable.StringTable.GetString2(381032)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(45230), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(31742), Translator.Term(StringTable.StringTable.GetString2(31742)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(31742), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(30260), Translator.Term(StringTable.StringTable.GetString2(61904)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30260), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(61930), Translator.Term(StringTable.StringTable.GetString2(61952)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(61930), FieldHolder.Item), WorkbookHolder.Visible));
			// Key 146286 is in cols, so the column this choice mirrors may already have been
			// forced left-to-right.
			ChkFields.AddChoice(StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(146286), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(190856), Translator.Term(StringTable.StringTable.GetString2(381086)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(190856), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(190878), Translator.Term(StringTable.StringTable.GetString2(381110)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(190878), FieldHolder.Item), WorkbookHolder.Visible));

			// These sixteen entries go through AddField instead of ChkFields but use the same
			// column lookup for their third argument. Their keys are the sixteen width-125 hidden
			// columns that follow key 12134 in the AddCol list, in the same order.
			AddField(StringTable.StringTable.GetString2(145942), Translator.Term(StringTable.StringTable.GetString2(145964)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(145942), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(302802), Translator.Term(StringTable.StringTable.GetString2(302834)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(302802), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(302734), Translator.Term(StringTable.StringTable.GetString2(302766)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(302734), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(182958), Translator.Term(StringTable.StringTable.GetString2(182984)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(182958), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(302870), Translator.Term(StringTable.StringTable.GetString2(302896)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(302870), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(302974), Translator.Term(StringTable.StringTable.GetString2(183124)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(302974), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(302924), Translator.Term(StringTable.StringTable.GetString2(302948)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(302924), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(11760), Translator.Term(StringTable.StringTable.GetString2(60344)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(11760), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(30010), Translator.Term(StringTable.StringTable.GetString2(60188)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30010), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(30060), Translator.Term(StringTable.StringTable.GetString2(60032)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30060), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(30110), Translator.Term(StringTable.StringTable.GetString2(59876)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30110), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(30160), Translator.Term(StringTable.StringTable.GetString2(59720)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30160), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(381188), Translator.Term(StringTable.StringTable.GetString2(220770)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(381188), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(381220), Translator.Term(StringTable.StringTable.GetString2(220606)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(381220), FieldHolder.Item), WorkbookHolder.Visible));
			AddField(StringTable.StringTable.GetString2(223794), Translator.Term(StringTable.StringTable.GetString2(223794)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(223794), FieldHolder.Item), WorkbookHolder.Visible));
			// Repeats the composed header from this key's AddCol call; both copies must be edited
			// together for the caption and the column header to stay alike.
			AddField(StringTable.StringTable.GetString2(381252), InstanceHolder26.Concatenate(Translator.Term(StringTable.StringTable.GetString2(223794)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(381272)), InstanceHolder26.Concat), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(381252), FieldHolder.Item), WorkbookHolder.Visible));

			// These are the last five columns of the first AddCol run, listed with the same lookup
			// in the order the columns were added.
			ChkFields.AddChoice(StringTable.StringTable.GetString2(173330), Translator.Term(StringTable.StringTable.GetString2(181910)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(173330), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(173062), Translator.Term(StringTable.StringTable.GetString2(181936)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(173062), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(172902), Translator.Term(StringTable.StringTable.GetString2(181966)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(172902), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(172742), Translator.Term(StringTable.StringTable.GetString2(181996)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(172742), FieldHolder.Item), WorkbookHolder.Visible));
			ChkFields.AddChoice(StringTable.StringTable.GetString2(172582), Translator.Term(StringTable.StringTable.GetString2(182026)), WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(172582), FieldHolder.Item), WorkbookHolder.Visible));

			// These two choices do not read a column, and their columns are only added after them.
			// The literal false equals what those AddCol calls pass.
			ChkFields.AddChoice(StringTable.StringTable.GetString2(181020), Translator.Term(StringTable.StringTable.GetString2(181040)), false);
			ChkFields.AddChoice(StringTable.StringTable.GetString2(180978), Translator.Term(StringTable.StringTable.GetString2(180998)), false);

			// Quantity-formatted and hidden, and created after the matching ChkFields entries
			// above. Keep the key and header IDs identical to those entries.
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(181020), Translator.Term(StringTable.StringTable.GetString2(181040)), 100, DatabaseProperties.QuantityFormat), false, InstanceHolder67.Visible);
			InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(180978), Translator.Term(StringTable.StringTable.GetString2(180998)), 100, DatabaseProperties.QuantityFormat), false, InstanceHolder67.Visible);

			// A final plain field with no matching column, passed false like the other
			// three-argument calls.
			AddField(StringTable.StringTable.GetString2(381974), StringTable.StringTable.GetString2(174332), false);
			// Runs once every column, field, choice and handler above exists, so it sees the
			// complete setup.
			ConfigureGridColumns();
		}
	}
}
