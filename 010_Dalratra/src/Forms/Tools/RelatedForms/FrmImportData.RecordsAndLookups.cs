/*
 * Copies named tables out of dataSet into the form's working tables, one loader per table, and
 * each loader starts by calling GetImportMode. ImportRecords and ImportSummary then walk their
 * rows. For each row with text in the column named by string 761968, they copy that value and the
 * row's 6330 value into other working tables through ReplaceTableValue, then hand the row to
 * SurveyForm.Invoke. Mode 1, and the summary and column loaders, fold more rows in with
 * MergeDistinctRows. Most loaders end by passing their table and its name to CommandHolder.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Dalratra.Forms.Tools.RelatedForms
{
	public partial class FrmImportData: Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Fills sourceTable from the dataSet table named by string 183060 and cascades each row's
        /// key pair into five other working tables and into sourceTable itself.
        /// </summary>
        private void ImportRecords()
        {
            // Only modes 0 and 1 are handled; any other key leaves sourceTable as it was before
            // this call, and the row walk below then runs on that older table.
            switch (GetImportMode(50).IntKey)
            {
                case 0:
                    sourceTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(183060), InstanceHolder09.Item), SlotHolder06.Slot4);

                    // First pass matches sourceTable against addressTable using the columns named
                    // by 36484 and 6330.
                    MergeMatchingRows(ref sourceTable, addressTable, InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(183060), InstanceHolder09.Item), StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(6330));

                    // Self-match on column 183076 is repeated with an empty body until
                    // MergeMatchingRows returns zero or less, so the loop ends only once a pass
                    // reports no more matches.
                    while (MergeMatchingRows(ref sourceTable, sourceTable, InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(183060), InstanceHolder09.Item), StringTable.StringTable.GetString2(183076), StringTable.StringTable.GetString2(6330)) > 0)
                    {
                    }
                    break;
                case 1:
                    sourceTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(183060), InstanceHolder09.Item), SlotHolder06.Slot4);
                    MergeDistinctRows(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(183060), InstanceHolder09.Item), ref sourceTable);
                    break;
            }

            // Enumerator is driven by hand rather than with foreach, and the finally block below
            // does the same disposal that foreach would.
            System.Collections.IEnumerator rowEnumerator = SlotHolderAD.GetEnumerator2(SlotHolder02.GetRows(sourceTable, SlotHolder02.Rows), SlotHolderAD.GetEnumerator);
            try
            {
                while (WorkbookHolder.MoveNext(rowEnumerator, WorkbookHolder.MoveNextCall))
                {
                    DataRow dr = (DataRow)SlotHolderA.ReadCurrent(rowEnumerator, SlotHolderA.Current);
                    // Rows with no text in column 761968 are skipped, so empty keys never reach
                    // ReplaceTableValue.
                    if (Dalratra.Classes.Functions.NoText(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)))
                    {
                        continue;
                    }
                    else
                    {
                        // All six ReplaceTableValue calls get the same pair of arguments, the
                        // row's 761968 and 6330 values as strings. Five of them target column
                        // 36484, and the sixth targets column 183076 of sourceTable.
                        ReplaceTableValue(ref addressTable, StringTable.StringTable.GetString2(36484), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item)));
                        ReplaceTableValue(ref SummaryTable2, StringTable.StringTable.GetString2(36484), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item)));
                        ReplaceTableValue(ref DetailTable, StringTable.StringTable.GetString2(36484), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item)));
                        ReplaceTableValue(ref groupTable, StringTable.StringTable.GetString2(36484), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item)));
                        ReplaceTableValue(ref ContactTable, StringTable.StringTable.GetString2(36484), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item)));
                        ReplaceTableValue(ref sourceTable, StringTable.StringTable.GetString2(183076), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item)));
                        // SurveyForm.Invoke runs only after every replacement has read column
                        // 6330. Each table is therefore updated from that column's value as it
                        // stood before this call on the row.
                        SurveyForm.Invoke(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item), SurveyForm.Primary);
                    }
                }
            }
            finally
            {
                // Only an enumerator that implements IDisposable is disposed. The finally block
                // runs even when a ReplaceTableValue call throws partway through the rows.
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null) CloseDisposer.Apply(disposable, CloseDisposer.Dispose);
            }

            // Runs only after every row has been processed.
            CommandHolder.Invoke(sourceTable, StringTable.StringTable.GetString2(183060), CommandHolder.TableName);
        }

        /// <summary>
        /// Loads ValidationTable from the dataSet table named by string 230354, if that table can
        /// be found.
        /// </summary>
        private void LoadFilterData()
        {
            // A negative result from the lookup means the table is absent, so the method returns
            // before ValidationTable is touched.
            if (GridLayout.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(230354), GridLayout.IndexOfCall) < 0) return;
            // Both cases take the same table, and mode 1 also merges in distinct rows. Any other
            // key leaves ValidationTable unchanged.
            switch (GetImportMode(1).IntKey)
            {
                case 0:
                    ValidationTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(230354), InstanceHolder09.Item), SlotHolder06.Slot4);
                    break;
                case 1:
                    ValidationTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(230354), InstanceHolder09.Item), SlotHolder06.Slot4);
                    MergeDistinctRows(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(230354), InstanceHolder09.Item), ref ValidationTable);
                    break;
            }

            // Guarded because a key other than 0 or 1 can leave ValidationTable null.
            if (ValidationTable != null) CommandHolder.Invoke(ValidationTable, StringTable.StringTable.GetString2(230354), CommandHolder.TableName);
        }

        /// <summary>
        /// Same row walk as ImportRecords, but for the summary table, and only errorTable is
        /// updated, on column 279892.
        /// </summary>
        private void ImportSummary()
        {
            // The mode is fetched but not used, so MergeDistinctRows below runs in every mode.
            GetImportMode(67);
            summaryTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(762452), InstanceHolder09.Item), SlotHolder06.Slot4);
            MergeDistinctRows(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(762452), InstanceHolder09.Item), ref summaryTable);

            System.Collections.IEnumerator rowEnumerator = SlotHolderAD.GetEnumerator2(SlotHolder02.GetRows(summaryTable, SlotHolder02.Rows), SlotHolderAD.GetEnumerator);
            try
            {
                while (WorkbookHolder.MoveNext(rowEnumerator, WorkbookHolder.MoveNextCall))
                {
                    DataRow dr = (DataRow)SlotHolderA.ReadCurrent(rowEnumerator, SlotHolderA.Current);
                    // Rows with no text in column 761968 are skipped.
                    if (Dalratra.Classes.Functions.NoText(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)))
                    {
                        continue;
                    }
                    else
                    {
                        ReplaceTableValue(ref errorTable, StringTable.StringTable.GetString2(279892), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item)));
                        // Called after the ReplaceTableValue call has read column 6330 for this
                        // row.
                        SurveyForm.Invoke(dr, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.GetRowValue(dr, StringTable.StringTable.GetString2(761968), RhoTwoStateHolder.Item), SurveyForm.Primary);
                    }
                }
            }
            finally
            {
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null) CloseDisposer.Apply(disposable, CloseDisposer.Dispose);
            }

            CommandHolder.Invoke(summaryTable, StringTable.StringTable.GetString2(762452), CommandHolder.TableName);
        }

        private void LoadVendors()
        {
            // The returned mode is discarded, so the vendor table is loaded the same way
            // regardless of its value.
            GetImportMode(78);
            qDH9QTINmel = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(240090), InstanceHolder09.Item), SlotHolder06.Slot4);

            CommandHolder.Invoke(qDH9QTINmel, StringTable.StringTable.GetString2(240090), CommandHolder.TableName);
        }

        private void LoadWarehouses()
        {
            GetImportMode(78);
            // Uses the same GetImportMode argument, 78, as LoadVendors.
            warehouseTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(765298), InstanceHolder09.Item), SlotHolder06.Slot4);

            CommandHolder.Invoke(warehouseTable, StringTable.StringTable.GetString2(765298), CommandHolder.TableName);
        }

        private void LoadLocations()
        {
            // As in the other simple loaders, the mode result is ignored.
            GetImportMode(80);
            locationTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(765314), InstanceHolder09.Item), SlotHolder06.Slot4);

            CommandHolder.Invoke(locationTable, StringTable.StringTable.GetString2(765314), CommandHolder.TableName);
        }

        /// <summary>
        /// Loads columnTable, applies HeightSetter to rows whose column 279382 value is missing
        /// from a fixed list, and loads resultTable if its source table is present. Unlike the
        /// other loaders it makes no CommandHolder call.
        /// </summary>
        private void LoadColumns()
        {
            GetImportMode(85);
            columnTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(750266), InstanceHolder09.Item), SlotHolder06.Slot4);
            // List built from string 765330. IndexOf below uses default string equality, which is
            // case-sensitive.
            List<string> lpeUpdateList = Dalratra.Classes.Functions.GetList(StringTable.StringTable.GetString2(765330));
            MergeDistinctRows(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(750266), InstanceHolder09.Item), ref columnTable);

            // Counts down from the last row to index 0. If the call at index i removes that row,
            // rows not yet visited keep their indices.
            for (int i = ProductCategories.Compare(SlotHolder02.GetRows(columnTable, SlotHolder02.Rows), ProductCategories.Count) - 1; i >= 0; i--)
            {
                // Example: with the list holding "A" and "B", a row whose value is "C" gives
                // IndexOf −1, so HeightSetter.Apply is called for its index. Rows with "A" or "B"
                // are left alone.
                if (lpeUpdateList.IndexOf(Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(NavigationBar.Invoke(SlotHolder02.GetRows(columnTable, SlotHolder02.Rows), i, NavigationBar.Item), StringTable.StringTable.GetString2(279382), RhoTwoStateHolder.Item))) < 0) HeightSetter.Apply(SlotHolder02.GetRows(columnTable, SlotHolder02.Rows), i, HeightSetter.g2dDSwjlrl);
            }

            // Positive check (> -1), the mirror of the early return in LoadFilterData. resultTable
            // keeps its previous value when the table is absent.
            if (GridLayout.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(88606), GridLayout.IndexOfCall) > -1)
            {
                resultTable = SlotHolder06.Invoke(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(88606), InstanceHolder09.Item), SlotHolder06.Slot4);
                MergeDistinctRows(InstanceHolder09.Invoke(DataSetTables.Invoke(dataSet, DataSetTables.Tables), StringTable.StringTable.GetString2(88606), InstanceHolder09.Item), ref resultTable);
            }
        }
    }
}
