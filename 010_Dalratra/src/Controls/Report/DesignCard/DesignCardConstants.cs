// Dalratra.Controls.Report.DesignCard.Constants, read by nUnderControl to name the boxes it adds:
// the first is Term(TEXT) + BOX_1, later ones Term(TEXT) + the next number (its NextBoxName starts at 1), so BOX_1 is "1";
// TEXT, whose term the code does not show, holds its own name.
namespace Dalratra.Controls.Report.DesignCard
{
    public static class Constants
    {
        public const string TEXT = "TEXT";
        public const string BOX_1 = "1";
    }
}
