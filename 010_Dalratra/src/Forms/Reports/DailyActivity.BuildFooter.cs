/*
 * Fills the report grid's footer with a summary table for each piece of equipment. The first
 * footer row holds the column titles: equipment, a row total, one column per value pair with a
 * non-empty Value1, and material. When the matching flags are set, it also gets two feed columns
 * and a consumables column. Each RowData entry whose Text1 splits on '_' into two or more parts
 * goes into the row found for its first part, under the column named by its second part. A last
 * row then sums the data rows column by column, skipping the two feed columns.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Xml.XPath;

using Dalratra.Classes;
using TenTec.Windows.iGridLib;



namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : Inherits.FinalReport
    {
        #region Table method

        private void BuildFooter()
        {
            // Row 0 of the footer is the title row, so every data loop below starts at index 1.
            TenTec.Windows.iGridLib.iGRow HeaderRow1 = ReportGrid.Footer.Rows.Add();

            ReportGrid.Footer.Cols.Add("Equipments", ProgramLanguage.Term("Equipments"), 125);
            HeaderRow1.Cells["Equipments"].Value = ProgramLanguage.Term("Equipments");

            ReportGrid.Footer.Cols.Add("Maximum", ProgramLanguage.Term("Maximum"), 100);
            HeaderRow1.Cells["Maximum"].Value = ProgramLanguage.Term("Maximum");

            foreach (TowStringsValue i in ValuePairs.Items)
            {
                // Pairs with an empty Value1 get no column, so RowData entries that name them have
                // no cell to land in.
                if (i.Value1 != "")
                {
                    ReportGrid.Footer.Cols.Add(i.Value1, i.Value2, 100);
                    HeaderRow1.Cells[i.Value1].Value = i.Value2;
                }
            }

            ReportGrid.Footer.Cols.Add("Material", ProgramLanguage.Term("Material"), 100);
            HeaderRow1.Cells["Material"].Value = ProgramLanguage.Term("Material");

            StringAndDoubleCollection attend = new StringAndDoubleCollection();
            for (int i = 0; i < RowData.Items.Count; i++)
            {
                // For example, Text1 "Pump_Oil" targets the row found for "Pump" and the column
                // keyed "Oil". Text with no underscore is skipped.
                string[] List = RowData.Items[i].Text1.Split('_');
                if (List.Length > 1)
                {
                    var outer = FindFooterRow(List[0]);
                    FormatAmountCell(outer.Cells[List[1]], RowData.Items[i].Number1, "");
                    // Cell 1 is the Maximum column, added second, so it keeps a running sum of
                    // every amount written into this row: entries of 3 and 4 give 7.
                    FormatAmountCell(outer.Cells[1], RowData.Items[i].Number1 + Functions.CNumber(outer.Cells[1].Value), "");
                    attend[List[1]] = Functions.CNumber(RowData.Items[i].Number1);
                }
            }

            if (this["ForestryCheckBox"])
            {
                ReportGrid.Footer.Cols.Add("Feed Tank 6-4-2", ProgramLanguage.Term("GK Tank Feed"), 100);
                HeaderRow1.Cells["Feed Tank 6-4-2"].Value = ProgramLanguage.Term("GK Tank Feed");
                ReportGrid.Footer.Cols.Add("gBoPallet Fed", ProgramLanguage.Term("DH Tank Feed"), 100);
                HeaderRow1.Cells["gBoPallet Fed"].Value = ProgramLanguage.Term("DH Tank Feed");

                // Feed amounts are read from RowData by the row key at value indices 2 and 3.
                for (int i = 1; i < ReportGrid.Footer.Rows.Count; i++)
                {
                    FormatAmountCell(ReportGrid.Footer.Cells[i, "Feed Tank 6-4-2"], RowData[ReportGrid.Footer.Rows[i].Key, 2], DatabaseProperties.ValuesFormat);
                    FormatAmountCell(ReportGrid.Footer.Cells[i, "gBoPallet Fed"], RowData[ReportGrid.Footer.Rows[i].Key, 3], DatabaseProperties.ValuesFormat);
                }
            }

            if (this["Consumables"])
            {
                ReportGrid.Footer.Cols.Add("Consumables", ProgramLanguage.Term("Consumables"), 100);
                HeaderRow1.Cells["Consumables"].Value = ProgramLanguage.Term("Consumables");

                for (int i = 1; i < ReportGrid.Footer.Rows.Count; i++)
                {
                    FormatAmountCell(ReportGrid.Footer.Cells[i, "Consumables"], GetConsumableValue(Functions.CString(ReportGrid.Footer.Rows[i].Key)), DatabaseProperties.QuantityFormat);
                }
            }

            // The total row is added after all data columns exist, and the summing loop stops one
            // short of the row count so this row is not added into itself.
            HeaderRow1 = ReportGrid.Footer.Rows.Add();
            HeaderRow1.Cells[0].Value = Translator.Term("Maximum");

            StringAndDoubleCollection coll = new StringAndDoubleCollection();
            for (int i = 1; i < ReportGrid.Footer.Rows.Count - 1; i++)
            {
                for (int j = 1; j < ReportGrid.Footer.Cols.Count; j++)
                {
                    string value = ReportGrid.Footer.Cols[j].Key;
                    if (value == "Feed Tank 6-4-2" || value == "gBoPallet Fed")
                        continue;
                    // Sums are keyed by column key, so each column from index 1 gets one total,
                    // and Maximum ends up summing the row totals.
                    coll[Functions.CString(ReportGrid.Footer.Cols[j].Key)] += Functions.CNumber(ReportGrid.Footer.Cells[i, j].Value);
                }
            }

            foreach (StringAndDouble i in coll.Items)
            {
                // Material's total is written as text with two decimals rather than through
                // FormatAmountCell.
                if (i.Txt == "Material")
                {
                    var cell = HeaderRow1.Cells[i.Txt];
                    var dcell = i.Value;
                    cell.Value = dcell.ToString("N2");
                }
                else
                    FormatAmountCell(HeaderRow1.Cells[i.Txt], i.Value, "");
            }
            ReportGrid.Footer.Height = 75;

        }
        #endregion
    }
}
