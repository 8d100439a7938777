/*
 * Helper routines: a reversible text encoding that multiplies the character codes of a text and a
 * key, plus null-tolerant conversions and checks used by the registry, web and hardware code.
 * QuickEncrypt and QuickDeEncrypt are a matched pair that must be given the same key. NoValue,
 * CDouble and CString set what counts as empty or zero for the code that calls them.
 */
using System;
using System.Management;
using System.Net.Security;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;

namespace Classes
{
    static class AppFunctions
    {
        /// <summary>
        /// Each position i (from 0) gives code(V1[i]) * code(V2[i]) * (i+1), using 1 for a missing
        /// character, and the results are joined with ';'. Example: V1 "AB" and V2 "x" give
        /// 65*120*1 = 7800 and 66*1*2 = 132, so the result is "7800;132". The products use int
        /// arithmetic.
        /// </summary>
        public static string QuickEncrypt(string V1,string V2)
        {
            string Rt = "";
            int P1 = 0;
            int P2 = 0;
            int Mx = V1.Length;
            if (Mx < V2.Length)
            {
                Mx = V2.Length;
            }
            for (int For1 = 0; For1 < Mx; For1++)
            {
                if (For1 < V1.Length)
                {
                    P1 = V1[For1];
                }
                else
                    P1 = 1;
                if (For1 < V2.Length)
                {
                    P2 = V2[For1];
                }
                else
                    P2 = 1;
                if (Rt.Length > 0)
                {
                    Rt += ";";
                }
                Rt += (P1 * P2 * (For1 + 1)).ToString();
            }
            return Rt;
        }
        /// <summary>
        /// Reverses QuickEncrypt by dividing each number by the key's character code and then by
        /// its position plus one. Tracing "7800;132" with key "x": 7800/120/1 = 65 gives 'A' and
        /// 132/1/2 = 66 gives 'B'. The extra pass at Fr 2 finds Dt 1, which is below Fr, so it adds
        /// nothing and the result is "AB".
        /// </summary>
        public static string QuickDeEncrypt(string P, string V2)
        {
            string Rt = "";
            string[] P1 = P.Split(';');
            int Dt = 0;
            int Vl = 0;
            int Mx = P1.Length;
            if (Mx < V2.Length)
            {
                Mx = V2.Length;
            }
            // The loop runs up to and including Mx. Positions past the data use Dt = 1, which the
            // Dt >= Fr test or the Tnt > 1 test then discards.
            for (int Fr = 0; Fr <= Mx; Fr++)
            {
                if ((Fr < P1.Length) && (P1[Fr].Length > 0))
                {
                    Dt = (int)CDouble(P1[Fr]) ;
                }
                else
                {
                    Dt = 1;
                }
                if (Fr < V2.Length)
                {
                    Vl = V2[Fr];
                }
                else
                {
                    Vl = 1;
                }
                if (Dt >= Fr)
                {
                    int Tnt = (Dt / Vl) / (Fr + 1);
                    // Padding positions, where the encoded text had no character, decode to 1 and
                    // are dropped here, as are results of 0.
                    if (Tnt > 1)
                    {
                        Rt += (char)(Tnt);
                    }
                }
            }
            return Rt;
        }

        /// <summary>
        /// Values of type int, byte or double are empty when they are zero. Anything else,
        /// including null, is empty when its text is blank, so the string "0" is not empty.
        /// </summary>
        public static bool NoValue(object Vlu)
        {
            if ((Vlu is int) || (Vlu is byte) || (Vlu is double))
            {
                return CDouble(Vlu) == 0;
            }
            return CString(Vlu).Trim().Length < 1;
        }

        public static double CDouble(object Vlu)
        {
            if (Vlu == null)
            {
                return 0;
            }
            return Convert.ToDouble(Vlu);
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
        /// True only for non-empty text made entirely of ASCII digits, so a sign, a decimal point
        /// or a space makes it false.
        /// </summary>
        public static bool IsNumber(object Oj)
        {
            string Rt = CString(Oj);
            if (Rt.Length < 1)
            {
                return false;
            }
            foreach (char Ch in Rt)
            {
                switch (Ch)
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
                        continue;
                }
                return false;
            }
            return true;
        }
    }
}
