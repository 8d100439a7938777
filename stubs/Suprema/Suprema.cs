// Stand-in for the Suprema fingerprint scanner SDK (namespace Suprema). This machine has no scanner: the
// manager finds none, and the template extractor, which needs the SDK's licence, reports that it has none.
// Turning a bitmap into the raw 8-bit image the extractor takes is done for real.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Suprema
{
    public enum UFE_STATUS { UFE_OK = 0, UFE_ERROR = -1, UFE_ERR_NO_LICENSE = -101, UFE_ERR_INVALID_PARAMETERS = -4 }

    public static class GeneralUF
    {
        /// <summary>Converts a bitmap into 8-bit grey levels, row by row.</summary>
        public static UFE_STATUS ConvertBitmapToRaw(Bitmap bitmap, out byte[] rawImage, out int width, out int height)
        {
            rawImage = null; width = 0; height = 0;
            if (bitmap == null) return UFE_STATUS.UFE_ERR_INVALID_PARAMETERS;
            width = bitmap.Width; height = bitmap.Height;
            rawImage = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    rawImage[y * width + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                }
            return UFE_STATUS.UFE_OK;
        }

        public static void GetErrorString(UFE_STATUS status, out string errorString)
        {
            switch (status)
            {
                case UFE_STATUS.UFE_OK: errorString = "OK"; break;
                case UFE_STATUS.UFE_ERR_NO_LICENSE: errorString = "No licence for the template extractor"; break;
                case UFE_STATUS.UFE_ERR_INVALID_PARAMETERS: errorString = "Invalid parameters"; break;
                default: errorString = "Error " + (int)status; break;
            }
        }
    }

    /// <summary>Makes fingerprint templates from raw images: without the SDK's licence it makes none.</summary>
    public class UFExtractor
    {
        public UFE_STATUS Extract(byte[] rawImage, int width, int height, int resolution, byte[] template, out int templateSize, out int enrollQuality)
        {
            templateSize = 0; enrollQuality = 0;
            return UFE_STATUS.UFE_ERR_NO_LICENSE;
        }
    }

    public class UFScannerCaptureEventArgs : EventArgs
    {
        public UFScannerCaptureEventArgs(Bitmap imageFrame) { ImageFrame = imageFrame; }
        public Bitmap ImageFrame { get; private set; }
    }

    public class UFScannerManagerScannerEventArgs : EventArgs
    {
        public UFScannerManagerScannerEventArgs(string scannerID, bool isInsert) { ScannerID = scannerID; IsInsert = isInsert; }
        public string ScannerID { get; private set; }
        public bool IsInsert { get; private set; }
    }

    /// <summary>One attached scanner (none is ever attached here).</summary>
    public class UFScanner
    {
        internal UFScanner() { }
    }

    /// <summary>Finds the attached scanners: there are none.</summary>
    public class UFScannerManager
    {
        public UFScannerManager(ISynchronizeInvoke synchronizingObject) { }
        public int ScannerCount { get { return 0; } }
    }
}
