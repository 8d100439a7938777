/*
 * Builds one row of the totals general ledger grid: CreateLedgerRow appends a row to the report
 * grid's Details, copies fields from a totals DataRow into its cells by column key, and returns
 * that row to the caller. Most cells take the same-keyed column unchanged, and some take a column
 * under a different key. A few cells are filled only when a tested field passes Functions.NoText,
 * and several join two source fields with a separator string. The account and the total come from
 * the caller's arguments, not from the DataRow. When bIsDev is set, RowDisplay prints each cell's
 * key and value once the row is complete.
 */
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Forms.Reports
{
    public partial class TotalsGeneralLedger : Dalratra.Forms.Inherits.FinalReport
    {
		/// <summary>
		/// Total must carry every column read below; a DataRow indexer given a name it lacks throws
		/// ArgumentException, which stops the row partway through filling.
		/// </summary>
		private TenTec.Windows.iGridLib.iGRow CreateLedgerRow(DataRow Total, Dalratra.Controls.ViewData.ObdavoReportGrid grid, string sAccount, string sName, double iTotal)
		{
			TenTec.Windows.iGridLib.iGRow row = grid.Details.Rows.Add();
			// Guarded copy: the cell is written only when Functions.NoText returns false for the
			// source field, otherwise the cell keeps a new row's starting value. Here the source
			// column and the cell key differ.
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(780990)])) row.Cells[StringTable.StringTable.GetString2(12492)].Value = Total[StringTable.StringTable.GetString2(780990)];
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(780962)])) row.Cells[StringTable.StringTable.GetString2(12530)].Value = Total[StringTable.StringTable.GetString2(780962)];
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(12478)])) row.Cells[StringTable.StringTable.GetString2(12478)].Value = Total[StringTable.StringTable.GetString2(12478)];
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(12514)])) row.Cells[StringTable.StringTable.GetString2(12514)].Value = Total[StringTable.StringTable.GetString2(12514)];
			// From here cells are set without a test, so a DBNull in the source goes into the cell
			// as it is.
			row.Cells[StringTable.StringTable.GetString2(31012)].Value = Total[StringTable.StringTable.GetString2(299618)];
			row.Cells[StringTable.StringTable.GetString2(33522)].Value = Total[StringTable.StringTable.GetString2(145942)];
			row.Cells[StringTable.StringTable.GetString2(284940)].Value = Total[StringTable.StringTable.GetString2(284940)];
			row.Cells[StringTable.StringTable.GetString2(12650)].Value = Total[StringTable.StringTable.GetString2(806984)];
			// The figure shown comes from the caller's iTotal argument, not from Total.
			row.Cells[StringTable.StringTable.GetString2(33276)].Value = iTotal;
			row.Cells[StringTable.StringTable.GetString2(777894)].Value = Total[StringTable.StringTable.GetString2(777894)];
			// The tested field is not the one shown: when it passes NoText, the cell gets two
			// other fields as text joined by the GetString2(11890) string, so values A and B give
			// A, separator, B. A DBNull part turns into an empty string through ToString. The next
			// two lines follow the same pattern.
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(36596)])) row.Cells[StringTable.StringTable.GetString2(36596)].Value = Total[StringTable.StringTable.GetString2(302870)].ToString() + StringTable.StringTable.GetString2(11890) + Total[StringTable.StringTable.GetString2(182958)].ToString();
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(36484)])) row.Cells[StringTable.StringTable.GetString2(36484)].Value = Total[StringTable.StringTable.GetString2(302924)].ToString() + StringTable.StringTable.GetString2(11890) + Total[StringTable.StringTable.GetString2(302974)].ToString();
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(30210)])) row.Cells[StringTable.StringTable.GetString2(30210)].Value = Total[StringTable.StringTable.GetString2(302734)].ToString() + StringTable.StringTable.GetString2(11890) + Total[StringTable.StringTable.GetString2(302802)].ToString();
			// Has an else branch, so this cell is always set: a source field that NoText flags
			// falls back to the form's Title.
			if (Functions.NoText(Total[StringTable.StringTable.GetString2(236250)])) row.Cells[StringTable.StringTable.GetString2(777784)].Value = Title; else row.Cells[StringTable.StringTable.GetString2(777784)].Value = Total[StringTable.StringTable.GetString2(236250)];
			row.Cells[StringTable.StringTable.GetString2(12672)].Value = Total[StringTable.StringTable.GetString2(12672)];
			// Joins its two parts through Functions.CString rather than ToString, and again tests
			// a field other than the joined ones.
			if (!Functions.NoText(Total[StringTable.StringTable.GetString2(778352)])) row.Cells[StringTable.StringTable.GetString2(169074)].Value = Functions.CString(Total[StringTable.StringTable.GetString2(302520)]) + StringTable.StringTable.GetString2(11890) + Functions.CString(Total[StringTable.StringTable.GetString2(302600)]);
			row.Cells[StringTable.StringTable.GetString2(12554)].Value = Total[StringTable.StringTable.GetString2(12554)];
			row.Cells[StringTable.StringTable.GetString2(12572)].Value = Total[StringTable.StringTable.GetString2(12572)];
			row.Cells[StringTable.StringTable.GetString2(12598)].Value = Total[StringTable.StringTable.GetString2(12598)];
			// The account comes from the sAccount argument.
			row.Cells[StringTable.StringTable.GetString2(180074)].Value = sAccount;
			row.Cells[StringTable.StringTable.GetString2(235582)].Value = Total[StringTable.StringTable.GetString2(235582)];
			row.Cells[StringTable.StringTable.GetString2(284362)].Value = Total[StringTable.StringTable.GetString2(284362)];
			row.Cells[StringTable.StringTable.GetString2(420588)].Value = Total[StringTable.StringTable.GetString2(420588)];
			row.Cells[StringTable.StringTable.GetString2(12650)].Value = Total[StringTable.StringTable.GetString2(806984)];
			row.Cells[StringTable.StringTable.GetString2(169074)].Value = Total[StringTable.StringTable.GetString2(169074)];
			row.Cells[StringTable.StringTable.GetString2(302520)].Value = Total[StringTable.StringTable.GetString2(302520)];
			row.Cells[StringTable.StringTable.GetString2(302600)].Value = Total[StringTable.StringTable.GetString2(302600)];
			row.Cells[StringTable.StringTable.GetString2(301098)].Value = Total[StringTable.StringTable.GetString2(301098)];
			row.Cells[StringTable.StringTable.GetString2(301178)].Value = Total[StringTable.StringTable.GetString2(301178)];
			row.Cells[StringTable.StringTable.GetString2(303094)].Value = Total[StringTable.StringTable.GetString2(303094)];
			row.Cells[StringTable.StringTable.GetString2(303174)].Value = Total[StringTable.StringTable.GetString2(303174)];
			row.Cells[StringTable.StringTable.GetString2(303254)].Value = Total[StringTable.StringTable.GetString2(303254)];
			// Runs after every cell is set, so the dump shows the row's final values.
			if (bIsDev) RowDisplay(row, Total);
			// The row returned is already part of grid.Details, added at the start.
			return row;
		}
		// Developer mode for the row dump below; nothing sets it, so it stays off.
		private bool bIsDev;

		// The developer-mode dump of a finished ledger row: each column's key and the value its cell got.
		private void RowDisplay(TenTec.Windows.iGridLib.iGRow row, DataRow Total)
		{
			// Walks every cell, including any the guarded copies left unset, and formats each
			// value through Functions.CString.
			foreach (TenTec.Windows.iGridLib.iGCell cell in row.Cells)
				System.Diagnostics.Debug.WriteLine(cell.Col.Key + " = " + Functions.CString(cell.Value));
		}
    }
}
