/*
 * Encodes text as a ';'-separated list of numbers using a second string as key, and decodes it
 * again with the same key. It also provides null-tolerant conversions (CDouble, CString), an
 * emptiness test (NoValue) and a digit test (IsNumber).
 */
using System;

namespace AppKeyProtectionClass.Classes
{
  internal static class Functions
  {
    public static string QuickEncrypt(string V1, string V2)
    {
      string ret = "";
      int asc1 = 0;
      int asc2 = 0;
      int num = V1.Length;
      if (num < V2.Length) num = V2.Length;
      // Runs over the longer string and uses 1 for a missing character, so each number is
      // code1*code2*position: "AB" with key "C" gives 65*67*1=4355 and 66*1*2=132, i.e.
      // "4355;132".
      for (int i = 0; i < num;i++)
      {
        if (i < V1.Length) asc1 = V1[i];
        else asc1 = 1;
        if (i < V2.Length) asc2 = V2[i];
        else asc2 = 1;
        if (ret.Length > 0)
          ret = ret + ";";
        ret += (asc1 * asc2 * (i + 1)).ToString();
      }
      return ret;
    }

    public static string QuickDeEncrypt(string P, string V2)
    {
      string temp,ret = "";
      temp= P;
      string[] s = temp.Split(';');

      int i1, i2;
      int num, i, i3;
      i1 = 0;
      i2 = 0;
      num = s.Length;
      if (num < V2.Length) num = V2.Length;
      i = 0;
      while (i <= num)
      {
        if ((i < s.Length) && (s[i].Length > 0)) i1 = (int)CDouble(s[i]);
        else i1 = 1;
        if (i < V2.Length) i2 = V2[i];
        else i2 = 1;
        if (i1 >= i)
        {
          // Integer division reverses the product: "4355;132" with key "C" gives 4355/67/1=65 'A'
          // and 132/1/2=66 'B'. Slots past both inputs yield at most 1, which the i3 > 1 test
          // drops.
          i3 = i1 / i2 / (i + 1);
          if (i3 > 1) ret += ((char)i3).ToString();
        }
        i++;
      }
      return ret;
    }
    //-------------------------------------------------------
    public static bool NoValue(object Vlu)
    {
      string VlL;
      // Only int, byte and double zero count as empty numerically; a long or decimal zero is
      // judged by its text "0" and so has a value, while null becomes "" and is empty.
      if ((Vlu is int) || (Vlu is byte) || (Vlu is double)) return CDouble(Vlu) == 0;
      VlL = CString(Vlu).Trim();
      return (VlL.Length < 1);
    }
    public static double CDouble(object Vlu)
    {
      if (Vlu == null) return (double)0;
      return Convert.ToDouble(Vlu);
    }
    public static string CString(object Vlu)
    {
      if (Vlu == null) return "";
      return Vlu.ToString();
    }
    public static bool IsNumber(object Oj)
    {
      string VlL;
      VlL = CString(Oj);
      if (VlL.Length < 1) return false;
      // Only ASCII digits pass, so "", "-1", "1.5" and " 7" all give false.
      foreach (char ltr in VlL)
        switch (ltr)
        {
          case '0': break;
          case '1': break;
          case '2': break;
          case '3': break;
          case '4': break;
          case '5': break;
          case '6': break;
          case '7': break;
          case '8': break;
          case '9': break;
          default: return false;
        }
      return true;
    }

  }
}
