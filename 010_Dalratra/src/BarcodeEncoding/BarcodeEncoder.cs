/*
 * Checks the stored input against a pattern and a numeric-only test, then passes it to a symbology
 * encoder whose output GetRawData returns.
 */
namespace BarcodeEncoding {
internal class BarcodeEncoder : BarcodeCore.EncoderBase, IDocumentSource {
    public BarcodeEncoder(string data) {
        RawData = data;
    }

    private string Encode() {
        if (!PatternMatcher.IsMatch(RawData, EncodedStrings.Get(661546), PatternMatcher.IsMatchOperation)) Error(EncodedStrings.Get(4305988));
        if (!Dalratra.Classes.Barcode.BarcodeLib.Barcode.IsNumericOnly(RawData)) Error(EncodedStrings.Get(4306100));

        BarcodeSymbologies.CoreEncoder encoder = new BarcodeSymbologies.CoreEncoder(RawData);
        return encoder.GetRawData();
    }

    /// <summary>
    /// Nothing is cached, so each call repeats validation and encoding on RawData.
    /// </summary>
    public string GetRawData() {
        return Encode();
    }
}

}
