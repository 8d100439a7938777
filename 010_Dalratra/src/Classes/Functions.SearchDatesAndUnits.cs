/*
 * Static helpers used across the program: a depth-limited search for a named control in a WinForms
 * tree, builders for SQL text (LIKE search clauses, date literals and date-range conditions), date
 * lookups that read GetDate() from the server whenever Statics.DataConnection is open, a
 * reversible semicolon-separated character-code encoding keyed by a second string, millimetre and
 * pixel conversions at 96 DPI, and a mapping from integer codes to BarcodeLib types. The date
 * helpers share one numbering: OADate minus 2, which is the day number SQL Server's Cast(float As
 * DateTime) reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes.Barcode;
using BarcodeLib = Dalratra.Classes.Barcode.BarcodeLib;


namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// Depth-first, case-insensitive search by Name. MainCr itself is checked first, then each
        /// child is checked and searched before the next sibling, so the first match in that order
        /// wins. CrIX counts the depth and should start at 0; nodes deeper than 8 levels are never
        /// reached.
        /// </summary>
        public static Control FindControl(string CKey, Control MainCr, int CrIX)
        {
            if (CrIX > 8)
                return null;

            CKey = CKey.ToLower();
            if (MainCr == null)
                return null;
            else if ((MainCr.Name.ToLower() == CKey))
                return MainCr;
            else
            {
                foreach (Control e in MainCr.Controls)
                {
                    // A match on the child is returned before descending into it, so a direct
                    // child beats a deeper control with the same name.
                    if ((e.Name.ToLower() == CKey))
                        return e;
                    Control c = FindControl(CKey, e, (CrIX + 1));
                    if (c != null)
                        return c;
                }
                return null;
            }
        }

        /// <summary>
        /// Passing an empty AndWh gives the default " And " prefix.
        /// </summary>
        public static string SearchStatement(string Tx, string Flds)
        {
            return SearchStatement(Tx, Flds, "");
        }

        /// <summary>
        /// Each space-separated word becomes one parenthesised group ORing a LIKE test over every
        /// comma-separated field, and the groups are ANDed. For Tx "red car" and Flds "Name,Code"
        /// the result is " And ( Name Like '%red%' Or Code Like '%red%') And ( Name Like '%car%' Or
        /// Code Like '%car%')". An empty or all-space Tx returns "".
        /// </summary>
        public static string SearchStatement(string Tx, string Flds, string AndWh)
        {
            string c = "";
            string x = Tx.Trim();
            string[] e = x.Split(new char[] { ' ' });
            foreach (string f in e)
            {
                // Repeated spaces produce empty tokens from Split; they are skipped here so no
                // empty group is emitted.
                if ((f.Trim().Length > 0))
                {
                    if (c.Length > 0)
                        c = (c + " And (");
                    else
                        c = (c + "(");
                    string y = Flds;
                    string[] n = y.Split(new char[] { ',' });
                    foreach (string g in n)
                    {
                        // " Or" is left out only right after an opening parenthesis, which is the
                        // first field of each word group.
                        if (!(c.Trim().EndsWith("(") || (c.Trim().EndsWith("(("))))
                            c = (c + " Or");
                        string s = c;
                        // Single quotes in the word are doubled so the word stays inside the SQL
                        // string literal. Field names are inserted only trimmed.
                        c = (s + (" " + g.Trim() + (" Like '%" + (f.Replace("'", "''") + "%'"))));
                    }

                    c = (c + ")");
                }

            }

            // An empty AndWh cannot suppress the prefix. Any non-empty value is used exactly as
            // given, without added spaces.
            if ((AndWh.Length == 0))
                AndWh = " And ";
            if ((c.Length > 0))
                c = (AndWh + c);
            return c;
        }

        #region Date and Time
        /// <summary>
        /// Same day numbering as GetDateValue, taken from Today(), which is the server date when
        /// connected.
        /// </summary>
        public static double TodayValue()
        {
            DateTime e = Today();
            return e.ToOADate() - 2;
        }

        /// <summary>
        /// When the connection is closed, this returns the local machine's date. Otherwise the
        /// server's GetDate() is cached in Statics.TodayValue and returned with its time of day
        /// intact; only the day comparison uses .Date.
        /// </summary>
        public static DateTime Today()
        {
            DateTime e;
            if ((Statics.DataConnection.State != System.Data.ConnectionState.Open))
            {
                e = DateTime.Today;
                return e.Date;
            }
            else
            {
                if (Statics.TodayValue.HasValue)
                {
                    e = Statics.TodayValue.Value;
                    DateTime c = e.Date;
                    e = DateTime.Today;
                    // The cached server day is compared with the local machine's day. A value
                    // fetched before local midnight is fetched again on the first call after it.
                    if (c != e.Date)
                        Statics.TodayValue = (DateTime)GetObject("Select GetDate() As Today", DataAccessingType.ScalerValue);
                }
                else
                    Statics.TodayValue = (DateTime)GetObject("Select GetDate() As Today", DataAccessingType.ScalerValue);

                return Statics.TodayValue.Value;
            }
        }
        
        /// <summary>
        /// When the connection is closed, the local time is truncated to midnight by .Date. When it
        /// is open, the server's full date and time is returned.
        /// </summary>
        public static DateTime Now()
        {
            if ((Statics.DataConnection.State != System.Data.ConnectionState.Open))
            {
                DateTime e = DateTime.Now;
                return e.Date;
            }
            else
                return (DateTime)GetObject("Select GetDate() As Today", DataAccessingType.ScalerValue);
        }

        /// <summary>
        /// Uses IgnoreTime true, so a result below 10 becomes 0.
        /// </summary>
        public static double NowValue()
        {
            return GetDateValue(Now());
        }
        #endregion

        /// <summary>
        /// Dots are removed before EnCoding.Val reads the text, so "1.2.10" is read as "1210".
        /// </summary>
        public static double VersionNumber(string Vr)
        {
            return EnCoding.Val(Vr.Replace(".", ""));
        }

        /// <summary>
        /// Exact, case-sensitive match. An empty Itm returns false even when Rng contains "".
        /// </summary>
        public static bool InRange(string Itm, string[] Rng)
        {
            if ((Itm.Length == 0))
                return false;
            foreach (string c in Rng)
            {
                if (Itm == c)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule as the array overload, but the comparison ignores case through ToLower on both
        /// sides.
        /// </summary>
        public static bool InRange(string Itm, List<string> Rng)
        {
            if ((Itm.Length == 0))
                return false;
            Itm = Itm.ToLower();
            foreach (string c in Rng)
            {
                if (Itm == c.ToLower())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Linear scan returning the index of the first entry whose IntKey equals Itm, or -1.
        /// </summary>
        public static int IndexOf(int Itm, List<IntAndInt> Rng)
        {
            if ((Rng.Count < 1))
                return -1;
            for (int c = 0; (c < Rng.Count); c++)
            {
                if ((Rng[c].IntKey == Itm))
                    return c;
            }

            return -1;
        }

        public static bool Between(int Nmb, int Min, int Max)
        {
            // Inclusive on both ends, so Between(5, 1, 5) is true.
            return ((Nmb >= Min) && (!(Nmb > Max) == true));
        }

        public static string GetDateSaveValue(DateTime Dtp)
        {
            // Components are written without zero padding, and the seconds are followed by the
            // fixed ":0.0" text inside a SQL Cast.
            string[] c = new string[13]{ "Cast('", Dtp.Year.ToString(), "-", Dtp.Month.ToString(), "-", Dtp.Day.ToString(), "T", Dtp.Hour.ToString(), ":", Dtp.Minute.ToString(), ":", Dtp.Second.ToString(), ":0.0' As DateTime)" };
            return string.Concat(c);
        }
        
        public static double GetDateValue(DateTime Dtp)
        {
            return GetDateValue(Dtp, true);
        }

        /// <summary>
        /// Any date whose OADate is above 2 is shifted down by 2 to match SQL Server's day
        /// numbering. Values at or below 2 are returned unshifted. An exception from ToOADate
        /// leaves 0. IgnoreTime does not remove the time fraction; it only turns results below 10
        /// into 0, which covers DateTime.MinValue.
        /// </summary>
        public static double GetDateValue(DateTime Dtp, bool IgnoreTime)
        {
            double c = 0;
            try
            {
                TimeSpan f = Dtp.TimeOfDay;
                if (((f.TotalMilliseconds > 1) && (Dtp.ToOADate() > 2)))
                {
                    c = (Dtp.ToOADate() - 2);
                }
                else if (Dtp.ToOADate() > 2)
                    c = (Dtp.ToOADate() - 2);
                else
                    c = Dtp.ToOADate();
            }
            catch { }

            if (IgnoreTime && c < 10) return 0;
            return c;
        }

        public static double GetTimeValue(DateTime Dtp)
        {
            DateTime c = CTime(Dtp);
            // The offset is a fixed fraction of a day, about 0.2 seconds, added to the OADate of
            // CTime's result.
            return c.ToOADate() + 0.00000231482;
        }
        #region Condition functioning
        /// <summary>
        /// The start day is inclusive and the end bound is the day after eTDate, so the whole end
        /// day is included. For day values 45000 and 45005 the result is "Fld &gt;= Cast(45000 As
        /// DateTime) And Fld &lt; Cast(45006 As DateTime)". A zero value, as from
        /// DateTime.MinValue, drops that side, and zero on both sides returns "".
        /// </summary>
        public static string GetDateCondition(DateTime eFDate, DateTime eTDate, string Fld)
        {
            double c = GetDateValue(eFDate.Date);
            double e = GetDateValue(eTDate.Date);
            string f = "";
            if ((c > 0))
                f = (Fld + (" >= Cast(" + c + " As DateTime)"));
            if ((e > 0))
            {
                if ((f.Length > 0))
                    f = (f + " And ");
                string j = f;
                string l = Fld;
                string m = " < Cast(";
                double i = e + 1;
                f = (j + (l + (m + i + " As DateTime)")));
            }

            return f;
        }
        #endregion
        #region Get Controls
        #region Get Image
        /// <summary>
        /// Returns a new 16x16 bitmap filled with Rc, with the resource image drawn over it at
        /// 15x15. The Graphics is disposed here; the caller owns the returned image.
        /// </summary>
        public static System.Drawing.Image GetImageFromColor(System.Drawing.Color Rc)
        {
            System.Drawing.Image c = new System.Drawing.Bitmap(16, 16);
            using (Graphics e = Graphics.FromImage(c))
            {
                e.Clear(Rc);
                e.DrawImage(Properties.Resources.Untitled_10_png, 0, 0, 15, 15);
            }
            
            return c;
        }
        #endregion
        #endregion
        #region Get Text
        /// <summary>
        /// Reverses GetPass. Entries within Encd's length subtract the key character's code plus 1,
        /// and entries past it add 1. Results of 0 or less are dropped, which removes the filler
        /// entries GetPass writes beyond the text. Entries for which NoText is true are skipped,
        /// and input without any ';' returns "".
        /// </summary>
        public static string GetTextFromPass(string Pas, string Encd)
        {
            string c = "";
            int e = 0;
            if ((Pas.IndexOf(";") < 0))
                return "";
            string[] f = Pas.Split(new char[] { ';' });
            for (int g = 0; (g < f.Length); g++)
            {
                if ((NoText(f[g]) == false))
                {
                    if ((g >= Encd.Length))
                        c = (c + EnCoding.Chr((int)EnCoding.Val(f[g]) + 1));
                    else
                    {
                        e = ((int)EnCoding.Val(f[g]) - (EnCoding.Asc(Encd.Substring(g, 1)) + 1));
                        if ((e > 0))
                            c = (c + EnCoding.Chr(e));
                    }

                }

            }

            return c;
        }

        /// <summary>
        /// Writes one number per position up to the longer of Pas and Encd, joined by ';'. For Pas
        /// "A" and Encd "bc" the output is "164;97": 65+98+1, then the filler 99-2.
        /// </summary>
        public static string GetPass(string Pas, string Encd)
        {
            string c = "";
            string e = Encd;
            int f = e.Length;
            if ((f < Pas.Length))
                f = Pas.Length;
            for (int g = 0; (g < f); g++)
            {
                int i = 0;
                if ((c.Length > 0))
                    c = (c + ";");
                if (((g < Pas.Length) && (g < e.Length)))
                {
                    i = ((int)((EnCoding.Asc(Pas.Substring(g, 1)) + (EnCoding.Asc(e.Substring(g, 1)) + 1))));
                    c = (c + i);
                }
                else if ((g < Pas.Length))
                {
                    i = ((int)(EnCoding.Asc(Pas.Substring(g, 1)) - 1));
                    c = (c + i);
                }
                else
                {
                    // Filler positions past the end of Pas use the key character's code minus 2.
                    // GetTextFromPass turns that into -3 and drops it.
                    i = ((int)(EnCoding.Asc(e.Substring(g, 1)) - 2));
                    c = (c + i);
                }

            }

            return c;
        }
        #endregion

        #region Conversions
        #region Convert MM to Pixel
        public static int ConvertMMToPixel(double mm)
        {
            // 3.7795275591 equals 96/25.4, pixels per millimetre at 96 DPI. The cast truncates, so
            // 10 mm gives 37.
            double c = mm * 3.7795275591;
            return (int)c;
        }
        #endregion

        #region Convert pixel to MM
        public static double ConvertPixelToCM(double pxl)
        {
            return (ConvertPixelToMM(pxl) / 10.0);
        }

        public static double ConvertPixelToMM(double pxl)
        {
            // Inverse of the 96 DPI rule, so 96 pixels give 25.4 mm.
            return ((25.4 / 96.0) * pxl);
        }
        #endregion

        #region First Letter Is Capital
        /// <summary>
        /// Only the very first character is upper-cased and every other character is lower-cased,
        /// so "hELLO wORLD" becomes "Hello world". An empty string returns "".
        /// </summary>
        public static string FirstLetterIsCapital(string Txt)
        {
            string c = "";
            bool e = true;
            foreach (char f in Txt)
            {
                if (e == true)
                {
                    c = (c + f.ToString().ToUpper());
                    e = false;
                }
                else
                    c = (c + f.ToString().ToLower());
            }

            return c;
        }
        #endregion

        #region Get barcode type
        /// <summary>
        /// Codes 1 and 2 both give UPCA. Codes 25 to 30 and any other unlisted value fall through
        /// to TYPE.None.
        /// </summary>
        public static BarcodeLib.TYPE BarcodeType(int BrcTp)
        {
            switch (BrcTp)
            {
                case 1:
                    return BarcodeLib.TYPE.UPCA;

                case 2:
                    return BarcodeLib.TYPE.UPCA;

                case 3:
                    return BarcodeLib.TYPE.UPCE;

                case 4:
                    return BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;

                case 5:
                    return BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;

                case 6:
                    return BarcodeLib.TYPE.EAN13;

                case 7:
                    return BarcodeLib.TYPE.JAN13;

                case 8:
                    return BarcodeLib.TYPE.ITF14;

                case 9:
                    return BarcodeLib.TYPE.Codabar;

                case 10:
                    return BarcodeLib.TYPE.PostNet;

                case 11:
                    return BarcodeLib.TYPE.BOOKLAND;

                case 12:
                    return BarcodeLib.TYPE.CODE11;

                case 13:
                    return BarcodeLib.TYPE.CODE39;

                case 14:
                    return BarcodeLib.TYPE.CODE39Extended;

                case 15:
                    return BarcodeLib.TYPE.CODE93;

                case 16:
                    return BarcodeLib.TYPE.LOGMARS;

                case 17:
                    return BarcodeLib.TYPE.MSI_Mod10;

                case 18:
                    return BarcodeLib.TYPE.Interleaved2of5;

                case 19:
                    return BarcodeLib.TYPE.Standard2of5;

                case 20:
                    return BarcodeLib.TYPE.CODE128;

                case 21:
                    return BarcodeLib.TYPE.CODE128A;

                case 22:
                    return BarcodeLib.TYPE.CODE128B;

                case 23:
                    return BarcodeLib.TYPE.CODE128C;

                case 24:
                    return BarcodeLib.TYPE.TELEPEN;

                case 31:
                    return BarcodeLib.TYPE.QR_L;

                case 32:
                    return BarcodeLib.TYPE.QR_M;

                case 33:
                    return BarcodeLib.TYPE.QR_H;

                case 34:
                    return BarcodeLib.TYPE.QR_Q;

            }

            return BarcodeLib.TYPE.None;
        }
        #endregion
        #endregion
    }
}
