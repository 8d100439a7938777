/*
 * Turns each row of a journal DataTable into a level-1 detail row of the report grid and adds its
 * credit and debit amounts to running totals that the caller passes by reference. Every grid cell
 * and source column key is looked up through StringTable.GetString2, except the literal DrAmt,
 * CrAmt, DRAMT and CRAMT names. Two form flags steer the copy: hasRows decides whether parent-row
 * values are repeated on each detail row, and showNotes picks the source of the notes cell. Rows
 * are appended to ReportGrid in table order, so the detail rows appear in the same order as
 * dtJnlz.
 */
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using FastReport;
using Dalratra.Classes;
using System.Data.SqlClient;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class GeneralJournal : FinalReport
    {
        /// <summary>
        /// DrAmt and CrAmt are added to, not reset, so the caller can sum several tables into one
        /// pair of totals; an empty table adds no rows and leaves both totals unchanged.
        /// </summary>
        private void AddJournalDetailRows(DataTable dtJnlz, ref double DrAmt, ref double CrAmt, iGRow ParentRow)
        {
            for (int intCnt = 0; intCnt < dtJnlz.Rows.Count; intCnt++)
            {
                // The totals use NumberValue on the upper-case columns, while the cell values
                // further down use Functions.CNumber.
                CrAmt = CrAmt + NumberValue(dtJnlz.Rows[intCnt]["CRAMT"]);
                DrAmt = DrAmt + NumberValue(dtJnlz.Rows[intCnt]["DRAMT"]);

                // A new grid row is added for every table row, whatever its amounts.
                iGRow dr = ReportGrid.Details.Rows.Add();
                dr.Level = 1;

                // When hasRows is false, the parent's Tag and five of its cells are copied onto
                // each detail row; one of them, the 284340 cell, is always overwritten from the
                // journal row further down.
                if (!hasRows)
                {
                    dr.Tag = ParentRow.Tag;
                    dr.Cells[StringTable.StringTable.GetString2(31606)].Value = ParentRow.Cells[StringTable.StringTable.GetString2(31606)].Value;
                    dr.Cells[StringTable.StringTable.GetString2(284340)].Value = ParentRow.Cells[StringTable.StringTable.GetString2(284340)].Value;
                    dr.Cells[StringTable.StringTable.GetString2(284362)].Value = ParentRow.Cells[StringTable.StringTable.GetString2(284362)].Value;
                    dr.Cells[StringTable.StringTable.GetString2(502740)].Value = ParentRow.Cells[StringTable.StringTable.GetString2(502740)].Value;
                    dr.Cells[StringTable.StringTable.GetString2(1191952)].Value = ParentRow.Cells[StringTable.StringTable.GetString2(1191952)].Value;
                }
                // Most cells take the source column with the same key; the cells keyed 12572,
                // 30210, 33522 and 169074 read from columns with other keys.
                dr.Cells[StringTable.StringTable.GetString2(12554)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(12554)];
                dr.Cells[StringTable.StringTable.GetString2(12572)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(49420)];
                dr.Cells[StringTable.StringTable.GetString2(12598)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(12598)];
                dr.Cells[StringTable.StringTable.GetString2(12492)].Value = Dalratra.Classes.Functions.CNumber(dtJnlz.Rows[intCnt]["DrAmt"]);
                dr.Cells[StringTable.StringTable.GetString2(12530)].Value = Dalratra.Classes.Functions.CNumber(dtJnlz.Rows[intCnt]["CrAmt"]);
                dr.Cells[StringTable.StringTable.GetString2(30210)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(1196904)];
                dr.Cells[StringTable.StringTable.GetString2(302734)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(302734)];
                dr.Cells[StringTable.StringTable.GetString2(302802)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(302802)];
                dr.Cells[StringTable.StringTable.GetString2(36596)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(36596)];
                dr.Cells[StringTable.StringTable.GetString2(302870)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(302870)];
                dr.Cells[StringTable.StringTable.GetString2(182958)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(182958)];
                dr.Cells[StringTable.StringTable.GetString2(36484)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(36484)];
                dr.Cells[StringTable.StringTable.GetString2(302924)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(302924)];
                dr.Cells[StringTable.StringTable.GetString2(302974)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(302974)];
                dr.Cells[StringTable.StringTable.GetString2(301098)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(301098)];
                dr.Cells[StringTable.StringTable.GetString2(301178)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(301178)];
                dr.Cells[StringTable.StringTable.GetString2(303094)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(303094)];
                dr.Cells[StringTable.StringTable.GetString2(303174)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(303174)];
                dr.Cells[StringTable.StringTable.GetString2(303254)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(303254)];
                dr.Cells[StringTable.StringTable.GetString2(33522)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(145942)];
                dr.Cells[StringTable.StringTable.GetString2(659780)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(659780)];
                dr.Cells[StringTable.StringTable.GetString2(169074)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(1196944)];
                // The literal DrAmt and CrAmt cells get the raw DRAMT and CRAMT values,
                // unconverted.
                dr.Cells["DrAmt"].Value = dtJnlz.Rows[intCnt]["DRAMT"];
                dr.Cells["CrAmt"].Value = dtJnlz.Rows[intCnt]["CRAMT"];
                dr.Cells[StringTable.StringTable.GetString2(284340)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(12624)];

                // With showNotes set, the notes cell prefers column 284940 and falls back to
                // column 12672 when NoText reports it empty; without showNotes it takes column
                // 12672 directly.
                if (showNotes)
                {
                    dr.Cells[StringTable.StringTable.GetString2(625372)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(284940)];
                    if (Dalratra.Classes.Functions.NoText(dr.Cells[StringTable.StringTable.GetString2(625372)].Value))
                        dr.Cells[StringTable.StringTable.GetString2(625372)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(12672)];
                }
                else dr.Cells[StringTable.StringTable.GetString2(625372)].Value = dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(12672)];

                // The 31012 cell holds the row amount divided by another column, for example DrAmt
                // 500 over 250 gives 2. A positive debit uses the debit pair; otherwise the credit
                // pair is used.
                if (Dalratra.Classes.Functions.CNumber(dtJnlz.Rows[intCnt]["DrAmt"]) > 0)
                    dr.Cells[StringTable.StringTable.GetString2(31012)].Value = Dalratra.Classes.Functions.CNumber(dtJnlz.Rows[intCnt]["DrAmt"]) / Dalratra.Classes.Functions.CNumber(dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(12492)]);
                else
                {
                    dr.Cells[StringTable.StringTable.GetString2(31012)].Value = Dalratra.Classes.Functions.CNumber(dtJnlz.Rows[intCnt]["CrAmt"]) / Dalratra.Classes.Functions.CNumber(dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(12530)]);
                    // Every row that takes the credit branch is drawn in red, including a row
                    // whose debit and credit are both zero.
                    dr.ForeColor = System.Drawing.Color.Red;
                }

                // The 169074 cell was already filled from column 1196944; only when the row's own
                // 169074 column is empty is it replaced by columns 302520 and 302600 joined with
                // the 11890 string between them.
                if (Dalratra.Classes.Functions.NoText(dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(169074)]))
                    dr.Cells[StringTable.StringTable.GetString2(169074)].Value = string.Concat(dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(302520)].ToString(), StringTable.StringTable.GetString2(11890), dtJnlz.Rows[intCnt][StringTable.StringTable.GetString2(302600)].ToString());
            }
        }
    }
}
