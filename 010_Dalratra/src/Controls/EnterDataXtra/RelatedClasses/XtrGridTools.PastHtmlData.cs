/*
 * Copies the rows of an HTML table element into a grid, converting each cell according to its
 * column's settings. Grid columns that have header text are first paired with their settings. The
 * grid's rows are then cleared and re-added. Each HTML row after the first is walked, and each
 * paired column's cell is read from the child element looked up by the header text. Lookup columns
 * query the local database. Unit and combo columns go through helper setters, and the grid is
 * refreshed at the end unless its tag matches a stored string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
using static Dalratra.Classes.DatabaseValues;
using static Dalratra.Classes.Functions;
using static Dalratra.Classes.EnCoding;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {

        /// <summary>
        /// Returns 0 on every path, including when the grid is read-only and nothing is written.
        /// </summary>
        public static int PastHtmlData(XtraControls.XtrGrid.xGrid Tv, HtmlElement fDc, bool CleanGrid)
        {
            // When true, number columns are written through the enter-data grid's indexer, which
            // takes column first, then row.
            var fec = (Tv is XtrEnterDataGrid);
            double numVal = 0;
            int i;
            int j = 0;
            // The first child of the element is treated as the row container, so its children are
            // the table rows.
            var tr = fDc.Children[0];
            if (Tv.ReadOnly) return 0;
            var xCount = new List<StringIntAndColInfo>();
            for (i = 0; i < Tv.Cols.Count; i++)
            {
                if (!NoText(Tv.Cols[i].Text))
                {
                    // A column without settings in its Tag is handled as plain text.
                    if (NoText(Tv.Cols[i].Tag))
                    {
                        var x = new XtrColInformations();
                        x.ColType = XtrColType.Text;
                        xCount.Add(new StringIntAndColInfo(CString(Tv.Cols[i].Text), i, x));
                    }
                    else
                        xCount.Add(new StringIntAndColInfo(CString(Tv.Cols[i].Text), i, (XtrColInformations)Tv.Cols[i].Tag));
                }
            }
            var tc = tr.Children.Count;
            // Rows are cleared in both branches, so all old values are lost and the row count
            // becomes the larger of the two: 5 HTML rows into 3 grid rows gives 5, into 10 grid
            // rows keeps 10.
            if (tc > Tv.Rows.Count)
            {
                Tv.Rows.Clear();
                Tv.Rows.AddRange(tc);
            }
            else
            {
                int illa = Tv.Rows.Count;
                Tv.Rows.Clear();
                Tv.Rows.AddRange(illa);
            }

            // Starting at 1 skips the first HTML row, while j counts grid rows from 0, so HTML row
            // 1 fills grid row 0.
            for (i = 1; i < tc; i++)
            {
                var x = tr.Children[i];
                foreach (var y in xCount)
                {
                    var zx = y;
                    var aa = zx.Number;
                    // Null when the row has no child matching the header text, in which case the
                    // cell is cleared below.
                    var x1 = x.Children[zx.Txt];
                    if (x1 != null)
                    {
                        switch (zx.ColumnInfo.ColType)
                        {
                            case XtrColType.CheckBox:
                                var g1 = CString(x1.InnerText).ToUpper();
                                // The uppercased text is compared with two stored strings, and any
                                // other text unchecks the box.
                                if (g1 == StringTable.StringTable.GetString2(31510) || g1 == StringTable.StringTable.GetString2(746854))
                                    Tv.Cells[j, aa].Value = true;
                                else
                                    Tv.Cells[j, aa].Value = false;
                                break;
                            case XtrColType.SearshData:
                                // An empty result clears the cell; a non-empty one is used as the
                                // key for the lookup query.
                                var hg = QuickFindData(zx.ColumnInfo.StringParametr2, zx.ColumnInfo.StringParametr1, zx.ColumnInfo.StringParametr3, x1.InnerText);
                                if (hg.Length > 0)
                                {
                                    // Single quotes in the key are doubled before it is placed
                                    // into the query text. If no row is read, the cell keeps its
                                    // current value.
                                    var w = GetTBReader(string.Concat(new[] { StringTable.StringTable.GetString2(6482), zx.ColumnInfo.StringParametr3, StringTable.StringTable.GetString2(157600), zx.ColumnInfo.StringParametr1, StringTable.StringTable.GetString2(18716), zx.ColumnInfo.StringParametr2, StringTable.StringTable.GetString2(18708), hg.Replace("'", "''"), StringTable.StringTable.GetString2(1378) }), DataAccessingType.Local);
                                    if (w.Read())
                                    {
                                        // With two or more result columns, the first two are
                                        // joined by a separator, and the found key is kept in the
                                        // cell's Tag.
                                        if (w.Columns.Count > 1)
                                            Tv.Cells[j, aa].Value = CString(w[0]) + StringTable.StringTable.GetString2(11890) + CString(w[1]);
                                        else
                                            Tv.Cells[j, aa].Value = w[0];
                                        Tv.Cells[j, aa].Tag = hg;
                                    }

                                }
                                else
                                {
                                    Tv.Cells[j, aa].Value = null;
                                }
                                break;
                            case XtrColType.ItemUnit:
                                SetItemUnitCell((XtrEnterDataGrid)Tv, j, aa, CString(x1.InnerText).Trim(), zx.ColumnInfo);
                                break;
                            case XtrColType.Date:
                                if (!NoText(x1.InnerText))
                                    Tv.Cells[j, aa].Value = GetDateFromText(x1.InnerText.Trim());
                                else
                                    Tv.Cells[j, aa].Value = null;
                                break;
                            case XtrColType.Number:
                            case XtrColType.NumberView:
                                numVal = Val(x1.InnerText);
                                // Text that Val reads as zero clears both the value and the tag.
                                if (numVal == 0)
                                {
                                    if (fec)
                                        ((XtrEnterDataGrid)Tv)[zx.Number, j] = Tv.Cells[j, zx.Number].Tag = null;
                                    else
                                        Tv.Cells[j, zx.Number].Value = Tv.Cells[j, zx.Number].Tag = null;
                                }
                                else
                                {
                                    // The enter-data grid receives the raw text, while other grids
                                    // store the parsed number in both Value and Tag.
                                    if (fec)
                                        ((XtrEnterDataGrid)Tv)[zx.Number, j] = x1.InnerText;
                                    else
                                        Tv.Cells[j, zx.Number].Value = Tv.Cells[j, zx.Number].Tag = Val(x1.InnerText);
                                }
                                break;
                            case XtrColType.Como:
                                // The combo setter receives the header text rather than the column
                                // index.
                                SetComboCellValue(Tv, zx.Txt, j, x1.InnerText);
                                break;
                            default:
                                Tv.Cells[j, zx.Number].Value = Tv.Cells[j, zx.Number].Tag = x1.InnerText;
                                break;
                        }
                    }
                    else
                        Tv.Cells[j, zx.Number].Value = null;
                }
                j++;
            }
            // The tag's text decides whether the enter-data grid is refreshed after pasting.
            if (Tv.Tag.ToString() != StringTable.StringTable.GetString2(259594)) ((XtrEnterDataGrid)Tv).RefreshGrid();
            return 0;

        }

    }
}
