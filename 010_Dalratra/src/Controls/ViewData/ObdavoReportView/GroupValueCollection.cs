/*
 * Holds a tree of group rows whose entries may carry nested children, and supports a depth-first
 * row lookup and summed in and out totals.
 */
namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    using System.Collections.Generic;

    public class GroupValueCollection : List<GroupValue>
    {
        public GroupValue? FindRow(int Rw)
        {
            return this.FindRow(Rw, this);
        }

        /// <summary>
        /// Searches depth-first in list order, checking each entry before its children, so the
        /// first match wins; returns null when nothing matches.
        /// </summary>
        public GroupValue? FindRow(int Rw, GroupValueCollection Chlds)
        {
            GroupValue? nullable;
            foreach (GroupValue match in Chlds)
            {
                if (match.RowIndex == Rw)
                {
                    return new GroupValue?(match);
                }
                if (match.Childs != null)
                {
                    nullable = this.FindRow(Rw, match.Childs);
                    if (nullable.HasValue)
                    {
                        return nullable;
                    }
                }
            }
            nullable = null;
            return nullable;
        }

        /// <summary>
        /// Sums ValueIn and ValueOut from each top-level entry's totals; an empty collection yields
        /// zero for both.
        /// </summary>
        public ReportReturnValue GetTotal()
        {
            double num = 0.0;
            double num2 = 0.0;
            foreach (GroupValue value2 in this)
            {
                ReportReturnValue totals = value2.GetTotals();
                num += totals.ValueIn;
                num2 += totals.ValueOut;
            }
            ReportReturnValue value3 = new ReportReturnValue(num, num2);
            return value3;
        }
    }
}
