/*
 * Holds a shared, writable quick-launch link string that starts empty.
 */
namespace Help.Classes
{
    public static class Statcics
    {
        public static string QuickLaunchLink = "";
    }
}
