// POS compares a discount, rounded to the given digits, with its limit.
using System;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class InMath
    {
        public static double DoubleCheck(double value, int digits) { return Math.Round(value, digits, MidpointRounding.AwayFromZero); }
    }
}
