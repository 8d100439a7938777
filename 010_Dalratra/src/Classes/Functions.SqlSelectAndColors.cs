/*
 * Helpers on the shared Functions class that rewrite a bracketed filter equation so its column
 * names carry the table prefix, evaluate a one-operator arithmetic expression against a reader
 * row, read per-form lookup settings, and pack colour channels into integers. ToSQLSelect walks
 * the equation one character at a time and hands each plain token to NormalizeCriterion, while
 * spans between two category-11 characters pass through untouched. GetOtherTextID and GetValueType
 * both read the form's OtherValues list. GetReader runs SQL on the shared Statics.DataConnection.
 */
using System;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsXtra;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        ///     Convert an equation like [Name]='Name' and [id]='id' to sqlEquation,
        ///     qualifying the bracketed columns with the table name
        /// </summary>
        /// <param name="Eq">input equation value</param>
        /// <param name="Tb">the table that has tis columns</param>
        /// <returns></returns>
        public static string ToSQLSelect(string Eq, string Tb)
        {
            // Upper-casing first means every token, including text inside spans, reaches
            // NormalizeCriterion and the output in upper case. An empty equation yields the marker
            // "--" instead of a bracketed result.
            Eq = Eq.UCase();
            if (Eq.Len() < 1) return "--";
            // lastNCd is true while inside a span opened by a category-11 character. LastN is the
            // index where the pending, not yet emitted token starts.
            var lastNCd = false;
            var sqlSt = "";
            var LastN = 0;

            // Only one outer bracket pair is removed, and the closing one only when the opening
            // one was present. Brackets inside the body stay and are handled per token.
            if (Eq.StartsWith("["))
            {
                Eq = Eq.Substring(1);
                if (Eq.EndsWith("]"))
                    Eq = Eq.Substring(0, Eq.Len() - 1);
            }

            for (var n = 0; n < Eq.Len(); n++)
            {
                var char1 = Eq.Mid(n, 1);

                if (char1 == null)
                    continue;
                // typesDic.CValue classifies the character through charValuesDic, giving -5 for
                // characters it does not list. Only categories 0 to 10 (token boundaries) and 11
                // (span toggle) act; any other character just extends the current token.
                switch (typesDic.CValue(charValuesDic, char1, -5))
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        // Boundaries inside an open span are ignored, so the span stays in one
                        // piece. Outside one, the token from LastN up to n is normalized, the
                        // boundary character is copied after it, and LastN moves past it. With a
                        // boundary at index 2, the token at indices 0–1 is emitted and LastN
                        // becomes 3.
                        if (lastNCd == false)
                        {
                            // At n = 0 the token is empty, so only the boundary character is
                            // appended.
                            if (n > LastN - 1) sqlSt += NormalizeCriterion(Eq.Mid(LastN, n - LastN), Tb) + Eq.Mid(n, 1);

                            LastN = n + 1;
                        }

                        break;
                    case 11:
                        // The opening category-11 character emits nothing, so LastN stays where it
                        // was. The closing one appends everything from LastN through itself
                        // verbatim and unnormalized, including any token text before the opening
                        // character.
                        lastNCd = !lastNCd;
                        if (lastNCd == false)
                        {
                            sqlSt += Eq.Mid(LastN, n + 1 - LastN);
                            LastN = n + 1;
                        }

                        break;
                }
            }

            // The trailing token after the last boundary or span is normalized too. Brackets are
            // stripped from that tail only, before the result is re-wrapped in a single pair.
            sqlSt += NormalizeCriterion(Eq.Mid(LastN, Eq.Len() - LastN), Tb).Replace("[", "").Replace("]", "");
            return "[" + sqlSt + "]";
        }


        /// <summary>
        /// Decides whether one token needs the table prefix. Whitespace-only input yields an empty
        /// string; otherwise the untrimmed token comes back unchanged unless the bracket rule below
        /// applies.
        /// </summary>
        static string NormalizeCriterion(string Criterion, string Table)
        {
            if (Criterion.Trim().Len() > 0)
            {
                var Col = Criterion.Trim().UCase();
                // A trimmed, upper-cased token equal to one of these labels is returned as it came
                // in and is never prefixed.
                switch (Col)
                {
                    case "ID":
                        return Criterion;
                    case "Code":
                        return Criterion;
                    case "Cols1":
                        return Criterion;
                    case "Cols2":
                        return Criterion;
                    case "Cols3":
                        return Criterion;
                    case "Cols4":
                        return Criterion;
                    case "Cols5":
                        return Criterion;
                    case "P_Name":
                        return Criterion;
                    case "P_Revers":
                        return Criterion;
                    case "Role":
                        return Criterion;
                    case "Slg_Month":
                        return Criterion;
                    case "Cols6":
                        return Criterion;
                    case "Cols7":
                        return Criterion;
                    case "Cols8":
                        return Criterion;
                    case "Cols9":
                        return Criterion;
                    case "Cols10":
                        return Criterion;
                    case "PC_Name":
                        return Criterion;
                    case "Cols12":
                        return Criterion;
                    case "Code2":
                        return Criterion;
                    case "P_MorZan":
                        return Criterion;
                    case "Cols17":
                        return Criterion;
                    case "Cols18":
                        return Criterion;
                    case "Code3":
                        return Criterion;
                    case "Nvisi":
                        return Criterion;
                    case "T_Avail":
                        return Criterion;
                    case "EcardID":
                        return Criterion;
                    case "CardTypID":
                        return Criterion;
                    case "P_MxCount":
                        return Criterion;
                    case "Cols21":
                        return Criterion;
                    case "Cols22":
                        return Criterion;
                    case "Cols23":
                        return Criterion;
                    case "Cols24":
                        return Criterion;
                    case "Cols25":
                        return Criterion;
                    case "PCat":
                        return Criterion;
                }

                // These tokens are left alone: numeric literals whose Val value prints back the
                // same ("12"), tokens with a dot after the first character ("T.COL"), single
                // characters, and the table name itself.
                double Number = EnCoding.Val(Criterion);
                if (Number.ToString() == Criterion.Trim() || Criterion.IndexOf(".") > 0 || Criterion.Len() < 2 || Table.UCase() == Criterion.UCase())
                    return Criterion;
                // Only bracketed tokens are qualified: "[NAME]" with table "Items" becomes
                // "Items.NAME". An unbracketed word such as "AND" is returned as is.
                if (Criterion.IndexOf("[") > -1)
                    return Table + "." + Criterion.Replace("[", "").Replace("]", "");
                return Criterion;
            }

            return "";
        }


        /// <summary>
        /// Computes a value from a row using one operator kind. The first of '-', '+', '/', '*'
        /// found in the string decides the split, and each part is evaluated by
        /// GetNumberFromEuation. Parts apply left to right from the first, so "A-B-C" with A=10,
        /// B=3, C=2 gives 5.
        /// </summary>
        static double EvaluateExpression(TBReader Reader, string Expression)
        {
            double Result = 0;
            if (Expression.IndexOf("-") > -1)
            {
                var Parts = Expression.Split('-');
                int Index = 0;
                while (Index < Parts.Length)
                {
                    if (Index > 0)
                    {
                        var Value = GetNumberFromEuation(Reader, Parts[Index]);
                        Result = Result - Value;
                    }
                    else
                        Result = GetNumberFromEuation(Reader, Parts[0]);

                    Index++;
                }
            }
            else if (Expression.IndexOf("+") > -1)
            {
                var Parts = Expression.Split('+');
                // Empty parts, such as one left by a trailing '+', are skipped here. Under the
                // other operators they are still passed on.
                foreach (var Part in Parts)
                    if (Part.Len() > 0)
                        Result += GetNumberFromEuation(Reader, Part);
            }
            else if (Expression.IndexOf("/") > -1)
            {
                var Parts = Expression.Split('/');
                int Index = 0;
                while (Index < Parts.Length)
                {
                    if (Index > 0)
                    {
                        var Value = GetNumberFromEuation(Reader, Parts[Index]);
                        // A zero or negative divisor makes the whole expression 0 instead of
                        // dividing. "A/B" with A=10, B=4 gives 2.5; with B=0 it gives 0.
                        if (Value > 0)
                            Result = Result / Value;
                        else
                            return 0;
                    }
                    else
                        Result = GetNumberFromEuation(Reader, Parts[0]);

                    Index++;
                }
            }
            else if (Expression.IndexOf("*") > -1)
            {
                var Parts = Expression.Split('*');
                int Index = 0;
                while (Index < Parts.Length)
                {
                    if (Index > 0)
                    {
                        var Value = GetNumberFromEuation(Reader, Parts[Index]);
                        // Likewise, a zero or negative factor after the first returns 0 at once,
                        // while a negative first part is kept.
                        if (Value > 0)
                            Result = Result * Value;
                        else
                            return 0;
                    }
                    else
                        Result = GetNumberFromEuation(Reader, Parts[0]);

                    Index++;
                }
            }
            else if (Expression.Len() > 0) 
            { 
                // With no operator, the text is read as a column when the reader has one by that
                // name, otherwise it is parsed by EnCoding.Val. An empty expression yields 0.
                if (Reader.Columns.IndexOf(Expression) > -1) return Reader.GetDouble(Expression); else return EnCoding.Val(Expression);
            }
            return Result;
        }

        public static POSType GetPOSType(object Tp)
        {
            // The object is converted with CInt and then mapped by the int overload.
            return GetPOSType(CInt(Tp));
        }

        public static POSType GetPOSType(int Tp)
        {
            // Only 2 maps to Retaurant; every other value, including 0, maps to Normal.
            switch (Tp)
            {
                case 2:
                    return POSType.Retaurant;
                default:
                    return POSType.Normal;
            }
        }


        /// <summary>
        /// The first OtherValues entry whose Value2 matches FunID by CmpDews supplies the result,
        /// provided FindControl on its Value3 returns an EnterBySearch or XtrSearchData. Entries
        /// whose control is of another type are passed over and the search goes on. If no entry
        /// qualifies, the form's CurrentGuide is returned.
        /// </summary>
        public static string GetOtherTextID(string FunID, Form Frm)
        {
            FunID = FunID.UCase();
            List<ThreeStringsAndType> Lst;
            // Forms that are not ObdavoRibbonForm fall back to DataForm. Any other form type throws
            // from the second cast.
            try
            {
                Lst = ((ObdavoRibbonForm)Frm).OtherValues;
            }
            catch (Exception)
            {
                Lst = ((DataForm)Frm).OtherValues;
            }

            for (var i = 0; i < Lst.Count; i++)
                if (Lst[i].Value2.UCase().CmpDews(FunID))
                    if (Lst[i].Value3.Len() > 0)
                    {
                        var Ctl = FindControl(Lst[i].Value3, Frm);
                        if (Ctl.Is(typeof(EnterBySearch)))
                            return ((EnterBySearch)Ctl).Value;
                        if (Ctl.Is(typeof(XtrSearchData)))
                            return ((XtrSearchData)Ctl).Value;
                    }

            // Same cast fallback as above, so the same form types are accepted for the default.
            try
            {
                return ((ObdavoRibbonForm)Frm).CurrentGuide;
            }
            catch (Exception)
            {
                return ((DataForm)Frm).CurrentGuide;
            }
        }

        /// <summary>
        /// Returns the column type of the first OtherValues entry matching FunID, defaulting to
        /// Number when none matches.
        /// </summary>
        public static ValueColType GetValueType(string FunID, Form Frm)
        {
            FunID = FunID.UCase();
            // Forms whose upper-cased name CmpAnyS matches OTHERLISTS or GENERALCODINGS return
            // Number before OtherValues is read, so the casts below are never reached for them.
            if (Frm.Name.UCase().CmpAnyS("OTHERLISTS", "GENERALCODINGS"))
                return ValueColType.Number;
            List<ThreeStringsAndType> Lst;
            try
            {
                Lst = ((ObdavoRibbonForm)Frm).OtherValues;
            }
            catch (Exception)
            {
                Lst = ((DataForm)Frm).OtherValues;
            }
            for (var i = 0; i < Lst.Count; i++)
                if (Lst[i].Value2.UCase().CmpDews(FunID))
                    return Lst[i].Type;
            return ValueColType.Number;
        }

        /// <summary>
        /// Collects the first column of every row from GetTable, each converted with CString. A
        /// result with no rows gives an empty list.
        /// </summary>
        public static List<string> GetList(string Statement)
        {
            var Ass = new List<string>();
            var Tb = GetTable(Statement);

            foreach (DataRow Rw in Tb.Rows)
                Ass.Add(CString(Rw[0]));

            return Ass;
        }

        public static string HexBGR(Color Clr)
        {
            StringBuilder Buld = new StringBuilder();
            // Wraps the integer from BGR between "&H" and "&".
            return Buld.App("&H", BGR(Clr), "&").ToStr();
        }

        public static Int32 BGR(Color Clr)
        {
            return BGR(Clr.R, Clr.G, Clr.B);
        }

        /// <summary>
        /// Packs red into the high byte. A negative channel, detected by its sign bit, makes the
        /// result 0, and channels above 255 are clamped. R=255, G=128, B=0 gives 255*65536 +
        /// 128*256 = 16744448.
        /// </summary>
        public static Int32 BGR(Int32 Red, Int32 Green, Int32 Blue)
        {
            if ((Red & int.MinValue) != 0) { return 0; }
            if ((Green & int.MinValue) != 0) { return 0; }
            if ((Blue & int.MinValue) != 0) { return 0; }

            if (Red > 255) { Red = 255; }
            if (Green > 255) { Green = 255; }
            if (Blue > 255) { Blue = 255; }
            return (Red * 65536) + (Green * 256) + Blue;
        }
        /// <summary>
        /// Same checks as BGR, but with blue in the high byte and red in the low byte: R=255, G=0,
        /// B=0 gives 255.
        /// </summary>
        public static Int32 RGB(Int32 Red, Int32 Green, Int32 Blue)
        {
            if ((Red & int.MinValue) != 0) { return 0; }
            if ((Green & int.MinValue) != 0) { return 0; }
            if ((Blue & int.MinValue) != 0) { return 0; }

            if (Red > 255) { Red = 255; }
            if (Green > 255) { Green = 255; }
            if (Blue > 255) { Blue = 255; }
            return (Blue * 65536) + (Green * 256) + Red;
        }


        /// <summary>
        /// Runs SelectSt on the shared Statics.DataConnection and hands the open reader to the
        /// caller, who owns it. Null is returned when the query cannot be run.
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader GetReader(string SelectSt)
        {
            var Comd = new System.Data.SqlClient.SqlCommand(SelectSt, Statics.DataConnection);

            // CommandTimeout is in seconds, so a query may run up to 6000 seconds before timing
            // out.
            Comd.CommandTimeout = 6000;
 
            while (true)
                try
                {
                    return Comd.ExecuteReader();
                }
                catch (Exception ex)
                {
                    // Any failure asks DatabaseVoids.ResetConnection whether to retry. The same
                    // command is re-executed as long as it returns true; otherwise the error and
                    // statement are shown and null is returned.
                    if(DatabaseVoids.ResetConnection()) 
                        continue;
                    DatabaseVoids.ShowError(ex, SelectSt);
                    return null;
                }
        }
    }
}
