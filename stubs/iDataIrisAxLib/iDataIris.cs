// Stand-in for the iData iris recognition SDK (iDataIrisAxLib) and the helpers of its sample (ForIris). The
// recognition engine is not on this machine: no iris code is ever made and nothing matches. The helpers that
// only handle images (raw 8-bit frame to bitmap, two eyes side by side) and the template holder work for real.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace iDataIrisAxLib
{
    /// <summary>What the engine learnt about an eye image.</summary>
    public struct ImageInfo
    {
        public int Quality;
        public int Width;
        public int Height;
    }

    public interface IiDataIris
    {
        int CreateLongIrisCode(int mode, byte[] image, int width, int height, out object irisCode, out ImageInfo imageInfo);
        int MatchByLongIrisCode(int mode, byte[] irisCode1, byte[] irisCode2, int count, float threshold, ref int score, out float maxNFIQScore);
    }

    public class iDataIrisClass : IiDataIris
    {
        /// <summary>The SDK's "engine not available" error code.</summary>
        public const int ERR_NO_ENGINE = -1;

        public int CreateLongIrisCode(int mode, byte[] image, int width, int height, out object irisCode, out ImageInfo imageInfo)
        {
            irisCode = null;
            imageInfo = new ImageInfo { Width = width, Height = height };
            return ERR_NO_ENGINE;
        }

        /// <summary>0 when the two codes match: never, without the engine.</summary>
        public int MatchByLongIrisCode(int mode, byte[] irisCode1, byte[] irisCode2, int count, float threshold, ref int score, out float maxNFIQScore)
        {
            score = 0;
            maxNFIQScore = 0;
            return ERR_NO_ENGINE;
        }
    }
}

namespace ForIris
{
    /// <summary>The stored codes of a person's left and right eyes, with the record's name.</summary>
    public class IrisTemp
    {
        public IrisTemp(byte[] il, byte[] ir, string name) { IL = il; IR = ir; Name = name; }
        public byte[] IL { get; set; }
        public byte[] IR { get; set; }
        public string Name { get; set; }
    }

    public static class IrisImageConvert
    {
        /// <summary>A grey bitmap from a raw frame of one byte a pixel, row by row.</summary>
        public static Image Raw8BitByteArrayToImage(byte[] raw, int width, int height)
        {
            Bitmap b = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData d = b.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[d.Stride];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int i = y * width + x;
                    byte v = raw != null && i < raw.Length ? raw[i] : (byte)0;
                    row[x * 3] = row[x * 3 + 1] = row[x * 3 + 2] = v;
                }
                Marshal.Copy(row, 0, d.Scan0 + y * d.Stride, d.Stride);
            }
            b.UnlockBits(d);
            return b;
        }
    }

    public static class ToolsForIris
    {
        /// <summary>The two images side by side (first on the left), as tall as the taller one.</summary>
        public static Image MergeTwoImages(Image left, Image right)
        {
            Bitmap b = new Bitmap(left.Width + right.Width, System.Math.Max(left.Height, right.Height));
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.Black);
                g.DrawImage(left, 0, 0, left.Width, left.Height);
                g.DrawImage(right, left.Width, 0, right.Width, right.Height);
            }
            return b;
        }
    }
}
