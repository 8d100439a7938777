// The group views that DatabaseValues asks GroupOperations.GetViewName(int) for; each name carries the view's number.
namespace Dalratra.Classes
{
    public static class GroupViews
    {
        public const int VF11 = 11;
        public const int VF132 = 132;
        public const int VF174 = 174;
        public const int VF206 = 206;
        public const int VF228 = 228;
        public const int VF239 = 239;
        public const int VF246 = 246;
        public const int VF258 = 258;
        public const int VF30 = 30;
    }
}
