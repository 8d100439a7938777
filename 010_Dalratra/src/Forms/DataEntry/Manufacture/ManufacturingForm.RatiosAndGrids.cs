/*
 * Fills and rebalances the manufacturing form's four grids for the value chosen in clientSearch.
 * LoadGrids runs four queries built from that value and places each result row into the next empty
 * row of the materials, products and two summary grids, using GetNextRowIndex, AddItem and
 * AddAccount. It then balances the materials and calls RecalculateRatios for the products. Product
 * rows carry a NumberAndBoolean tag: its number feeds the ratio column and its flag decides
 * whether UnlockedRowIndexes counts the row. The loadingData field is set true when a load starts
 * and false when it ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Manufacture
{
    public partial class ManufacturingForm : FormDataEntryDalratra
    {
        /// <summary>
        /// With no search value nothing happens. Otherwise the four grids are cleared only when
        /// rows were entered and then LoadGrids reloads them.
        /// </summary>
        private void PrepareNewRecord(bool confirmed)
        {
            if (Functions.NoText(clientSearch.Value))
            {
                return;
            }
            // The yes/no prompt is evaluated only when confirmed is false. The grids are cleared
            // when confirmed is true or the prompt returns false.
            if (HasEnteredRows() && (confirmed || !Functions.BooleanMessegeYesNo(StringTable.StringTable.GetString2(1397856))))
            {
                productsGrid.NewRecord();
                productsSummaryGrid.NewRecord();
                materialsSummaryGrid.NewRecord();
                materialsGrid.NewRecord();
            }
            LoadGrids();
        }

        /// <summary>
        /// Only the materials and products grids are scanned, and only their GetString2(21854)
        /// column. The method returns true at the first non-empty cell, and the summary grids never
        /// count.
        /// </summary>
        private bool HasEnteredRows()
        {
            for (int i = 0; i < materialsGrid.Rows.Count; i++)
            {
                if (!Functions.NoText(materialsGrid[StringTable.StringTable.GetString2(21854), i])) return true;
            }
            for (int i = 0; i < productsGrid.Rows.Count; i++)
            {
                if (!Functions.NoText(productsGrid[StringTable.StringTable.GetString2(21854), i])) return true;
            }
            return false;
        }

        /// <summary>
        /// A products row gets a new ratio cell when it is the only unlocked row, or when it has
        /// text, a number and a non-empty tag. Each changed row is recalculated, and the products
        /// are then balanced against their summary grid.
        /// </summary>
        private void RecalculateRatios()
        {
            double quantity = Quantity;
            // This count is taken once, before the loop, while UnlockedRowIndexes() is rescanned
            // for each row in the condition below.
            double unlockedCount = UnlockedRowIndexes().Count;
            for (int i = 0; i < productsGrid.Rows.Count; i++)
            {
                if ((UnlockedRowIndexes().Count == 1 && UnlockedRowIndexes()[0] == i)
                    || (!Functions.NoText(productsGrid[StringTable.StringTable.GetString2(21854), i])
                        && !Functions.NoNumber(productsGrid[StringTable.StringTable.GetString2(22378), i])
                        && !Functions.NoText(productsGrid.Rows[i].Tag)))
                {
                    // The tag number is treated as a percentage, so a tag of 40 passes 0.4 to
                    // Ratio. Rows without such a tag use the unlocked row count instead.
                    if (productsGrid.Rows[i].Tag is NumberAndBoolean)
                        productsGrid[StringTable.StringTable.GetString2(22354), i] = Functions.Ratio(quantity, ((NumberAndBoolean)productsGrid.Rows[i].Tag).Number1 / 100d);
                    else
                    {
                        productsGrid[StringTable.StringTable.GetString2(22354), i] = Functions.Ratio(quantity, unlockedCount);
                    }
                    XtrGridTools.RecalcRow(i, (XtrColInformations)productsGrid.Cols[StringTable.StringTable.GetString2(22354)].Tag, productsGrid);
                }
            }
            CalculateBalance(productsGrid, productsSummaryGrid, true);
        }

        /// <summary>
        /// This doubles each single quote, so a value such as O'Neil becomes O''Neil before it is
        /// joined between the query's prefix and suffix strings.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void LoadGrids()
        {
            loadingData = true;
            int row = 0;
            List<int> loadedMaterialRows = new List<int>();
            // Each of the four queries is built the same way: a prefix string, the quoted-escaped
            // search value, and the GetString2(7206) suffix.
            DataTable table = Functions.GetTable(string.Concat(StringTable.StringTable.GetString2(1397920), SqlValue(clientSearch.Value), StringTable.StringTable.GetString2(7206)), DataAccessingType.CommandToTable);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = GetNextRowIndex(materialsGrid, StringTable.StringTable.GetString2(21854));
                // Positions are remembered because rows can land in empty gaps rather than at the
                // end.
                loadedMaterialRows.Add(row);
                AddItem(table.Rows[i], row, materialsGrid);
                materialsGrid.AffectAfterValueChanged(row, StringTable.StringTable.GetString2(22378));
            }
            // This tags the loaded material rows, wherever they were placed in the grid.
            double materialsTotal = materialsGrid.GetTotal(StringTable.StringTable.GetString2(22378));
            foreach (int loadedRow in loadedMaterialRows)
                materialsGrid.Rows[loadedRow].Tag = new NumberAndBoolean(Functions.Ratio(materialsTotal, Functions.CNumber(materialsGrid[StringTable.StringTable.GetString2(22378), loadedRow])), false);

            table = Functions.GetTable(string.Concat(StringTable.StringTable.GetString2(1398000), SqlValue(clientSearch.Value), StringTable.StringTable.GetString2(7206)), DataAccessingType.CommandToTable);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                row = GetNextRowIndex(productsGrid, StringTable.StringTable.GetString2(21854));
                AddItem(table.Rows[i], row, productsGrid);
                // The query's GetString2(22354) value is stored both in the GetString2(90492) cell
                // and as the tag number that RecalculateRatios later reads as a percentage.
                productsGrid[StringTable.StringTable.GetString2(90492), row] = table.Rows[i][StringTable.StringTable.GetString2(22354)];
                // The false flag leaves every loaded product row unlocked, so UnlockedRowIndexes
                // counts it.
                productsGrid.Rows[row].Tag = new NumberAndBoolean(Functions.CNumber(table.Rows[i][StringTable.StringTable.GetString2(22354)]), false);
            }
            XtrGridTools.CheckNewRow(materialsGrid);
            XtrGridTools.CheckNewRow(productsGrid);

            table = Functions.GetTable(string.Concat(StringTable.StringTable.GetString2(1398080), SqlValue(clientSearch.Value), StringTable.StringTable.GetString2(7206)), DataAccessingType.CommandToTable);
            for (int i = 0; i < table.Rows.Count; i++)
                AddAccount(table.Rows[i], GetNextRowIndex(materialsSummaryGrid, StringTable.StringTable.GetString2(147080)), materialsSummaryGrid);

            table = Functions.GetTable(string.Concat(StringTable.StringTable.GetString2(1398160), SqlValue(clientSearch.Value), StringTable.StringTable.GetString2(7206)), DataAccessingType.CommandToTable);
            for (int i = 0; i < table.Rows.Count; i++)
                AddAccount(table.Rows[i], GetNextRowIndex(productsSummaryGrid, StringTable.StringTable.GetString2(147080)), productsSummaryGrid);

            // Materials are balanced here, while the products are balanced at the end of
            // RecalculateRatios.
            CalculateBalance(materialsGrid, materialsSummaryGrid, false);
            RecalculateRatios();
            loadingData = false;
        }

        /// <summary>
        /// A row counts only when it has text, a number and a NumberAndBoolean tag whose Optiion1
        /// flag is false. Untagged rows are never included.
        /// </summary>
        private List<int> UnlockedRowIndexes()
        {
            List<int> indexes = new List<int>();
            for (int i = 0; i < productsGrid.Rows.Count; i++)
            {
                if (!Functions.NoText(productsGrid[StringTable.StringTable.GetString2(21854), i])
                    && !Functions.NoNumber(productsGrid[StringTable.StringTable.GetString2(22378), i])
                    && productsGrid.Rows[i].Tag is NumberAndBoolean
                    && !((NumberAndBoolean)productsGrid.Rows[i].Tag).Optiion1)
                {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        /// <summary>
        /// Each unlocked row gets an equal share of 100, so three unlocked rows get 33.33 each.
        /// With no unlocked rows nothing changes.
        /// </summary>
        private void DistributeEvenRatios()
        {
            List<int> indexes = UnlockedRowIndexes();
            if (indexes.Count > 0)
            {
                foreach (int i in indexes)
                {
                    productsGrid[StringTable.StringTable.GetString2(22354), i] = 100d / indexes.Count;
                }
            }
        }

        private double Quantity
        {
            // This is read once per RecalculateRatios call, at its start.
            get { return quantityNumber.Value; }
        }

        /// <summary>
        /// Unlike the tagging in LoadGrids, this retags rows 0 to count - 1 by position. count must
        /// not exceed the materials row count, and every retagged row is left unlocked.
        /// </summary>
        private void RecalculateRatiosTo(int count)
        {
            double total = materialsGrid.GetTotal(StringTable.StringTable.GetString2(22378));
            for (int i = 0; i < count; i++)
            {
                materialsGrid.Rows[i].Tag = new NumberAndBoolean(Functions.Ratio(total, Functions.CNumber(materialsGrid[StringTable.StringTable.GetString2(22378), i])), false);
            }
        }

        /// <summary>
        /// Take 3 rows with row 1 empty: the scan stops at r = 1 and row 1 is returned. With no
        /// rows the loop is skipped and r stays 0.
        /// </summary>
        private int GetNextRowIndex(XtrEnterDataGrid grid, string column)
        {
            int r = 0;
            bool found = false;
            // The last row is checked after the loop. If no row is empty, r becomes Rows.Count. For
            // example, with 4 rows that are all filled this returns 4, one past the end, and
            // AddItem grows the grid to reach it.
            for (; r < grid.Rows.Count - 1; r++)
            {
                if (Functions.NoText(grid[column, r]))
                {
                    found = true;
                    break;
                }
            }
            // If no earlier row was empty, r is the last index. It stays there when that last row
            // is empty.
            if (!found && r < grid.Rows.Count && !Functions.NoText(grid[column, r])) r++;

            // The empty last row takes the item, and a new empty row is added after it.
            if (XtrGridTools.IsNewRow(grid, r))
                grid.Rows.Add();
            return r;
        }

        /// <summary>
        /// Rows are added until index Rw exists, so the gap-free index from GetNextRowIndex or one
        /// past the end both work.
        /// </summary>
        public void AddItem(System.Data.DataRow Dr, int Rw, XtrEnterDataGrid EGDetails)
        {
            if (Rw > EGDetails.Rows.Count - 1)
            {
                while (Rw > EGDetails.Rows.Count - 1)
                    EGDetails.Rows.Add();
            }
            EGDetails[StringTable.StringTable.GetString2(21854), Rw] = Dr[StringTable.StringTable.GetString2(21854)];
            EGDetails[StringTable.StringTable.GetString2(26258), Rw] = Dr[StringTable.StringTable.GetString2(26258)];
            // Here the grid column and the DataRow column differ: GetString2(12624) is filled from
            // GetString2(13206).
            EGDetails[StringTable.StringTable.GetString2(12624), Rw] = Dr[StringTable.StringTable.GetString2(13206)];
            EGDetails[StringTable.StringTable.GetString2(30210), Rw] = Dr[StringTable.StringTable.GetString2(30210)];
            EGDetails[StringTable.StringTable.GetString2(1071316), Rw] = clientSearch.Value;
            // The row before the last gets its column 0 set to the row count minus one. With 5
            // rows, row 3 shows "4". This needs at least two rows in the grid.
            iGCell cell = EGDetails.Cells[EGDetails.Rows.Count - 2, 0];
            int j = EGDetails.Rows.Count - 1;
            cell.Value = j.ToString();
            EGDetails.Rows[EGDetails.Rows.Count - 2].Visible = true;
            // The first column is marked changed before the GetString2(22378) value is written.
            // Its change handler then runs through AffectAfterValueChanged.
            EGDetails.SetCellValueChanged(Rw, StringTable.StringTable.GetString2(21854));
            EGDetails[StringTable.StringTable.GetString2(22378), Rw] = Dr[StringTable.StringTable.GetString2(22378)];
            EGDetails.AffectAfterValueChanged(Rw, EGDetails.Cols[StringTable.StringTable.GetString2(22378)].Index);
        }

        /// <summary>
        /// The eight fields are copied under the same column key on both sides. Unlike AddItem,
        /// this never grows the grid.
        /// </summary>
        public void AddAccount(System.Data.DataRow Dr, int Rw, XtrEnterDataGrid EGDetails)
        {
            EGDetails[StringTable.StringTable.GetString2(147080), Rw] = Dr[StringTable.StringTable.GetString2(147080)];
            EGDetails[StringTable.StringTable.GetString2(29788), Rw] = Dr[StringTable.StringTable.GetString2(29788)];
            EGDetails[StringTable.StringTable.GetString2(83554), Rw] = Dr[StringTable.StringTable.GetString2(83554)];
            EGDetails[StringTable.StringTable.GetString2(30210), Rw] = Dr[StringTable.StringTable.GetString2(30210)];
            EGDetails[StringTable.StringTable.GetString2(168728), Rw] = Dr[StringTable.StringTable.GetString2(168728)];
            EGDetails[StringTable.StringTable.GetString2(168760), Rw] = Dr[StringTable.StringTable.GetString2(168760)];
            EGDetails[StringTable.StringTable.GetString2(12624), Rw] = Dr[StringTable.StringTable.GetString2(12624)];
            EGDetails[StringTable.StringTable.GetString2(169074), Rw] = Dr[StringTable.StringTable.GetString2(169074)];
        }

        private void OnSearchValueChanged(object sender, System.EventArgs e)
        {
            if (Functions.NoText(clientSearch.Value)) return;
            // Grids are not cleared first, so the loaded rows fill the next empty rows after any
            // rows already present.
            LoadGrids();
        }

        private void ApplyCustomSearchSource(object sender, System.EventArgs e)
        {
            string n = StringTable.StringTable.GetString2(1398240);
            string source;
            int m = billReader.GetInt(StringTable.StringTable.GetString2(5704));
            // The source name is the GetString2(1398240) prefix followed by the integer from
            // billReader, formatted with GetString2(3008).
            source = string.Concat(n, m.ToString(StringTable.StringTable.GetString2(3008)));
            // Both checks must pass: the integer query must return a value above zero, then the
            // double query on the same source must too. Otherwise CustomSearchSource keeps its
            // current value.
            if (Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(1398258), source, StringTable.StringTable.GetString2(1378)), DataAccessingType.CommandToInt32) > 0d)
            {
                if (Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(21730), source), DataAccessingType.CommandToDouble) > 0d) clientSearch.CustomSearchSource = source;
            }
        }
    }
}
