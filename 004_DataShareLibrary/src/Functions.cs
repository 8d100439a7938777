/*
 * Holds static conversion helpers for building SQL text and reading loose values. The helpers turn
 * objects into numbers, dates and quoted literals, with null or blank input giving 0, false, "" or
 * the literal Null. Others convert between byte arrays, hex and base64 image strings, or between
 * characters and code values. Two recursive searches walk an SpControl tree. GroupIDFromCoding
 * reads two database values and combines their character codes with those of the user ID.
 */
using System;
using System.Text;
using System.Threading;
using DataShareLibrary.Components;

namespace DataShareLibrary;

static class Functions
{
  #region By visual basic rentangs
  /// <summary>
  /// Produces a SQL hex literal, so {0x0A, 0xFF} gives "0x0AFF". A null or empty array gives Null.
  /// </summary>
  public static string BytesToDataString(byte[] Vlu)
  {
    if (Vlu == null || Vlu.Length < 1) return "Null";
    StringBuilder Tx = new();
    for (int j = 0; j < Vlu.Length; j++)
    {
      Tx.AppendFormat("{0:X2}", Vlu[j]);
    }
    return "0x" + Tx;
  }
  #region Image And Byte
  /// <summary>
  /// Expects a data URL: the text after the first comma is decoded, and anything from the first
  /// single quote on is cut off. Input without a comma returns null.
  /// </summary>
  public static byte[] ImageString64ToBytes(string Vlu)
  {
    if (NoValue(Vlu)) return null;
    if (Vlu.IndexOf(",") > -1)
    {
      Vlu = Vlu.Substring(Vlu.IndexOf(",") + 1);
      if (Vlu.IndexOf("'") > -1)
        Vlu = Vlu.Remove(Vlu.IndexOf("'"));
      return Convert.FromBase64String(Vlu);
    }
    return null;
  }
  public static string BytesToImage64String(this byte[] Vlu)
  {
    if (Vlu != null && Vlu.Length > 0)
    return $"data:image/gif;base64,{Convert.ToBase64String(Vlu)}"; 
    return "";
  }
  #endregion Image And Byte
  
  /// <summary>
  /// Only int and double are written unquoted, in invariant culture. Every other value, decimal
  /// included, becomes a quoted string with its quotes doubled.
  /// </summary>
  public static string GetValueInStatement(this object Vlu )
  {
    if (Vlu is int or double)
    {
      return Convert.ToString(Vlu, System.Globalization.CultureInfo.InvariantCulture);
    }
    return "'" + CString(Vlu).Replace("'", "''") + "'";
  }
  public static string ReturnValueIfNotEmpty(string Stmnt, string Txt)
  {    
    // Replaces every "?" in Stmnt with Txt, or returns "" when Txt is blank.
    return !NoValue(Txt) ? Stmnt.Replace("?",Txt) : "";
  }
  /// <summary>
  /// Checks each character only, not its position or count. Any mix of digits, '.' and '-' passes.
  /// </summary>
  public static bool IsNumber (string Vlu)
  {
    if (Vlu.Length <= 0) return false ;    // No Value Return False
    foreach (var C in Vlu)
    {
      if (C is '1' 
              or '2'   
              or '3'   
              or '4'   
              or '5'   
              or '6'   
              or '7'   
              or '8'   
              or '9'
              or '.'
              or '-'   
              or '0') continue;
      return false;
    }

    return true;
  }
  internal static double Val(object InputText)
  { if (InputText == null) return 0 ;
    return Val(InputText.ToString()) ;
  }
  /// <summary>
  /// Reads the characters right to left, adding each digit times a growing place value. A '.'
  /// divides what has been read so far into the fraction. For example, "12.5": 5, then 0.5, then
  /// 2.5, then 12.5. Other characters are skipped without moving the place value, so "1a2" gives
  /// 12. A leading '-' negates the result.
  /// </summary>
  internal static double Val(string InputText)
  {
    double result = 0.0;
    double Div = 1;
    for (int i = 0; i < InputText.Length; i++)
    {
      bool B = true;
      byte Vlu = 0 ;
      string Cr = InputText.Substring(InputText.Length - 1 - i, 1);
      bool NoDiv = false;
      switch (Cr)
      {
        case "1":
          Vlu = 1;
          NoDiv = true;
          break;
        case "2":
          Vlu = 2;
          NoDiv = true;
          break;
        case "3":
          Vlu = 3;
          NoDiv = true;
          break;
        case "4":
          Vlu = 4;
          NoDiv = true;
          break;
        case "5":
          Vlu = 5;
          NoDiv = true;
          break;
        case "6":
          Vlu = 6;
          NoDiv = true;
          break;
        case "7":
          Vlu = 7;
          NoDiv = true;
          break;
        case "8":
          Vlu = 8;
          NoDiv = true;
          break;
        case "9":
          Vlu = 9;
          NoDiv = true;
          break;
        case "0":
          Vlu = 0;
          NoDiv = true;
          break;
        case ".":
          NoDiv = false;
          // Div was multiplied by 10 once per digit, so this division moves every digit read so
          // far behind the point.
          result /= Div;
          Div = 0.1;
          break;
        default:
          B = false;
          break;
      }
      if (B)
      {
        if (NoDiv)
          result += Vlu * Div;
        Div *= 10;
      }

    }
    if (InputText.Length > 0)
    {
      if (InputText.Substring(0, 1) == "-") return result * -1;
      return result;
    }
    return result;
  }
  /// <summary>
  /// Depth-first search of the tree, returning the first control whose trimmed name matches
  /// case-insensitively. Single quotes are removed from the name being searched for. It returns
  /// null if no control matches.
  /// </summary>
  public static SpControl FindControl(SpControl Prnt, string CrName)
  {
    CrName = CrName.Trim().ToLowerInvariant().Replace("'", "");
    if (Prnt.Name.Trim().ToLowerInvariant() == CrName) return Prnt;
    if (Prnt.Controls != null && Prnt.Controls.Count > 0)
    {
      SpControl ReCtr = null;
      foreach (var Ctr in Prnt.Controls)
      {
        ReCtr = FindControl(Ctr, CrName);
        if (ReCtr != null) return ReCtr;
      }
    }
    return null;
  }
  /// <summary>
  /// Walks the tree in the same way as FindControl, but compares each control's SaveInField
  /// property instead of its name.
  /// </summary>
  public static SpControl FindControlBySaveInField(SpControl Prnt, string Fld)
  {
    Fld = Fld.Trim().ToLowerInvariant().Replace("'", "");
    if (Prnt.GetProperty("SaveInField").Trim().ToLowerInvariant() == Fld) return Prnt;
    if (Prnt.Controls != null && Prnt.Controls.Count > 0)
    {
      SpControl ReCtr = null;
      foreach (var Ctr in Prnt.Controls)
      {
        ReCtr = FindControlBySaveInField(Ctr, Fld);
        if (ReCtr != null) return ReCtr;
      }
    }
    return null;
  }
  /// <summary>
  /// Values from 0 to 127 map directly. Others are decoded with the current culture's ANSI code
  /// page: a single byte for values up to 255, otherwise the high byte followed by the low byte.
  /// </summary>
  public static char Chr(int CharCode)
  {
    char Chr;
    if (CharCode is < -32768 or > 65535)
      throw new ArgumentException(GetResourceString("Argument_RangeTwoBytes1" , "CharCode"));
    if (CharCode is >= 0 and <= 127)
    {
      return Convert.ToChar(CharCode);
    }
    try
    {
      Encoding encoding =
        System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);
      if (encoding.IsSingleByte && (CharCode is < 0 or > 255))
      {
      }
      char[] chars = new char[2];
      byte[] bytes = new byte[2];
      Decoder decoder = encoding.GetDecoder();
      int charCount;
      if (CharCode is >= 0 and <= 255)
      {
        bytes[0] = (byte)(CharCode & 255);
        charCount = decoder.GetChars(bytes, 0, 1, chars, 0);
      }
      else
      {
        bytes[0] = (byte)((CharCode & 65280) >> 8);
        bytes[1] = (byte)(CharCode & 255);
        charCount = decoder.GetChars(bytes, 0, 2, chars, 0);
      }
      Chr = chars[0];
    }
    catch (Exception ex)
    {
      throw ex;
    }
    return Chr;
  }
  /// <summary>
  /// Builds the number from the digits alone and ignores every other character, so "a1-2" gives 12.
  /// </summary>
  public static int QInt(string T)
  {
    var Rt = 0;
    foreach (var Chr in T)
      switch (Chr)
      {
        case '0':
        case '1':
        case '2':
        case '3':
        case '4':
        case '5':
        case '6':
        case '7':
        case '8':
        case '9':
          Rt *= 10;
          Rt += Convert.ToInt32(Chr.ToString());
          break;
      }
    return Rt;
  }
  /// <summary>
  /// Writes each character's code, separated by semicolons, so "AB" gives "65;66"; FParam reverses
  /// this.
  /// </summary>
  public static string CParam(this object pTx)
  {
    string Tx = CString(pTx);
    string Rt = "";
    foreach (char Ch in Tx)
    {
      if (Rt.Length > 0) Rt += ";";
      Rt += Convert.ToInt32(Ch).ToString();
    }
    return Rt;
  }
  /// <summary>
  /// Empty parts and codes of 0 are skipped, so "65;;0;66" gives "AB".
  /// </summary>
  public static string FParam(this string Tx)
  {
    string Rt = "";
    string[] pTx = Tx.Split(';');
    int I = 0;
    foreach (string p in pTx)
    {
      if (p.Length <= 0) continue;
      I = QInt(p);
      if (I > 0)
        Rt += char.ConvertFromUtf32(I);
    }
    return Rt;
  }
  public static DateTime? CDate(object Vl)
  {
    if (Vl == null) return null;
    return Convert.ToDateTime(Vl);
  }
  public static double CDateValue(object Vl)
  {
    if (Vl == null) return 0;
    return Convert.ToDateTime(Vl).ToOADate();
  }
  public static string CString(this object Vl)
  {
    if (Vl == null) return "";
    return Vl.ToString();
  }
  public static double CDouble(object Vl)
  {
    if (Vl == null || Vl.ToString().Trim().Length == 0) return 0;
    return Convert.ToDouble(Vl);
  }
  public static int CInt(object Vl)
  {
    if (Vl == null || Vl.ToString().Trim().Length == 0) return 0;
    return Convert.ToInt32(Vl);
  }
  public static bool CBool(object Vl)
  {
    if (Vl == null || Vl.ToString().Trim().Length == 0) return false;
    return Convert.ToBoolean(Vl);
  }
  public static int Asc(string String)
  {
    char AnsiChar;
    if (String == null || String.Length == 0)
      throw new ArgumentException(GetResourceString("Argument_LengthGTZero1", "String"));
    AnsiChar = String[0];
    return Asc(AnsiChar);
  }
  /// <summary>
  /// Codes below 128 are returned directly. Others are encoded with Encoding.Default: a single byte
  /// is returned as is, and two bytes are read with the first byte as the high one.
  /// </summary>
  public static int Asc(char String)
  {
    int AscVal;
    int CharVal = Convert.ToInt32(String);
    if (CharVal < 128)
    {
      return (CharVal);
    }
    try
    {
      byte[] buffer;
      Encoding encoding = Encoding.Default;
      char[] achar = new char[] { String};
      int cb;
      if (encoding.IsSingleByte)
      {
        buffer = new byte[1];
        cb = encoding.GetBytes(achar, 0, 1, buffer, 0);
        return (buffer[0]);
      }
      else
      {
        buffer = new byte[2];
        if (encoding.GetBytes(achar, 0, 1, buffer, 0) == 1)
        {
          return (buffer[0]);
        }
        else
        {
          if (BitConverter.IsLittleEndian)
          {
            byte b = buffer[0];
            buffer[0] = buffer[1];
            buffer[1] = b;
          }
          AscVal = BitConverter.ToInt16(buffer, 0);
        }
      }
    }
    catch (Exception ex)
    {
      throw ex;
    }
    return AscVal;
  }
  /// <summary>
  /// Null, empty and whitespace-only values, judged by ToString, count as having no value.
  /// </summary>
  public static bool NoValue(this object Vlu)
  {
    if (Vlu == null) return true;
    return (Vlu.ToString().Trim().Length < 1);
  }
  #endregion By visual basic rentangs
  /// <summary>
  /// ResourceKey itself is used as the format string, so a key without placeholders comes back
  /// unchanged.
  /// </summary>
  public static string GetResourceString(string ResourceKey, params string[] Args)
  {
    string Rt = null;
    string resourceString = null;
    try
    {
      resourceString = ResourceKey;
      Rt = string.Format(Thread.CurrentThread.CurrentUICulture, resourceString, Args);
    }
    catch (StackOverflowException ex)
    {
      throw ex;
    }
    catch (OutOfMemoryException ex)
    {
      throw ex;
    }
    catch (ThreadAbortException ex)
    {
      throw ex;
    }
    catch
    {
    }

    if (Rt != "") return Rt;
    return resourceString;
  }
  public static string GroupIDFromCoding(string UserID)
  {
    // The comma-separated numbers in G each yield one character. UserID must be at least as long
    // as that list, because each position subtracts UserID's character at that index.
    string G = Statics.GetString($"Select CardValue From TBL048 Where CardGuide='{UserID.Replace("'", "''")}'");
    string ID = "";
    string T = Convert.ToDateTime(Statics.GetObject($"Select BuiltIn From TBL013 Where UsGuide='{UserID.Replace("'", "''")}'")).ToOADate().ToString();
    // Pads the date text to 16 characters with the tail of a fixed digit string, so positions 10
    // to 24 of ID can read T[0] to T[14].
    if (T.Length < 16)
      T += "8297364528762346".Substring(T.Length);
    foreach (var S in G.Split(','))
    {
      if (ID.Length > 9 && ID.Length < 25)
        ID += Chr(Convert.ToInt32(S) - Asc(UserID[ID.Length]) - Asc(T[ID.Length -10]));
      else
        ID += Chr(Convert.ToInt32(S) - Asc(UserID[ID.Length]));
    }
    return ID;
  }
  /// <summary>
  /// Returns the OLE Automation date minus 2, so midnight on 1 January 1900 (OA date 2) gives 0. A
  /// time of day over one second subtracts 1.99999999999 instead.
  /// </summary>
  public static double GetDateValue(global::System.DateTime Dtp)
  {
    if (Dtp.TimeOfDay.TotalSeconds > 1) {
      return Dtp.ToOADate() - 1.99999999999;
    }
    return Dtp.ToOADate() - 2;
  }
  public static string GetSaveNumberValue(object Vlu)
  {
    // Blank values give "0", and the invariant culture always writes '.' as the decimal point.
    return CDouble(Vlu).ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  public static string GetSaveDateValue(object Vlu)
  {
    if (NoValue(Vlu)) return "Null";
    return GetDateValue(CDate(Vlu).Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  /// <summary>
  /// Returns an N-quoted literal with its quotes doubled, or Null when the text is blank.
  /// </summary>
  public static string GetSaveStringValue(object Vlu)
  {
    string T = CString(Vlu).Replace("'", "''");
    if (NoValue(T)) return "Null";
    return "N'" + T + "'";
  }
}
