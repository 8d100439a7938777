// Missing class of 010 (declared nowhere in the tree), written from its caller yFastCategory (a report band's cells): a
// report measure as a number of the given decimal places.
using System;
namespace Dalratra.Controls.Report.ForFastReport
{
    public static class yNumber
    {
        public static double ConvToNumber(double Value, int Digits)
        {
            return Math.Round(Value, Digits);
        }
    }
}
