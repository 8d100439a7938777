// TestForm's QR button turns the script's text into a QR
// code picture (`StateHolder15.Encode(text, ErrorCorrection.H, true, StateHolder15.EncodeOperation)`).

internal static class StateHolder15
{
    // The text as a QR code at the given error correction, drawn 4 pixels a module with a 4-module quiet zone.
    public static readonly CallSlot<System.Drawing.Image> EncodeOperation = CallSlot<System.Drawing.Image>.Of("QREncoder.Encode", a =>
    {
        QRCodeEncoderDecoderLibrary.QREncoder encoder = new QRCodeEncoderDecoderLibrary.QREncoder();
        encoder.Encode((QRCodeEncoderDecoderLibrary.ErrorCorrection)a[1], System.Convert.ToString(a[0]));
        return encoder.CreateQRCodeBitmap(4, 4);
    });
    public static R Encode<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
