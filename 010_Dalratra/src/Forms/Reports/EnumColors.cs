// ProfitabilityOfBillsItems colours a row's text blue or red.
using System.Drawing;

namespace Dalratra.Forms.Reports
{
    public static class EnumColors
    {
        public static readonly Color Blue = Color.Blue;
        public static readonly Color Red = Color.Red;
    }
}
