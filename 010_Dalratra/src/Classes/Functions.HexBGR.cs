// The HTML print tools hand HexBGR a colour already held as its BGR number (as stored in the print properties), which is
// written the way HexBGR(Color) writes the BGR number it computes.
namespace Dalratra.Classes
{
    public partial class Functions
    {
        public static string HexBGR(int Clr)
        {
            return string.Concat("&H", Clr, "&");
        }
    }
}
