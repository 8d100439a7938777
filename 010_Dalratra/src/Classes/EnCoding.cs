/*
 * Converts between characters and numeric codes using the current ANSI code page or the default
 * encoding, then builds on that pair to scramble and unscramble connection passwords against the
 * fixed key "1234" and group IDs against a user ID and a date read through Functions. Group IDs
 * are encoded as comma-separated code sums. The encode and decode methods call Asc and Chr at
 * every position, so they only invert each other when Asc maps each character back to the code Chr
 * was given. Val parses a number from text while skipping characters that are not digits.
 */
using System;
using System.Globalization;
using System.Text;
using System.Net.NetworkInformation;
using Microsoft.Win32;
namespace Dalratra.Classes
{
    public partial class EnCoding
    {
        public static int Asc(string String)
        {
            // Null and empty input both throw ArgumentException, and only the first character of a
            // longer string is converted.
            if (ReferenceEquals(String, null) || String.Length == 0) {
                throw new ArgumentException(GetResourceString("Parameter_CannotBeEmptyString", new string[] { "String" }));
            }
            char c = String[0];
            return Asc(c);
        }
        public static string GetResourceString(string ResourceKey, params string[] Args)
        {
            string Description = null;
            string Param = null;
            try{
                Param = ResourceKey;
                // The key itself is the composite format string, so a key with no placeholders,
                // such as "Parameter_CannotBeEmptyString", comes back unchanged.
                Description = String.Format(Param, Args);
            }
            catch(System.StackOverflowException ex){
                throw ex;
            }
            catch(System.OutOfMemoryException ex){
                throw ex;
            }
            catch(System.Threading.ThreadAbortException ex){
                throw ex;
            }
            catch(Exception){
            }
            if(Description != "")
                return Description;
            return Param;
        }
        public static char Chr(int CharCode)
        {
            char Result = default;
            // Both the signed and the unsigned 16-bit ranges are accepted, so the negative values
            // that Asc returns for two-byte characters are valid input.
            if (CharCode < -32768 || CharCode > 65535) {
                throw new ArgumentException(GetResourceString("ArgumentRange_Char", new string[] { "CharCode" }));
            }
            // ASCII codes map straight to the same char without consulting any encoding.
            if (CharCode >= 0 && CharCode <= 127) {
                return (char)CharCode;
            }
            try
            {
                int Count;
                // Codes above 127 are decoded through the current culture's ANSI code page, not
                // through the Encoding.Default that Asc uses.
                System.Text.Encoding ThreadEncoding = Encoding.GetEncoding(GetLocaleCodePage());
                char[] chars = new char[2];
                byte[] bytes = new byte[2];
                System.Text.Decoder decoder = ThreadEncoding.GetDecoder();
                // Codes 128–255 are one byte. Anything else, including negatives, is split into a
                // lead byte from bits 8–15 and a trail byte from bits 0–7, so -32448 (0x8140 in 16
                // bits) gives the bytes 0x81 and 0x40.
                if(CharCode>=0&&CharCode<=255)
                {
                    bytes[0]=(byte)(CharCode&255);
                    Count=decoder.GetChars(bytes,0,1,chars,0,false);
                }
                else
                {
                    bytes[0]=(byte)((CharCode&65280)>>8);
                    bytes[1]=(byte)(CharCode&255);
                    Count=decoder.GetChars(bytes,0,2,chars,0,false);
                }
                // Only the first decoded char is returned. If the decoder produces no char, the
                // new array still holds '\0'.
                Result=chars[0];
            }
            catch(Exception ex){
                throw ex;
            }
            return Result;
        }
        internal static int GetLocaleCodePage(){
            return CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
        }
        internal static System.Text.Encoding GetDefaultEncoding()
        {
            return Encoding.Default;
        }
        public static int Asc(char String)
        {
            int Result;
            int AscVal=(int)String;
            // Values below 128 are returned as they are, matching Chr's ASCII shortcut.
            if(AscVal<128)
                return AscVal;
            try
            {
                byte[] bytes;
                System.Text.Encoding ThreadEncoding = GetDefaultEncoding();
                char[] charValue = new char[]{String};
                if(ThreadEncoding.IsSingleByte)
                {
                    bytes=new byte[1];
                    int Count=ThreadEncoding.GetBytes(charValue,0,1,bytes,0);
                    return bytes[0];
                }
                else
                {
                    bytes=new byte[2];
                    // A multibyte encoding that still yields a single byte for this char returns
                    // that byte unsigned.
                    if (ThreadEncoding.GetBytes(charValue, 0, 1, bytes, 0) == 1)
                    {
                        return bytes[0];
                    }
                    // The two bytes are lead first, so swapping them on little-endian makes
                    // ToInt16 read bytes[0] as the high byte. The result is signed: 0x81, 0x40
                    // gives 0x8140 = -32448, which Chr splits back into the same bytes.
                    if(BitConverter.IsLittleEndian)
                    {
                        byte ByteCopy = bytes[0];
                        bytes[0] = bytes[1];
                        bytes[1] = ByteCopy;
                    }
                    Result=BitConverter.ToInt16(bytes,0);
                }
            }
            catch(Exception ex){
                throw ex;
            }
            return Result;
        }
        public static string ConnectionCrPassword(string pass)
        {
            string NewPassword = "";
            // The output is as long as the longer of pass and the key, and pass must not be null.
            int PasswordLen = pass.Length;
            if (PasswordLen < "1234".Length) PasswordLen = "1234".Length;
            for (int i = 0; i < PasswordLen; i++)
            {
                // Past the end of pass the key character is appended; past the key the pass
                // character is re-encoded; where both exist their codes are summed. So "ab" yields
                // Chr(97+49), Chr(98+50), "3", "4", and an empty pass yields the key.
                if (i > pass.Length - 1)
                {
                    NewPassword = NewPassword + Chr(Asc("1234".Substring(i, 1))).ToString();
                }
                else if (i > "1234".Length - 1)
                {
                    NewPassword = NewPassword + Chr(Asc(pass.Substring(i, 1))).ToString();
                }
                else
                {
                    NewPassword = NewPassword + Chr(Asc(pass.Substring(i, 1)) + Asc("1234".Substring(i, 1))).ToString();
                }
            }
            return NewPassword;
        }
        public static string ConnectionPassword(string pass)
        {
            string NewPassword = "";
            // Undoes ConnectionCrPassword position by position by subtracting the key codes that
            // it added.
            for (int PasswordLen = pass.Length, i = 0; i < PasswordLen; i++)
            {
                if (i > "1234".Length - 1)
                {
                    int Asc1 = Asc(pass.Substring(i, 1));
                    if (Asc1 > 0) NewPassword = NewPassword + Chr(Asc1).ToString();
                }
                else
                {
                    // Padding copied from the key subtracts to 0, and results that are not
                    // positive are dropped, so a short password returns at its own length: in
                    // encoded "ab" the trailing "3" and "4" become 0 and vanish.
                    int AscChar = Asc(pass.Substring(i, 1)) - Asc("1234".Substring(i, 1));
                    if (AscChar > 0) NewPassword = NewPassword + Chr(AscChar).ToString();
                }
            }
            return NewPassword;
        }
        internal static double Val(object InputText)
        {
            // Null counts as 0, and any other object is parsed from its string form.
            if(InputText == null)
                return 0.0;
            return Val(Convert.ToString(InputText));
        }
        internal static double Val(string InputText)
        {
            double Result = 0;
            double Divider = 1.0;
            // Scans from the right. Each valid character multiplies Divider by 10, so digits gain
            // place value from the right. Any other character is skipped without shifting place
            // value, so "1a2" gives 12. Null text throws, and empty text gives 0.
            for (int i = 0; i < InputText.Length; i++)
            {
                bool IsValid = true;
                byte NumVal = 0;
                    string MidText = InputText.Substring(InputText.Length - 1 - i, 1);
                    bool hasValue = false;
                    switch(MidText){
                        case "1" :
                            NumVal=1;
                            hasValue=true;
                            break;
                        case "2" :
                            NumVal=2;
                            hasValue=true;
                            break;
                        case "3" :
                            NumVal=3;
                            hasValue=true;
                            break;
                        case "4" :
                            NumVal=4;
                            hasValue=true;
                            break;
                        case "5" :
                            NumVal=5;
                            hasValue=true;
                            break;
                        case "6" :
                            NumVal=6;
                            hasValue=true;
                            break;
                        case "7" :
                            NumVal=7;
                            hasValue=true;
                            break;
                        case "8" :
                            NumVal=8;
                            hasValue=true;
                            break;
                        case "9" :
                            NumVal=9;
                            hasValue=true;
                            break;
                        case "0" :
                            NumVal=0;
                            hasValue=true;
                            break;
                        case "." :
                            hasValue=false;
                            // A point divides everything collected so far by the current place
                            // value, moving it behind the decimal point. It also resets Divider so
                            // that, after the *10 below, the next digit counts as units: "12.5"
                            // reads 5, then 0.5, then 2.5, then 12.5.
                            Result/=Divider;
                            Divider=0.1;
                            break;
                        default:
                            IsValid = false;
                            break;
                    }
                
                if(IsValid)
                {
                    if(hasValue)
                        Result+=NumVal*Divider;
                    Divider*=10;
                }
            }
            if(InputText.Length>0)
            {
                // Only a leading '-' negates the result, because it was skipped as invalid during
                // the scan.
                if(InputText.Substring(0,1)=="-")
                    return Result*-1;
                return Result;
            }
            return Result;
        }
        public static string GroupCoding(string GruopID,string UserID, string UsBd)
        {
            string NewCode="";
            int i;
            // An empty UsBd is replaced by a date fetched for UserID through Functions.GetObject,
            // rendered as its OLE Automation date number.
            if(UsBd.Length==0)
            {
                UsBd=Convert.ToDateTime(Functions.GetObject(GlobalSp.OfSina1[81]+UserID+GlobalSp.OfSina1[20],DataAccessingType.DataBase)).ToOADate().ToString();
            }
            // Right-padding with '0' to 16 characters lets positions 10–24 read UsBd[0] to
            // UsBd[14] without running past the end.
            if(UsBd.Length<16)UsBd=UsBd+new string('0',16).Substring(UsBd.Length);
            // Each group character becomes its code plus the same-position UserID code, plus a
            // date code at positions 10–24, and the results are joined with commas. UserID must be
            // at least as long as GruopID. Group "A" with user "B" gives "131".
            for(i=0;i<GruopID.Length;i++)
            {
                if(i>0)NewCode=NewCode+",";
                if(i>9 && i<25)
                    NewCode=NewCode+(Asc(GruopID[i]) + Asc(UserID[i]) + Asc(UsBd[i-10]));
                else
                    NewCode=NewCode+(Asc(GruopID[i]) + Asc(UserID[i]));
            }
            return NewCode;
        }
        public static string GroupIDFromCoding(string GroupCoding,string UserID)
        {
            string NewCode="";
            // The date is always fetched here, so decoding matches GroupCoding only when that
            // call's UsBd produced the same 16 padded characters.
            double UsBd=Functions.GetDate(GlobalSp.OfSina1[81]+UserID+GlobalSp.OfSina1[20]).Value.ToOADate();
            string UsBdText=UsBd.ToString();
            string[] GC;
            int i;
            if(UsBdText.Length<16)UsBdText=UsBdText+new string('0',16).Substring(UsBdText.Length);
            GC=GroupCoding.Split(new char[]{','});
            for(i=0;i<GC.Length;i++)
            {
                // Each position subtracts exactly what GroupCoding added, so "131" with user "B"
                // turns back into "A".
                if(i>9 && i <25)
                    NewCode=NewCode+Chr((Convert.ToInt32(GC[i])-Asc(UserID[i]))-Asc(UsBdText[i-10])).ToString();
                else
                    NewCode=NewCode+Chr((Convert.ToInt32(GC[i])-Asc(UserID[i]))).ToString();
            }
            // Every occurrence of GlobalSp.OfSina1[82] in the decoded text becomes '-'.
            return NewCode.Replace(GlobalSp.OfSina1[82],"-");
        }
        public static string CharListToAscArray(string Txt)
        {
            string Result="";
            char ch;
            // Uses each char's raw UTF-16 value rather than Asc, so no code page is involved: "AB"
            // gives "65,66".
            foreach(char ch2 in Txt)
            {
                ch=ch2;
                if(Result.Length>0)Result+=",";
                Result=Result+((int)ch).ToString();
            }
            return Result;
        }
        public static string AscArrayToCharList(string Txt)
        {
            string Result="";
            return Result;
        }
    }
}
