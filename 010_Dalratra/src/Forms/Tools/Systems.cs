// Systems.GeneralImageCode: the form-image key of the program's general picture (FrmOptions saves and reads it).
// The code does not show its value; the constant holds its own name.
namespace Dalratra.Forms.Tools
{
    public static class Systems
    {
        public const string GeneralImageCode = "GeneralImageCode";
    }
}
