/*
 * Builds importedTable from the data set's source table according to the chosen import mode, then
 * passes each row's values to ReplaceTableValue for ResultTable and errorTable2 before copying one
 * column over another in the row. Both modes start from an empty clone of the source table's
 * schema. Mode 0 fills it with MergeMatchingRows, and mode 1 with MergeDistinctRows.
 */
namespace Dalratra.Forms.Tools.RelatedForms {
    using System;
    using System.Collections;
    using System.Data;

    using Dalratra.Classes;
    using Dalratra.Controls.Forms;

    public partial class FrmImportData : XtrForm {
		private void LoadImportData(){
			// Only IntKey values 0 and 1 rebuild importedTable; any other value leaves its
			// previous contents for the loop below.
			IntAndInt importMode = GetImportMode(2);
			switch(importMode.IntKey){
			case 0:
				importedTable = dataSet.Tables[StringTable.StringTable.GetString2(180486)].Clone();
				
				MergeMatchingRows(ref importedTable, dataSet.Tables[StringTable.StringTable.GetString2(180486)], dataSet.Tables[StringTable.StringTable.GetString2(180486)], StringTable.StringTable.GetString2(763226), StringTable.StringTable.GetString2(6330));
				
				// This second pass reads ResultTable, after the first pass has merged the source
				// table with itself.
				MergeMatchingRows(ref importedTable, ResultTable, dataSet.Tables[StringTable.StringTable.GetString2(180486)], StringTable.StringTable.GetString2(180420), StringTable.StringTable.GetString2(6330));
				
				break;
			case 1:
				importedTable = dataSet.Tables[StringTable.StringTable.GetString2(180486)].Clone();
				
				MergeDistinctRows(dataSet.Tables[StringTable.StringTable.GetString2(180486)], ref importedTable);
				
				break;
			}

			{
				IEnumerator enumerator = importedTable.Rows.GetEnumerator();
				try
				{
				while (enumerator.MoveNext())
				{
				var dataRow = ((DataRow) (enumerator.Current));
				{
				// Rows without text in this column are skipped, and neither the row nor the result
				// tables change.
				if(Functions.NoText(dataRow[StringTable.StringTable.GetString2(761968)])) continue;
				
				ReplaceTableValue(ref ResultTable, StringTable.StringTable.GetString2(180420), Functions.CString(dataRow[StringTable.StringTable.GetString2(761968)]), Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]));
				
				ReplaceTableValue(ref errorTable2, StringTable.StringTable.GetString2(457666), Functions.CString(dataRow[StringTable.StringTable.GetString2(761968)]), Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]));
				
				ReplaceTableValue(ref errorTable2, StringTable.StringTable.GetString2(457784), Functions.CString(dataRow[StringTable.StringTable.GetString2(761968)]), Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]));
				
				// This overwrite comes after the three replacement calls, because they need the
				// column's earlier value.
				dataRow[StringTable.StringTable.GetString2(6330)]=dataRow[StringTable.StringTable.GetString2(761968)];}
				}

				}
				finally
				{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
				disposable.Dispose();
				}
				}
				}
				importedTable.TableName = StringTable.StringTable.GetString2(180486);}

    }
}
