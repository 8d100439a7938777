// Missing member of 010's Functions (declared nowhere in the tree), written from its call sites: the HTML print tools hand
// HexBGR a colour already held as its BGR number (as stored in the print properties), which is written the way
// HexBGR(Color) writes the BGR number it computes.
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
