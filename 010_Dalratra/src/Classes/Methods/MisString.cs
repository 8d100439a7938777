// MisString: the marker SmXDeviceInfo.GetRegard stops at in the dongle's licence page. The code
// shows no value, so it holds its own name.
namespace Dalratra.Classes.Methods
{
    public static class MisString
    {
        public const string aFondOld = "aFondOld";
    }
}
