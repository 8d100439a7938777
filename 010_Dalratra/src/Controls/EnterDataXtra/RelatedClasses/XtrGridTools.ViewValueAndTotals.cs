/*
 * Reads single values, counts and sums from grid columns, and picks the source table and show
 * statement for a data-entry grid. GetColViewValue switches on a numeric mode: 5 reads the current
 * row, 4 the first non-empty row, 1 counts non-empty cells, and any other mode sums the column. A
 * key that is not a real column is looked up among an xGrid's ExstraCols, whose value comes from a
 * database call built from another column's cell. The GetTotal overloads sum a column, and the
 * string-key one resolves the key to an index first. GetShowStatement and GridMainDataSource apply
 * the same balance test, and CheckShowStatement stores the chosen statement on the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {

        #region [                              Get Column View                             ]
        public static object GetColViewValue(iGrid Cr, int Tp, string Clf)
        {
            // The key is lowercased once here, so both the Cols.KeyExists lookup and the
            // comparison with lowercased extra-column names use the lowercased form.
            Clf = Clf.ToLower();
            ValueCol ExtractCol;

            switch (Tp)
            {
                case 5:
                    // With no current row, or a key that matches neither a column nor an extra
                    // column, the case breaks and the method returns null.
                    if (Cr.CurRow != null)
                    {
                        if (Cr.Cols.KeyExists(Clf))
                        {
                            // A non-null numeric Value is returned as it is; otherwise, including
                            // when Value is null, the cell's display Text is returned.
                            if (Cr.Cells[Cr.CurRow.Index, Clf].Value != null)
                                if (Functions.IsNumber(Cr.Cells[Cr.CurRow.Index, Clf].Value)) return Cr.Cells[Cr.CurRow.Index, Clf].Value;
                            return Cr.Cells[Cr.CurRow.Index, Clf].Text;
                        }
                        else if (Cr is Dalratra.Controls.XtraControls.XtrGrid.xGrid)
                        {
                            foreach (var COL in ((Dalratra.Controls.XtraControls.XtrGrid.xGrid)Cr).ExstraCols)
                            {
                                ExtractCol = COL;
                                if (ExtractCol.ColName.ToLower().Equals(Clf))
                                {
                                    // The extra column's value is a database string fetched for
                                    // the expression fun.<ColFunction>(sc.<value>, 1), where value
                                    // is this row's cell in the MainColParameter column. The first
                                    // extra column whose name matches wins.
                                    return Functions.GetString("fun." + ExtractCol.ColFunction + "(sc." + Cr.Cells[Cr.CurRow.Index, ExtractCol.MainColParameter].Value.ToString() + ", 1)", DataAccessingType.Database);
                                }
                            }

                        }
                    }
                    break;

                // Rows are scanned from the top, and the first row whose Text is not empty decides
                // the result. For example, with texts "", "", "12" the value of row 2 is returned,
                // following the same numeric-or-text rule as mode 5.
                case 4:

                    if (Cr.Cols.KeyExists(Clf))
                    {
                        for (int i = 0; i < Cr.Rows.Count; i++)
                        {
                            if (!Functions.NoText(Cr.Cells[i, Clf].Text))
                            {
                                if (Cr.Cells[i, Clf].Value != null)
                                    if (Functions.IsNumber(Cr.Cells[i, Clf].Value)) return Cr.Cells[i, Clf].Value;
                                return Cr.Cells[i, Clf].Text;
                            }
                        }
                    }
                    else if (Cr is Dalratra.Controls.XtraControls.XtrGrid.xGrid)
                    {
                        foreach (var COL in ((Dalratra.Controls.XtraControls.XtrGrid.xGrid)Cr).ExstraCols)
                        {
                            ExtractCol = COL;
                            if (ExtractCol.ColName.ToLower().Equals(Clf))
                            {
                                for (int i = 0; i < Cr.Rows.Count; i++)
                                {
                                    // For extra columns the emptiness test is made on the source
                                    // column's Value rather than on Text.
                                    if (!Functions.NoText(Cr.Cells[i, ExtractCol.MainColParameter].Value))
                                    {
                                        return Functions.GetString("fun." + ExtractCol.ColFunction + "(sc." + Cr.Cells[i, ExtractCol.MainColParameter].Value.ToString() + ", 1)", DataAccessingType.Database);
                                    }
                                }
                            }
                        }

                    }
                    break;

                case 1:
                    // Count stays 0 when the key matches nothing. If several extra columns share
                    // the name, each one adds its own count.
                    int Count = 0;
                    if (Cr.Cols.KeyExists(Clf))
                    {
                        for (int i = 0; i < Cr.Rows.Count; i++)
                        {
                            if (!Functions.NoText(Cr.Cells[i, Clf].Text))
                            {
                                Count++;
                            }
                        }
                    }
                    else if (Cr is Dalratra.Controls.XtraControls.XtrGrid.xGrid)
                    {
                        foreach (var COL in ((Dalratra.Controls.XtraControls.XtrGrid.xGrid)Cr).ExstraCols)
                        {
                            ExtractCol = COL;
                            if (ExtractCol.ColName.ToLower().Equals(Clf))
                            {
                                for (int i = 0; i < Cr.Rows.Count; i++)
                                {
                                    if (!Functions.NoText(Cr.Cells[i, ExtractCol.MainColParameter].Value))
                                        Count++;
                                }
                            }
                        }
                    }
                    return Count;

                default:
                    // This path does not check the key, so Clf must name a real column. Each cell
                    // is turned into a number with CNumber, applied to Functions.IsNull of its
                    // Value and Text.
                    double Cnt = 0;
                    for (int i = 0; i < Cr.Rows.Count; i++)
                    {
                        Cnt += Functions.CNumber(Functions.IsNull(Cr.Cells[i, Clf].Value, Cr.Cells[i, Clf].Text));
                    }
                    return Cnt;
            }
            // Only modes 5 and 4 reach this line, and only when they found nothing to return.
            return null;
        }
        #endregion
        #region [                              Get Index from Col Key                      ]
        /// <summary>
        /// Scans the rows top-down, comparing each cell of column ClKey, as a string, with IValue
        /// by exact, case-sensitive equality. Returns the first matching row index, or -1.
        /// </summary>
        public static int IndexOfKey(XtrEnterDataGrid Tv, int ClKey, string IValue)
        {
            for (int i = 0; i < Tv.Rows.Count; i++)
                if (Functions.CString(Tv.Cells[i, ClKey].Value).Equals(IValue)) return i;
            return -1;
        }
        #endregion

        #region [                                       Get SUM of Colum                    ]
        public static double GetTotal(Dalratra.Controls.XtraControls.XtrGrid.xGrid Tv, string ClKey)
        {
            // The cast makes the call bind to the XtrEnterDataGrid overload, which sums through
            // the grid's own cell CNumber. Other grids use the Value/Text overload.
            if (Tv is XtrEnterDataGrid)
                return GetTotal((XtrEnterDataGrid)Tv, Tv.Cols[ClKey].Index);
            else
                return GetTotal(Tv, Tv.Cols[ClKey].Index);
        }
        #endregion


        #region [                                       Get Count ]
        public static int GetCount(Dalratra.Controls.XtraControls.XtrGrid.xGrid Tv, string ClKey)
        {
            // Counts every row whose Text is not null, so empty strings are counted. Mode 1 of
            // GetColViewValue skips them because it uses NoText.
            int SectionCount = 0;
            for (int i = 0; i < Tv.Rows.Count; i++)
                if (Tv.Cells[i, ClKey].Text != null) SectionCount++;
            return SectionCount;
        }
        #endregion
        #region [                                       Get SUM of Colum                    ]
        public static double GetTotal(Dalratra.Controls.XtraControls.XtrGrid.xGrid Tv, int ClKey)
        {
            double BalanceForOnceCol = 0;
            for (int i = 0; i < Tv.Rows.Count; i++)
            {
                // Uses the same per-cell conversion as the default mode of GetColViewValue, but
                // addresses the column by index.
                BalanceForOnceCol += Functions.CNumber(Functions.IsNull(Tv.Cells[i, ClKey].Value, Tv.Cells[i, ClKey].Text));
            }
            return BalanceForOnceCol;
        }
        #endregion
        public static double GetTotal(XtrEnterDataGrid Tv, int ClKey)
        {
            double BalanceForOnceCol = 0;
            for (int i = 0; i < Tv.Rows.Count; i++)
            {
                // The indexer takes the column first and the row second. Each cell's CNumber
                // result is passed through Functions.CNumber again before it is added.
                BalanceForOnceCol += Functions.CNumber(Tv[ClKey, i].CNumber());
            }
            return BalanceForOnceCol;
        }

        #region [                                       GetSource For Statement             ]
        public static string GetShowStatement(XtrEnterDataGrid Cr)
        {
            // Only one case departs from the default source,
            // CustomShowSource.IsEmpty(SaveinTable): balance mode Changing, a TypeBalance of
            // exactly "factor" (case-sensitive), and a changing type of Decrease or Invert. In
            // that case the statement is built from BalanceInfo's Value1.
            if (!Cr.BalanceInfo.HasValue) return GetShowStatement(Cr, Cr.CustomShowSource.IsEmpty(Cr.SaveinTable));
            //زمانی که تغییر می باشد
            if (Cr.BalanceInfo.Value.Value2.Equals(Extra.BalanceMode.Changing) && Cr.BalanceInfo.Value.TypeBalance.Equals("factor"))
            {
                if (Cr.BalanceInfo.Value.TypeChanging.Equals(Extra.ChangingType.Decrease) || Cr.BalanceInfo.Value.TypeChanging.Equals(Extra.ChangingType.Invert))
                    return GetShowStatement(Cr, Cr.BalanceInfo.Value.Value1);
                else
                    return GetShowStatement(Cr, Cr.CustomShowSource.IsEmpty(Cr.SaveinTable));
            }
            else
                return GetShowStatement(Cr, Cr.CustomShowSource.IsEmpty(Cr.SaveinTable));
        }
        #endregion
        #region [                                       GetSource For Table                 ]
        public static string GridMainDataSource(XtrEnterDataGrid Cr)
        {
            // Applies the same test as GetShowStatement, so the table and the statement point at
            // the same source. Any change to the condition must be made in both methods.
            if (!Cr.BalanceInfo.HasValue) return Cr.SaveinTable;
            else
            {
                if (Cr.BalanceInfo.Value.Value2.Equals(Extra.BalanceMode.Changing) && Cr.BalanceInfo.Value.TypeBalance.Equals("factor"))
                {
                    if (Cr.BalanceInfo.Value.TypeChanging.Equals(Extra.ChangingType.Decrease) || Cr.BalanceInfo.Value.TypeChanging.Equals(Extra.ChangingType.Invert))
                        return Cr.BalanceInfo.Value.Value1;
                    else
                        return Cr.SaveinTable;
                }
                else
                    return Cr.SaveinTable;
            }



        }
        #endregion

        
        public static void CheckShowStatement(XtrEnterDataGrid Cr)
        {
            // ShowStatement is stored, not recomputed, so this must be called again after
            // BalanceInfo, CustomShowSource or SaveinTable change.
            Cr.ShowStatement = GetShowStatement(Cr);
        }
    }
}
