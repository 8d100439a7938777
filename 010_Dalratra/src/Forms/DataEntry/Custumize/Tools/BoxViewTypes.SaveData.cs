/*
 * Saves the form's record and its grid contents through the Functions data helpers, with every
 * command and column list assembled from looked-up strings. The record is keyed by CurrentGuide,
 * which is reused or freshly generated, and the name is written from NameText. The four grids are
 * saved in turn: each gets one header insert tagged with the category value, then a query fetches
 * a number that every saved row of that grid carries as its first value. InsertGuideValues and
 * dataSavingHandler run only after every grid is written. Any failure along the way returns false.
 */
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public partial class BoxViewTypes : FormOKCancel
	{
		/// <summary>
		/// Returns false when the category is blank or when any step throws, and true otherwise.
		/// Commands already executed before a failure are not undone here.
		/// </summary>
		private bool SaveData()
		{
			try
			{
				// The category check runs before any database call, so a blank category leaves the
				// stored data untouched and only highlights the combo.
				if (Functions.NoText(TextHolder.ToUpperText(CategoryCombo, TextHolder.LabelText)))
				{
					ShowError(CategoryCombo);
					return false;
				}
				// The insert branch is taken when there is no id yet or when the count query keyed
				// by CurrentGuide returns less than 1. GetNumber returns a double, so a result of
				// 0.0 means no stored row and leads to an insert, while 1.0 or more leads to the
				// update branch.
				if (Functions.NoText(CurrentGuide) || Functions.GetNumber(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(13786), CurrentGuide, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Query) < 1.0)
				{
					// A new id replaces CurrentGuide before anything uses it, so every later
					// statement in this method is keyed to the new record.
					CurrentGuide = SequenceHolder.Next2(SequenceHolder.NewGuid).ToString();
					// CardType is copied into a local because FileScanner.Reference takes its
					// argument by ref.
					int cardType = (int)CardType;
					// The upper-cased name is quoted and written twice into the value list, once
					// in each of two columns.
					Functions.InsertValues(33, Localization.StringTable.GetString2(862796), PrinterSetup.Join(new string[] { Localization.StringTable.GetString2(1378), CurrentGuide, Localization.StringTable.GetString2(4972), QuoteText(TextHolder.ToUpperText(NameText, TextHolder.LabelText)), Localization.StringTable.GetString2(4972), QuoteText(TextHolder.ToUpperText(NameText, TextHolder.LabelText)), Localization.StringTable.GetString2(862896), FileScanner.Reference(ref cardType, FileScanner.ToStringCall) }, PrinterSetup.Concat), true);
				}
				else
				{
					// For an existing record, the same quoted name is set in two places and the
					// statement is filtered by CurrentGuide.
					Functions.ExcuteThis(PrinterSetup.Join(new string[] { Localization.StringTable.GetString2(201056), QuoteText(TextHolder.ToUpperText(NameText, TextHolder.LabelText)), Localization.StringTable.GetString2(864780), QuoteText(TextHolder.ToUpperText(NameText, TextHolder.LabelText)), Localization.StringTable.GetString2(137120), CurrentGuide, Localization.StringTable.GetString2(1378) }, PrinterSetup.Concat));
				}
				// This statement and the next are keyed by CurrentGuide and run on both branches,
				// before any grid rows are inserted.
				Functions.ExcuteThis(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(136522), CurrentGuide, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat));
				Functions.ExcuteThis(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(210948), CurrentGuide, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat));
				// This is the header for the first grid. The four headers differ only in the
				// looked-up string placed before the quoted category value.
				Functions.InsertValues(34, Localization.StringTable.GetString2(864816), PrinterSetup.Join(new string[] { Localization.StringTable.GetString2(1378), CurrentGuide, Localization.StringTable.GetString2(864900), QuoteText(CategoryCombo.Value), Localization.StringTable.GetString2(1378) }, PrinterSetup.Concat), true);
				// The number is read back right after its header insert. The double is truncated
				// to int, and every row saved from this grid starts its value list with it.
				int num = (int)Functions.GetNumber(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(14906), CurrentGuide, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Query);
				// The row count is recomputed on each pass of the loop, through the grid's Rows
				// property.
				for (int i = 0; i < LambdaTwoStateHolder.CountRows(GridPropertyAccess.GetRows(XtrrGrTablesSystemWord, GridPropertyAccess.Rows), LambdaTwoStateHolder.CountProperty); i++)
				{
					if (XtrGridTools.IsNotEmptyRow(i, XtrrGrTablesSystemWord))
					{
						// text holds the column list and text2 holds the value list. Each
						// non-empty cell appends a column name to one and its value to the other,
						// so the positions stay aligned. For example, if only the first and third
						// cells are filled, the column list gets two entries and the value list
						// gets the quoted text followed by the colour number, in that order.
						string text = Localization.StringTable.GetString2(8296);
						string text2 = FileScanner.Reference(ref num, FileScanner.ToStringCall);
						if (!Functions.NoText(XtrrGrTablesSystemWord[Localization.StringTable.GetString2(195810), i]))
						{
							text = UploadLimiter.MergeText(text, Localization.StringTable.GetString2(864930), UploadLimiter.Concat);
							text2 = SlotHolderD.AppendValue(text2, Localization.StringTable.GetString2(5010), QuoteText(XtrrGrTablesSystemWord.GetString(i, Localization.StringTable.GetString2(195810))), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
						}
						if (!Functions.NoText(XtrrGrTablesSystemWord[Localization.StringTable.GetString2(158142), i]))
						{
							text = UploadLimiter.MergeText(text, Localization.StringTable.GetString2(864960), UploadLimiter.Concat);
							text2 = SlotHolderD.AppendValue(text2, Localization.StringTable.GetString2(5010), PublisherHolder.FormatText(XtrrGrTablesSystemWord.GetString(i, Localization.StringTable.GetString2(158142)), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
						}
						// The colour cell is tested with NoColor rather than NoText. It is stored
						// as its integer value, with a different separator and no quoting or
						// escaping.
						if (!Functions.NoColor(XtrrGrTablesSystemWord[Localization.StringTable.GetString2(52264), i]))
						{
							text = UploadLimiter.MergeText(text, Localization.StringTable.GetString2(864992), UploadLimiter.Concat);
							int colorValue = Functions.GetColorValue(XtrrGrTablesSystemWord[Localization.StringTable.GetString2(52264), i]);
							text2 = InstanceHolder26.Concatenate(text2, Localization.StringTable.GetString2(5004), FileScanner.Reference(ref colorValue, FileScanner.ToStringCall), InstanceHolder26.Concat);
						}
						if (!Functions.NoText(XtrrGrTablesSystemWord[Localization.StringTable.GetString2(13206), i]))
						{
							text = UploadLimiter.MergeText(text, Localization.StringTable.GetString2(865036), UploadLimiter.Concat);
							text2 = SlotHolderD.AppendValue(text2, Localization.StringTable.GetString2(5010), PublisherHolder.FormatText(XtrrGrTablesSystemWord.GetString(i, Localization.StringTable.GetString2(13206)), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
						}
						// One insert runs per non-empty row. A row whose four cells are all empty
						// still inserts the prefix column and num.
						Functions.InsertValues(35, text, text2, true);
					}
				}
				// A second header is inserted, and num is queried again, so these rows take the
				// number read after this header rather than the first grid's number.
				Functions.InsertValues(34, Localization.StringTable.GetString2(864816), PrinterSetup.Join(new string[] { Localization.StringTable.GetString2(1378), CurrentGuide, Localization.StringTable.GetString2(865070), QuoteText(CategoryCombo.Value), Localization.StringTable.GetString2(1378) }, PrinterSetup.Concat), true);
				num = (int)Functions.GetNumber(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(14906), CurrentGuide, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Query);
				for (int j = 0; j < LambdaTwoStateHolder.CountRows(GridPropertyAccess.GetRows(DetailsGrid, GridPropertyAccess.Rows), LambdaTwoStateHolder.CountProperty); j++)
				{
					// Rows that the custom-row check treats as empty are skipped, so they produce
					// neither of the two inserts below.
					if (!XtrGridTools.CustomRowIsNotEmpty(StateHolder72.GetPath(GridPropertyAccess.GetRows(DetailsGrid, GridPropertyAccess.Rows), j, StateHolder72.Item)))
					{
						continue;
					}
					string text3 = Localization.StringTable.GetString2(8296);
					string text4 = FileScanner.Reference(ref num, FileScanner.ToStringCall);
					// Cells are read by column key through PropertyHolder.ReadCell. Each read
					// happens once for the emptiness test and again for the value.
					if (!XtrGridTools.CustomCellValueIsEmpty(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(195810), PropertyHolder.Item)))
					{
						text3 = UploadLimiter.MergeText(text3, Localization.StringTable.GetString2(864930), UploadLimiter.Concat);
						text4 = SlotHolderD.AppendValue(text4, Localization.StringTable.GetString2(5010), QuoteText(XtrGridTools.GetCustomCellText(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(195810), PropertyHolder.Item))), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
					}
					// Like the colour in the first grid, this value is joined with the other
					// separator and appended without quoting or escaping.
					if (!XtrGridTools.CustomCellValueIsEmpty(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(341966), PropertyHolder.Item)))
					{
						text3 = UploadLimiter.MergeText(text3, Localization.StringTable.GetString2(864992), UploadLimiter.Concat);
						text4 = InstanceHolder26.Concatenate(text4, Localization.StringTable.GetString2(5004), XtrGridTools.GetCustomCellText(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(341966), PropertyHolder.Item)), InstanceHolder26.Concat);
					}
					if (!XtrGridTools.CustomCellValueIsEmpty(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(341988), PropertyHolder.Item)))
					{
						text3 = UploadLimiter.MergeText(text3, Localization.StringTable.GetString2(864960), UploadLimiter.Concat);
						text4 = SlotHolderD.AppendValue(text4, Localization.StringTable.GetString2(5010), PublisherHolder.FormatText(XtrGridTools.GetCustomCellText(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(341988), PropertyHolder.Item)), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
					}
					if (!XtrGridTools.CustomCellValueIsEmpty(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(342008), PropertyHolder.Item)))
					{
						text3 = UploadLimiter.MergeText(text3, Localization.StringTable.GetString2(865036), UploadLimiter.Concat);
						text4 = SlotHolderD.AppendValue(text4, Localization.StringTable.GetString2(5010), PublisherHolder.FormatText(XtrGridTools.GetCustomCellText(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(342008), PropertyHolder.Item)), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
					}
					// This fifth column appears only for DetailsGrid. The other grids save at most
					// four values per row.
					if (!XtrGridTools.CustomCellValueIsEmpty(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(342028), PropertyHolder.Item)))
					{
						text3 = UploadLimiter.MergeText(text3, Localization.StringTable.GetString2(865106), UploadLimiter.Concat);
						text4 = SlotHolderD.AppendValue(text4, Localization.StringTable.GetString2(5010), PublisherHolder.FormatText(XtrGridTools.GetCustomCellText(PropertyHolder.ReadCell(GridAccess.GetGridCells(DetailsGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(342028), PropertyHolder.Item)), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
					}
					// The row insert comes before the listNumber query, so the query runs after
					// this row has been written.
					Functions.InsertValues(35, text3, text4, true);
					// The listNumber query contains neither CurrentGuide nor the row, and it runs
					// once for each saved detail row.
					int listNumber = (int)Functions.GetNumber(Localization.StringTable.GetString2(865140), DataAccessingType.Query);
					// Each detail row also writes a second record. It combines CurrentGuide, the
					// quoted name, listNumber and the escaped text of one further column read
					// through the grid's indexer.
					Functions.InsertValues(94, Localization.StringTable.GetString2(865196), PrinterSetup.Join(new string[] { Localization.StringTable.GetString2(1378), CurrentGuide, Localization.StringTable.GetString2(4972), QuoteText(TextHolder.ToUpperText(NameText, TextHolder.LabelText)), Localization.StringTable.GetString2(4984), FileScanner.Reference(ref listNumber, FileScanner.ToStringCall), Localization.StringTable.GetString2(865296), PublisherHolder.FormatText(Functions.CString(DetailsGrid[Localization.StringTable.GetString2(20110), j]), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378) }, PrinterSetup.Concat));
				}
				// This is the third header, for SecondaryGrid, and num is re-read again for its
				// rows.
				Functions.InsertValues(34, Localization.StringTable.GetString2(864816), PrinterSetup.Join(new string[] { Localization.StringTable.GetString2(1378), CurrentGuide, Localization.StringTable.GetString2(865312), QuoteText(CategoryCombo.Value), Localization.StringTable.GetString2(1378) }, PrinterSetup.Concat), true);
				num = (int)Functions.GetNumber(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(14906), CurrentGuide, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Query);
				for (int j = 0; j < LambdaTwoStateHolder.CountRows(GridPropertyAccess.GetRows(SecondaryGrid, GridPropertyAccess.Rows), LambdaTwoStateHolder.CountProperty); j++)
				{
					// Rows are chosen by RowIsreadyForSave instead of an emptiness test, and both
					// cells are always appended. An empty cell therefore still adds its column and
					// an empty value.
					if (XtrGridTools.RowIsreadyForSave(j, SecondaryGrid))
					{
						string text5 = Localization.StringTable.GetString2(8296);
						string text6 = FileScanner.Reference(ref num, FileScanner.ToStringCall);
						text5 = UploadLimiter.MergeText(text5, Localization.StringTable.GetString2(864930), UploadLimiter.Concat);
						// The cell's value is read through SlotHolderA, converted with
						// Functions.CString, and quoted.
						text6 = SlotHolderD.AppendValue(text6, Localization.StringTable.GetString2(5010), QuoteText(Functions.CString(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(SecondaryGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(195810), PropertyHolder.Item), SlotHolderA.Text2))), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
						text5 = UploadLimiter.MergeText(text5, Localization.StringTable.GetString2(864960), UploadLimiter.Concat);
						text6 = SlotHolderD.AppendValue(text6, Localization.StringTable.GetString2(5010), PublisherHolder.FormatText(Functions.CString(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(SecondaryGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(158142), PropertyHolder.Item), SlotHolderA.Text2)), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
						Functions.InsertValues(35, text5, text6, true);
					}
				}
				// This is the fourth header, for TertiaryGrid. Its loop mirrors the SecondaryGrid
				// loop column for column.
				Functions.InsertValues(34, Localization.StringTable.GetString2(864816), PrinterSetup.Join(new string[] { Localization.StringTable.GetString2(1378), CurrentGuide, Localization.StringTable.GetString2(865352), QuoteText(CategoryCombo.Value), Localization.StringTable.GetString2(1378) }, PrinterSetup.Concat), true);
				num = (int)Functions.GetNumber(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(14906), CurrentGuide, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Query);
				for (int j = 0; j < LambdaTwoStateHolder.CountRows(GridPropertyAccess.GetRows(TertiaryGrid, GridPropertyAccess.Rows), LambdaTwoStateHolder.CountProperty); j++)
				{
					if (XtrGridTools.RowIsreadyForSave(j, TertiaryGrid))
					{
						string text7 = Localization.StringTable.GetString2(8296);
						string text8 = FileScanner.Reference(ref num, FileScanner.ToStringCall);
						text7 = UploadLimiter.MergeText(text7, Localization.StringTable.GetString2(864930), UploadLimiter.Concat);
						text8 = SlotHolderD.AppendValue(text8, Localization.StringTable.GetString2(5010), QuoteText(Functions.CString(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(TertiaryGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(195810), PropertyHolder.Item), SlotHolderA.Text2))), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
						text7 = UploadLimiter.MergeText(text7, Localization.StringTable.GetString2(864960), UploadLimiter.Concat);
						text8 = SlotHolderD.AppendValue(text8, Localization.StringTable.GetString2(5010), PublisherHolder.FormatText(Functions.CString(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(TertiaryGrid, GridAccess.CellsKey), j, Localization.StringTable.GetString2(158142), PropertyHolder.Item), SlotHolderA.Text2)), Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), Localization.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
						Functions.InsertValues(35, text7, text8, true);
					}
				}
				// InsertGuideValues runs only after all four grids have been written without an
				// exception.
				InsertGuideValues();
				// The saving handler is invoked with null sender and null arguments. Because it
				// sits inside the try, an exception it throws also makes SaveData return false.
				dataSavingHandler(null, null);
			}
			catch
			{
				// Every exception, whatever its type, is reduced to a false result with nothing
				// reported. The caller cannot tell which step failed.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Applies one fixed replacement, from one looked-up string to another, to a value. This is
		/// the same substitution the method above performs inline through
		/// PublisherHolder.FormatText before embedding text in a command.
		/// </summary>
		private static string QuoteText(string value)
		{
			return PublisherHolder.FormatText(value, Localization.StringTable.GetString2(1378), Localization.StringTable.GetString2(8178), PublisherHolder.ReplaceCall);
		}
	}
}
