/*
 * Image, folder and zip helpers. The ConvertImage overloads form a chain: bytes decode to an
 * Image, which is resized to fit the requested box with its aspect ratio kept and saved in the
 * given format to a MemoryStream. The object overload then turns that stream into a "0x"-prefixed
 * hex string. The other members copy a directory tree and create or extract zip files with the
 * Ionic.Zip library.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TransactionsController.Classes;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace TransactionsController.Classes
{
    public static class ZipTools
    {
        /// <summary>
        /// Returns null for inputs that are neither byte arrays nor Images. If the inner conversion
        /// returns null, ImageStreamToString catches the resulting exception and returns "".
        /// </summary>
        public static string ConvertImage(Object Img, System.Drawing.Imaging.ImageFormat Frmt,
            int Wth, int Hgt)
        {
            if (Img is Byte[])
                return ImageStreamToString(ConvertImage((Byte[])Img, Frmt, Wth, Hgt));
            if (Img is System.Drawing.Image)
                return ImageStreamToString(ConvertImage((System.Drawing.Image)Img, Frmt, Wth, Hgt));
            return null;
        }
        /// <summary>
        /// Bytes that do not decode as an image give null rather than an exception. The stream
        /// stays open because Image.FromStream needs it for the image's lifetime.
        /// </summary>
        public static MemoryStream ConvertImage(Byte[] Img, System.Drawing.Imaging.ImageFormat Frmt,
            int Wth , int Hgt)
        {
            MemoryStream Strm = new MemoryStream(Img);
            try
            {
                return ConvertImage(System.Drawing.Image.FromStream(Strm) , Frmt , Wth , Hgt);
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Returns null when the file is missing or cannot be loaded as an image. Image.FromFile
        /// keeps the file locked while the image exists.
        /// </summary>
        public static System.Drawing.Image GetImageFromLoc(string Lc)
        {
            try
            {
                if (System.IO.File.Exists(Lc))
                {
                    System.Drawing.Image Img = System.Drawing.Image.FromFile(Lc);
                    return Img;
                    
                }
            }
            catch 
            { }
            return null ;
        }
        
        public static System.Drawing.Image ConvertImageFile(System.Drawing.Image Img,
            int Wth, int Hgt)
        {
            if (Img == null )
                return null ;
            // A size below 1 means the source size on that axis; ResizeImage still fits within the
            // box.
            if (Wth < 1)
                Wth = Img.Width;
            if (Hgt < 1)
                Hgt = Img.Height;
            return ResizeImage(Img, new System.Drawing.Size(Wth, Hgt));
        }
        public static MemoryStream ConvertImage(System.Drawing.Image Img, System.Drawing.Imaging.ImageFormat Frmt,
            int Wth, int Hgt)
        {
            if (Img == null)
                return null ;
            // Example: 200x0 on a 400x300 image becomes a 200x300 box, and fitting gives 200x150.
            if (Wth < 1)
                Wth = Img.Width;
            if (Hgt < 1)
                Hgt = Img.Height;
            // After Save the stream sits at its end. ImageStreamToString uses ToArray, which
            // ignores the position.
            MemoryStream Stm = new MemoryStream();
            ResizeImage(Img, new System.Drawing.Size(Wth, Hgt)).Save(Stm, Frmt);
            return Stm;
        }
        /// <summary>
        /// Writes each byte as two uppercase hex digits after "0x", so bytes 255 and 10 give
        /// "0xFF0A", the form T-SQL uses for binary literals.
        /// </summary>
        public static string ImageStreamToString(MemoryStream stream)
        {
            try
            {
                byte[] bt = stream.ToArray();
                System.Text.StringBuilder constString = new System.Text.StringBuilder();
                for (int inLoo = 0; inLoo < bt.Length; inLoo++)
                {
                    constString.AppendFormat("{0:X2}", bt[inLoo]);
                }
                return "0x" + constString;
            }
            catch { }
            return "";
        }
        
        /// <summary>
        /// Scales by the smaller of the width and height ratios, so the result fits inside size
        /// with its aspect ratio kept. Example: 400x300 into 100x100 gives ratios 0.25 and 0.333;
        /// 0.25 is used, producing 100x75. Target sizes are truncated to whole pixels.
        /// </summary>
        public static System.Drawing.Image ResizeImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
            }
            else
            {
                nPercent = nPercentW;
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            System.Drawing.Imaging.ImageAttributes wrapMode = new System.Drawing.Imaging.ImageAttributes();
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return b;

        }
        //source from: http://msdn.microsoft.com/en-us/library/bb762914.aspx
        public static bool DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs , bool ovrt )
        {
            // Returns false only when the source folder is missing; copy failures surface as
            // exceptions. ovrt is CopyTo's overwrite flag, so with false an existing destination
            // file raises an IOException.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                return false;
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, ovrt);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                // Each subdirectory is copied recursively with the same flags into a same-named
                // folder under the destination.
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs ,ovrt );
                }
            }
            return true;
        }
        /// <summary>
        /// ExtractAll recreates the archive's folder structure under destination.
        /// </summary>
        public static void Extract(string zipFileLocation, string destination)
        {
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(zipFileLocation))
            {
                zip.ExtractAll(destination);
            }
        }
        public static void Compress(string Pth , string destination)
        {
            Compress(new List<string>() { Pth }, destination);
        }
        /// <summary>
        /// Files go in at the archive root, because the entry path is empty, and folders go under
        /// their own name. Items that are neither an existing file nor an existing folder are
        /// skipped. Save writes the archive to destination once all items are added.
        /// </summary>
        public static void Compress(List<string> items, string destination)
        {
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                foreach (string item in items)
                {
                    if (File.Exists(item))
                    {
                        zip.AddFile(item, "");
                    }
                    else if (Directory.Exists(item))
                    {
                        zip.AddDirectory(item ,new DirectoryInfo(item).Name );
                    }
                }
                zip.Save(destination);
            }
        }
    }
}
