using System;
using System.Text;
using Microsoft.Win32;
using System.Resources;
using System.Threading;

namespace KeyActivationDemo
{
    public static class Functions
    {
        /// <summary>
        /// int, byte and double values count as empty when zero. Every other type counts as empty
        /// when its string form is blank, so a long 0 is not empty.
        /// </summary>
        public static bool NoValue(object Vlu)
        {
            if ((Vlu is int) || (Vlu is byte) || (Vlu is double)) return CDouble(Vlu) == 0.0;
            else
                return CString(Vlu).Trim().Length < 1;
        }
        /// <summary>
        /// Null, empty strings and unconvertible values all give 0 instead of throwing.
        /// </summary>
        public static double CDouble(object Vlu) { try { if (Vlu == null) return 0; else if (Vlu.ToString().Length > 0) return Convert.ToDouble(Vlu); else return 0; } catch { return 0; } }
        public static string CString(object Vlu) { if (Vlu == null) return ""; else return Vlu.ToString(); }
        /// <summary>
        /// ResourceKey itself is the format string; no resource lookup happens. When formatting
        /// throws, null is returned. StackOverflow, OutOfMemory and ThreadAbort exceptions are
        /// rethrown.
        /// </summary>
        public static string GetResourceString(string ResourceKey, params string[] Args)
        {
            string text = null;
            string text2 = null;
            try
            {
                text2 = ResourceKey;
                text = string.Format(Thread.CurrentThread.CurrentUICulture, text2, Args);
            }
            catch (StackOverflowException stackOverflowEx)
            {
                throw stackOverflowEx;
            }
            catch (OutOfMemoryException ex)
            {
                throw ex;
            }
            catch (ThreadAbortException ex2)
            {
                throw ex2;
            }
            catch (Exception)
            {
            }
            if (text != "")
            {
                return text;
            }
            return text2;

        }
        //
        // Summary:
        //     Returns an integer value representing the character code corresponding to a
        //     character. This allows backward compatibility to Visual Basic 6.
        //
        // Parameters:
        //   String:
        //     Required. Any valid Char or String expression.
        //
        // Returns:
        //     An Integer value representing a character code.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     String is a zero-length string ("").
        public static int Asc(string String)
        {
            char charValue;
            // A null string is rejected the same way as an empty one.
            if (String == null || String.Length == 0)
            {
                throw new ArgumentException(GetResourceString("Argument_LengthGTZero1", new string[1]
                {
				"String"
                }));
            }
            charValue = String[0];
            return Asc(charValue);
        }
        //
        // Summary:
        //     Returns an integer value representing the character code corresponding to a
        //     character. This allows backward compatibility to Visual Basic 6.
        //
        // Parameters:
        //   String:
        //     Required. Any valid Char or String expression.
        //
        // Returns:
        //     An Integer value representing a character code.
        public static int Asc(char String)
        {
            int result;
            int num = Convert.ToInt32(String);
            // Codes below 128 are returned as they are. Other characters are converted through the
            // system default code page.
            if (num < 128)
            {
                return num;
            }
            try
            {
                byte[] bytes;
                Encoding defaultFileTextEncoding = Encoding.Default;
                char[] array;
                int count;
                byte b;
                char[] chars = new char[1] { String };
                array = chars;
                // Single-byte code pages return the byte itself, e.g. 'é' under Windows-1252 gives
                // 233.
                if (defaultFileTextEncoding.IsSingleByte)
                {
                    bytes = new byte[1];
                    count = defaultFileTextEncoding.GetBytes(array, 0, 1, bytes, 0);
                    return bytes[0];
                }
                // A double-byte character is read lead byte first. Bytes are swapped on
                // little-endian systems, so 0x82 0xA0 gives 0x82A0, which Int16 reads as -32096.
                bytes = new byte[2];
                if (defaultFileTextEncoding.GetBytes(array, 0, 1, bytes, 0) == 1)
                {
                    return bytes[0];
                }
                if (BitConverter.IsLittleEndian)
                {
                    b = bytes[0];
                    bytes[0] = bytes[1];
                    bytes[1] = b;
                }
                result = BitConverter.ToInt16(bytes, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }
}
