/*
 * Moves images between files, byte arrays and Image objects: ReadImage loads a file's bytes,
 * BufferToImage decodes them back, and IsValidImage tests whether a buffer decodes.
 */
using System;
using System.IO;
using System.Drawing;
using Dalratra.Classes;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DBImage
    {
        public static byte[] ReadImage(string fileName) 
        {            
            FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] ImageData = new byte[fs.Length];
            // Uses a single Read call; if it returns fewer bytes than the file length, the method
            // returns null rather than partial data.
            int BytesRead = fs.Read(ImageData, 0, ImageData.Length);
            if (BytesRead == fs.Length) {
                fs.Close();
                return ImageData;
            }
            fs.Close();
            return null;
        }

        public static Image BufferToImage(byte[] buffer)
        {
            // A null or empty buffer returns null without showing an error.
            if (buffer == null || buffer.Length == 0) return null;
            MemoryStream ms = null;
            try {
                ms = new MemoryStream(buffer);
                // Restituisce l'immagine dal buffer
                Image img = Image.FromStream(ms);
                ms.Close();
                ms = null;
                return img;
            }
            catch(Exception e) {
                // Decoding failures are reported to the user and turned into a null result.
                ProgramMessages.ShowError(e.ToString());
                if (ms != null) ms.Close();
                return null;
            }
        }

        /// <summary>
        /// Decodes the buffer only to check it; the image is discarded. A null buffer makes the
        /// MemoryStream constructor throw, which is caught, so it also shows an error and returns
        /// false.
        /// </summary>
        public static bool IsValidImage(byte[] buffer) 
        {
            try 
            {
                MemoryStream ms = new MemoryStream(buffer);
                System.Drawing.Image.FromStream(ms);
                ms.Close();
                return true;
            }
            catch (Exception e)
            {
                ProgramMessages.ShowError(e.ToString());
                return false;
            }
        }
    }
}
