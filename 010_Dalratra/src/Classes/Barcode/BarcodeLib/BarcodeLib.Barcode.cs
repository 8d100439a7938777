// The barcode library's Barcode (Classes/Barcode/BarcodeLib holds its AlignmentPositions and SaveTypes, TYPE is in
// BarcodeLib.TYPE.cs): Barcode.DoEncode, called by HTMLPrintTools, JsDesignPrint, CardPrenter.DrawCell and mdlDataControls to draw a
// card's or page's barcode. The drawing is done by the ZXing.Net package (NuGet); a kind it has no writer for gives no picture.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace Dalratra.Classes.Barcode.BarcodeLib
{
    public class Barcode
    {
        /// <summary>The text as a barcode picture of the default size (300 x 150), with the text under it when includeLabel.</summary>
        public static Image DoEncode(TYPE iType, string StringToEncode, bool includeLabel)
        {
            return DoEncode(iType, StringToEncode, includeLabel, 300, 150);
        }

        /// <summary>The text as a barcode picture of the given size; null for None and the kinds no writer draws.</summary>
        public static Image DoEncode(TYPE iType, string StringToEncode, bool includeLabel, int Width, int Height)
        {
            EncodingOptions Options = new EncodingOptions();
            BarcodeFormat Format;
            switch (iType)
            {
                case TYPE.UPCA: Format = BarcodeFormat.UPC_A; break;
                case TYPE.UPCE: Format = BarcodeFormat.UPC_E; break;
                case TYPE.EAN13: case TYPE.JAN13: case TYPE.BOOKLAND: Format = BarcodeFormat.EAN_13; break;
                case TYPE.ITF14: case TYPE.Interleaved2of5: Format = BarcodeFormat.ITF; break;
                case TYPE.Codabar: Format = BarcodeFormat.CODABAR; break;
                case TYPE.CODE39: case TYPE.CODE39Extended: case TYPE.LOGMARS: Format = BarcodeFormat.CODE_39; break;
                case TYPE.CODE93: Format = BarcodeFormat.CODE_93; break;
                case TYPE.MSI_Mod10: Format = BarcodeFormat.MSI; break;
                case TYPE.CODE128: case TYPE.CODE128A: case TYPE.CODE128B: case TYPE.CODE128C: Format = BarcodeFormat.CODE_128; break;
                case TYPE.QR_L: case TYPE.QR_M: case TYPE.QR_Q: case TYPE.QR_H:
                    Format = BarcodeFormat.QR_CODE;
                    Options = new QrCodeEncodingOptions
                    {
                        ErrorCorrection = iType == TYPE.QR_L ? ErrorCorrectionLevel.L : iType == TYPE.QR_M ? ErrorCorrectionLevel.M
                            : iType == TYPE.QR_Q ? ErrorCorrectionLevel.Q : ErrorCorrectionLevel.H
                    };
                    break;
                default: return null;
            }
            Options.Width = Width;
            Options.Height = Height;
            Options.PureBarcode = !includeLabel;
            BarcodeWriter Writer = new BarcodeWriter { Format = Format, Options = Options };
            return Writer.Write(StringToEncode ?? "");
        }
    }
}
