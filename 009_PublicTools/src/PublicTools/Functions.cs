/*
 * Small conversion helpers: time-of-day checks in seconds since midnight, null-tolerant casts to
 * text and numbers, a hand-written digit scanner, text tidying that drops apostrophes and repeated
 * spaces, and splitting of paths at backslashes. The methods stand alone, except that NetText ends
 * in CleanText, GetDirectoryFromLocation relies on GetFileName, and the object Val passes its text
 * to the string Val.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using PublicTools;

namespace PublicTools
{
    public static class Functions
    {
        /// <summary>
        /// The OA date's fraction of a day times 86400 gives the seconds since midnight, truncated:
        /// 06:30:15 is about 23415, so a Tmr of 23400 yields true.
        /// </summary>
        public static bool IsMoreOrEqual(DateTime MD, int Tmr)
        {
            double Dt = MD.ToOADate();
            double Dt2 = MD.Date.ToOADate();
            double DD = (Dt - Dt2) * 86400d;
            int SS = (int)DD;
            return SS >= Tmr;
        }

        /// <summary>
        /// Uses the same seconds since midnight as IsMoreOrEqual, compared the other way.
        /// </summary>
        public static bool IsLessOrEqual(DateTime MD, int Tmr)
        {
            double Dt = MD.ToOADate();
            double Dt2 = MD.Date.ToOADate();
            double DD = (Dt - Dt2) * 86400d;
            int SS = (int)DD;
            return SS <= Tmr;
        }

        /// <summary>
        /// True for null, empty or whitespace-only input, tested through ToString.
        /// </summary>
        public static bool NoValue(object InputText)
        {
            return InputText == null || InputText.ToString().Trim().Length < 1;
        }

        public static double CDouble(object Vt)
        {
            if (Vt == null)
            {
                return 0d;
            }
            else
            {
                return System.Convert.ToDouble(Vt);
            }
        }

        internal static double Val(object InputText)
        {
            if (InputText == null)
            {
                return 0d;
            }

            return Val(InputText.ToString());
        }

        /// <summary>
        /// Scans from the last character to the first and adds each digit at place value Dp, which
        /// grows by ten per digit: "12.5" adds 5, turns it into 0.5 at the dot, then adds 2 and 10
        /// for 12.5.
        /// </summary>
        internal static double Val(string InputText)
        {
            double Vl = 0d;
            double Dp = 1d;
            for (int I = 0, loopTo = InputText.Length - 1; I <= loopTo; I++)
            {
                bool Br = true;
                byte Ui = 0;
                string St = InputText.Substring(InputText.Length - 1 - I, 1);
                bool Uj = false;
                switch (St)
                {
                    case "1":
                        {
                            Ui = 1;
                            Uj = true;
                            break;
                        }

                    case "2":
                        {
                            Ui = 2;
                            Uj = true;
                            break;
                        }

                    case "3":
                        {
                            Ui = 3;
                            Uj = true;
                            break;
                        }

                    case "4":
                        {
                            Ui = 4;
                            Uj = true;
                            break;
                        }

                    case "5":
                        {
                            Ui = 5;
                            Uj = true;
                            break;
                        }

                    case "6":
                        {
                            Ui = 6;
                            Uj = true;
                            break;
                        }

                    case "7":
                        {
                            Ui = 7;
                            Uj = true;
                            break;
                        }

                    case "8":
                        {
                            Ui = 8;
                            Uj = true;
                            break;
                        }

                    case "9":
                        {
                            Ui = 9;
                            Uj = true;
                            break;
                        }

                    case "0":
                        {
                            Ui = 0;
                            Uj = true;
                            break;
                        }

                    // Everything read so far becomes the fraction: dividing by Dp shifts it behind
                    // the point, and Dp of 0.1 becomes 1 after the later multiply by ten, so the
                    // next digit lands in the units.
                    case ".":
                        {
                            Uj = false;
                            Vl /= Dp;
                            Dp = 0.1d;
                            break;
                        }

                    // Other characters are skipped without moving the place value, so "1,234"
                    // reads as 1234.
                    default:
                        {
                            Br = false;
                            break;
                        }
                }

                if (Br)
                {
                    if (Uj)
                    {
                        Vl += Ui * Dp;
                    }

                    Dp *= 10d;
                }
            }

            // Only a leading minus negates the result; empty text gives 0.
            if (InputText.Length > 0)
            {
                if (InputText.Substring(0, 1) == "-")
                {
                    return Vl * -1d;
                }
                else
                {
                    return Vl;
                }
            }
            else
            {
                return Vl;
            }
        }

        /// <summary>
        /// Removes apostrophes, trims, and collapses runs of spaces: splitting "a  b" yields an
        /// empty piece that is skipped, giving "a b". Tabs and other whitespace inside the text
        /// stay.
        /// </summary>
        public static string NetText(string Text)
        {
            string Trg = Text.Replace("'", "").Trim();
            string[] Vls = Trg.Split(' ');
            string RtV;
            int i;
            if (Vls.Length > 0)
            {
                RtV = Vls[0];
                var loopTo = Vls.Length - 1;
                for (i = 1; i <= loopTo; i++)
                {
                    {
                        if (Vls[i] != "")
                        {
                            RtV += " " + Vls[i];
                        }
                    }
                }

                return CleanText(RtV);
            }

            return "";
        }

        private static string CleanText(string Txt)
        {
            string RtV = "";
            foreach (char Chr in Txt)
            {
                switch (Chr)
                {
                    case '\'':

                        break;
                    default:
                        {
                            RtV += Chr;
                            break;
                        }
                }
            }

            return RtV;
        }

        public static string CString(object Vt)
        {
            if (Vt == null)
            {
                return "";
            }
            else
            {
                return Vt.ToString();
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds doubles to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static int CInt(object Vt)
        {
            if (Vt == null)
            {
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(Vt);
            }
        }

        /// <summary>
        /// Cuts the file name off the end: "C:\a\b.txt" gives "C:\a\" with its trailing backslash,
        /// and a path without backslashes gives empty text.
        /// </summary>
        public static string GetDirectoryFromLocation(string Loc)
        {
            return Loc.Substring(0, Loc.Length - GetFileName(Loc, false).Length);
        }

        /// <summary>
        /// Keeps only the text after the last backslash, then with RemoveExt cuts at the first dot,
        /// so "archive.tar.gz" becomes "archive".
        /// </summary>
        public static string GetFileName(string Lc, bool RemoveExt)
        {
            while (Lc.IndexOf("\\") > -1)
            {
                Lc = Lc.Substring(Lc.IndexOf("\\") + 1);
            }

            if (RemoveExt)
            {
                if (Lc.IndexOf(".") > -1)
                {
                    Lc = Lc.Remove(Lc.IndexOf("."));
                }
            }

            return Lc;
        }
    }
}
