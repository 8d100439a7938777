// A report measure as a number of the given decimal places.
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
