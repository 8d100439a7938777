// Stand-in for the gma global keyboard and mouse hook (gma.System.Windows.UserActivityHook). 010 only keeps a
// field of this type; the stand-in installs no system-wide hook.
namespace gma.System.Windows
{
    public class UserActivityHook
    {
    }
}
