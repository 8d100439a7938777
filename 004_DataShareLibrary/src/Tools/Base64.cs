/*
 * Converts text to and from Base64 through UTF-8 bytes, so Decode(Encode(s)) returns s. Decode
 * throws FormatException on input that is not valid Base64.
 */
using System;

namespace DataShareLibrary.Tools
{
    public static class Base64
    {
        public static string Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        public static string Decode(string base64EncodedData)
        {
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }
}
