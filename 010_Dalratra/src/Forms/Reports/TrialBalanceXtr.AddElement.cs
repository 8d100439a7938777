/*
 * Creates one report grid row from a data row, two pairs of totals and an optional totals row, and
 * returns it. The row is inserted at a given position or appended, then colored, keyed and
 * leveled. Its cells are filled from the data row and the totals. The first row of historyView
 * whose filter matches catName supplies a divisor and one cell. Debit and credit style cells come
 * from splitting each pair of totals into one-sided differences.
 */
using System;
using System.Data;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : FinalReport
    {
        private iGRow AddElement(string cat,
            DataRow drSub,
            double subtot, double subtot2,
            string catName, int level, int colIndex, DataRow drTot, double drTotBS, double drTotBS2)
        {
            iGRow row;

            // Any colIndex of 0 or more inserts at that position. Values of -1 or lower append at
            // the end.
            if (colIndex > -1)
                row = ReportGrid.Details.Rows.Insert(colIndex);
            else
                row = ReportGrid.Details.Rows.Add();

            // Blue wins whenever the drSub count field is positive. Otherwise subtot 50 against
            // subtot2 30 gives red, and equal totals give black.
            row.ForeColor
                = Convert.ToInt32(drSub[Strings.GetString2(803824)]) > 0
                    ? Color.Blue
                    : subtot > subtot2
                        ? Color.Red
                        : Color.Black;

            row.Key = cat;
            row.Level = level;

            // The same positive field makes the row an expandable tree node, shown already
            // expanded.
            if (Convert.ToInt32(drSub[Strings.GetString2(803824)]) > 0)
            {
                row.TreeButton = iGTreeButtonState.Visible;
                row.Expanded = true;
            }

            // The filter stays set to this catName after the call returns. Rows[0] throws
            // IndexOutOfRangeException when no history row matches.
            historyView.RowFilter = string.Concat(Strings.GetString2(186942), catName, Strings.GetString2(1378));
            DataRow drHistory = historyView.ToTable().Rows[0];

            row.Cells[Strings.GetString2(12554)].Value = drSub[Strings.GetString2(12554)];
            row.Cells[Strings.GetString2(12572)].Value = drSub[Strings.GetString2(49420)];
            row.Cells[Strings.GetString2(12598)].Value = drSub[Strings.GetString2(12598)];

            row.Cells[Strings.GetString2(12478)].Value = subtot2;
            row.Cells[Strings.GetString2(12514)].Value = subtot;
            row.Cells[Strings.GetString2(12492)].Value = drTotBS2;
            row.Cells[Strings.GetString2(12530)].Value = drTotBS;

            // The totals-row cells are filled only when the Functions.NoText check on drTot is
            // false.
            if (!Functions.NoText(drTot))
            {
                row.Cells[Strings.GetString2(189714)].Value = drTot[Strings.GetString2(12650)];
                // When drTot belongs to this catName, two of its fields are summed. Otherwise two
                // other fields are summed and divided by the history field, so 100 + 50 over 3
                // gives 50. A zero divisor yields Infinity or NaN, not an exception.
                row.Cells[Strings.GetString2(189748)].Value
                    = drTot[Strings.GetString2(11784)].ToString().Equals(catName)
                        ? Convert.ToDouble(drTot[Strings.GetString2(12492)]) + Convert.ToDouble(drTot[Strings.GetString2(12530)])
                        : (Convert.ToDouble(drTot[Strings.GetString2(12478)]) + Convert.ToDouble(drTot[Strings.GetString2(12514)])) /
                          Convert.ToDouble(drHistory[Strings.GetString2(31012)]);
            }

            // Each pair is split so that at most one of its two cells is nonzero. With subtot2 80
            // and subtot 30 these cells get 50 and 0, and equal totals give 0 in both.
            row.Cells[Strings.GetString2(899734)].Value = subtot2 > subtot ? subtot2 - subtot : 0d;
            row.Cells[Strings.GetString2(899792)].Value = subtot > subtot2 ? subtot - subtot2 : 0d;
            row.Cells[Strings.GetString2(1256764)].Value = drTotBS2 > drTotBS ? drTotBS2 - drTotBS : 0d;
            row.Cells[Strings.GetString2(1256840)].Value = drTotBS > drTotBS2 ? drTotBS - drTotBS2 : 0d;

            // This signed difference keeps its sign and uses the BS pair only in hierarchical
            // mode.
            if (IsHierarchical)
                row.Cells[Strings.GetString2(33276)].Value = drTotBS2 - drTotBS;
            else
                row.Cells[Strings.GetString2(33276)].Value = subtot2 - subtot;

            row.Cells[Strings.GetString2(30860)].Value = drHistory[Strings.GetString2(12672)];
            // When the totals are equal, the positive text is chosen.
            row.Cells[Strings.GetString2(899854)].Value = subtot > subtot2 ? NegativeBalanceText : PositiveBalanceText;

            row.Cells[Strings.GetString2(19232)].Value = drSub[Strings.GetString2(19232)];
            row.Cells[Strings.GetString2(180420)].Value = drSub[Strings.GetString2(762468)];
            row.Cells[Strings.GetString2(30210)].Value = drSub[Strings.GetString2(493806)];
            row.Cells[Strings.GetString2(36596)].Value = drSub[Strings.GetString2(493838)];
            row.Cells[Strings.GetString2(36484)].Value = drSub[Strings.GetString2(493864)];
            row.Cells[Strings.GetString2(11760)].Value = drSub[Strings.GetString2(301098)];
            row.Cells[Strings.GetString2(30010)].Value = drSub[Strings.GetString2(301178)];
            row.Cells[Strings.GetString2(30060)].Value = drSub[Strings.GetString2(303094)];
            row.Cells[Strings.GetString2(30110)].Value = drSub[Strings.GetString2(303174)];
            row.Cells[Strings.GetString2(30160)].Value = drSub[Strings.GetString2(303254)];

            return row;
        }
    }
}
