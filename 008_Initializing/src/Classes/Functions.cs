using System.IO;

namespace Initializing
{
    internal static class Functions
    {
        public static bool NoText(object j)
        {
            return MyTools.NoText(j);
        }

        public static double Val(string InputText)
        {
            return MyTools.Val(InputText);
        }

        /// <summary>
        /// The part after the last \ or /, for example "Update_5_6.exe".
        /// </summary>
        public static string GetFileName(string Pth)
        {
            return Pth.Substring(Pth.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        public static void SaveTextFile(string Pth, string Txt)
        {
            File.WriteAllText(Pth, Txt);
        }

        public static string ReadTextFile(string Pth)
        {
            return File.ReadAllText(Pth);
        }
    }
}
