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
