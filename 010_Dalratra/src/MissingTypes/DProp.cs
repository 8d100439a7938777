// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms
{
    public static class DProp
    {
        public const string RowKey = "RowKey";
        public const string g_time = "g_time";
        public const string nRate = "nRate";
        public const string cv_delet = "cv_delet";
    }
}
