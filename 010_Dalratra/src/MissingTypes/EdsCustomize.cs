// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class EdsCustomize
    {
        public const string comp_setting_prop_field = "comp_setting_prop_field";
        public const string agents_dt = "agents_dt";
        public const string agents_fingers_dt = "agents_fingers_dt";
        public const string MainFieldAgents = "MainFieldAgents";
    }
}
