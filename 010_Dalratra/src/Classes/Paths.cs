// The program's paths, of which DevicesControler reads ImagesPath, the file a fingerprint reader's picture is saved in and
// read back from (a web address is turned into a share path).
namespace Dalratra.Classes
{
    public static class Paths
    {
        // Not shown by the code: holds its own name.
        public const string ImagesPath = "ImagesPath";
    }
}
