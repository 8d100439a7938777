/*
 * Adds offsets to dates, turns typed date text into DateTime values and rounds numbers to a
 * multiple. GetDateFromText picks the Hijri or Gregorian parser from Statics.DatabaseDateType.
 * Both parsers first reduce the text to a list of numbers with SplitAll, then build the date by
 * adding years, months and days to a fixed base. The string AddDate overload looks up a unit and
 * multiplier in the database and passes them to the enum overload. The file also returns month
 * names and captures a control's window as an image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Reflection.Emit;
using System.Globalization;
using Elegant.Ui;
using System.Security.Policy;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// Month and Year use AddMonths and AddYears, which clamp to the month's end (Jan 31 plus
        /// one month gives the last day of February). Any other DateType value, including Day, adds
        /// days.
        /// </summary>
        public static DateTime AddDate(DateTime Vlu, DateType Tp, int Cnt)
        {
            switch (Tp)
            {
                case DateType.Month:
                    return Vlu.AddMonths(Cnt);
                case DateType.Year:
                    return Vlu.AddYears(Cnt);
                default:
                    return Vlu.AddDays(Cnt);
            }
        }
        /// <summary>
        /// Only the first matching row is read, and its count is multiplied by NumberOfTimes. For
        /// example, a row with a month unit and NumberOfTimes 3 turns Cnt 2 into six months. When
        /// no row matches, Vlu comes back unchanged.
        /// </summary>
        public static DateTime AddDate(DateTime Vlu, string Tp, int Cnt)
        {
            DateTime vReturn = Vlu;
            // Single quotes are doubled so the code stays inside the SQL literal. A null Tp is
            // matched as an empty code.
            TBReader vTmpDtRdr = GetTBReader("SELECT * FROM Syn_DateTypes INNER JOIN SystemConst ON CONST_FLD07=DatTyp_Code WHERE Const_Fld01='" + (Tp ?? "").Replace("'", "''") + "'", DataAccessingType.Offline);
            if (vTmpDtRdr.Read())
            {
                DateType TmpTp = (DateType)CInt(vTmpDtRdr["Const_Fld07"]);
                vReturn = AddDate(Vlu, TmpTp, Cnt * CInt(vTmpDtRdr["NumberOfTimes"]));
            }
            return vReturn;
        }
        /// <summary>
        /// Collects each run of ASCII or Arabic-Indic digits as one number, so "12/05/2021" gives
        /// [12, 5, 2021]. Repeated separators add no empty entries, and empty text gives an empty
        /// array.
        /// </summary>
        public static int[] SplitAll(string Vlu)
        {
            List<int> vReturn = new List<int>();
            string tmpInt = "";
            for (int i = 0; i < Vlu.Length; i++)
            {
                switch (Vlu.Substring(i, 1))
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case "٠":
                    case "١":
                    case "٢":
                    case "٣":
                    case "٤":
                    case "٥":
                    case "٦":
                    case "٧":
                    case "٨":
                    case "٩":
                        tmpInt += Vlu.Substring(i, 1);
                        break;

                    default:
                        if (tmpInt.Length > 0)
                            vReturn.Add((int)EnCoding.Val(tmpInt));
                        tmpInt = "";
                        break;
                }
            }
            // Only the trailing run is checked here. If it has more than four digits, it is
            // replaced by the year fifty years ago when at least two numbers came before it, or by
            // 1900 otherwise. Earlier long runs are kept as read.
            if (tmpInt.Length > 4)
            {
                if (vReturn.Count > 1)
                {
                    DateTime TmpDt = DateTime.Now;
                    tmpInt= TmpDt.AddYears(-50).Year.ToString();
                }
                else
                    tmpInt = "1900";
            }
            if (tmpInt.Length > 0)
                vReturn.Add((int)EnCoding.Val(tmpInt));
            return vReturn.ToArray();
        }
        /// <summary>
        /// Values 1 to 11 pick their own name. Any other value, including 0, negative or above 12,
        /// falls to the default name.
        /// </summary>
        public static string MnthName(int Mnt)
        {
            if (ProgramLanguage.IsSecondLang)
            {
                switch (Mnt)
                {
                    case 1:
                        return "يناير";
                    case 2:
                        return "فبراير";
                    case 3:
                        return "مارس";
                    case 4:
                        return "أبريل";
                    case 5:
                        return "مايو";
                    case 6:
                        return "يونيو";
                    case 7:
                        return "يوليو";
                    case 8:
                        return "أغسطس";
                    case 9:
                        return "سبتمبر";
                    case 10:
                        return "أكتوبر";
                    case 11:
                        return "نوفمبر";
                    default:
                        return "ديسمبر";
                }
            }
            switch (Mnt)
            {
                case 1:
                    return "يناير";
                case 2:
                    return "فبراير";
                case 3:
                    return "مارس";
                case 4:
                    return "أبريل";
                case 5:
                    return "مايو";
                case 6:
                    return "يونيو";
                case 7:
                    return "يوليو";
                case 8:
                    return "أغسطس";
                case 9:
                    return "سبتمبر";
                case 10:
                    return "أكتوبر";
                case 11:
                    return "نوفمبر";
                default:
                    return "ديسمبر";
            }

        }
        public static DateTime GetDateFromFormatText(string Vlu, string Frmt)
        {
            Frmt = Frmt.ToLower();
            int dyI = -1;
            int dyL = 0;
            int myI = -1;
            int myL = 0;
            int yrI = -1;
            int yrL = 0;
            // The letters are counted anywhere in the format, not as one run. If the format is
            // longer than the value, no part is found and the 1900-01-01 base is returned.
            if (Frmt.Length <= Vlu.Length)
            {
                for (int i = 0; i < Frmt.Length; i++)
                {
                    switch (Frmt.Substring(i, 1).ToLower())
                    {
                        case "y":
                            if (yrI < 0)
                                yrI = i;
                            yrL++;
                            break;
                        case "m":
                            if (myI < 0)
                                myI = i;
                            myL++;
                            break;
                        case "d":
                            if (dyI < 0)
                                dyI = i;
                            dyL++;
                            break;
                    }
                }
            }
            // OA date 2 is 1900-01-01, so each part is added as an offset from 1. Days are added
            // while still in January, so 31 fits, and AddMonths then clamps to the month's end.
            // "25/03/2021" with "dd/mm/yyyy" gives +121 years, +24 days, +2 months = 2021-03-25.
            DateTime Vlu0 = DateTime.FromOADate(2d);
            if (yrI >= 0 && yrL > 0)
            {
                string vTmpDt = Vlu.Substring(yrI, yrL);
                // A short year takes its leading digits from the current year, so "21" read during
                // the 2000s becomes "2021".
                if (vTmpDt.Length < 4)
                {
                    DateTime TmpDt = DateTime.Now;
                    string TmpDtV = TmpDt.Year.ToString();
                    vTmpDt = TmpDtV.Substring(0, TmpDtV.Length - vTmpDt.Length) + vTmpDt;
                }
                Vlu0 = Vlu0.AddYears((int)EnCoding.Val(vTmpDt) - 1900);
            }
            if (dyI >= 0 && dyL > 0)
                Vlu0 = Vlu0.AddDays(EnCoding.Val(Vlu.Substring(dyI, dyL)) - 1);
            if (myI >= 0 && myL > 0)
                Vlu0 = Vlu0.AddMonths((int)EnCoding.Val(Vlu.Substring(myI, myL)) - 1);
            return Vlu0;
        }
        public static DateTime? GetDateFromText(string Vlu)
        {
            IDateType s = Statics.DatabaseDateType;
            switch (s)
            {
                case IDateType.Hijri:
                    return GetHijriDate(Vlu);
                default:
                    return GetMiladiDate(Vlu);
            }
        }
        /// <summary>
        /// C# % keeps the dividend's sign, so rounding goes toward zero for negatives. With ToNmb
        /// 5, RoundDown turns 17 into 15 and -17 into -15. RoundUP turns 17 into 20 but also gives
        /// -15 for -17. Closer sends 17 to 15 and 18 to 20, and an exact half goes up. A ToNmb of
        /// zero gives a NaN remainder, so the result is NaN.
        /// </summary>
        public static double GetRound(double Nmb, double ToNmb, RoundType Tp)
        {
            if (Nmb % ToNmb == 0)
                return Nmb;
            switch (Tp)
            {
                case RoundType.RoundDown:
                    return Nmb - (Nmb % ToNmb);
                case RoundType.RoundUP:
                    return Nmb - (Nmb % ToNmb) + (Nmb > 0 ? ToNmb : 0);
                case RoundType.Closer:
                    if ((Nmb % ToNmb) < ToNmb / 2)
                        return GetRound(Nmb, ToNmb, RoundType.RoundDown);
                    return GetRound(Nmb, ToNmb, RoundType.RoundUP);
                default:
                    return Nmb;
            }
        }
        /// <summary>
        /// Any exception, including dates outside HijriCalendar's range, gives today's date. Empty
        /// text and a day of 0 also give today's date, so null is never returned.
        /// </summary>
        public static DateTime? GetHijriDate(string Vlu)
        {
            DateTime vReturn = DateTime.Now.Date;
            try
            {
                System.Globalization.HijriCalendar vDem = new HijriCalendar();
                int[] TmpV = Functions.SplitAll(Vlu);
                int gd = vDem.GetYear(vReturn);
                if (TmpV.Length > 0)
                {
                    // A year only comes from a third number above zero. With fewer numbers, the
                    // current Hijri year is kept.
                    if (TmpV.Length > 2)
                        if (TmpV[2] > 0)
                        {
                            // A first number above 1000 is taken as a year-first layout and
                            // swapped into the year slot.
                            if (TmpV[0] > 1000)
                            {
                                int vTv = TmpV[2];
                                TmpV[2] = TmpV[0];
                                TmpV[0] = vTv;
                            }
                            // Two-digit years become 14xx (45 to 1445), and three-digit years get
                            // 1000 added (445 to 1445).
                            if (TmpV[2] < 100)
                                TmpV[2] += 1400;
                            if (TmpV[2] < 1000)
                                TmpV[2] += 1000;
                            vReturn = vDem.AddYears(vReturn, TmpV[2] - gd);
                        }
                    // If the shifted Gregorian year is below 1901, it is moved forward by the
                    // current year minus one.
                    if (vReturn.Year < 1901)
                    {
                        DateTime TmpDt = DateTime.Now;
                        vReturn = vReturn.AddYears(TmpDt.Year - 1);
                    }
                    // Steps back to the first day of the Hijri year. The month and day are then
                    // added with the Hijri calendar, so "15/03/1445" lands on day 15 of Hijri
                    // month 3.
                    int tt = vDem.GetDayOfYear(vReturn);
                    vReturn = vReturn.AddDays(1 - tt);
                    if (TmpV.Length > 1)
                        if (TmpV[1] > 0)
                            vReturn = vDem.AddMonths(vReturn, TmpV[1] - 1);
                    if (TmpV[0] > 0)
                        vReturn = vDem.AddDays(vReturn, TmpV[0] - 1);
                    else
                        vReturn = DateTime.Now.Date;
                }
                else
                {
                    vReturn = DateTime.Now.Date;
                }
            }
            catch
            {
                vReturn = DateTime.Now.Date;
            }

            return vReturn;
        }
        /// <summary>
        /// Starts from DateTime.MinValue, year 1, so AddYears(n - 1) lands on year n. Empty text
        /// returns null.
        /// </summary>
        public static DateTime? GetMiladiDate(string Vlu)
        {
            DateTime Vlu0 = new DateTime();
            int[] TmpV = Functions.SplitAll(Vlu);
            // Six or more numbers are read as hours, minutes, seconds, then the date. A first date
            // number of 1000 or less is taken as the day and swapped with the year. So "10:30:00
            // 25/03/2021" gives [10,30,0,25,3,2021] and the year 2021.
            if (TmpV.Length > 5)
            {
                Vlu0 = Vlu0.AddHours(TmpV[0]);
                Vlu0 = Vlu0.AddMinutes(TmpV[1]);
                Vlu0 = Vlu0.AddSeconds(TmpV[2]);
                int Y = TmpV[3];
                if (TmpV[3] <= 1000)
                {
                    TmpV[3] = TmpV[5];
                    TmpV[5] = Y;
                }
                // Two-digit years above 70 go to the 1900s (85 to 1985), and the rest go to the
                // 2000s (21 to 2021). Three-digit years above 800 get 1000 added (950 to 1950),
                // and the rest get 2000 (123 to 2123). Years of 9999 or more are capped at 9999.
                if (TmpV[3] < 100)
                {
                    if (TmpV[3] > 70)
                        Vlu0 = Vlu0.AddYears(TmpV[3] - 1 + 1900);
                    else
                        Vlu0 = Vlu0.AddYears(TmpV[3] - 1 + 2000);
                }
                else if (TmpV[3] < 1000)
                {
                    if (TmpV[3] > 800)
                        Vlu0 = Vlu0.AddYears(TmpV[3] - 1 + 1000);
                    else
                        Vlu0 = Vlu0.AddYears(TmpV[3] - 1 + 2000);
                }
                else if (TmpV[3] < 9999)
                {
                    Vlu0=Vlu0.AddYears(TmpV[3]-1);
                }
                else
                {
                    Vlu0 = Vlu0.AddYears(9998);
                }
                if (TmpV[4] > 0)
                    Vlu0 = Vlu0.AddMonths(TmpV[4] - 1);
                if (TmpV[5] > 0)
                    Vlu0 = Vlu0.AddDays(TmpV[5] - 1);
            }
            else if (TmpV.Length>0)
            {
                // With three to five numbers the layout is day, month, year, and numbers after the
                // third are ignored. A first number above 1000 is swapped in as the year, so
                // [2021,3,25] becomes [25,3,2021]. A zero third number leaves the year at 1.
                if (TmpV.Length > 2)
                {
                    if (TmpV[0] > 1000)
                    {
                        int Y = TmpV[2];
                        TmpV[2] = TmpV[0];
                        TmpV[0] = Y;
                    }
                    if (TmpV[2] > 0)
                    {
                        if (TmpV[2] < 100)
                        {
                            if (TmpV[2] > 70)
                                Vlu0 = Vlu0.AddYears(TmpV[2] - 1 + 1900);
                            else
                                Vlu0 = Vlu0.AddYears(TmpV[2] - 1 + 2000);
                        }
                        else if (TmpV[2] < 1000)
                        {
                            if (TmpV[2] > 800)
                                Vlu0 = Vlu0.AddYears(TmpV[2] - 1 + 1000);
                            else
                                Vlu0 = Vlu0.AddYears(TmpV[2] - 1 + 2000);
                        }
                        else if (TmpV[2] < 9999)
                        {
                            Vlu0 = Vlu0.AddYears(TmpV[2] - 1);
                        }
                        else
                        {
                            Vlu0 = Vlu0.AddYears(9998);
                        }
                    }
                }
                else
                {
                    // With one or two numbers, the year is the current year.
                    DateTime Tmp = DateTime.Now;
                    Vlu0 = Vlu0.AddYears(Tmp.Year - 1);
                }
                if (TmpV.Length>1)
                    if (TmpV[1] > 0)
                        Vlu0 = Vlu0.AddMonths(TmpV[1] - 1);
                // A day of 0 replaces the whole result with today's date, dropping any year and
                // month already added.
                if (TmpV[0] > 0)
                    Vlu0 = Vlu0.AddDays(TmpV[0] - 1);
                else
                {
                    DateTime Tmp = DateTime.Now;
                    Vlu0 = Tmp.Date;
                }
            }
            else
            {
                return null;
            }
            return Vlu0;
        }
        /// <summary>
        /// Passes the control's window handle to SystemTools.CaptureWindow. Reading Handle creates
        /// the handle if the control does not have one yet.
        /// </summary>
        public static Image DrawToImage(Control control)
        {
            return SystemTools.CaptureWindow(control.Handle);
        }
        /// <summary>
        /// Same capture, with the target size passed along.
        /// </summary>
        public static Image DrawToImage(Control control, Size ToSize)
        {
            return SystemTools.CaptureWindow(control.Handle, ToSize);
        }
    }
}
