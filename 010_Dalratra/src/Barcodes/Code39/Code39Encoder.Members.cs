// Members of Barcodes.Code39.Code39Encoder that its code uses under obfuscated names and no piece declares: the data the
// constructors set and Encode reads (the base's rawData, which BarcodeBase.RawData gives back), and the report of a symbol
// that the code table lacks (Encode's comment: it is reported and the loop goes on, so it is recorded in the base's error
// list, GetTags, without throwing).
using Dalratra.Errors;

namespace Barcodes.Code39
{
    internal partial class Code39Encoder : BarcodeBase
    {
        private string sASlDxqnL5F
        {
            get { return rawData; }
            set { rawData = value; }
        }

        private void PdvlDwGfhTA(string message)
        {
            errors.Add(message);
        }
    }
}
