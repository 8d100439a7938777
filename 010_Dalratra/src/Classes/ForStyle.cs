/*
 * Exposes a fixed set of localized message strings; each property looks up its text by key from
 * the resource manager on every access and caches nothing.
 */
namespace Dalratra.Classes
{
    public static class ForStyle
    {
        internal static string IDS_ArgumentException
        {
            get
            {
                // The lookup uses Resources.Culture, so changing that culture changes the returned
                // text. GetString returns null for a key the resources lack.
                return Dalratra.Properties.Resources.ResourceManager.GetString("IDS_ArgumentException", Dalratra.Properties.Resources.Culture);
            }
        }

        internal static string IDS_InvalidBoundArgument
        {
            get
            {
                return Dalratra.Properties.Resources.ResourceManager.GetString("IDS_InvalidBoundArgument", Dalratra.Properties.Resources.Culture);
            }
        }

        internal static string IDS_InvalidLowBoundArgument
        {
            get
            {
                return Dalratra.Properties.Resources.ResourceManager.GetString("IDS_InvalidLowBoundArgument", Dalratra.Properties.Resources.Culture);
            }
        }

        internal static string IDS_InvalidOperationExceptionInteger
        {
            get
            {
                // Each key string repeats its property name, so a rename must update both.
                return Dalratra.Properties.Resources.ResourceManager.GetString("IDS_InvalidOperationExceptionInteger", Dalratra.Properties.Resources.Culture);
            }
        }
    }
}
