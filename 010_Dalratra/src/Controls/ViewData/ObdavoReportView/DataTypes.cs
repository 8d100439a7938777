/*
 * Holds report value types: ReportReturnValue pairs incoming and outgoing amounts with a label,
 * and GroupValue is a tree node that reports totals through GetTotals. A node with children takes
 * its totals from the child collection's GetTotal, while a leaf uses its own values. GroupText
 * falls back to child text when the node's own text is empty.
 */
using Dalratra.Classes;

namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public struct ReportReturnValue
    {
        public double ValueIn, ValueOut;
        public double Balance
        {
            // Computed on every read, so 100 in and 30 out gives 70.
            get { return ValueIn - ValueOut; }
        }
        public string Text;

        public ReportReturnValue(double Vi, double Vo)
        {
            this.ValueIn = Vi;
            this.ValueOut = Vo;
            // Text starts as an empty string rather than null.
            this.Text = "";
        }
        public ReportReturnValue(double Vi, double Vo, string Txt)
        {
            this.ValueIn = Vi;
            this.ValueOut = Vo;
            this.Text = Txt;
        }
    }
    public struct GroupValue
    {
        public int Level, RowIndex;
        public string Text;
        public double ValueIn, ValueOut;
        public GroupValueCollection Childs;

        public string GroupText
        {
            get
            {
                if (Functions.NoText(Text))
                {
                    if (Childs != null)
                    {
                        foreach (GroupValue IT in Childs)
                        {
                            // Recurses depth-first, so the first child with non-empty text,
                            // whether its own or a descendant's, becomes this node's Text.
                            Text = IT.GroupText; if (!Functions.NoText(Text)) break;
                        }
                    }
                }
                return Text;
            }
        }
        public GroupValue(int Lvl, int _rwIndex, string Tx, double V1, double V2)
        {
            Level = Lvl;
            Text = Tx;
            ValueIn = V1;
            ValueOut = V2;
            RowIndex = _rwIndex;
            Childs = null;
        }
        public ReportReturnValue GetTotals()
        {
            double T1 = 0, T2 = 0;
            // When children exist, this node's own ValueIn and ValueOut are ignored.
            if (Childs != null)
            {
                ReportReturnValue RV = Childs.GetTotal();
                T1 += RV.ValueIn;
                T2 += RV.ValueOut;
            }
            else
            {
                T1 = this.ValueIn;
                T2 = this.ValueOut;
            }
            return new ReportReturnValue(T1, T2, GroupText);
        }
    }
}
