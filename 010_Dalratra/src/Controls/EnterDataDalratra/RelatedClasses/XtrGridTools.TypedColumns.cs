/*
 * Builds typed columns for iGrid-based grids and reads values back from them. Each Add method adds
 * a column with a translated header and sets its cell style (value type, type flags, dropdown
 * control). It then stores an XtrColInformations object in the column Tag with the column type,
 * the untranslated term, the required flag and extra parameters. CellValue later switches on that
 * stored ColType to choose how a cell is read. AddFormula rewrites ##Key## placeholders in a
 * script into table-qualified expressions, using the Tags of columns added before it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrGrid;


using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

#endregion

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {

        /// <summary>
        /// Fills a dropdown with each Value1 and shows Value2, translated through
        /// ProgramLanguage.Term when DsplIsTerm is set; a null Tb leaves the list empty. No
        /// IsNeeded flag is recorded for this column type.
        /// </summary>
        public static iGCol AddComo(iGrid Cr, string ColKey, string ColText, int Wdth, 
            List<TowStringsValue> Tb, bool DsplIsTerm)
        {

            var c= Cr.Cols.Add(ColKey,
                Translator.Term(ColText) , Wdth);

            // Typed as object so the cell can hold whatever type Value1 has.
            c.CellStyle.ValueType = typeof(object);

            var L = new iGDropDownList();
            if (Tb != null) foreach (var Each in Tb)
                            L.Items.Add(Each.Value1,
                            DsplIsTerm ? Dalratra.Classes.ProgramLanguage.Term(Each.Value2) : Each.Value2);

            XtrColInformations ci = new XtrColInformations();
            // ComboPreferValue with NoTextEdit lets the user only pick a list item, not type free
            // text.
            c.CellStyle.TypeFlags = iGCellTypeFlags.ComboPreferValue | iGCellTypeFlags.NoTextEdit;

            ci.ColType = XtrColType.Como;
            // Term keeps the untranslated ColText, while the header shows the translated text.
            ci.Term = ColText;

            c.CellStyle.DropDownControl = L;

            c.Tag = ci;

            return c;

        }

        /// <summary>
        /// The ellipsis button is shown but disabled. SourceWindow goes into StringParametr1.
        /// </summary>
        public static iGCol AddXMLByPOPUP(XtrEnterDataGrid Cr, string ColKey, string ColText, string SourceWindow, int Wdth, bool IsNeeded, bool AllowDuplicate)
        {

            var c=  Cr.Cols.Add(ColKey,
                Translator.Term(ColText), Wdth);

            c.CellStyle.ValueType = typeof(string);

            c.CellStyle.TypeFlags = iGCellTypeFlags.ComboPreferValue | iGCellTypeFlags.HasEllipsisButton |
                                       iGCellTypeFlags.DisableEllipsisButton;

            c.CellStyle.DropDownControl = new iGDropDownList();

            XtrColInformations ci = new XtrColInformations();
            ci.ColType = XtrColType.XmlByPOPUP;
            ci.IsNeeded = IsNeeded;
            ci.Term = ColText;
            // BoolParametr1 stores the inverse of AllowDuplicate, so true means duplicates are not
            // allowed. AddText and AddFolderBrowser use the same convention.
            ci.BoolParametr1 = !AllowDuplicate;
            ci.StringParametr1 = SourceWindow;

            c.Tag = ci;
            return c;

        }

        /// <summary>
        /// Plain string column with no type flags or dropdown, so the grid's default text editing
        /// applies.
        /// </summary>
        public static iGCol AddText(XtrEnterDataGrid Cr, string ColKey, string ColText, int Wdth, bool IsNeeded, bool AllowDuplicate)
        {
            var c= Cr.Cols.Add(ColKey, 
               Translator.Term(ColText), Wdth);

            c.CellStyle.ValueType = typeof(string);

            XtrColInformations ci= new XtrColInformations();

            ci.ColType = XtrColType.Text;
            ci.IsNeeded = IsNeeded;
            ci.Term = ColText;
            ci.BoolParametr1 = !AllowDuplicate;

            c.Tag = ci;
            return c;

        }

        public static iGCol AddFolderBrowser(XtrEnterDataGrid Cr, string ColKey, string ColText, int Wdth, bool IsNeeded, bool AllowDuplicate)
        {

            var c =Cr.Cols.Add(ColKey,
                Translator.Term(ColText), Wdth);

            // Unlike AddXMLByPOPUP, the ellipsis button here is enabled.
            c.CellStyle.TypeFlags = iGCellTypeFlags.HasEllipsisButton;

            c.CellStyle.ValueType = typeof(string);

            XtrColInformations ci = new XtrColInformations();

            ci.ColType = XtrColType.FolderBrowser;
            ci.IsNeeded = IsNeeded;
            ci.Term = ColText;
            ci.BoolParametr1 = !AllowDuplicate;

            c.Tag = ci;
            return c;
        }

        /// <summary>
        /// Because placeholders are resolved against Cr.Cols, the columns a script refers to must
        /// be added before the formula column.
        /// </summary>
        public static iGCol AddFormula(XtrEnterDataGrid Cr, string ColKey, string ColText, int Wdth, string Scrpt)
        {
            var c= Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);

            XtrColInformations ci = new XtrColInformations();

            ci.ColType = XtrColType.Formula;
            ci.Term = ColText;

            int I = Scrpt.IndexOf("##", 0);
            int Ie = 0;
            string sc = Scrpt;
            if (I > -1)
                Ie = Scrpt.IndexOf("##", I + 2);
            else Ie = -1;
            bool NeedReplace = false;
            while (I > -1 && Ie - I > 0)
            {
                // For a script "##A## + 1", I=0 and Ie=3, so sc becomes "A".
                sc = Scrpt.Substring(I + 2, Ie - I - 2);
                NeedReplace = false;

                if (Cr.Cols.KeyExists(sc))
                {
                    if (Cr.Cols[sc].Tag is XtrColInformations)
                    {
                        var numberColInfo = (XtrColInformations)Cr.Cols[sc].Tag;
                        // A NumberView column is not referenced directly; the placeholder becomes
                        // "Iif(" plus its table-qualified StringParametr1 plus ",''," and the rest
                        // of the script.
                        if (numberColInfo.ColType == XtrColType.NumberView)
                        {
                            var collectionName = numberColInfo.StringParametr1;

                            // Prefixes the table name and inserts it after each of the four marker
                            // tokens; with SaveinTable "T", "X_$_l_TimeY" becomes
                            // "T.X_$_l_TimeT.Y".
                            collectionName = Cr.SaveinTable + "." + collectionName
                                .Replace("_$_l_Time", "_$_l_Time" + Cr.SaveinTable + ".")
                                .Replace("_$_l_IsBlocked", "_$_l_IsBlocked" + Cr.SaveinTable + ".")
                                .Replace("_$_l_SymbolWithNoDate", "_$_l_SymbolWithNoDate" + Cr.SaveinTable + ".")
                                .Replace("_$_l_Establishing", "_$_l_Establishing" + Cr.SaveinTable + ".");

                            sc = Scrpt.Substring(0, I) + "Iif(" + collectionName + ",''," +
                                          Scrpt.Substring(Ie + 2, (Scrpt.Length - 1) - (Ie + 2) + 1);

                            NeedReplace = true;
                        }
                    }

                }
                else
                {
                    // An unknown key sets sc to "-1", and because sc is assigned to Scrpt without
                    // the surrounding text, the whole script becomes "-1" and the loop ends.
                    sc = "-1";
                    NeedReplace = true;
                }

                // Covers keys whose column is not NumberView or has no XtrColInformations Tag;
                // with SaveinTable "T", "##A## + 1" becomes "T.A + 1".
                if (!NeedReplace)
                    sc = Scrpt.Substring(0, I) + Cr.SaveinTable + "." + sc +
                        Scrpt.Substring(Ie + 2, (Scrpt.Length - 1) - (Ie + 2) + 1);

                Scrpt = sc;

                I = Scrpt.IndexOf("##");

                if (I > 0 && I < Scrpt.Length)
                    Ie = Scrpt.IndexOf("##", I + 2);

            }

            // The fully rewritten script is what gets stored for the column.
            ci.StringParametr1 = Scrpt;
            c.Tag = ci;
            return c;
        }

        /// <summary>
        /// Defaults to the 12-hour dropdown view.
        /// </summary>
        public static iGCol AddTime(xGrid Cr, string ColKey, string ColText, int Wdth
            , bool IsNeeded, string ColFormat)
        {
            return AddTime(Cr, ColKey, ColText, Wdth, IsNeeded, ColFormat, true);
        }

         public static iGCol AddTime(xGrid Cr, string ColKey, string ColText, int Wdth
            ,bool IsNeeded,string ColFormat, bool Is12HView)
        {

            var c=Cr.Cols.Add(ColKey,
                Translator.Term(ColText), Wdth);

            //dropdown time
            var T = new XtrDropDownTime();
            T.View12Hours = Is12HView;
            c.CellStyle.DropDownControl = T;

            // NoTextEdit forces the value to come from the time dropdown; the format string is
            // kept in StringParametr1.
            c.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;

            XtrColInformations ci = new XtrColInformations();
            ci.StringParametr1 = ColFormat;
            ci.ColType = XtrColType.TimeOnly;
            ci.IsNeeded = IsNeeded;
            ci.Term = ColText;

            c.Tag = ci;

            //sort
            c.SortType = iGSortType.DateTime;
            return c;

        }

        public static iGCol AddDate(xGrid Cr, string ColKey, string ColText, int Wdth, bool IsNeeded
             , string ColFormat )
        {

            var c=Cr.Cols.Add(ColKey,
                Translator.Term(ColText), Wdth);

            c.CellStyle.DropDownControl = new XtrDropDownCalendar();
            c.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;

            XtrColInformations ci = new XtrColInformations();

            // For right-to-left languages the format is reversed character by character, so
            // "yyyy/MM/dd" is stored as "dd/MM/yyyy".
            if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
            {
                string StrF = "";
                foreach (var item in ColFormat)
                    StrF = item + StrF;
                ci.StringParametr1 = StrF;
            }
            else
                ci.StringParametr1 = ColFormat;

            ci.ColType = XtrColType.Date;
            ci.IsNeeded = IsNeeded;
            ci.Term = ColText;

            c.Tag = ci;

            //sort
            c.SortType = iGSortType.DateTime;
            return c;
        }

        /// <summary>
        /// A calendar column that is never required. The statement goes into StringParametr2 and
        /// the format into StringParametr1.
        /// </summary>
        public static iGCol AddDateView
            (xGrid Cr, string ColKey, string ColText, int Wdth
             , string Stmnt, string ColFormat)
        {

            var c=Cr.Cols.Add(ColKey,
                Translator.Term(ColText), Wdth);

            c.CellStyle.DropDownControl = new XtrDropDownCalendar();
            c.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;

            XtrColInformations ci = new XtrColInformations();
            ci.StringParametr1 = ColFormat;
            ci.StringParametr2 = Stmnt;
            ci.ColType = XtrColType.DateView;
            ci.IsNeeded = false;
            ci.Term = ColText;

            c.Tag = ci;

            //sort
            c.SortType = iGSortType.DateTime;

            return c;
        }

        /// <summary>
        /// Uses the combined time-and-date dropdown and stores no format string.
        /// </summary>
        public static iGCol AddTimeDate(xGrid Cr, string ColKey, string ColText, int Wdth, bool IsNeeded)
        {

            var c=Cr.Cols.Add(ColKey,
                Translator.Term(ColText), Wdth);

            c.CellStyle.DropDownControl = new YXDropDownYXTimeDate();

            c.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;

            XtrColInformations ci = new XtrColInformations();
            ci.ColType = XtrColType.TimeAndDate;
            ci.IsNeeded = IsNeeded;
            ci.Term = ColText;

            c.Tag = ci;

            //sort
            c.SortType = iGSortType.DateTime;

          
            return c;
        }


        /// <summary>
        /// This function will expand or collapse nodes based on their levels
        /// </summary>
        /// <param name="Lvl">Levels that needs to be full-expanded</param>
        public static void SetTreeLevel(Int32 Lvl, xGrid Tv)
        {
            // Lvl is one-based: SetTreeLevel(2) expands rows whose Level is 1 or less and
            // collapses deeper ones.
            Lvl--;
            for (int I = 0; I < Tv.Rows.Count; I++)
            {
                // Rows without a visible tree button have no children to toggle and are skipped.
                if (Tv.Rows[I].TreeButton == iGTreeButtonState.Visible)
                {
                    if (Tv.Rows[I].Level > Lvl)
                        Tv.Rows[I].Expanded = false;
                    else Tv.Rows[I].Expanded = true;
                }
            }
        }

        public static object CellValue(int Rw, string Cx,XtrEditableGrid Tv)
        {
            // Resolves the column key to its index and uses the index overload.
            return CellValue(Rw,Tv.Cols[Cx].Index,Tv);
        }

        public static object CellValue(int Rw, int Cx, XtrEditableGrid Tv)
        {
            // Columns whose Tag Functions.NoText treats as empty are read as plain Text, so the
            // cast below is reached only for tagged columns.
            if (Dalratra.Classes.Functions.NoText(Tv.Cols[Cx].Tag))
                return Tv.Cells[Rw, Cx].Text;
            else
            {
                var F = (XtrColInformations)Tv.Cols[Cx].Tag;

                switch (F.ColType)
                {
                    // SearshData columns return TextPlus; every other type returns Text.
                    case XtrColType.SearshData:

                        return Tv.Cells[Rw, Cx].TextPlus;

                    default:

                        return Tv.Cells[Rw, Cx].Text;
                }
            }

        }
    }
}
