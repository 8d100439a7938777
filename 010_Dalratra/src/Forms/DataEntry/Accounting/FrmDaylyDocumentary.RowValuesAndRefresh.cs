/*
 * Fills in derived values for an entry-grid row, sets up the form's controls from a stored
 * settings record, and reloads the grid. CalculateRowValues works on one row: it fills empty cells
 * with a date, a sequence number, a currency and a rate, then derives each pair of amount columns
 * from one another using that rate. InitializeControls2 reads one record, sets the search and
 * currency controls from it, and hooks change handlers that toggle AutoSaveGrid.ShowRowsColumn.
 * RefreshGrid loads the table built by GetStatementTable, optionally calls UpdatePicture for each
 * row, and then recalculates totals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;
using RowEventHandler = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler;

namespace Dalratra.Forms.DataEntry.Accounting
{
	public partial class FrmDaylyDocumentary : DataForm
	{
		/// <summary>
		/// Fills only empty cells, so values the user has already typed are never overwritten.
		/// Later steps depend on earlier ones: the rate is set before the amount pairs use it.
		/// </summary>
		private void CalculateRowValues(XtrEditableGrid c, RowEventArgs e) {
			// A row whose two text cells are both empty gets no defaults at all.
			if (Functions.NoText(AutoSaveGrid[StringTable.StringTable.GetString2(29764), e.RowIndex]) && Functions.NoText(AutoSaveGrid[StringTable.StringTable.GetString2(83526), e.RowIndex])) {
				return;
			}
			
			// When column 11838 is positive and all four amount columns are zero, that value is
			// copied into one of them. It goes to column 12514 when column 12530 or 12514 is
			// visible, and otherwise to column 12478.
			if (AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(11838)) > 0d) {
				if (AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12492)) == 0d && 
				   AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12530)) == 0d && 
				   AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12478)) == 0d && 
				   AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12514)) == 0d) {
				   
					if (AutoSaveGrid.Cols[StringTable.StringTable.GetString2(12530)].Visible || AutoSaveGrid.Cols[StringTable.StringTable.GetString2(12514)].Visible) {
                        AutoSaveGrid[StringTable.StringTable.GetString2(12514), e.RowIndex] = AutoSaveGrid[StringTable.StringTable.GetString2(11838), e.RowIndex];
                    } else {
						AutoSaveGrid[StringTable.StringTable.GetString2(12478), e.RowIndex] = AutoSaveGrid[StringTable.StringTable.GetString2(11838), e.RowIndex];
					}
				}
			}
			string f;
			// If the document date is today, the row stores the current date and time. Any other
			// day stores the document date value instead.
			if (Functions.NoText(AutoSaveGrid[StringTable.StringTable.GetString2(242566), e.RowIndex])) {
				System.DateTime i = DocumentDate.Value;
				System.DateTime n = i.Date;
				i = DateTime.Now;
				if (n == i.Date) {
					AutoSaveGrid[StringTable.StringTable.GetString2(242566), e.RowIndex] = DateTime.Now;
				} else {
					AutoSaveGrid[StringTable.StringTable.GetString2(242566), e.RowIndex] = this.DocumentDate.Value;
				}
			}
			if (Functions.NoNumber(AutoSaveGrid[StringTable.StringTable.GetString2(242868), e.RowIndex])) {
				// The new sequence number is the query's numeric result plus one. For example, a
				// result of 7 gives 8.
				AutoSaveGrid[StringTable.StringTable.GetString2(242868), e.RowIndex] = Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(1140112), Name, StringTable.StringTable.GetString2(1378)), DataAccessingType.Return) + 1d;
			}
			if (Functions.NoText(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value)) {
				AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value = this.lcDelegate.Value;
			}
			if (Functions.NoNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value)) {
				f = Functions.CString(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value).ToUpper();
				// The currency comparison ignores case. When the row's currency matches
				// lcDelegate, the form's CurrencyRate is used; any other currency is looked up
				// through DatabaseValues.CurrencyRate.
				AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value = (f == lcDelegate.Value.ToUpper()) ? this.CurrencyRate.Value : DatabaseValues.CurrencyRate(f);
			}
			// Column 12478 is filled from column 12492 times the rate. For example, 100 at a rate
			// of 3.5 gives 350. If 12492 is empty but 12478 is positive, 12492 is filled with
			// Functions.Ratio of 12478 and the rate instead.
			if (Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12492)].Value) > 0d && 
			    Functions.NoNumber(AutoSaveGrid[StringTable.StringTable.GetString2(12478), e.RowIndex])) {
				AutoSaveGrid[StringTable.StringTable.GetString2(12478), e.RowIndex] = Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12492)].Value) * Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value);
			} else if (Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12478)].Value) > 0d && Functions.NoNumber(AutoSaveGrid[StringTable.StringTable.GetString2(12492), e.RowIndex])) {
				AutoSaveGrid[StringTable.StringTable.GetString2(12492), e.RowIndex] = Functions.Ratio(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12478)].Value, AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value);
			}
			// Same derivation for the second pair, columns 12530 and 12514.
			if (Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12530)].Value) > 0d && Functions.NoNumber(AutoSaveGrid[StringTable.StringTable.GetString2(12514), e.RowIndex])) {
				AutoSaveGrid[StringTable.StringTable.GetString2(12514), e.RowIndex] = Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12530)].Value) * Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value);
			} else if (Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12514)].Value) > 0d && Functions.NoNumber(AutoSaveGrid[StringTable.StringTable.GetString2(12530), e.RowIndex])) {
				AutoSaveGrid[StringTable.StringTable.GetString2(12530), e.RowIndex] = Functions.Ratio(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12514)].Value, AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value);
			}
		}

		private void InitializeControls2() {
			// Read() must run before any field is indexed, because every assignment below takes
			// its value from this single record.
			DataReader = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(438468), Name, StringTable.StringTable.GetString2(1378)), DataAccessingType.ReadSingle);
			DataReader.Read();
			CurrencyRateLocker currencyRateLocker = new CurrencyRateLocker(this.CurrencyRate, this.lcDelegate, null);
			ReferenceSearch.Value = DataReader[StringTable.StringTable.GetString2(250918)].ToString();
			lcDelegate.Value = DataReader[StringTable.StringTable.GetString2(24432)].ToString();
			CurrencyRate.ValueChanged += new EventHandler(OnCurrencyRateChanged);
			DescriptionSearch.Value = Functions.CString(DataReader[StringTable.StringTable.GetString2(24494)]);
			// This handler is subscribed only after lcDelegate has been assigned from the record.
			lcDelegate.ValueChanged += new EventHandler(OnRateSearchChanged);
			AutoSaveGrid.ActiveNewRowEvent = true;
			// Reads the saved boolean setting for this form; when it is true, BuildImageControls runs
			// before new-row handling is attached.
			if (DataReader.GetBoolean(StringTable.StringTable.GetString2(63086))) {
				BuildImageControls();
			}
			// NewRowAdded is subscribed last, after the optional BuildImageControls step.
			AutoSaveGrid.NewRowAdded += new RowEventHandler(OnNewRowAdded);
		}

		private void OnNewRowAdded(XtrEnterDataGrid c, RowEventArgs e) {
		}

		private void OnCurrencyRateChanged(object c, EventArgs e) {
			// The rows column is shown when the rate is zero or negative, and hidden when the rate
			// is positive.
			AutoSaveGrid.ShowRowsColumn = !(CurrencyRate.Value > 0d);
		}

		private void OnRateSearchChanged(object c, EventArgs e) {
			// The rows column is shown only while lcDelegate is empty.
			AutoSaveGrid.ShowRowsColumn = (lcDelegate.Value.Length <= 0);
		}

		private void OnRefreshClicked(object c, EventArgs e) {
			RefreshGrid();
		}

		private DataTable GetStatementTable() {
			// The query is built from six parts: the grid's statement, fixed text, the form Name,
			// more fixed text, an optional date range, and closing text.
			string[] c = new string[6];
			c[0] = this.AutoSaveGrid.ShowStatement;
			c[1] = StringTable.StringTable.GetString2(1140220);
			c[2] = Name;
			c[3] = StringTable.StringTable.GetString2(1378);
			string[] g = c;
			int i = 4;
			string n;
			// With no positive date value, the range part is an empty string and the query has no
			// date filter. Otherwise it spans the document's day and the next day. For example, if
			// GetDateValue returns 45000, the bounds are 45000 and 45001.
			if (!(DocumentDate.DateValue > 0d)) {
				n = "";
			} else {
				string j = StringTable.StringTable.GetString2(1140274);
				DateTime now = this.DocumentDate.Value;
				double num = Functions.GetDateValue(now.Date);
				string l = num.ToString();
				string m = StringTable.StringTable.GetString2(1140328);
				now = this.DocumentDate.Value;
				num = Functions.GetDateValue(now.Date) + 1d;
				n = j + l + m + num.ToString();
			}
			g[i] = n;
			c[5] = StringTable.StringTable.GetString2(1140380);
			return Functions.GetTable(string.Concat(c), DataAccessingType.Return);
		}

		private void RefreshGrid() {
			if (AttachedImage != null) {
				// The displayed image is cleared before reloading, so an image from a previous row
				// does not stay on screen.
				AttachedImage.Image = null;
			}
			AutoSaveGrid.ShowGridData(GetStatementTable());
			if (ReindexRows) {
				// When ReindexRows is true, UpdatePicture runs for each loaded row index, from 0
				// to Rows.Count - 1.
				for (int b = 0; b < this.AutoSaveGrid.Rows.Count; b++) {
					UpdatePicture(b);
				}
			}
			// Totals are recalculated last so they reflect the newly loaded rows.
			SetTotals();
		}
	}
}
