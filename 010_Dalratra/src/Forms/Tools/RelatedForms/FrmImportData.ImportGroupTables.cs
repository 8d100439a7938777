/*
 * Builds ResultTable from the dataset table keyed by 180058, merging its rows in the way the
 * import mode chooses, then pushes the result out to the form's related tables. Every step works
 * on form fields: ResultTable plus periodTable, LineTable, DetailTable, SummaryTable2, groupTable,
 * AddressTable and ContactTable, which are passed by ref. Merging must run first, because the
 * rewrite loop reads the rows that merging leaves in ResultTable. Each table and column pair used
 * in the mode 0 merges appears again in the rewrite loop, so the two lists should be changed
 * together.
 */
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms
{	
	public partial class FrmImportData : Dalratra.Controls.Forms.XtrForm
	{
		private void ImportGroupTables()
		{
			// Mode 0 merges column by column against each related table. Mode 1 hands the work to
			// MergeDistinctRows. Any other mode leaves ResultTable as it already was, and the rewrite
			// loop below still runs on it.
			switch (GetImportMode(4).IntKey)
			{
				case 0:
					// Copy gives ResultTable its own rows, while the source table is still passed
					// as the third argument of every merge call below.
					ResultTable = dataSet.Tables[StringTable.StringTable.GetString2(180058)].Copy();
					// Each call pairs one related table with one of its columns and always ends
					// with the column keyed 6330. DetailTable, SummaryTable2, groupTable and
					// AddressTable are each checked on two columns, and ContactTable on three.
					MergeMatchingRows(ref ResultTable, periodTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(111884), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, LineTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(147080), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, DetailTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, DetailTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(242686), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, SummaryTable2, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, SummaryTable2, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(169074), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, groupTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(32436), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, groupTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(763266), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, AddressTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(147080), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, AddressTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(169074), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, ContactTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, ContactTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(169074), StringTable.StringTable.GetString2(6330));
					MergeMatchingRows(ref ResultTable, ContactTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(438374), StringTable.StringTable.GetString2(6330));
					// ResultTable is merged against itself on column 180074, and the empty loop
					// repeats until a pass returns zero or less. Each pass therefore sees the
					// changes made by the pass before it.
					while (MergeMatchingRows(ref ResultTable, ResultTable, dataSet.Tables[StringTable.StringTable.GetString2(180058)], StringTable.StringTable.GetString2(180074), StringTable.StringTable.GetString2(6330)) > 0)
					{
					}
					break;
				case 1:
					// This is a fresh copy here as well, so MergeDistinctRows edits ResultTable and not
					// the source table.
					ResultTable = dataSet.Tables[StringTable.StringTable.GetString2(180058)].Copy();
					MergeDistinctRows(dataSet.Tables[StringTable.StringTable.GetString2(180058)], ref ResultTable);
					break;
				default:
					break;
			}
			// This runs after the switch in every mode, so the default branch rewrites from
			// whatever ResultTable already held.
			foreach (DataRow row in ResultTable.Rows)
			{
				// Rows whose 761968 column has no text are left untouched, including their 6330
				// value, and they pass nothing to the related tables.
				if (Functions.NoText(row[StringTable.StringTable.GetString2(761968)]))
				{
					continue;
				}
				// Every call receives the same two strings, produced through Functions.CString:
				// the row's 761968 value third and its 6330 value fourth. The calls follow the
				// same table and column order as the mode 0 merges.
				ReplaceTableValue(ref periodTable, StringTable.StringTable.GetString2(111884), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref LineTable, StringTable.StringTable.GetString2(147080), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref DetailTable, StringTable.StringTable.GetString2(83526), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref DetailTable, StringTable.StringTable.GetString2(242686), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref SummaryTable2, StringTable.StringTable.GetString2(83526), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref SummaryTable2, StringTable.StringTable.GetString2(169074), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref groupTable, StringTable.StringTable.GetString2(32436), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref groupTable, StringTable.StringTable.GetString2(763266), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref AddressTable, StringTable.StringTable.GetString2(147080), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref AddressTable, StringTable.StringTable.GetString2(169074), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref ContactTable, StringTable.StringTable.GetString2(83526), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref ContactTable, StringTable.StringTable.GetString2(169074), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				ReplaceTableValue(ref ContactTable, StringTable.StringTable.GetString2(438374), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				// ResultTable is itself rewritten on column 180074, the same column the self-merge
				// loop uses.
				ReplaceTableValue(ref ResultTable, StringTable.StringTable.GetString2(180074), Functions.CString(row[StringTable.StringTable.GetString2(761968)]), Functions.CString(row[StringTable.StringTable.GetString2(6330)]));
				// This assignment comes last because every call above reads the row's old 6330
				// value. For example, a row with 761968 = "B" and 6330 = "A" passes "B" and "A" to
				// each call, then ends with 6330 = "B".
				row[StringTable.StringTable.GetString2(6330)] = row[StringTable.StringTable.GetString2(761968)];
			}
			// Whatever the mode, ResultTable ends up named after the source table. This includes
			// the default branch, where ResultTable was not copied in this method.
			ResultTable.TableName = StringTable.StringTable.GetString2(180058);
		}
	}
}
