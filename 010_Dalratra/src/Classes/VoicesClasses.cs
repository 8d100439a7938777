// Functions.SaveXmlFile (Dalratra.Classes. Functions.cs.cs) makes the folder of the file it writes and shows the text when
// that fails.
using System;
using System.IO;

namespace Dalratra.Classes
{
    public static class VoicesClasses
    {
        /// <summary>Creates the folder (and its parents) when missing: true and no text, or false and the reason.</summary>
        public static StringAndBool Create(string PathName)
        {
            try
            {
                if (!Directory.Exists(PathName)) Directory.CreateDirectory(PathName);
                return new StringAndBool("", true);
            }
            catch (Exception ex)
            {
                return new StringAndBool(ex.Message, false);
            }
        }
    }
}
