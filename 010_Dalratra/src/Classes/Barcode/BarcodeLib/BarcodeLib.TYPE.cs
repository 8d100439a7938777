// The symbologies that Functions.BarcodeType maps the stored barcode numbers to; None for an unknown number.
namespace Dalratra.Classes.Barcode.BarcodeLib
{
    public enum TYPE
    {
        None,
        UPCA,
        UPCE,
        UPC_SUPPLEMENTAL_2DIGIT,
        UPC_SUPPLEMENTAL_5DIGIT,
        EAN13,
        JAN13,
        ITF14,
        Codabar,
        PostNet,
        BOOKLAND,
        CODE11,
        CODE39,
        CODE39Extended,
        CODE93,
        LOGMARS,
        MSI_Mod10,
        Interleaved2of5,
        Standard2of5,
        CODE128,
        CODE128A,
        CODE128B,
        CODE128C,
        TELEPEN,
        QR_L,
        QR_M,
        QR_H,
        QR_Q
    }
}
