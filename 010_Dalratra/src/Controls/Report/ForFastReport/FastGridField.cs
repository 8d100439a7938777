/*
 * Describes a grid column report control that starts with zero width, index -1 and no header
 * control assigned.
 */
using System;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class FastGridField : FastBlankControl
    {
        public double MainWidth;
        public int Index;
        public FastBlankControl Headers;

        public FastGridField()
            : base(FastObjectType.Column)
        {
            MainWidth = 0;
            Index = -1;
        }
    }
}
