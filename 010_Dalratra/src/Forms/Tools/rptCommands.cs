// rptCommands: the general-property and registry keys FrmOptions saves its settings under (Forms/Tools/FrmOptions.SettingsSaving.cs).
// The code does not show their values; each constant holds its own name.
namespace Dalratra.Forms.Tools
{
    public static class rptCommands
    {
        public const string BarcodeDailyNumber = "BarcodeDailyNumber";
        public const string BarcodeNumerToquntity = "BarcodeNumerToquntity";
        public const string ClearNewCardAfterFingerPrint = "ClearNewCardAfterFingerPrint";
        public const string CopyCompanyWithCustomer = "CopyCompanyWithCustomer";
        public const string GeneralBarcodeBarcodeHeader = "GeneralBarcodeBarcodeHeader";
        public const string GeneralBarcodeBarcodeNumber = "GeneralBarcodeBarcodeNumber";
        public const string ReEditInvoiceUpToThePrintIt = "ReEditInvoiceUpToThePrintIt";
        public const string UserInformationdBasePassword = "UserInformationdBasePassword";
        public const string UserInformationdBaseURL = "UserInformationdBaseURL";
        public const string dBasePassword = "dBasePassword";
        public const string dBaseURL = "dBaseURL";
        public const string defaultNumberConvert = "defaultNumberConvert";
    }
}
