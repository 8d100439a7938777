/*
 * Builds the column layout and the summary text lines of the touch POS details grid (DetailsList).
 * It adds the columns in a fixed order: an item search column, then quantity, unit, price, paired
 * value columns, read-only view columns, store, category and other lookup columns. Several columns
 * take a different argument depending on integer flags read from Reader or on TaxInludeInValue.
 * After that it adds the ViewText summary items and shows only the data columns whose names are in
 * a comma-separated list from Reader. Last, it subscribes HandleChange to row changes and calls
 * InitializeGrids, so it runs before any row handling.
 */
using System;
using Elegant.Ui;
using iGrid = TenTec.Windows.iGridLib.iGrid;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.SpControls;
using Control = System.Windows.Forms.Control;

namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS;
public partial class FrmTouchPOS : Dalratra.Forms.InheritsDalratra.DataForm
{
	/// <summary>
	/// Reader must already hold the current record, because many of the branches and filters below
	/// read fields from it.
	/// </summary>
	void InitializeTouchPosColumns()
	{
		string baseFilter = StringTable.StringTable.GetString2(25708);
		int storeID = Reader.GetInt(StringTable.StringTable.GetString2(5704));
		// The item filter is the base filter text followed by the formatted store id. For example,
		// with a store id of 7, the filter is baseFilter with the text formatted from 7 appended.
		// The same filter string is used for the scalar query below and for the optional stages
		// column further down.
		string filter = UploadLimiter.MergeText(baseFilter, NumberFormatter.Format(ref storeID, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), UploadLimiter.Concat);
		// Runs the prefix text joined with the filter as a scalar query. Only a positive result
		// attaches the filter to the item search column. A result of zero or less leaves the
		// column without the store filter.
		if (Functions.GetNumber(UploadLimiter.MergeText(StringTable.StringTable.GetString2(21730), filter, UploadLimiter.Concat), DataAccessingType.ExecuteScalar) > 0d)
		{
			// A positive value in this Reader flag picks the shorter AddSearchCol call. A zero or
			// negative value adds one more string argument after the filter.
			if (Reader.GetInt(StringTable.StringTable.GetString2(80436)) > 0) DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, StringTable.StringTable.GetString2(26258), "", filter);
			else DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, StringTable.StringTable.GetString2(26258), "", filter, StringTable.StringTable.GetString2(514902));
		}
		else
		{
			// The unfiltered branch follows the same flag test. The else path passes an empty
			// string and then its own extra argument where the filtered branch passed the filter.
			if (Reader.GetInt(StringTable.StringTable.GetString2(80436)) > 0) DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, StringTable.StringTable.GetString2(26258));
			else DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), true, ICardType.Items, StringTable.StringTable.GetString2(26258), "", StringTable.StringTable.GetString2(514926));
		}
		// The quantity column uses the same string for its name and caption and defaults to 1.0.
		// Flag 80618 decides whether the fourth argument is filled or left empty. The same flag
		// also picks an argument of the price-like column below.
		if (Reader.GetInt(StringTable.StringTable.GetString2(80618)) > 0) DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), false, StringTable.StringTable.GetString2(514942), StringTable.StringTable.GetString2(514994), DatabaseProperties.QuantityFormat, 1.0, true, "");
		else DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), false, "", StringTable.StringTable.GetString2(514994), DatabaseProperties.QuantityFormat, 1.0, true, "");
		// The unit column is tied to the item search column by passing that column's name. Its
		// last argument is the same string that the else branch of the next flag-controlled column
		// uses.
		DetailsList.Cols.AddUnitCol(StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(515148));
		// This is a view column, so the value is shown rather than typed, using the values format.
		DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(27558), StringTable.StringTable.GetString2(61658), false, StringTable.StringTable.GetString2(515232), StringTable.StringTable.GetString2(515282), DatabaseProperties.ValuesFormat);
		// When flag 80618 is positive, the fifth argument is 515556. Otherwise it is 515148, the
		// same string given to the unit column. The default value is 0.0.
		if (Reader.GetInt(StringTable.StringTable.GetString2(80618)) > 0) DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(61682), false, StringTable.StringTable.GetString2(515504), StringTable.StringTable.GetString2(515556), DatabaseProperties.ValuesFormat, 0.0, true, "");
		else DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(61682), false, StringTable.StringTable.GetString2(515504), StringTable.StringTable.GetString2(515148), DatabaseProperties.ValuesFormat, 0.0, true, "");
		// This column and the next each pass the other's name as their last argument, which links
		// them as a pair. Renaming one without the other breaks the link.
		DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22044), StringTable.StringTable.GetString2(79292), false, StringTable.StringTable.GetString2(515638), StringTable.StringTable.GetString2(515706), DatabaseProperties.ValuesFormat, 0.0, false, StringTable.StringTable.GetString2(22074));
		DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22074), StringTable.StringTable.GetString2(79350), false, StringTable.StringTable.GetString2(515798), StringTable.StringTable.GetString2(515860), DatabaseProperties.ValuesFormat, 0.0, false, StringTable.StringTable.GetString2(22044));
		// The value returned by AddNumberView is kept so the column can be set to read-only right
		// after it is added.
		SpDetailsCol viewCol = DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(79924), StringTable.StringTable.GetString2(79952), false, StringTable.StringTable.GetString2(515946), "", DatabaseProperties.ValuesFormat, true);
		viewCol.ReadOnly = true;
		// TaxInludeInValue changes only the fourth argument. The name, caption and fifth argument
		// stay the same in both branches.
		if (TaxInludeInValue) DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22098), StringTable.StringTable.GetString2(79376), false, StringTable.StringTable.GetString2(516036), StringTable.StringTable.GetString2(516304), DatabaseProperties.ValuesFormat, 0.0);
		else DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(22098), StringTable.StringTable.GetString2(79376), false, StringTable.StringTable.GetString2(516386), StringTable.StringTable.GetString2(516304), DatabaseProperties.ValuesFormat, 0.0);
		// This ratio view column and the next one name each other in the argument after the empty
		// string, the same pairing pattern as the two value columns above.
		DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(21970), StringTable.StringTable.GetString2(79260), false, StringTable.StringTable.GetString2(516550), StringTable.StringTable.GetString2(516618), DatabaseProperties.RatioFormat, false, "", StringTable.StringTable.GetString2(22000), (Control)null, false);
		DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(22000), StringTable.StringTable.GetString2(79324), false, StringTable.StringTable.GetString2(516728), StringTable.StringTable.GetString2(516790), DatabaseProperties.RatioFormat, false, "", StringTable.StringTable.GetString2(21970), (Control)null, false);
		// This ratio column passes no partner name. Only its fourth argument depends on
		// TaxInludeInValue.
		if (TaxInludeInValue) DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(22024), StringTable.StringTable.GetString2(69944), false, StringTable.StringTable.GetString2(516894), StringTable.StringTable.GetString2(517072), DatabaseProperties.RatioFormat, false, "", "", (Control)null, false);
		else DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(22024), StringTable.StringTable.GetString2(69944), false, StringTable.StringTable.GetString2(517154), StringTable.StringTable.GetString2(517072), DatabaseProperties.RatioFormat, false, "", "", (Control)null, false);
		// Both branches return a new view column into viewCol, so the ReadOnly line after the
		// if/else applies whichever one was added.
		if (TaxInludeInValue) viewCol = DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), false, StringTable.StringTable.GetString2(517306), "", DatabaseProperties.ValuesFormat, true);
		else viewCol = DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), false, StringTable.StringTable.GetString2(517360), "", DatabaseProperties.ValuesFormat, true);
		viewCol.ReadOnly = true;
		// This last read-only view column passes false as its final flag, unlike the two earlier
		// read-only view columns, which pass true.
		viewCol = DetailsList.Cols.AddNumberView(StringTable.StringTable.GetString2(79398), StringTable.StringTable.GetString2(79418), false, StringTable.StringTable.GetString2(517414), "", DatabaseProperties.ValuesFormat, false);
		viewCol.ReadOnly = true;
		// The remaining lookup and text columns have no extra filter unless one is built from
		// Reader below.
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(29916), StringTable.StringTable.GetString2(31742), false, ICardType.Stores);
		DetailsList.Cols.AddTextCol(StringTable.StringTable.GetString2(12624));
		DetailsList.Cols.AddTextCol(StringTable.StringTable.GetString2(29954), StringTable.StringTable.GetString2(61816), false);
		// Each of the five category columns gets a filter only when its matching Reader field has
		// text. The filter is a fixed prefix, the field value, then a fixed suffix. If the field
		// is empty, the filter argument is an empty string and the column is not restricted.
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(60344), false, ICardType.Category, "", "", "", Functions.NoText(Reader[StringTable.StringTable.GetString2(11760)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), Reader.GetString(StringTable.StringTable.GetString2(11760)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(60188), false, ICardType.Category, "", "", "", Functions.NoText(Reader[StringTable.StringTable.GetString2(30010)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), Reader.GetString(StringTable.StringTable.GetString2(30010)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(60032), false, ICardType.Category, "", "", "", Functions.NoText(Reader[StringTable.StringTable.GetString2(30060)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), Reader.GetString(StringTable.StringTable.GetString2(30060)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(59876), false, ICardType.Category, "", "", "", Functions.NoText(Reader[StringTable.StringTable.GetString2(30110)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), Reader.GetString(StringTable.StringTable.GetString2(30110)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(59720), false, ICardType.Category, "", "", "", Functions.NoText(Reader[StringTable.StringTable.GetString2(30160)]) ? "" : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(150212), Reader.GetString(StringTable.StringTable.GetString2(30160)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
		// The cost-center search column is added without a filter.
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false, ICardType.CostCenters);
		// This number column's caption string is passed to Term again in one of the ViewText items
		// below, so both refer to the same string.
		DetailsList.Cols.AddNumber(StringTable.StringTable.GetString2(517460), StringTable.StringTable.GetString2(513320), false);
		// Five plain text columns follow, each added with only a name.
		DetailsList.Cols.AddTextCol(StringTable.StringTable.GetString2(61976));
		DetailsList.Cols.AddTextCol(StringTable.StringTable.GetString2(62002));
		DetailsList.Cols.AddTextCol(StringTable.StringTable.GetString2(62028));
		DetailsList.Cols.AddTextCol(StringTable.StringTable.GetString2(62054));
		DetailsList.Cols.AddTextCol(StringTable.StringTable.GetString2(62080));
		// The entry-bills search column is the last one added unconditionally. The stages column
		// below may follow it.
		DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(30376), StringTable.StringTable.GetString2(79622), false, ICardType.EntryBills);
		// The stages column is added only when ProductCategories.Compare on the store filter built
		// above returns a positive value.
		if (ProductCategories.Compare(filter, ProductCategories.Length) > 0)
		{
			DetailsList.Cols.AddSearchCol(StringTable.StringTable.GetString2(165990), StringTable.StringTable.GetString2(165926), false, ICardType.Stages);
		}
		// Each ViewText font uses a font name obtained from the form through StateHolder38 and
		// TextHelper. The summary items are sized 11, 9, 8, 8, 8, 10, 8 and 11 points, in order.
		SpDetailText viewItem = DetailsList.ViewText.AddItem(CaptionLookup.GetCaption(CaptionLookup.Slot01), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 11f), StringTable.StringTable.GetString2(517482), StringTable.StringTable.GetString2(517514));
		// CalcStatement2 is set on the returned item after AddItem, so it is built from a Term
		// result placed between two fixed strings.
		viewItem.CalcStatement2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(517542), Term(StringTable.StringTable.GetString2(517578)), StringTable.StringTable.GetString2(8254), InstanceHolder26.Concat);
		// Stores the configured item in the last slot of Items, so the slot holds the item with
		// CalcStatement2 set.
		DetailsList.ViewText.Items[DetailsList.ViewText.Items.Count - 1] = viewItem;
		// This item's text is built from Term applied to the quantity column's name string.
		viewItem = DetailsList.ViewText.AddItem(ThemeSlotRegistry.GetText(ThemeSlotRegistry.Background), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 9f), UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(22378)), StringTable.StringTable.GetString2(517598), UploadLimiter.Concat));
		// Only this item gets a ViewCondition. It also gets its own CalcStatement2 and is written
		// back to the last slot in the same way as the first item.
		viewItem.ViewCondition = StringTable.StringTable.GetString2(517686);
		viewItem.CalcStatement2 = UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(22378)), StringTable.StringTable.GetString2(517716), UploadLimiter.Concat);
		DetailsList.ViewText.Items[DetailsList.ViewText.Items.Count - 1] = viewItem;
		// These text items use Term on strings that also appear above as column captions (513320,
		// 79952, 34040). Changing those captions also changes these lines. The last two items
		// share the same final argument.
		DetailsList.ViewText.AddItem(ColorResolver.GetText(ColorResolver.Slot01), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 8f), UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(513320)), StringTable.StringTable.GetString2(517746), UploadLimiter.Concat), StringTable.StringTable.GetString2(517784));
		DetailsList.ViewText.AddItem(ColorResolver.GetText(ColorResolver.Slot01), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 8f), UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(33312)), StringTable.StringTable.GetString2(517814), UploadLimiter.Concat), StringTable.StringTable.GetString2(517922));
		DetailsList.ViewText.AddItem(ColorResolver.GetText(ColorResolver.Slot01), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 8f), UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(34970)), StringTable.StringTable.GetString2(517960), UploadLimiter.Concat), StringTable.StringTable.GetString2(518056));
		DetailsList.ViewText.AddItem(ColorResolver.GetText(ColorResolver.Slot01), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 10f), UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(79952)), StringTable.StringTable.GetString2(518088), UploadLimiter.Concat), StringTable.StringTable.GetString2(518126));
		DetailsList.ViewText.AddItem(ColorResolver.GetText(ColorResolver.Slot01), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 8f), UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(518194)), StringTable.StringTable.GetString2(518206), UploadLimiter.Concat), StringTable.StringTable.GetString2(518298));
		DetailsList.ViewText.AddItem(ColorResolver.GetText(ColorResolver.Slot01), new System.Drawing.Font(TextHelper.ToUpperText(StateHolder38.GetValue(this, StateHolder38.Font), TextHelper.Name), 11f), UploadLimiter.MergeText(Term(StringTable.StringTable.GetString2(34040)), StringTable.StringTable.GetString2(518326), UploadLimiter.Concat), StringTable.StringTable.GetString2(518298));
		// Splits the comma-separated column list from Reader into names. These names decide which
		// data columns are shown.
		string[] onlyNames = InstanceHolder73.SplitText(Reader.GetString(StringTable.StringTable.GetString2(58064)), new char[]
		{
			','
		}, InstanceHolder73.SplitCall);
		// This loop runs after every column above is added, so all of them are subject to it.
		int colsCounter = 0;
		while (colsCounter < DetailsList.DataCols.Count)
		{
			SpDetailsCol col = DetailsList.DataCols[colsCounter];
			// A column is visible only when its name is in onlyNames. Columns not listed are
			// hidden, including the read-only and conditional ones.
			col.Visible = Functions.KeyExist(col.Name, onlyNames);
			colsCounter++;
		}
		// HandleChange is attached only after the columns and their visibility are set.
		// InitializeGrids then runs as the last step.
		DetailsList.RowValueChanged += HandleChange;
		InitializeGrids();
	}
}
