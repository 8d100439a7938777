/*
 * Collects many separately built tables into one DataSet and writes it to a user-chosen XML file,
 * and keeps the export options panel and one grid column in sync with a radio button.
 * ExportDataToFile drives the export: it asks for a file name first, and only after confirmation
 * calls BuildExportDataSet, passes the result to Functions.ExportThisToXML, reports completion and
 * closes the form. UpdateGridColumns is an event handler that works on its own, reading
 * radioSelection and writing optionsGroupBox2 and the billsGrid and bondsGrid columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmExportData
    {
        /// <summary>
        /// Calls each table builder in turn and keeps a table only if it passes the
        /// Functions.NoText check and has at least one row, so the DataSet holds just the non-empty
        /// tables, in exactly this call order.
        /// </summary>
        private DataSet BuildExportDataSet()
        {
            DataTable tmpTbl = null;
            // DataSet.Tables.Add throws if a table with the same name is already in the set or the
            // table already belongs to another DataSet, so every builder below must return a table
            // with a distinct name that no other DataSet owns.
            DataSet tmpDB = new DataSet();
            tmpTbl = TBL001();
            // Rows.Count is checked only after Functions.NoText passes; the && short-circuits, so
            // the count is not read when that check fails.
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL002();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL004();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL005();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL006();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            // tmpTbl is reused for every builder; each table is added before the variable is
            // overwritten, so none is lost.
            tmpTbl = BuildItemsTable();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = BuildStoresTable();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL009();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = BuildRadioTable();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL011();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL012();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL014();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL015();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL016();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL107();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL025();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL033();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL034();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL035();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL036();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL037();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL020();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL022();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL023();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL024();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL038();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = BuildProjectsExportTable();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = BuildBranchesExportTable();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL060();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = BuildItemsExportTable();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL066();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = LoadCodeTable();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = LoadLookupTableA();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = LoadLookupTableB();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = LoadLookupTableC();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = LoadLookupTableD();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = LoadLookupTableE();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL093();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);
            tmpTbl = TBL094();
            if (!Functions.NoText(tmpTbl) && (tmpTbl.Rows.Count > 0)) tmpDB.Tables.Add(tmpTbl);

            // May return an empty DataSet when every builder yields nothing usable; no check is
            // made here for that case.
            return tmpDB;
        }

        /// <summary>
        /// Builds the DataSet only after the user confirms a file name, so cancelling the dialog
        /// skips all table building and leaves the form open.
        /// </summary>
        private void ExportDataToFile()
        {
            SaveFileDialog TmpSaveFileDialog = new SaveFileDialog();
            // Voids.PrepareFileDialog receives the dialog and two string-table values before it is
            // shown.
            Voids.PrepareFileDialog(TmpSaveFileDialog, StringTable.StringTable.GetString2(761742), StringTable.StringTable.GetString2(13764));
            if (TmpSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The last argument comes from the choiceList entry looked up by a string-table
                // key and converted with ToBool, so that option's current value shapes the written
                // file.
                Functions.ExportThisToXML(BuildExportDataSet(), TmpSaveFileDialog.FileName, StringTable.StringTable.GetString2(1255284), "",
                ""
                , choiceList[StringTable.StringTable.GetString2(1239526)].ToBool());

                // The message and Close run only on the OK path, after ExportThisToXML returns; if
                // it throws, neither runs.
                Functions.MsgBox(StringTable.StringTable.GetString2(93550));
                Close();
            }
        }

        /// <summary>
        /// Ties three controls to one radio button: the options group box and the same-keyed column
        /// in both grids are shown and enabled together.
        /// </summary>
        private void UpdateGridColumns(object sender, EventArgs e)
        {
            // Both grids are searched with the same string-table key, so each must contain a
            // column under that key for the lookups to find one.
            TenTec.Windows.iGridLib.iGCol TmpGridCol1 = billsGrid.Cols[StringTable.StringTable.GetString2(6306)];
            TenTec.Windows.iGridLib.iGCol TmpGridCol2 = bondsGrid.Cols[StringTable.StringTable.GetString2(6306)];

            bool TmpBool;
            // The chained assignment stores radioSelection.Checked once and reuses it, so the
            // group box and both columns always end up in the same state.
            optionsGroupBox2.Enabled = TmpBool = radioSelection.Checked;
            TmpGridCol2.Visible = TmpBool;
            TmpGridCol1.Visible = TmpBool;
        }
    }
}
