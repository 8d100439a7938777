/*
 * Loose conversions and checks shared by the program. NoValue decides what counts as empty, and
 * IsNull returns the first argument that passes it; CInt builds on CString, which maps null to an
 * empty string. Val parses digits by hand, GetXmlFile loads XML from under
 * MyProperties.MyLocation, and IsPageExists probes a URL by downloading it.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Net;

using Help.SpForms;


namespace Help.Classes
{
    /// <summary> Basic Functions Class
    /// </summary>
    public static class Functions
    {
        /// <summary> return if string is numberic
        /// </summary>
        public static bool IsNumber(string Vl)
        {
            // Only ASCII digits pass, so "-5" or "1.5" give false; an empty string gives true, and
            // null throws on S.Length.
            string S = Vl;
            for (int i = 0; i < S.Length; i++)
            {
                switch (S[i])
                {
                    case '0':
                        break;
                    case '1':
                        break;
                    case '2':
                        break;
                    case '3':
                        break;
                    case '4':
                        break;
                    case '5':
                        break;
                    case '6':
                        break;
                    case '7':
                        break;
                    case '8':
                        break;
                    case '9':
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }

        /// <summary> Convert from any text to double
        /// </summary>
        /// <param name="InputText">Source text to convert</param>
        /// <returns></returns>
        internal static double Val(object InputText)
        {
            if (InputText == null)
            {
                return 0;
            }
            return Val(InputText.ToString());
        }

        /// <summary> Convert from any text to double
        /// </summary>
        /// <param name="InputText">Source text to convert</param>
        /// <returns></returns>
        internal static double Val(string InputText)
        {

            double V = 0;
            double I = 1;
            for (int i = 0; i < InputText.Length; i++)
            {
                bool Chk = true;
                byte Val = 0;
                string S = InputText.Substring(InputText.Length - 1 - i, 1);
                bool IsN = false;
                switch (S)
                {
                    case "1":
                        Val = 1;
                        IsN = true;
                        break;
                    case "2":
                        Val = 2;
                        IsN = true;
                        break;
                    case "3":
                        Val = 3;
                        IsN = true;
                        break;
                    case "4":
                        Val = 4;
                        IsN = true;
                        break;
                    case "5":
                        Val = 5;
                        IsN = true;
                        break;
                    case "6":
                        Val = 6;
                        IsN = true;
                        break;
                    case "7":
                        Val = 7;
                        IsN = true;
                        break;
                    case "8":
                        Val = 8;
                        IsN = true;
                        break;
                    case "9":
                        Val = 9;
                        IsN = true;
                        break;
                    case "0":
                        Val = 0;
                        IsN = true;
                        break;
                    // A point turns the digits read so far into a fraction and, after the I *= 10
                    // below, restarts the place value at units. Trace "12.5": '5' gives V=5, I=10;
                    // '.' gives V=0.5, I=1; '2' gives 2.5; '1' gives 12.5.
                    case ".":
                        IsN = false;
                        V /= I;
                        I = .1;
                        break;
                    // Other characters, such as a comma or a minus sign, are skipped without
                    // moving the place value, so "1,234" reads as 1234.
                    default:
                        Chk = false;
                        break;
                }
                if (Chk)
                {
                    if (IsN)
                    {
                        V += (Val * I);
                    }
                    I *= 10;
                }
            }
            // Only a leading '-' negates the result; empty input returns 0, and null has already
            // thrown on Length.
            if (InputText.Length > 0)
            {
                if (InputText.Substring(0, 1) == "-")
                {
                    return (V * -1);
                }
                return V;
            }
            else
            {
                return V;
            }
        }

        /// <summary> Check if an object has no value
        /// </summary>
        /// <param name="j">Source Object</param>
        public static bool NoValue(object j)
        {
            if (j != null)
            {
                // Only int, long and double are tested numerically, so their zero counts as empty;
                // a decimal or float zero goes through ToString, gives "0", and counts as a value.
                if (j is int || j is long || j is double)
                    return Convert.ToDouble(j) == 0;
                else
                    return j.ToString().Trim().Length < 1;
            }
            else
                return true;
        }

        public static string CString(object Oj)
        {
            if (Oj == null) return "";
            return Oj.ToString();
        }

        /// <summary>
        /// Null or empty text gives 0; anything else goes to Convert.ToInt32, which throws on text
        /// such as "abc".
        /// </summary>
        public static int CInt(object Oj)
        {
            if (CString(Oj).Length == 0)
                return 0;
            return Convert.ToInt32(Oj);
        }

        public static object IsNull(object o1, object o2)
        {
            return IsNull(o1, o2, null);
        }

        /// <summary>
        /// NoValue's rules apply, so 0 or blank text is passed over: IsNull(0, 5) gives 5. o3 is
        /// returned as is, even when it has no value.
        /// </summary>
        public static object IsNull(object o1, object o2, object o3)
        {
            if (!NoValue(o1))
                return o1;
            else if (!NoValue(o2))
                return o2;
            else
                return o3;
        }

        public static XmlDocument GetXmlFile(string FileName)
        {
            string FullFile = MyProperties.MyLocation + FileName.Trim();
            if (!File.Exists(FullFile))
            {
                // When the name as given is missing, .xml is appended unless the name already ends
                // with it in any letter case, and the file is checked once more.
                if (!FullFile.ToLowerInvariant().EndsWith(".xml"))
                    FullFile += ".xml";
                if (!File.Exists(FullFile))
                    return null;
            }
            XmlDocument X = new XmlDocument();
            // Load errors are swallowed: a missing file gives null, but an unparsable one gives an
            // empty XmlDocument.
            try
            {
                X.Load(FullFile);
            }
            catch (Exception)
            {
            }
            return X;
        }

        public static bool IsPageExists(string Lc)
        {
            string I = "";
            // Downloads the whole page synchronously; any exception, such as a network or HTTP
            // error, and an empty body both count as absent.
            using (WebClient client = new WebClient())
            {
                try
                {
                    I = client.DownloadString(Lc);
                }
                catch
                {
                    I = "";
                }
            }
            return I.Length > 0;
        }
    }
}
