// The security level RestaurantPOS gives a record it saves (PrepareObjectsToSave sets CurrentSecurity to
// SecurityCodes.New, where FrmTouchPOS's same method sets 1).
namespace Dalratra.Classes
{
    public static class SecurityCodes
    {
        public const byte New = 1;
    }
}
