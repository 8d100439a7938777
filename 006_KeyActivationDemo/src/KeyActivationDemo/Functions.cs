/*
 * Conversion helpers: blank and zero checks, a number conversion that gives 0 on failure, a format
 * helper, and Asc. Asc turns a character into a code number that KeyActivation uses when deriving
 * serial text.
 */
using System;
using System.Management;
using System.Net.Security;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace KeyActivationDemo
{
    public static class Functions
    {
        /// <summary>
        /// Same rule as Classes.AppFunctions: int, byte and double values are empty at zero, and
        /// other values when their text is blank.
        /// </summary>
        public static bool NoValue(object Vlu)
        {
            if ((Vlu is int) || (Vlu is byte) || (Vlu is double))
            {
                return CDouble(Vlu) == 0;
            }
            return CString(Vlu).Trim().Length < 1;
        }

        /// <summary>
        /// Unlike the Classes version, conversion errors return 0, so "abc" and "" both become 0.
        /// </summary>
        public static double CDouble(object Vlu)
        {
            try
            {
                if (Vlu == null)
                {
                    return 0;
                }
                if (Vlu.ToString().Length > 0)
                {
                    return Convert.ToDouble(Vlu);
                }
                return 0;
            }
            catch
            {
                return 0.0;
            }
        }

        public static string CString(object Vlu)
        {
            if (Vlu == null)
            {
                return "";
            }
            return Vlu.ToString();
        }

        /// <summary>
        /// Uses ResourceKey itself as a composite format string, formatted with the current UI
        /// culture. If formatting throws, text stays null and null is returned, because null is not
        /// equal to "". The key comes back only when formatting yields an empty string.
        /// </summary>
        public static string GetResourceString(string ResourceKey, params string[] Args)
        {
            string text = null;
            string format = null;
            try
            {
                format = ResourceKey;
                text = string.Format(Thread.CurrentThread.CurrentUICulture, format, Args);
            }
            catch (StackOverflowException ex)
            {
                throw ex;
            }
            catch (OutOfMemoryException ex2)
            {
                throw ex2;
            }
            catch (ThreadAbortException ex3)
            {
                throw ex3;
            }
            catch (Exception)
            {
            }
            if (text != "")
            {
                return text;
            }
            return format;
        }

        public static int Asc(string String)
        {
            if ((String == null) || (String.Length == 0))
            {
                string resourceKey = "Argument_LengthGTZero1";
                string[] args = new string[1] { "String" };
                // The key has no placeholders, so the exception message is the key text itself.
                throw new ArgumentException(GetResourceString(resourceKey, args));
            }
            char @char = String[0];
            return Asc(@char);
        }

        /// <summary>
        /// Codes below 128 are returned as they are. Other characters are encoded with
        /// Encoding.Default: a single byte is returned as its value. Two bytes are combined with
        /// the first as the high byte and read as a signed 16-bit number, so the result can be
        /// negative.
        /// </summary>
        public static int Asc(char String)
        {
            int num = Convert.ToInt32(String);
            if (num < 128)
            {
                return num;
            }
            try
            {
                System.Text.Encoding @default = System.Text.Encoding.Default;
                char[] chars = new char[1] { String };
                byte[] bytes;
                if (@default.IsSingleByte)
                {
                    bytes = new byte[1];
                    @default.GetBytes(chars, 0, 1, bytes, 0);
                    return bytes[0];
                }
                bytes = new byte[2];
                if (@default.GetBytes(chars, 0, 1, bytes, 0) == 1)
                {
                    return bytes[0];
                }
                // ToInt16 reads in machine byte order, so swapping the bytes on little-endian
                // hardware makes the first encoded byte the high byte.
                if (BitConverter.IsLittleEndian)
                {
                    byte b = bytes[0];
                    bytes[0] = bytes[1];
                    bytes[1] = b;
                }
                return BitConverter.ToInt16(bytes, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
