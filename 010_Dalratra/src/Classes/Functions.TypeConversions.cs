/*
 * Static helpers on the Functions class turn loosely typed objects and strings into numbers,
 * integers, booleans, dates, times and strings, returning fallback values where conversion fails
 * instead of throwing. Most build on CString and on CNumber or CInt, which try the standard
 * Convert routines first and fall back to EnCoding.Val. The date helpers work in OLE Automation
 * day numbers: day zero stands for "no date", and time-only values sit on that base day. Further
 * helpers increment a trailing counter, pull brace-delimited fields from text and fold accented
 * Greek vowels. Two dialog builders lay out an editable grid from column definitions, show it
 * modally and hand back what was entered.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsDalratra;

using TenTec.Windows.iGridLib;

using System.Collections.Generic;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Classes
{
   public partial class Functions
   {
      /// <summary>
      /// Copy Value with new number - aaa/9 => aaa/10
      /// </summary>
      /// <param name="Cuv"></param>
      /// <returns></returns>
      static public string CopyAndNewValue(string Cuv)
      {
         // Br collects the trailing run of digits from the right; Cuv must not be null.
         StringBuilder Br = new StringBuilder();
         // Copy Number
         int I = Cuv.Count() - 1;
         // At most 9 digits are taken, so the incremented value still fits in an int (999,999,999
         // + 1 is below 2,147,483,647).
         while (I > -1 && Br.Length < 9)
         {
            String Ch = Cuv.Substring(I, 1);
            if (0.ToString() == Ch || 1.ToString() == Ch || 2.ToString() == Ch ||
                    3.ToString() == Ch || 4.ToString() == Ch || 5.ToString() == Ch ||
                    6.ToString() == Ch || 7.ToString() == Ch || 8.ToString() == Ch ||
                    9.ToString() == Ch) Br.Insert(0, Cuv.Substring(I, 1));
            else
               break;
            I--;
         }
         // L keeps the original digit count so leading zeros can be restored, e.g. "aaa/09" gives
         // digits "09", L = 2, N = 10 and the result "aaa/10".
         int L = Br.Length;
         Cuv = Cuv.Substring(0, Cuv.Count() - Br.Length);
         int N = (int)EnCoding.Val(Br.ToString());
         N++;
         Br.Clear();
         Br.Append(N);
         // Padding only adds zeros and never truncates, so "x99" becomes "x100" and the result
         // grows by one character.
         while (Br.Length < L)
            Br.Insert(0, "0");
         Cuv += Br.ToString();
         return Cuv;
      }
      /// <summary>
      /// Convert Any String to DateTime
      /// </summary>
      /// <param name="Dt"></param>
      /// <returns></returns>
      static public DateTime CDate(string Dt)
      {
         try
         {
            return Convert.ToDateTime(Dt);
         }
         catch
         {
            // Any text Convert.ToDateTime rejects in the current culture yields today's date at
            // midnight.
            DateTime Dx = DateTime.Now.Date;
            return Dx;
         }
      }
      static public DateTime CDate(double Dt)
      {
         return DateTime.FromOADate(Dt);
      }
      static public DateTime CTime(DateTime Dt)
      {
         bool IsFromZero = false;
         // A midnight-hour input is shifted one day forward so its result is never below day
         // number 1.
         if (Dt.Hour == 0)
            IsFromZero = true;
         double Dhw = Dt.ToOADate();
         // Keeping only the fractional day drops the date, e.g. 14:30 gives about 0.604, which is
         // 30 Dec 1899 14:30, while 00:15 becomes 1.0104, which is 31 Dec 1899 00:15.
         Dhw -= (int)Dhw;
         if (IsFromZero) Dhw++;
         return DateTime.FromOADate(Dhw);
      }
      static public DateTime? CDate(object Dt, object Tm)
      {
         // Both values must already be boxed DateTime; anything else, including null, gives null.
         if (!(Dt is DateTime) || !(Tm is DateTime)) return null;
         DateTime Ds = CDate(Dt).Date;
         DateTime Du = CDate(Tm);
         // The date comes from Dt and the hour, minute and second from Tm; milliseconds are
         // dropped.
         DateTime Ts = new DateTime(
                 Ds.Year,
                 Ds.Month,
                 Ds.Day,
                 Du.Hour,
                 Du.Minute,
                 Du.Second);
         return Ts;
      }
      static public DateTime CDate(object Dt)
      {
         try
         {
            if (Dt is DateTime) return (DateTime)Dt;
            // Values NoText treats as blank map to day zero (30 Dec 1899), the same value returned
            // on any conversion failure.
            if (NoText(Dt)) return DateTime.FromOADate(0.0);
            // Numeric values are read as OLE Automation day numbers, so 1.5 means 31 Dec 1899
            // 12:00.
            if (IsNumber(Dt)) return DateTime.FromOADate(CNumber(Dt));
            return Convert.ToDateTime(Dt);
         }
         catch (Exception)
         {
            return DateTime.FromOADate(0.0);
         }
      }
      /// <summary>
      /// Return Number of Object. If it is < 0 then return it * -1
      /// </summary>
      /// <param name="Nmb"></param>
      /// <returns></returns>
      static public double CPositive(object Nmb) { double D = CNumber(Nmb); if (D < 0.0) D *= -1.0; return D; }
      static public string CString(object Obc) { if (Obc != (object)null) return Obc.ToString(); else return ""; }
      /// <summary>
      /// Only the nine listed accented vowels are replaced; the two capitals come out lowercase and
      /// every other character, including its case, is left as is.
      /// </summary>
      public static string ToSimilar(string T)
      {
         return T
             .Replace("ά", "α")
             .Replace("έ", "ε")
             .Replace("ό", "ο")
             .Replace("ί", "ι")
             .Replace("ή", "η")
             .Replace("ύ", "υ")
             .Replace("ώ", "ω")
             .Replace("Ά", "α")
             .Replace("Έ", "ε");
      }
      static public string CString(object Obc, string Frmt)
      {
         // DateTime values use date formatting; everything else goes through CNumber, so null or
         // non-numeric text is formatted as 0 or whatever Val extracts.
         if (Obc is DateTime)
         {
            DateTime Val = CDate(Obc);
            return Val.ToString(Frmt);
         }
         else
         {
            double Val = CNumber(Obc);
            return Val.ToString(Frmt);
         }
      }
      /// <summary>
      /// Non-bool values are true only when CInt gives a positive number, so -1 and "abc" are
      /// false.
      /// </summary>
      static public bool CBoolean(object Nmb) { if (Nmb is bool) return (bool)Nmb; else return (CInt(Nmb) > 0); }
      /// <summary>
      /// Convert Any Object to Number. First Try Normal way of Conversion in Case of Object => DateTimeObject
      /// If Fails Converts it with Val() cutting the others chars of the object at the first char that is not a number
      /// </summary>
      /// <param name="Nmb"></param>
      /// <returns></returns>
      static public double CNumber(object Nmb)
      {
         // The nested ternary only tests for null or an empty string, both of which give 0.
         if ((Nmb != (object)null ? (CString(Nmb).Length > 0 ? 1 : 0) : 0) != 0)
         {
            try
            {
               return Convert.ToDouble(Nmb);
            }
            catch (Exception)
            {
               return EnCoding.Val(Nmb);
            }
         }
         else
            return 0.0;
      }
      /// <summary>
      /// Return First Param is NoNull or Empty then Return Second, else First Param
      /// </summary>
      /// <param name="V1"></param>
      /// <param name="V2"></param>
      /// <returns>Object</returns>
      static public object IsNull(object V1, object V2)
      {
         // Blankness is decided by NoText, so V2 is also returned for whatever NoText counts as
         // empty, not only null.
         if (NoText(V1))
            return V2;
         else
            return V1;
      }
      /// <summary>
      /// Only the length of 36 and exactly four hyphens are checked; the other characters are not
      /// validated.
      /// </summary>
      static public bool IsGuid(string str) { return (str != (object)null) && (str.Count() == 36) && (CharCount(str, "-") == 4); }
      /// <summary>
      /// Return True if Oj1's String is Equal Oj2's String
      /// </summary>
      /// <param name="Oj1"></param>
      /// <param name="Oj2"></param>
      /// <returns></returns>
      static public bool IsEqualString(object Oj1, object Oj2) { return CString(Oj1).Trim().ToLower() == CString(Oj2).Trim().ToLower(); }
      /// <summary>
      /// Return True if Oj1's Int is Equal/Same as Oj2's Int
      /// </summary>
      /// <param name="Oj1"></param>
      /// <param name="Oj2"></param>
      /// <returns></returns>
      static public bool IsEqualInt(object Oj1, object Oj2) { return (CInt(Oj1) == CInt(Oj2)); }
      static public bool IsEqualDate(object Oj1, object Oj2)
      {
         // Two nulls count as equal; a null paired with a date, or any non-DateTime value, counts
         // as not equal even when the strings match.
         if (Oj1 == null && Oj2 == null) return true;
         // CompareTo compares ticks, so the time part must match too.
         if (Oj1 is DateTime && Oj2 is DateTime && CDate(Oj1).CompareTo(CDate(Oj2)) == 0) return true;
         return false;
      }
      /// <summary>
      /// Both objects are turned into strings first, so a null V1 yields CString(V2).
      /// </summary>
      static public string IsEmpty(object V1, object V2) { return IsEmpty(CString(V1), CString(V2)); }
      static public string IsEmpty(string V1, string V2)
      {
         if (NoText(V1))
            return V2;
         else
            return V1;
      }
      /// <summary>
      /// If First Param it is not a Number - no Double Conversion" - then return the Second
      /// </summary>
      /// <param name="Nmb"></param>
      /// <param name="Nmb2"></param>
      /// <returns>double</returns>
      static public double IsNoNumber(object Nmb, object Nmb2)
      {
         // Which value is used depends on NoNumber; the chosen one is still passed through
         // CNumber, so a non-number fallback gives CNumber's result.
         if (NoNumber(Nmb))
            return CNumber(Nmb2);
         else
            return CNumber(Nmb);
      }
      /// <summary>
      /// Return the Time Part of a Date
      /// </summary>
      /// <param name="Txt"></param>
      /// <returns></returns>
      static public DateTime CTime(string Txt)
      {
         // Blank or whitespace text leaves all parts zero and returns midnight on day zero; null
         // text throws.
         int Hr = 0, Mi = 0, Ad = 0;
         if (Txt.Trim().Count() > 0)
         {
            string[] Hrs = Txt.Split(' ');
            if (Hrs.Length > 1)
            {
               // Only when a second token exists is the last one checked for a Greek or English
               // afternoon marker.
               string XSf = Hrs[Hrs.Length - 1].Trim().ToLower();
               if (XSf == "μμ" || XSf == "μ.μ" || XSf == "pm")
                  Ad = 12;
            }
            string[] Vsh = Hrs[0].Split(':');
            // Seconds after a second colon are ignored.
            Hr = (int)EnCoding.Val(Vsh[0]);
            if (Vsh.Length > 1) Mi = (int)EnCoding.Val(Vsh[1]);
            // An hour above 23 is replaced by the current hour; the afternoon offset is applied
            // only when the sum stays below 24, so "3:45 pm" gives 15:45 but "12:10 pm" stays
            // 12:10.
            if (Hr > 23)
            {
               DateTime X2 = DateTime.Now;
               Hr = X2.Hour;
            }
            else if (Ad > 0 && Hr + Ad < 24)
               Hr += Ad;
            // Minutes above 59 reset to 0 rather than carrying into the hour.
            if (Mi > 59)
               Mi = 0;
         }
         // The time is built on OLE Automation day zero, matching what CDate(object) returns for
         // blank values.
         DateTime Dt = DateTime.FromOADate(0.0);
         return Dt.AddHours(Hr).AddMinutes(Mi);
      }
      /// <summary>
      /// Return Left Part of String
      /// </summary>
      /// <param name="Txt"></param>
      /// <param name="Cnt"></param>
      /// <returns>string</returns>
      static public string LeftChars(string Txt, int Cnt) { if (Txt.Count() > Cnt) return Txt.Substring(0, Cnt); else return Txt; }
      /// <summary>
      /// Return Right Part of String
      /// </summary>
      /// <param name="Txt"></param>
      /// <param name="Cnt"></param>
      /// <returns>string</returns>
      static public string RightChars(string Txt, int Cnt) { if (Txt.Count() > Cnt) return Txt.Substring(Txt.Count() - Cnt, Cnt); else return Txt; }
      /// <summary>
      /// Extract Fileds inside {} from a String
      /// </summary>
      /// <param name="Scprt"></param>
      /// <returns>List of Strings</returns>
      static public List<string> GetFieldsFromScript(string Scprt)
      {
         List<string> Vlses = new List<string>();
         int S1, S2;
         S1 = Scprt.IndexOf("{");
         // The search stops when no "{" remains or it is the last character; an unmatched "{" ends
         // the loop.
         while ((S1 > -1) && (S1 < Scprt.Count() - 1))
         {
            S2 = Scprt.IndexOf("}", S1 + 1);
            // Each field keeps its braces, e.g. "x {A} y {B}" gives "{A}" and "{B}"; nested braces
            // are not paired, so "{a{b}}" gives only "{a{b}".
            if (S2 > S1)
               Vlses.Add(Scprt.Substring(S1, S2 - S1 + 1));
            else
               break;
            S1 = Scprt.IndexOf("{", S2);
         }
         return Vlses;
      }
      static public int CInt(object Nmb)
      {
         if ((Nmb != (object)null ? (CString(Nmb).Length > 0 ? 1 : 0) : 0) != 0)
         {
            try
            {
               // Convert.ToInt32 rounds a double to the nearest even integer (2.5 gives 2, 3.5
               // gives 4), while the Val fallback truncates its result with a cast.
               return Convert.ToInt32(Nmb);
            }
            catch (Exception)
            {
               return (int)EnCoding.Val(Nmb);
            }
         }
         return 0;
      }
      /// <summary>
      /// Auto Make a FormOKCancel for Entering Data. Returns the Ready Data in a yDataTable
      /// </summary>
      /// <param name="OldData"></param>
      /// <param name="fCols"></param>
      /// <param name="Trm"></param>
      /// <returns></returns>
      static public DataBoxResault EnterData(yDataTable OldData, SpDetailsColCollection fCols, string Trm) { return EnterData(OldData, fCols, Trm, false, 0, 0); }
      static public void ShowUpdatableTable(string Src, SpDetailsColCollection fCols, string Trm, List<ObjectValue> ExtraValuesToSave)
      {
         // The form itself saves rows to the table named by Src, with the extra values added on
         // each save.
         FrmAutoSaveGrid Frm = new FrmAutoSaveGrid();
         Frm.Word = Trm;
         Frm.SaveInTable = Src;
         Frm.DataGrid.RecordGuideField = CopyConstant.GuideField;
         Frm.DataGrid.AfectRowSaveEvent = true;
         Frm.ExtraValuesToSave = ExtraValuesToSave;
         // Shortcut loading waits for the form's Load event, so it runs only once the form exists.
         object Shortcuts = XtrGridTools.PrepareXDataGrid(Frm.DataGrid, fCols);
         Frm.Load += (S, E) =>
         {
            if (Shortcuts is GridShortcutField) ((GridShortcutField)Shortcuts).LoadShortcuts();
         };

         Frm.ShowMeAsDialog();
      }
      static public DataBoxResault EnterData(yDataTable OldData, SpDetailsColCollection fCols, string Trm, bool WRstrDef, int Wdth, int Hght)
      {
         bool DataCaptured = false;
         bool Cancelled = false;
         var Cols = fCols.DataCols;
         FormOKCancel Frm = new FormOKCancel();
         // A width or height of 50 or less falls back to 388 by 377, which is what the
         // three-argument overload always gets.
         Frm.Size = new Size(Wdth > 50 ? Wdth : 388, Hght > 50 ? Hght : 377);
         XtrEnterDataGrid Tv = new XtrEnterDataGrid();
         Frm.Controls.Add(Tv);
         Frm.Word = Trm;
         // The grid fills the form less fixed margins and is anchored on every side, so it resizes
         // with the form.
         Tv.Size = new Size(Frm.Width - 26, Frm.Height - 90);
         Tv.Name = "Tv";
         Tv.Location = new Point(6, 6);
         Tv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         Tv.PrepareMe();
         // The row count is set before the columns are prepared and again afterwards with the
         // final size.
         XtrGridTools.SetRowsCount(100, Tv);
         object TDts = XtrGridTools.PrepareXDataGrid(Tv, Cols);
         // There are 100 rows unless the old data has more, in which case 20 spare rows are added:
         // 80 rows gives 100, 150 gives 170.
         int M = 100;
         if (OldData != null)
            if (M < OldData.Count) M = OldData.Count + 20;
         XtrGridTools.SetRowsCount(M, Tv);
         // Old values are copied only into columns whose name exists in the grid; other columns
         // are skipped.
         if (OldData != null)
            for (int I = 0; I < OldData.Count; I++)
               foreach (yDataColumn yCl in OldData.Cols)
                  if (Tv.Cols.KeyExists(yCl.Name))
                     Tv[yCl.Name, I] = OldData[I, yCl.Name];

         // On accept, every visible row whose cells in all defined columns are blank after
         // trimming is hidden before the grid is read back.
         Frm.Accepted += (S, E) =>
         {
            iGRow Rw = Tv.Rows.FirstVisible;
            while (Rw != null)
            {
               bool Kep = false;
               foreach (SpDetailsCol fDat in Cols)
                  if (!Convert.ToString(Rw.Cells[fDat.Name].Value).NoNull().Trim().NoText()) { Kep = true; break; }
               if (!Kep) Rw.Visible = false;
               Rw = Tv.Rows.FindVisibleRow(Rw.Index + 1, true, iGFindVisibleRowMode.Guaranteed);
            }
            // Reassigning OldData inside the handler is what makes the returned table hold the
            // grid contents when accepted and the original data otherwise.
            OldData = Tv.GetYdataTable();
            DataCaptured = true;
         };
         // The optional button sets Cancelled and closes the form, so DataCaptured stays false and
         // the caller can tell the two apart.
         if (WRstrDef)
         {
            Elegant.Ui.Button BtnRestorDefs = new Elegant.Ui.Button();
            BtnRestorDefs.Text = ProgramLanguage.Term(4486);
            BtnRestorDefs.Size = new Size(150, Frm.acceptButton.Height);
            // The position is set again on Load because the form's size may have changed by then.
            Frm.Load += (S, E) => { BtnRestorDefs.Left = Frm.Width - 375; BtnRestorDefs.Top = Frm.Height - 78; };
            BtnRestorDefs.Location = new Point(Frm.Width - 375, Frm.Height - 78);
            Frm.Controls.Add(BtnRestorDefs);
            BtnRestorDefs.Click += (S, E) => { Cancelled = true; Frm.Close(); };
         }
         // Here shortcuts are loaded before the dialog is shown, unlike ShowUpdatableTable, which
         // waits for Load.
         if (TDts is GridShortcutField) ((GridShortcutField)TDts).LoadShortcuts();
         Frm.ShowMeAsDialog();
         // The result carries the data, both flags and the grid control itself.
         return new DataBoxResault(OldData, DataCaptured, Cancelled, Tv);

      }

   }
}
