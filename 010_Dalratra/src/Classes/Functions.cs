/*
 * Static helpers for a data-entry form: rounding numbers to a step, turning typed time text into a
 * DateTime, checking required fields, and moving values between Xtr entry controls and ObjectsTree
 * nodes. The control helpers walk a control tree recursively. XtrSearchData, XtrDataNumber,
 * XtrDataText and XtrEnterDataGrid are handled directly, and every other control is descended
 * through its child Controls. ObjectsTreeToXMLString writes a tree as nested tags with Value and
 * Items elements, and ObjectsTreeFromXMLString reads that same tag shape back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Elegant.Ui;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Controls.EnterDataDalratra;
namespace Dalratra.Classes
{
    public partial class Functions
    {
        static List<string> NoiseWords;
        public static bool ExcutingComplated;
        static bool isDirty;
        public static bool AllowUsingOfflineFiles;
        #region Public Methods

        #region العمليات الحسابيه
        /// <summary>
        /// العمليات الحسابيه
        /// </summary>
        public static double MathRoundUpNumber(double RndNmb, double Rd)
        {
            // Adds whatever is missing to reach the next multiple of Rd: 17 and 5 give remainder
            // 2, then 3 is added, giving 20. An exact multiple has remainder 0 and is returned
            // unchanged. With Rd of 0 the double remainder is NaN, so the result is NaN.
            double Remainder = RndNmb % Rd;
            if (Remainder > 0) Remainder = Rd - Remainder;
            return RndNmb + Remainder;
        }
        public static double MathRoundDownNumber(double RndNmb, double Rd)
        {
            // Drops the remainder, so 17 and 5 give 15.
            double Remainder = RndNmb % Rd;
            return RndNmb - Remainder;
        }
        public static double MathRoundNumber(double RndNmb, double Rd)
        {
            // Rounds up only when the remainder is strictly more than half a step: 18 and 5 give
            // remainder 3 > 2.5, so the result is 20. Both 17 and 17.5 round down to 15, because
            // 2.5 is not greater than 2.5.
            double Remainder = RndNmb % Rd;
            if (Remainder > (Rd / 2.0)) return MathRoundUpNumber(RndNmb, Rd);
            else return MathRoundDownNumber(RndNmb, Rd);
        }


        #endregion
        #region frmDataEntry
        /// <summary>
        /// Returns false if any required control under Cr lacks a value. A required number must be
        /// above zero, and required search or text controls must be non-empty. Non-required leaves
        /// pass. Controls are matched by their full type-name string, so any type not listed is
        /// treated as a container and its children are checked. The first failing child is passed
        /// to Frm.ShowError and the walk stops there. If Cr itself is the failing leaf, only false
        /// is returned and no error is shown.
        /// </summary>
        public static bool ReadyForSave(Control Cr, XtrForm Frm)
        {
            string Type = Cr.GetType().ToString();
            if (Type != null)
                switch (Type)
                {
                    case "Net.Garremex1.Xtra.Controls.EnterDataXtra.XtrDataNumber":
                        if ((Cr as XtrDataNumber).IsNeeded) return (Cr as XtrDataNumber).Value > 0;
                        break;
                    case "Net.Garremex1.Xtra.Controls.EnterDataXtra.XtrSearchData":
                        if ((Cr as XtrSearchData).IsNeeded) return (Cr as XtrSearchData).Value.Length > 0;
                        break;
                    case "Net.Garremex1.Xtra.Controls.EnterDataXtra.XtrDataText":
                        if ((Cr as XtrDataText).IsNeeded) return (Cr as XtrDataText).Text.Length > 0;
                        break;
                    default:
                        foreach (Control c in EnCoding.Cast<Control>(Cr.Controls))
                        {
                            if (!ReadyForSave(c, Frm))
                            {
                                Frm.ShowError(c);
                                return false;
                            }
                        }
                        break;
                }
            return true;
        }
        #endregion

        /// <summary>
        /// Splits the converted text into runs of digits (and the character م), which are read as
        /// hours, minutes and seconds. These are added to a base time: ForDate through GetDateOnly,
        /// or Ex.DateNow when ForDate is null. Empty converted text returns null.
        /// </summary>
        public static DateTime? GetTimeDate(string Txt, DateTime? ForDate)
        {
            List<string> Parts = new List<string>();
            string ConvertedTxt = NetText(Txt);

            if (ConvertedTxt.Length > 0)
            {
                int Strt = 0;
                int i = 0;
                for (i = 0; i < ConvertedTxt.Length; i++)
                {
                    // After three parts have been found, the rest of the string from the current
                    // character becomes a fourth, suffix part. For "11:32:48 PM" the parts are
                    // "11", "32", "48" and "PM".
                    if (Parts.Count > 2)
                    {
                        Parts.Add(ConvertedTxt.Substring(i));
                        Strt = i;
                        break;
                    }

                    switch (ConvertedTxt.SubstringIf(i, 1))
                    {
                        #region "2014/05/02 - 11:32:48  HI"

                        case "م":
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
                            break;

                        default:
                            // Any other character ends the current run; consecutive separators add
                            // nothing because i equals Strt.
                            if (i > Strt) Parts.Add(EnCoding.Substring(ConvertedTxt, Strt, i - Strt));
                            Strt = i + 1;
                            break;
                        #endregion
                    }
                }
                if (i > ConvertedTxt.Length) i--;
                // Keeps a final run that reaches the end of the text, such as the seconds in
                // "11:32:48".
                if (i > Strt) Parts.Add(EnCoding.Substring(ConvertedTxt, Strt, i - Strt));
                
                DateTime Dt = (!ForDate.HasValue) ? Ex.DateNow : ForDate.Value.GetDateOnly();

                for (int j = 0; j < Parts.Count; j++)
                {
                    switch (j)
                    { 
                        case 0:
                            Dt = Dt.AddHours(EnCoding.Val(Parts[j]));
                            break;
                        case 1:
                            Dt = Dt.AddMinutes(EnCoding.Val(Parts[j]));
                            break;
                        case 2:
                            Dt = Dt.AddSeconds(EnCoding.Val(Parts[j]));
                            break;
                        default:
                            // The suffix adds 12 hours only while the result is still before noon,
                            // and only if it starts with م or P after leading spaces and dashes
                            // are trimmed. For example, 11:32:48 with "PM" becomes 23:32:48, while
                            // 13:00 with "PM" stays 13:00.
                            if (Dt.Hour < 12)
                            {
                                if (EnCoding.Len(Parts[j]) > 0)
                                {
                                    switch (EnCoding.Left(Parts[j].TrimStart(' ', '-'), 1))
                                    {
                                        case "م":
                                        case "P":
                                            Dt = Dt.AddHours(12);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                }
                return Dt;
            }
            return null;
        }
        public static bool IsStaticSize(string PName)
        {
            // Empty names and A1 to A4 count as static sizes, compared after UCase.
            switch (PName.UCase())
            {
                case "":
                case "A1":
                case "A2":
                case "A3":
                case "A4":
                    return true;
                default:
                    return false;
            }

        }


        /// <summary>
        /// Each pass assumes the text starts with an opening tag. The pass reads the tag name,
        /// requires a matching closing tag (otherwise it returns null), then strips both tags,
        /// assuming the closing tag ends the text. A tag named value sets Value, items reads child
        /// nodes, and any other tag sets Name. For
        /// "&lt;P&gt;&lt;Value&gt;5&lt;/Value&gt;&lt;/P&gt;" the result has Name P and Value "5".
        /// </summary>
        public static ObjectsTree ObjectsTreeFromXMLString(string Prnt, string Txt)
        {
            ObjectsTree Vl = new ObjectsTree();
            string Txtt = Txt;
            int e1 = 0;
            string e = "";
            string Tg = "";
            string Vll = "";
            string ENd = "";
            while (Txtt.LCase().Contains("<"))
            {
                int e2 = Txtt.IndexOf(">", 0);
                // A ">" at index 0 or 1 means there is no tag name, as in "<>", so parsing fails.
                if (e2 < 2) return null;

                e = EnCoding.Substring(Txtt, 1, e2 - 1);

                if (e.SLen() > 0)
                {
                    if (Txtt.IndexOf("</" + e + ">", 0) < 0) return null;
                    Tg = Txtt.SubstringIf(e2 + 1);
                    // Cuts the closing tag, which is the name length plus 3 characters for "</"
                    // and ">".
                    Tg = EnCoding.Left(Tg, Tg.SLen() - (e.SLen() + 3));
                    switch (e.ToLower())
                    {
                        case "value":
                            Vl.Value = Tg;
                            break;
                        case "items":
                            while (Tg.Contains("<"))
                            {
                                int e21 = Tg.IndexOf(">", 0);
                                if (e21 < 2) return null;
                                Vll = Tg.EnCodingSubstring(1, e21 - 1);
                                if (Tg.IndexOf("</" + Vll + ">", 0) < 0) return null;

                                // Takes one complete child element up to its own closing tag,
                                // parses it recursively, and removes it from Tg. Children that
                                // fail to parse are skipped.
                                ENd = Tg.Substring(0, Tg.IndexOf("</" + Vll + ">") + Vll.Length + 3);
                                ObjectsTree ez = ObjectsTreeFromXMLString("", ENd);
                                if (ez != null)
                                {
                                    Vl.AddItem(ez);
                                }
                                Tg = Tg.Substring(ENd.SLen());
                            }
                            e1 = 0;
                            int tst = 0;
                            // Advances e1 to the last occurrence of the closing items tag, so that
                            // parsing continues after the whole Items block rather than after a
                            // nested tag of the same name.
                            while (e1 < Txtt.SLen() && Txtt.IndexOf("</" + e + ">", e1) > 0)
                            {
                                tst = Txtt.IndexOf("</" + e + ">", e1 + 1);
                                if (tst > 0) e1 = Txtt.IndexOf("</" + e + ">", e1 + 1);
                                else break;
                            }
                            string x = Txtt.SubstringIf(e1 + e.SLen() + 3);
                            Txtt = x;
                            continue;
                        default:
                            Vl.Name = e;
                            break;
                    }
                }
                Txtt = Txtt.SubstringIf(e2 + 1);
                // e2 equals the tag name length plus 1, so e2 + 2 is the length of the closing tag
                // being removed.
                Txtt = Txtt.EnCodingSubstring(0, Txtt.SLen() - (e2 + 2));
            }
            return Vl;
        }
        public static string ObjectsTreeToXMLString(string Prnt, ObjectsTree Im)
        {
            string XM = "";
            // A non-empty Prnt overwrites Im.Name on the object passed in, not on a copy. A node
            // with no name yields an empty string.
            if (!NoText(Prnt)) Im.Name = Prnt;
            if (!NoText(Im.Name))
            {
                XM = "<" + Im.Name + ">";
                // The element is written only when Value has text, but its content is Im.Text.
                if (!NoText(Im.Value)) XM += "<Value>" + Im.Text + "</Value>";
                if (Im.Items != null)
                {
                    XM += "<Items>";
                    string tmp;
                    foreach (ObjectsTree t in Im.Items)
                    {
                        // Children with empty output are left out, so an Items element can end up
                        // empty.
                        tmp = t.ToXMLNods("");
                        if (!NoText(tmp)) XM += tmp;
                    }
                    XM += "</Items>";
                }
                XM += "</" + Im.Name + ">";
            }
            return XM;
        }
        /// <summary>
        /// Values are looked up by each leaf's SaveInField and control name. A container passes the
        /// same whole tree to each child, so nesting in the tree does not have to mirror nesting of
        /// controls.
        /// </summary>
        public static void ObjectsTreeToControl(ObjectsTree Vt, Control Cr)
        {
            if (Vt == null) return;
            if (Cr is XtrSearchData) (Cr as XtrSearchData).Value = GetItemText(Vt, (Cr as XtrSearchData).SaveInField, Cr.Name);
            else
                if (Cr is XtrDataNumber) (Cr as XtrDataNumber).Value = GetItemNumber(Vt, (Cr as XtrDataNumber).SaveInField, Cr.Name);
                else
                    if (Cr is XtrDataText) (Cr as XtrDataText).Text = GetItemText(Vt, (Cr as XtrDataText).SaveInField, Cr.Name);
                    else
                        if (Cr is XtrEnterDataGrid) XtrGridTools.SetFromObjectsTree((Cr as XtrEnterDataGrid), Vt);
                        else
                        {
                            foreach (Control c in EnCoding.Cast<Control>(Cr.Controls))
                            {
                                ObjectsTreeToControl(Vt, c);
                            }
                        }
        }
        /// <summary>
        /// A missing item gives an empty string, which clears the control.
        /// </summary>
        static string GetItemText(ObjectsTree c, string e, string f)
        {
            ObjectsTree obj = c.FindItem(e, f);
            if (obj != null) return obj.Text;
            else return "";
        }
        /// <summary>
        /// A missing item gives 0.
        /// </summary>
        static double GetItemNumber(ObjectsTree c, string e, string f)
        {
            ObjectsTree obj = c.FindItem(e, f);
            if (obj != null) return obj.Number;
            else return 0;
        }
        /// <summary>
        /// Leaves produce a named node only when they hold a value; their name comes from IsEmpty
        /// of SaveInField and the control name. A leaf with no value falls through to the last
        /// branch and is treated like a container.
        /// </summary>
        public static ObjectsTree ControlsToValues(Control Cr)
        {
            ObjectsTree obj = new ObjectsTree();
            if (Cr is XtrSearchData && !NoText((Cr as XtrSearchData).Value))
            {
                obj.Name = IsEmpty((Cr as XtrSearchData).SaveInField, Cr.Name);
                obj.Value = (Cr as XtrSearchData).Value;
            }
            else
                if (Cr is XtrDataNumber && !NoNumber((Cr as XtrDataNumber).Value))
                {
                    obj.Name = IsEmpty((Cr as XtrDataNumber).SaveInField, Cr.Name);
                    obj.Value = (Cr as XtrDataNumber).Value;
                }
                else
                    if (Cr is XtrDataText && !NoText(Cr.Text))
                    {
                        obj.Name = IsEmpty((Cr as XtrDataText).SaveInField, Cr.Name);
                        obj.Value = Cr.Text;
                    }
                    else
                        if (Cr is XtrEnterDataGrid)
                        {
                            obj = XtrGridTools.GetObjectsTree((Cr as XtrEnterDataGrid));
                        }
                        else
                        {
                            foreach (Control c in EnCoding.Cast<Control>(Cr.Controls))
                            {
                                ObjectsTree b = ControlsToValues(c);
                                // Nameless results, such as empty leaves or containers with
                                // nothing kept, are dropped. A container therefore takes its own
                                // name only when at least one child was kept, which lets the
                                // parent drop it otherwise.
                                if (!NoText(b.Name))
                                {
                                    if (obj.Items == null) obj.Items = new List<ObjectsTree>();
                                    obj.Items.Add(b);
                                    if (NoText(obj.Name)) obj.Name = Cr.Name;
                                }
                            }
                        }
            return obj;
        }
        public  static ObjectsTree POPUPWindow(string FID, ObjectsTree OldV, XtrForm _mnFrm)
        {
           // Shows the dialog loader for FID with the previous value and returns whatever ShowMe
           // returns.
           return (new Dalratra.Forms.DataEntry.Custumize.Tools.FrmDialogLoader()).ShowMe(FID, OldV, _mnFrm);

        }
        #region الكوماندات
        private string PassThrough(string c)
        {
            
            // Returns its argument unchanged.
            return c;
        }
        #endregion



        #endregion
    }
}
