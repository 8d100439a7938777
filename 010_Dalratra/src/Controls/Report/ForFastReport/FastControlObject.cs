// FastGeneralControl casts it straight to FastObjectType, so the kinds that FastObjectType also has share its
// numbers.
namespace Dalratra.Controls.Report.ForFastReport
{
    public enum FastControlObject
    {
        BarcodeObject = 17,
        TextObject = 12,
        Column = 11,
        TableCell = 16,
    }
}
