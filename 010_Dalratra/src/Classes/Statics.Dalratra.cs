// Statics.Dalratra(text): a hidden-string host (FromDalratraAbout's caption is given to it coded). Like Statics.CryEncKey3Times
// (README, "010 Dalratra") it decodes nothing and hands its text back.
namespace Dalratra.Classes
{
    public static partial class Statics
    {
        public static string Dalratra(string coded) { return coded; }
    }
}
