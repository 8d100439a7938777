/*
 * Turns a card field expression into printable text, and draws chosen edges of a rectangle.
 * CrValue(string, string) trims the expression and sorts it by resource-held markers. One marker
 * makes it a query template whose placeholders are filled from form controls before it runs as a
 * data query. Other markers select grid cell, row or column lookups or a calculation. Anything
 * left goes to the recursive CrValue overload, which searches the control tree under
 * GetTargetControl by name and reports a match through the shared ref flag.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.Forms;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter : PrintDocument
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public int ColsCount { get; set; }
        public int OverOnLeft { get; set; }
        public int RowsCount { get; set; }

        /// <summary>
        /// unit is read as a bit mask from the high bit down: 8 draws the right edge, 4 the left, 2
        /// the bottom and 1 the top. For example, unit 10 draws the right edge and leaves 2, skips
        /// the left, then draws the bottom and leaves 0.
        /// </summary>
        void DrawSegmentedLine(Rectangle rec, Graphics g, int unit, Pen Pen)
        {
            if (unit > 7)
            {
                g.DrawLine(Pen, new Point(rec.X + rec.Width, rec.Y), new Point(rec.X + rec.Width, rec.Y + rec.Height));
                unit = unit - 8;
            }
            if (unit > 3)
            {
                g.DrawLine(Pen, new Point(rec.X, rec.Y), new Point(rec.X, rec.Y + rec.Height));
                unit = unit - 4;
            }
            if (unit > 1)
            {
                g.DrawLine(Pen, new Point(rec.X, rec.Y + rec.Height), new Point(rec.X + rec.Width, rec.Y + rec.Height));
                unit = unit - 2;
            }
            if (unit > 0)
            {
                g.DrawLine(Pen, new Point(rec.X, rec.Y), new Point(rec.X + rec.Width, rec.Y));
                unit = unit - 1;
            }
        }

        /// <summary>
        /// Only Typ 0 or 1 reads the value; any other type gives 0. The value is looked up in Dv
        /// under a resource-held property name, turned into a number by EnCoding.Val and truncated
        /// to int by the cast.
        /// </summary>
        int ParseNumericColumn(int Typ, DataView Dv)
        {
            switch (Typ)
            {
                case 0:
                case 1:
                    break;
                default:
                    return 0;
            }
            return (int)EnCoding.Val(GetPropertyValue(ResourceLookup.ResourceStrings.GetString2(61014), Dv));
        }

        /// <summary>
        /// This is the root of every control lookup in this file. On old forms it casts MyForm to
        /// ObdavoRibbonForm and returns its panel; otherwise it returns MyForm itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        Control GetTargetControl()
        {
            if (IsOldForm) return ((ObdavoRibbonForm)MyForm).obdavoPanel1;
            return MyForm;
        }

        /// <summary>
        /// Compares the runtime type's simple name with two resource-held names. Controls of those
        /// two types return false, which makes CrValue insert their values without quotes; every
        /// other control is quoted.
        /// </summary>
        public static bool ValueAsString(Control Cr)
        {
            string Cp = Cr.GetType().Name;
            if (Cp != null)
            {
                if (Cp == ResourceLookup.ResourceStrings.GetString2(19662) || Cp == ResourceLookup.ResourceStrings.GetString2(19688)) return false;
            }
            return true;
        }

        public string CrValue(string CrName, string Frmt)
        {
            CrName = CrName.Trim();
            // The upper-cased test makes the marker check case-insensitive. A match means the
            // expression is a query template: placeholders are substituted first and the result is
            // then evaluated against the data.
            if (CrName.ToUpper().IndexOf(ResourceLookup.ResourceStrings.GetString2(6464)) > -1)
            {
                if (CrName.StartsWith(ResourceLookup.ResourceStrings.GetString2(8420))) CrName = CrName.Substring(1);
                // Every occurrence of the token becomes the current PrintingIndex, so one template
                // gives a value per printed card.
                CrName = StatementsTools.Replace(CrName, ResourceLookup.ResourceStrings.GetString2(1008322), PrintingIndex.ToString());
                // Tp and ep are the opening and closing delimiters of the next placeholder. The
                // loop needs ep at least three past Tp, so the name between them is two or more
                // characters long.
                int Tp = CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(208586));

                int ep = CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(485798));
                string Entitle = "", dbValue = "";
                while (Tp > -1 && ((ep - Tp) > 2))
                {
                    Entitle = CrName.Substring(Tp + 1, ep - (Tp + 1));
                    // This special placeholder takes the form's CurrentGuide. If the cast or read
                    // throws, dbValue keeps its earlier value, and an empty value makes the whole
                    // result "".
                    if (Entitle.ToUpper() == ResourceLookup.ResourceStrings.GetString2(156906))
                    {
                        try
                        {
                            dbValue = ((DataForm)GetTargetControl()).CurrentGuide;
                        }
                        catch
                        {
                        }
                        if (Functions.NoText(dbValue)) return "";
                        CrName = CrName.Substring(0, Tp) + ResourceLookup.ResourceStrings.GetString2(1378)
                            + dbValue + ResourceLookup.ResourceStrings.GetString2(1378) + CrName.Substring(ep + 1);
                    }
                    else
                    {
                        // Matches on the save-in field are tried before matches on the control
                        // name.
                        Control Rcb = Functions.FindControlBySaveInField(Entitle, GetTargetControl());
                        if (Rcb == null) Rcb = Functions.FindControl(Entitle, GetTargetControl());
                        if (Rcb != null)
                        {
                            dbValue = Functions.CrValue(Rcb, "", true);
                            if (ValueAsString(Rcb))
                            {
                                {
                                    // Doubling single quotes lets the value sit inside a quoted
                                    // literal. An empty value becomes one fixed string; any other
                                    // value gets a prefix and suffix.
                                    dbValue = dbValue.Replace("'", "''");
                                    CrName = CrName.Substring(0, Tp) + (Functions.NoText(dbValue) ?
                                        ResourceLookup.ResourceStrings.GetString2(4992) : ResourceLookup.ResourceStrings.GetString2(4964) + dbValue + ResourceLookup.ResourceStrings.GetString2(1378)) + CrName.Substring(ep + 1);
                                }
                            }
                            else CrName = CrName.Substring(0, Tp) + (Functions.NoText(dbValue) ? ResourceLookup.ResourceStrings.GetString2(10162) : dbValue) + CrName.Substring(ep + 1);
                            // Moves the search point to just past the inserted value's length,
                            // counted from Tp.
                            ep = Tp + dbValue.Length + 1;
                        }
                        else if (!IsOldForm)
                        {
                            // With no matching control on a new form, the whole current expression
                            // becomes a command and is evaluated once. Its result is returned at
                            // once, formatted by the detected value type when Frmt is given.
                            object Ovl = Functions.GetObject(StatementsTools.GetCommand(CrName, MyForm), DataAccessingType.FromDT);
                            if (Frmt.Length > 0)
                                switch (Functions.GetValueType(Ovl))
                                {
                                    case XtrColType.Number:
                                        return Functions.CNumber(Ovl).ToString(Frmt);

                                    case XtrColType.Date:

                                        return Functions.CDate(Ovl).ToString(Frmt);
                                    // Booleans come back as translated terms, not as true or
                                    // false.
                                    case XtrColType.CheckBox: //bool
                                        if (Functions.CBoolean(Ovl)) return Classes.ProgramLanguage.Term(ResourceLookup.ResourceStrings.GetString2(248898));
                                        else return Classes.ProgramLanguage.Term(ResourceLookup.ResourceStrings.GetString2(249018));
                                    default:
                                        return Functions.CString(Ovl);
                                }
                            return Functions.CString(Ovl);
                        }
                    }

                    // The next search starts at ep. When no opening delimiter is left, ep becomes
                    // -1 and the loop ends.
                    if (ep < CrName.Length) Tp = CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(208586), ep, CrName.Length - ep);
                    if (Tp > -1) ep = CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(485798), Tp, CrName.Length - Tp);
                    else ep = -1;
                }
                // The substituted expression runs as a query. With a format, an empty result gives
                // "", a date is formatted (a failed format gives a fixed string), a string is
                // returned as is, and anything else is formatted as a number.
                if (Frmt.Length > 0)
                {
                    object Ol = Functions.GetObject(CrName, DataAccessingType.FromDT);
                    if (Functions.NoText(Ol)) return "";
                    else if (Ol is DateTime)
                    {
                        try
                        {
                            return Functions.CDate(Ol).ToString(Frmt);
                        }
                        catch
                        {
                            return ResourceLookup.ResourceStrings.GetString2(1008696);
                        }
                    }
                    else if (Ol is string) return Functions.CString(Ol);
                    return Functions.CNumber(Ol).ToString(Frmt);
                }
                else return Functions.GetString(CrName, DataAccessingType.FromDT);
            }
            else if (CrName.Length < 2) return "";
            bool Found = false;
            // A grid cell reference needs its marker after position 0 and the closing delimiter
            // after that marker.
            if (CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(257228)) > 0 && CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(485798)) > CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(257228)))
            {
                return Functions.CString(Functions.GetColRowValue(CrName, GetTargetControl()));
            }
            if (CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(1008730)) > 0)
            {
                // The row number is the two characters three positions after the marker and is
                // 1-based. For example, "05" gives index 4.
                int r = (int)EnCoding.Val(CrName.Substring(CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(1008730)) + 3, 2)) - 1;
                return Functions.CString(Functions.GetSelectedRowColValue(CrName, r, GetTargetControl()));
            }
            // The last two characters choose between the current row's value and the first row's
            // value; old and new forms use different first-row readers.
            string Ending = CrName.Substring(CrName.Length - 2, 2);
            if (Ending == ResourceLookup.ResourceStrings.GetString2(1008740))
                return Functions.CString(Functions.GetCurrentColValue(CrName, GetTargetControl()));
            if (Ending == ResourceLookup.ResourceStrings.GetString2(1008748))
            {
                if (IsOldForm) return Functions.CString(Functions.GetFirstColValue(CrName, GetTargetControl()));
                return Functions.CString(Functions.GetFirstColValueXtr(CrName, GetTargetControl()));
            }
            // With a format, a format keyword sends the name to the control search. Otherwise, any
            // of six operator markers sends the whole expression to Calculate, and anything else
            // goes to the control search.
            if (CrName.StartsWith(ResourceLookup.ResourceStrings.GetString2(8420)))
            {
                if (Frmt.Length > 0)
                {
                    if (IsFormatKeyword(Frmt))
                        return CrValue(GetTargetControl(), CrName.Replace(ResourceLookup.ResourceStrings.GetString2(8420), ""), ref Found, Frmt);
                    else if (CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(8414)) > -1 || CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(156900)) > -1
                        || CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(9948)) > -1 || CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(11890)) > -1
                        || CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(257228)) > -1 || CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(927344)) > -1)
                    {
                        return Functions.Calculate(MyForm, CrName).ToString(Frmt);
                    }
                    else return CrValue(GetTargetControl(), CrName.Replace(ResourceLookup.ResourceStrings.GetString2(8420), "")
                        , ref Found, Frmt);
                }
                else
                {
                    // Without a format, each bracketed part from the first opening delimiter to
                    // the first closing one is calculated and spliced back in. This repeats until
                    // no opening delimiter is left, and then the whole string is calculated and
                    // formatted with the empty Frmt.
                    if (CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(8414)) > -1)
                    {
                        int ie = CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(485798));
                        if (ie > -1)
                        {
                            if (CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(208586)) > -1 &&
                                CrName.IndexOf(ResourceLookup.ResourceStrings.GetString2(208586)) < ie)
                            {
                                string vl = CrName;
                                int Ti = vl.IndexOf(ResourceLookup.ResourceStrings.GetString2(208586));
                                while (ie > Ti)
                                {
                                    {
                                        vl = vl.Substring(0, Ti) + ""
                                    + Functions.Calculate(MyForm, ResourceLookup.ResourceStrings.GetString2(8420)
                                    + vl.Substring(Ti, ie - Ti + 1)) + vl.Substring(ie + 1) + "";

                                        Ti = vl.IndexOf(ResourceLookup.ResourceStrings.GetString2(208586));
                                        ie = vl.IndexOf(ResourceLookup.ResourceStrings.GetString2(485798));
                                        // With no opening delimiter left, ie is forced below Ti so
                                        // the loop stops even if a stray closing delimiter
                                        // remains.
                                        if (Ti < 0) ie = -1;
                                    }
                                }

                                return Functions.Calculate(vl).ToString(Frmt);
                            }
                        }
                    }

                    return CrValue(GetTargetControl(), CrName.Replace(ResourceLookup.ResourceStrings.GetString2(8420), "")
                        , ref Found, Frmt);
                }
            }
            else return CrValue(GetTargetControl(), CrName.Replace(ResourceLookup.ResourceStrings.GetString2(208586), "").Replace(ResourceLookup.ResourceStrings.GetString2(485798), ""),
                 ref Found, Frmt);
        }

        /// <summary>
        /// Case-insensitive test for any of five resource-held substrings in the format.
        /// </summary>
        static bool IsFormatKeyword(string Frmt)
        {
            Frmt = Frmt.ToUpper();
            if (Frmt.IndexOf(ResourceLookup.ResourceStrings.GetString2(564736)) > -1) return true;
            else if (Frmt.IndexOf(ResourceLookup.ResourceStrings.GetString2(564730)) > -1) return true;
            else if (Frmt.IndexOf(ResourceLookup.ResourceStrings.GetString2(564742)) > -1) return true;
            else if (Frmt.IndexOf(ResourceLookup.ResourceStrings.GetString2(564748)) > -1) return true;
            else if (Frmt.IndexOf(ResourceLookup.ResourceStrings.GetString2(1008756)) > -1) return true;
            else return false;
        }

        /// <summary>
        /// Depth-first search that checks a control's own Name before its children, with an exact,
        /// case-sensitive match. Found is shared through every level of the recursion, so the first
        /// match stops all further searching. When nothing matches, the result is "" and Found is
        /// left as passed in.
        /// </summary>
        public string CrValue(Control Rc, string CrName, ref bool Found, string Frmt)
        {
            string ov = "";
            string cn = Rc.Name;
            if (cn == CrName)
            {
                Found = true;
                return Functions.CrValue(Rc, Frmt);
            }
            else
            {
                foreach (Control c in Rc.Controls)
                {
                    ov = CrValue(c, CrName, ref Found, Frmt);
                    if (Found) return ov;
                }
                return ov;
            }
        }

    }
}
