// The keys of the calculator; each name ends in its number.
namespace Dalratra.Controls.XtraControls.XtrCalculator
{
    public enum CalcKey
    {
        Clear16 = 16,
        Divide14 = 14,
        Multiply13 = 13,
        Subtract12 = 12,
        Num7 = 7,
        Num8 = 8,
        Num9 = 9,
        Num4 = 4,
        Num5 = 5,
        Num6 = 6,
        Num1 = 1,
        Num2 = 2,
        Num3 = 3,
        Num0 = 0,
        Decimal10 = 10,
        Add11 = 11,
        Equals15 = 15,
    }
}
