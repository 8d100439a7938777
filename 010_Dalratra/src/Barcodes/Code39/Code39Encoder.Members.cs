// A member of Barcodes.Code39.Code39Encoder that its code uses and no piece declares: the report of a symbol that the code
// table lacks (Encode's comment: it is reported and the loop goes on, so it is recorded in the base's error list, GetTags,
// without throwing). The data the constructors set and Encode reads is the base's rawData (BarcodeBase.RawData gives it back).
using Dalratra.Errors;

namespace Barcodes.Code39
{
    internal partial class Code39Encoder : BarcodeBase
    {
        private void ReportError(string message)
        {
            errors.Add(message);
        }
    }
}
