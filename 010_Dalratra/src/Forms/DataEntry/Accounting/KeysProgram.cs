namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class KeysProgram
    {
        public const string XtraKeyImagesAnyway = "XtraKeyImagesAnyway";
    }
}
