// The language names that TransferPointsActions' designer gives its boxes' Language (a string on ObdavoTextBox and
// XtrDataNumeric), as Dalratra.Controls.Language.En; the value is its own name.
namespace Dalratra.Controls
{
    public static class Language
    {
        public const string En = "En";
    }
}
