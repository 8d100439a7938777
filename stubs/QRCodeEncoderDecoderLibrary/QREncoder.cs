// Stand-in for QRCodeEncoderDecoderLibrary: encodes text as a QR code (the modules come from the QRCoder
// package) and draws it as a black-on-white bitmap.
using System.Drawing;
using QRCoder;

namespace QRCodeEncoderDecoderLibrary
{
    /// <summary>How much of the symbol may be damaged and still read: L 7%, M 15%, Q 25%, H 30%.</summary>
    public enum ErrorCorrection { L, M, Q, H }

    public class QREncoder
    {
        public ErrorCorrection ErrorCorrection { get; set; } = ErrorCorrection.M;
        /// <summary>The dark (true) and light modules of the last encoded symbol, quiet zone excluded.</summary>
        public bool[,] QRCodeMatrix { get; private set; }

        public bool[,] Encode(ErrorCorrection errorCorrection, string text)
        {
            ErrorCorrection = errorCorrection;
            using (QRCodeGenerator g = new QRCodeGenerator())
            using (QRCodeData d = g.CreateQrCode(text ?? "", (QRCodeGenerator.ECCLevel)(int)errorCorrection, true))
            {
                const int quiet = 4;
                int n = d.ModuleMatrix.Count - 2 * quiet;
                bool[,] m = new bool[n, n];
                for (int r = 0; r < n; r++)
                    for (int c = 0; c < n; c++) m[r, c] = d.ModuleMatrix[r + quiet][c + quiet];
                QRCodeMatrix = m;
                return m;
            }
        }

        /// <summary>The last symbol as a bitmap: moduleSize pixels a module, quietZone modules of white around.</summary>
        public Bitmap CreateQRCodeBitmap(int moduleSize, int quietZone)
        {
            bool[,] m = QRCodeMatrix ?? new bool[0, 0];
            int n = m.GetLength(0), side = (n + 2 * quietZone) * moduleSize;
            Bitmap b = new Bitmap(side, side);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                for (int r = 0; r < n; r++)
                    for (int c = 0; c < n; c++)
                        if (m[r, c]) g.FillRectangle(Brushes.Black, (c + quietZone) * moduleSize, (r + quietZone) * moduleSize, moduleSize, moduleSize);
            }
            return b;
        }
    }
}
