// The iris scanner's helpers. IrisTemp holds a stored record's right and left iris codes and its guide; IrisImageConvert turns
// the scanner's raw 8-bit frames into pictures; ToolsForIris puts the left and right eye side by side.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Dalratra.Classes.Devices
{
    public static class ForIris
    {
        public class IrisTemp
        {
            /// <summary>The record's first (right-eye) iris code.</summary>
            public byte[] IL;
            /// <summary>The record's second (left-eye) iris code.</summary>
            public byte[] IR;
            /// <summary>The record's guide.</summary>
            public string Name;

            public IrisTemp(byte[] il, byte[] ir, string name) { IL = il; IR = ir; Name = name; }
        }

        public static class IrisImageConvert
        {
            /// <summary>A grey picture of width x height from one byte per pixel, row by row.</summary>
            public static Image Raw8BitByteArrayToImage(byte[] data, int width, int height)
            {
                var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                if (data == null) return bmp;
                var bits = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                var row = new byte[bits.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int i = y * width + x;
                        byte v = i < data.Length ? data[i] : (byte)0;
                        row[x * 3] = row[x * 3 + 1] = row[x * 3 + 2] = v;
                    }
                    Marshal.Copy(row, 0, bits.Scan0 + y * bits.Stride, bits.Stride);
                }
                bmp.UnlockBits(bits);
                return bmp;
            }
        }

        public static class ToolsForIris
        {
            /// <summary>The two pictures side by side (a missing one leaves its half blank).</summary>
            public static Image MergeTwoImages(Image left, Image right)
            {
                int w1 = left == null ? 0 : left.Width, w2 = right == null ? 0 : right.Width;
                int h = System.Math.Max(left == null ? 0 : left.Height, right == null ? 0 : right.Height);
                var bmp = new Bitmap(System.Math.Max(1, w1 + w2), System.Math.Max(1, h));
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    if (left != null) g.DrawImage(left, 0, 0, w1, left.Height);
                    if (right != null) g.DrawImage(right, w1, 0, w2, right.Height);
                }
                return bmp;
            }
        }
    }
}
