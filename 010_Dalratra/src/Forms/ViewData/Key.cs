// Key.KeySeperator: the separator AgentsGuide writes between the parts of a permission key (Forms/ViewData/AgentsGuide.cs).
// The code does not show its value; the constant holds its own name.
namespace Dalratra.Forms.ViewData
{
    public static class Key
    {
        public const string KeySeperator = "KeySeperator";
    }
}
