/*
 * Expands SQL templates for data-entry forms by replacing placeholders, written mostly as @Name#
 * and in places as @Name@, with values from grid cells, data rows, reader columns or form
 * controls. Text is quoted as an SQL literal with apostrophes doubled, dates become numbers
 * through Functions.GetDateValue, and booleans become 1 or 0. GetCommand is the central expander:
 * each token is resolved through FindThisControl, which tries the control name, then SaveInField,
 * then related forms, and its value is read through Functions.GetValue or a ValueItem. Other
 * helpers split statements into words or comma parts, build card conditions, run a grid's show
 * statement, and write values back into controls. When a control is written back, a grid is
 * refilled from its default SELECT only if forced or if the template names the control that
 * changed. The only shared state is the JsonStatementTools instance, created lazily.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using static Dalratra.Classes.Database.UserProperties;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class StatementsTools
    {
        // The mark of a statement that runs on the server (MenuActionsFormLoader); its text is not in the tree, so it holds its own name.
        public const string EmmbededMark = "EmmbededMark";
        /// <summary>
        /// Null until JSonClass is first read, then reused by every later call.
        /// </summary>
        static JsonStatementTools _JSonClass;
        public static JsonStatementTools JSonClass
        {
            get
            {
                if (_JSonClass == null)
                    _JSonClass = new JsonStatementTools();
                return _JSonClass;
            }
        }
        // Statement
        public static string GetShowStatement(XtrEnterDataGrid Tv, TBReader HRd)
        {
            return GetShowStatement(Tv, HRd, false);
        }
        /// <summary>
        /// With ForceCalc the query starts as "", which has no '@', so the method returns "" at
        /// once. A statement with no '@', or with '@' only at index 0, is returned unchanged
        /// because the test is IndexOf &gt; 0.
        /// </summary>
        public static string GetShowStatement(XtrEnterDataGrid Tv, TBReader HRd, bool ForceCalc)
        {
            bool ItemChanged = false;
            string Qry = ForceCalc ? "" : Tv.ShowStatement;
            string ColStatement = "";
            if (!(Qry.IndexOf("@") > 0))
                return Qry;
            // Tokens come from GetParams in the order they appear. A name used twice gives two
            // pairs, and the second replace then finds nothing left to change.
            foreach (TowStringsValue StrV in GetParams(Qry))
            {
                // A grid column name becomes a qualified column reference rather than a value. For
                // example, @Qty# with SaveinTable "T1" becomes T1.Qty. string.Replace is
                // case-sensitive and changes every copy of the token.
                if (Tv.Cols.KeyExists(StrV.Value2))
                    // محفوظة داخل الجدول بخاصة جديدة
                    Qry = Qry.Replace(StrV.Value1, Tv.SaveinTable + "." + StrV.Value2);
                // قيمة هامشية
                else
                {
                    // Reset for each parameter so that a match on an earlier parameter cannot
                    // suppress the control fallback for this one.
                    ItemChanged = false;
                    if (HRd != null)
                    {
                        // The reader column with the token's own name is tried first. Only when
                        // that fails is a control of that name looked up, and its SaveInField is
                        // used as the reader column.
                        if (HRd.ColumnExsits(StrV.Value2))
                        {
                            ItemChanged = true;
                            Qry = ReplaceParam(Qry, StrV.Value1, HRd[StrV.Value2]);
                        }
                        if (!ItemChanged)
                        {
                            // Tv.MyForm is the root of the search, so only controls on the grid's
                            // own form are found here.
                            System.Windows.Forms.Control Cr = Functions.FindControl(StrV.Value2, (System.Windows.Forms.Control)Tv.MyForm);
                            ColStatement = Functions.GetSaveInField(Cr);
                            if (!Functions.NoText(ColStatement))
                            {
                                // If neither the name nor the control's SaveInField is a reader
                                // column, the token stays in the query untouched.
                                if (HRd.ColumnExsits(ColStatement))
                                    Qry = ReplaceParam(Qry, StrV.Value1, HRd[ColStatement]);
                            }
                        }
                    }
                }
            }
            return Qry;
        }
        /// <summary>
        /// Formats one value as an SQL literal and replaces the token case-insensitively through
        /// Replace. A DateTime becomes its GetDateValue number. A number gets three decimals, so
        /// 12.5 becomes "12.500". Non-empty text is quoted, so O'Neil becomes 'O''Neil'. Anything
        /// else becomes Null.
        /// </summary>
        static string ReplaceParam(string Qry, string Prm, object Vlu)
        {
            string ColVlu = "Null";
            if (Vlu is DateTime)
            {
                double K = Functions.GetDateValue((DateTime)Vlu);
                ColVlu = K.ToString();
            }
            else if (Functions.IsNumber(Vlu))
            {
                double J = Functions.CNumber(Vlu);
                ColVlu = J.ToString("0.000");
            }
            else if (!Functions.NoText(Vlu))
                ColVlu = "'" + Vlu.ToString().Replace("'", "''") + "'";
            return Replace(Qry, Prm, ColVlu);
        }
        public static List<TowStringsValue> GetParams(string Qry)
        {
            List<TowStringsValue> Lst = new List<TowStringsValue>();
            int I1 = 1;
            for (int i = 0; i < Qry.Length; i++)
            {
                if (Qry.Substring(i, 1) == "@")
                    I1 = i;
                else if (Qry.Substring(i, 1) == "#")
                {
                    // A '#' that comes before the current start, or directly on it, adds nothing.
                    if (i > I1)
                    {
                        Lst.Add(new TowStringsValue(Qry.Substring(I1, i - I1 + 1), Qry.Substring(I1 + 1, i - I1 - 1)));
                    }
                }
            }
            return Lst;
        }

        /// <summary>
        /// Expands a cell-level template for one grid row. The whole template is upper-cased first,
        /// so column keys and control names below are compared in upper case, and the text of any
        /// literals in the template ends up upper-cased too.
        /// </summary>
        public static string GetStatement(XtrForm MyForm, string TmpQry, int RowIndex, int ColIndex, XtrEnterDataGrid sender, Strings4AndInt2 Tf)
        {
            TmpQry = TmpQry.ToUpper();
            string ColStatement = "";
            if (MyForm is DataForm)
            {
                // A CurrentGuide longer than 10 characters counts as present and is quoted.
                // Otherwise Null is used. For @Condition:Id, the row's own key wins over the
                // form's guide.
                TmpQry = TmpQry.Replace("@Condition:M.Id", (((DataForm)MyForm).CurrentGuide.Length > 10) ? "'" + ((DataForm)MyForm).CurrentGuide + "'" : "Null");
                TmpQry = TmpQry.Replace("@Condition:Id", !Functions.NoText(sender.Rows[RowIndex].Key) ? "'" + sender.Rows[RowIndex].Key + "'" : (((DataForm)MyForm).CurrentGuide.Length > 10 ? "'" + ((DataForm)MyForm).CurrentGuide + "'" : "Null"));
            }
            foreach (iGCol C1 in sender.Cols)
            {
                // Each grid column key, upper-cased, is replaced by that row's value as returned
                // by sender.GetValue. This method adds no quoting around it.
                ColStatement = Functions.CString(C1.Key).ToUpper().Trim();
                if (ColStatement.Length > 0)
                {
                    TmpQry = TmpQry.Replace("@" + ColStatement + "#", sender.GetValue(RowIndex, Functions.CString(C1.Key)));
                }
            }
            // ضبط نصوص منطقات البحث
            int StartIndex = 0;
            int EndIndex = 0;
            string SearchName = "";
            // Walks the tokens that are left from left to right. Each one is resolved by
            // SaveInField first, then by control name, and finally by GetCommand.
            StartIndex = TmpQry.IndexOf("@", EndIndex);
            while (StartIndex > -1)
            {
                EndIndex = TmpQry.IndexOf("#", StartIndex);
                if (EndIndex > -1)
                {
                    // The length before substitution is kept so that EndIndex can be moved by the
                    // change in length.
                    int IndexChar2 = TmpQry.Length;
                    SearchName = TmpQry.Substring(StartIndex + 1, EndIndex - (StartIndex + 1));

                    System.Windows.Forms.Control Cr = Functions.FindControlBySaveInField(SearchName, MyForm);
                    if (Cr == null)
                        Cr = Functions.FindControl(SearchName, (System.Windows.Forms.Control)MyForm);
                    if (Cr == null)
                    {
                        // Passes the single token to GetCommand, which can handle dotted grid
                        // references and related forms. An empty result leaves the token as it
                        // was.
                        string n1 = Functions.CString(GetCommand(
                            "@" + SearchName + "#", MyForm
                            ));
                        if (!Functions.NoText(n1))
                            TmpQry = TmpQry.Substring(0, StartIndex) + n1 +
                                TmpQry.Substring(EndIndex + 1);
                    }

                    if (Cr != null)
                    {
                        TmpQry = TmpQry.Substring(0, StartIndex) + Functions.GetValue(Cr).Value1 +
                            TmpQry.Substring(EndIndex + 1);
                    }
                    // Moves EndIndex to the end of the inserted value. For example, in "@QTY#+1"
                    // with the value "10", the length goes from 7 to 4 and EndIndex goes from 4 to
                    // 1, so the next '@' search starts inside the new text and not past it.
                    EndIndex -= IndexChar2 - TmpQry.Length;
                }
                else break;
                // Ends the walk once the position reaches the end of the text or no '#' follows an
                // '@'.
                if (EndIndex < TmpQry.Length)
                    StartIndex = TmpQry.IndexOf("@", EndIndex);
                else break;
            }
            // الحالة الحالية
            if (TmpQry.ToUpper().IndexOf("@KeyState") > -1)
            {
                // Every user-data item replaces its @Name@ token, and an empty value becomes Null.
                foreach (TowStringsValue StrV in Group.CurrenctUserData.Items)
                    TmpQry = Replace(TmpQry, "@" + StrV.Value1 + "@", Functions.IsEmpty(StrV.Value2, "Null"));
            }
            return TmpQry;
        }
        public static string GetFieldNameFromQuery(string Fld)
        {
            int i = Fld.ToUpper().IndexOf("@KeyState");
            if (i > 0)
            {
                Fld = Fld.Substring(i + 4);
            }
            return Fld;
        }
        /// <summary>
        /// A bare table or view expression is made selectable. For example, "Items WHERE X=1"
        /// becomes "SELECT * FROM Items WHERE X=1". Text starting with SELECT or WITH, in any case,
        /// is returned as given.
        /// </summary>
        public static string GetSelect(string Stmnt)
        {
            string St = Stmnt.ToUpper().Trim();
            if (St.StartsWith("SELECT") || St.StartsWith("WITH"))
                return Stmnt;
            return "SELECT * FROM " + Stmnt;
        }
        /// <summary>
        /// Scans the words from the last to the first, so whichever comes nearest the end decides:
        /// WHERE gives true, and INSERT, DELETE or CREATE gives false. For example, "SELECT A FROM
        /// T WHERE B=1" is true.
        /// </summary>
        public static bool HasWhereCondition(string Stmnt)
        {
            List<string> Lst = GetAllWords(Stmnt);
            for (int i = Lst.Count - 1; i >= 0; i--)
            {
                // Words come only from splitting on spaces and newlines, so "WHERE(" or a WHERE
                // joined to its neighbour by a tab does not count.
                string Ci = Lst[i];
                if (Ci != null)
                {
                    if (Ci == "INSERT" ||
                        Ci == "DELETE" ||
                        Ci == "CREATE")
                        // قاطع
                        return false;
                    if (Ci == "WHERE")
                        // مشرط
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Upper-cases the text and folds runs of spaces into one space before splitting on '\n'
        /// and then on ' '. Punctuation stays attached to the words.
        /// </summary>
        public static List<string> GetAllWords(string Stmnt)
        {
            Stmnt = Stmnt.Trim().ToUpper();
            while (Stmnt.IndexOf("  ", 0) > 0)
                Stmnt = Stmnt.Replace("  ", " ");
            List<string> Lst = new List<string>();
            string S1 = Stmnt;
            string SN1;
            foreach (string Si in S1.Split(new char[] { '\n' }))
            {
                // سطر
                SN1 = Si;
                foreach (string SI in SN1.Split(new char[] { ' ' }))
                {
                    // جزء
                    Lst.Add(SI);
                }
            }
            return Lst;
        }
        /// <summary>
        /// The check is a prefix test on trimmed, upper-cased text, so leading comments or brackets
        /// make it false.
        /// </summary>
        public static bool IsSelectStatement(string Stmnt)
        {
            Stmnt = Stmnt.Trim().ToUpper();
            return Stmnt.StartsWith("SELECT") ||
                Stmnt.StartsWith("WITH") || // Common table expression
                Stmnt.StartsWith("CREATE WITH");
        }
        public static string Replace(string Stmnt, string OldText, string NewText)
        {
            int ItmIndex = Stmnt.ToUpper().IndexOf(OldText.ToUpper());
            while (ItmIndex > -1)
            {
                string Qr = Stmnt.Substring(0, ItmIndex);
                Qr = Qr + NewText;
                Qr = Qr + Stmnt.Substring(ItmIndex + OldText.Length);
                Stmnt = Qr;
                // When the inserted text reaches the end of the string, nothing is left to search
                // and the loop ends.
                if (ItmIndex + NewText.Length + 1 < Stmnt.Length)
                    // العثور على سلسلة البحث الأصلي بعد استبدالها بالنص الجديد
                    ItmIndex = Stmnt.ToUpper().IndexOf(OldText.ToUpper(),
                        ItmIndex + NewText.Length + 1);
                else
                    ItmIndex = -1;
            }
            return Stmnt;
        }
        public static string ReplaceParams(string Qry, DataRow Rd)
        {
            return ReplaceParams(Qry, Rd, true);
        }
        public static string ReplaceParams(string Qry, DataRow Rd, bool WithSQLTerms)
        {
            return ReplaceParams(Qry, Rd, 0, WithSQLTerms);
        }
        public static string ReplaceParams(string Qry, DataRow Rd, int Tp, bool WithSQLTerms)
        {
            int i = Tp;
            if (i == 1)
            {
                return ReplaceParams(Qry, Rd, "@", "#", WithSQLTerms);
            }
            else
            {
                return ReplaceParams(Qry, Rd, "@", "@", WithSQLTerms);
            }
        }
        /// <summary>
        /// Splits only at commas outside parentheses by tracking the nesting depth. For example,
        /// "A, SUM(B,C), D" gives "A", " SUM(B,C)" and " D". The parts are not trimmed, empty input
        /// gives one empty string, and quotes are not tracked, so a comma inside a string literal
        /// still splits.
        /// </summary>
        public static List<string> SplitByComma(string Qry)
        {
            List<string> Lst = new List<string>();
            int ParamsType = 0;
            string ItStr = "";
            char Chr;
            foreach (char Ca in Qry)
            {
                Chr = Ca;
                switch (Chr)
                {
                    case '(':
                        ParamsType += 1;
                        ItStr += Chr;
                        break;
                    case ')':
                        ParamsType -= 1;
                        ItStr += Chr;
                        break;
                    case ',':
                        if (ParamsType == 0)
                        {
                            Lst.Add(ItStr);
                            ItStr = "";
                        }
                        else
                            ItStr += Chr;
                        break;
                    default:
                        ItStr += Chr;
                        break;
                }
            }
            Lst.Add(ItStr);
            return Lst;
        }
        /// <summary>
        /// For each column of the row's table, every case-insensitive occurrence of
        /// StartWith+Name+EndWith is replaced. The search restarts from index 0 after each
        /// substitution.
        /// </summary>
        public static string ReplaceParams(string Qry, DataRow Rd, string StartWith, string EndWith,
          bool WithSQLTerms)
        {
            string ColVlu = WithSQLTerms ? "Null" : "";
            string Pm = "";
            foreach (DataColumn Clm in Rd.Table.Columns)
            {
                Pm = StartWith + Clm.ColumnName +
                    EndWith;
                Pm = Pm.ToUpper();
                int ItmIndex = Qry.ToUpper().IndexOf(Pm);
                while (ItmIndex > -1)
                {
                    ColVlu = WithSQLTerms ? "Null" : "";
                    if ((Rd[Clm] is int) || (Rd[Clm] is double) || (Rd[Clm] is byte) ||
                        (Rd[Clm] is bool) || (Rd[Clm] is float))
                    {
                        double J = Convert.ToDouble(Rd[Clm]);
                        ColVlu = J.ToString();
                    }
                    else if (Rd[Clm] is DateTime)
                    {
                        double K = Functions.GetDateValue((DateTime)Rd[Clm]);
                        ColVlu = K.ToString();
                    }
                    else if (!Functions.NoText(Rd[Clm]))
                        ColVlu = WithSQLTerms ? ("N'" + Functions.CString(Rd[Clm]).Replace("'", "''") + "'") : Functions.CString(Rd[Clm]);
                    Qry = Qry.Substring(0, ItmIndex) + ColVlu +
                        Qry.Substring(ItmIndex + Pm.Length);
                    ItmIndex = Qry.ToUpper().IndexOf(Pm);
                }
            }
            return Qry;
        }
        /// <summary>
        /// Builds a comma-joined condition list for a card. It reads the card type through a
        /// numeric lookup, gets that type's source table, then reads several tables from one reader
        /// and uses the PropertyValue of the first row of each.
        /// </summary>
        public static string GetCardCondition(string GD)
        {
            // محدد في الحالة
            ICardType CrX = (ICardType)(int)Functions.GetNumber("State_DetermineCardType" + GD + "'", DataAccessingType.Custum);
            // رمز الحالة
            string UsingSource = DatabaseValues.GetCardSourceTable(CrX);
            string S1 = "";
            TBReader HRd;
            HRd = Functions.GetTBReader("StateCondition C;" +
                GD + ")", DataAccessingType.Custum);
            DataTable DT = null;
            // GetCardTable always yields exactly one pair here. A table with no rows adds nothing,
            // so the result is "" when every table is empty.
            foreach (TowStringsValue TV in GetCardTable(CrX))
            {
                DT = HRd.GetTable("State_sourceCode V" + TV.Value1 + "'");
                if (DT.Rows.Count > 0)
                {
                    // The comma goes in only when earlier parts exist, so the list never starts
                    // with a comma.
                    if (S1.Length > 0)
                        S1 = S1 + ",";
                    S1 = S1 + UsingSource + "." + TV.Value2 +
                        "='" + Functions.CString(DT.Rows[0]["PropertyValue"]) + "'";
                }
            }
            DT = HRd.GetTable("GHTSPG4I0Bz5R0_sourceCode_AM");
            if (DT.Rows.Count > 0)
            {
                if (S1.Length > 0)
                    S1 = S1 + ",";
                S1 = S1 + Functions.CString(DT.Rows[0]["PropertyValue"]);
            }
            DT = HRd.GetTable("StateCondition VH");
            if (DT.Rows.Count > 0)
            {
                if (S1.Length > 0)
                    S1 = S1 + ",";
                S1 = S1 + "UXN" + Functions.CString(DT.Rows[0]["PropertyValue"])
                     + "'";
            }
            return S1;
        }

        /// <summary>
        /// Cost-centre cards map to one source column and every other card type to the other, so
        /// the list always has one entry.
        /// </summary>
        private static List<TowStringsValue> GetCardTable(ICardType Tp)
        {
            List<TowStringsValue> LstTables = new List<TowStringsValue>();
            switch (Tp)
            {
                case ICardType.CostCenters:
                    LstTables.Add(new TowStringsValue("CostCenter", "CostCenter"));
                    break;
                default:
                    LstTables.Add(new TowStringsValue("SubAccounts2", "SubAccounts2"));
                    break;
            }
            return LstTables;
        }
        /// <summary>
        /// Appends extra select-list items to Tv.ShowStatement and then appends " FROM SaveinTable
        /// T" before the rows are loaded into the grid.
        /// </summary>
        public static void ShowData(XtrAutoSaveGrid Tv)
        {
            string Qry = "";
            foreach (TowStringsValue Vlu in Tv.KeysToSave)
            {
                // Keys with an empty Value2 are skipped. Each other key becomes
                // SaveinTable.Key='value' with apostrophes doubled.
                if (!Functions.NoText(Vlu.Value2))
                {
                    if (Qry.Length > 0)
                        Qry = Qry + ",";
                    Qry = string.Concat(new string[]{
                        Qry, Tv.SaveinTable, ".", Vlu.Value1, "='", Vlu.Value2.Replace("'", "''"), "'"
                    });
                }
            }
            if (Tv.ExtraValuesToSave.Count > 0)
            {
                foreach (ObjectValue Vlu in Tv.ExtraValuesToSave)
                {
                    if (Qry.Length > 0)
                        Qry = Qry + ",";
                    Qry = string.Concat(new string[]{
                        Qry, Tv.SaveinTable, ".", Vlu.Name,
                        "] AS "
                    });
                    // Number, Date and CheckBox values are inserted unquoted through CString.
                    // Every other type is quoted.
                    switch (Vlu.ValueType)
                    {
                        case ValueType.Number:
                        case ValueType.Date:
                        case ValueType.CheckBox:
                            Qry += (Functions.CString(Vlu.Value));
                            break;
                        default:
                            Qry = Qry + "'" + Functions.CString(Vlu.Value).Replace("'", "''") + "'";
                            break;
                    }
                }
            }
            if (!Functions.NoText(Tv.ExtraOnShowStatement))
            {
                // No comma is added before an extra statement that begins with SELECT.
                if (Qry.Length > 0 && !Tv.ExtraOnShowStatement.Trim().ToUpper().StartsWith("SELECT"))
                    Qry = Qry + ",";
                string ItForm = Tv.ExtraOnShowStatement;
                if (!(ItForm.ToUpper().IndexOf("@KeyState") < 0))
                {
                    foreach (TowStringsValue StrV in Group.CurrenctUserData.Items)
                        ItForm = Replace(ItForm, "@" + StrV.Value1 + "@", StrV.Value2);
                }
                Qry = Qry + ItForm;
            }
            // A leading comma is added only when HasWhereCondition finds WHERE in ShowStatement.
            // Otherwise the list joins directly onto the statement.
            if (Qry.Length > 0) Qry = ((HasWhereCondition(Tv.ShowStatement)) ? "," : "") + Qry;
            XtrGridTools.ShowGridData(Tv, Functions.GetTable(
                string.Concat(new string[] { Tv.ShowStatement, Qry, " FROM ",
                    Tv.SaveinTable, " T " }), DataAccessingType.Normal));
        }
        public static void SetTv(XtrAutoSaveGrid Tv, string MyCard)
        {
            // The tool is constructed and not kept here, so any setup comes from its constructor.
            AutoGridGritTool AutoTool = new AutoGridGritTool(Tv, MyCard);
        }
        // Cells values
        public static string GetSaveInField(ICardType Tp)
        {
            switch (Tp)
            {
                case ICardType.AgentsCards:
                    return "R_Agent";
                case ICardType.Projects:
                    return "R_Project";
                case ICardType.Branches:
                    return "R_Branch";
                case ICardType.Items:
                    return "R_ItemNumber";
                default:
                    return "Card";
            }
        }
        /// <summary>
        /// Expands Qry against Cr through GetCommand. An empty expansion returns "". Any text not
        /// starting with SELECT is wrapped as "SELECT * FROM ..." before a single value is fetched.
        /// </summary>
        public static object GetValue(System.Windows.Forms.Control Cr, string Qry)
        {
            string Cmd = GetCommand(Qry, Cr);
            if (Cmd.Length > 0)
            {
                if (!Cmd.Trim().ToUpper().StartsWith("SELECT"))
                    Cmd = "SELECT * FROM " + Cmd;
                return Functions.GetObject(Cmd, DataAccessingType.Normal);
            }
            else
                return "";
        }
        /// <summary>
        /// FrmIX counts the related-form hops. A plain name is looked up by control name, then by
        /// SaveInField, then on RelatedForm while FrmIX &lt; 4, so starting at 0 at most four hops
        /// are made.
        /// </summary>
        public static object FindThisControl(string CrName, System.Windows.Forms.Control MnCr, int FrmIX)
        {
            if (CrName.IndexOf(".") > 0)
            {
                string[] nms = CrName.Split(new char[] { '.' });
                // A dotted name needs at least three parts, and its first part must be an iGrid. A
                // name with exactly two parts, or whose first part is not a grid, gives null.
                if (nms.Length > 2)
                {
                    object CX3 = FindThisControl(nms[0], MnCr, FrmIX + 1);
                    if (CX3 is iGrid)
                    {
                        iGrid Tx = (iGrid)CX3;
                        int cIx;
                        // With four or more parts, the column name is the third part and the
                        // number is the fourth. With three parts, they are the second and third.
                        // For example, "GRID.QTY.0" gives ValueItem QTY, holding
                        // GetColViewValue(grid, 0, "QTY"), typed Number because 0 < 4.
                        if (nms.Length > 3)
                        {
                            // name , Value , No
                            cIx = (int)EnCoding.Val(nms[3]);
                            return new ValueItem(nms[2], nms[2],
                                XtrGridTools.GetColViewValue(Tx, cIx, nms[2]),
                                cIx < 4 ? ValueType.Number : ValueType.Text);
                        }
                        else
                        {
                            cIx = (int)EnCoding.Val(nms[2]);
                            return new ValueItem(nms[1], nms[1],
                                XtrGridTools.GetColViewValue(Tx, cIx, nms[1]),
                                cIx < 4 ? ValueType.Number : ValueType.Text);
                        }
                    }
                }
                return null;
            }
            else
            {
                System.Windows.Forms.Control Cr2 = Functions.FindControl(CrName, MnCr, FrmIX + 1);
                if (Cr2 == null)
                    Cr2 = FindControlBySaveInField(CrName, MnCr);
                if (Cr2 == null)
                {
                    if (MnCr is XtrForm)
                    {
                        if (FrmIX < 4)
                            if (((XtrForm)MnCr).RelatedForm != null)
                            {
                                return FindThisControl(CrName, ((XtrForm)MnCr).RelatedForm, FrmIX + 1);
                            }
                    }
                }
                return Cr2;
            }
        }
        // give condition
        public static string GetCondition(System.Windows.Forms.Control Cr, string Fld)
        {
            if (Cr is XtrSearchData)
                return GetCondition((XtrSearchData)Cr, Fld);
            else
                // Not XtrSearchData
                return "";
        }
        /// <summary>
        /// An empty search control gives no condition. Card types with their own builders go to
        /// DatabaseValues. Branches and any other type fall to a plain equality, so Fld "R_Branch"
        /// with value B01 gives R_Branch='B01'.
        /// </summary>
        public static string GetCondition(XtrSearchData Cr, string Fld)
        {
            if (Cr.IsEmpty)
                return "";
            switch (Cr.SearchAutoType)
            {
                case ICardType.CostCenters:
                    return DatabaseValues.CostCenterCondition(Cr.Value, Fld);
                case ICardType.MainAccounts:
                case ICardType.AllAccounts:
                    return DatabaseValues.AccountCondition(Cr.Value, Fld);
                case ICardType.Projects:
                    return DatabaseValues.ProjectsCondition(Cr.Value, Fld);
                case ICardType.Stores:
                    return DatabaseValues.StoreCondition(Cr.Value, Fld);
                case ICardType.ItemsGroups:
                    return DatabaseValues.GroupCondition(Cr.Value, Fld);
                case ICardType.AgentsGroups:
                    return DatabaseValues.AgentsGroupCondition(Cr.Value, Fld);
                case ICardType.Branches:
                    break;
            }
            return Fld + "='" + Functions.CString(Cr.Value).Replace("'", "''") + "'";
        }
        /// <summary>
        /// Stops with null once IxOrder passes 3, so IxOrder runs from 0 to 3, at most four levels.
        /// This is on top of the related-form hops that FindThisControl already makes.
        /// </summary>
        public static object GetCrValue(
            string CrName, System.Windows.Forms.Control MnCr, int IxOrder)
        {
            if (IxOrder > 3)
                // code 3 is not allowable cycling
                return null;
            object CX3 = FindThisControl(CrName, MnCr, 0);
            // بحث عن التحكم
            if (CX3 is ValueItem)
            {
                // A ValueItem from a grid reference gives its stored value. A control gives its
                // view value through GetViewValue.
                return ((ValueItem)CX3).Value;
            }
            else if (CX3 is System.Windows.Forms.Control)
            {
                System.Windows.Forms.Control Cr = (System.Windows.Forms.Control)CX3;
                if (Cr != null)
                    return GetViewValue(Cr);
            }
            else
            {
                if (MnCr is XtrForm)
                    if (((XtrForm)MnCr).RelatedForm != null)
                    {
                        return GetCrValue(CrName, ((XtrForm)MnCr).RelatedForm, IxOrder + 1);
                    }
            }
            return null;
        }
        /// <summary>
        /// Chooses the value by the control's Tag string and casts on that basis, so a Tag that
        /// does not match the control's class throws InvalidCastException.
        /// </summary>
        public static object GetViewValue(System.Windows.Forms.Control Cr)
        {
            string X1 = Convert.ToString(Cr.Tag);
            switch (X1)
            {
                case "Date":
                    // A DateValue of 5 or less gives "". Above that, 2 is added, so 45000 gives
                    // 45002.
                    if (((XtrDataDate)Cr).DateValue > 5)
                        return ((XtrDataDate)Cr).DateValue + 2;
                    return "";
                case "Num":
                    return ((XtrDataNumber)Cr).Value;
                case "CkB":
                    return Convert.ToByte(((EnterCheckBoxData)Cr).Value);
            }
            return Cr.Text;
        }
        public static object GetValue(System.Windows.Forms.Control Cr)
        {
            return GetValue(Cr, "");
        }
        /// <summary>
        /// Reads one cell and formats it by the column type in its XtrColInformations tag, with
        /// None when there is no tag. The column is expected to exist.
        /// </summary>
        public static object GetFromXtrEnterDataGrid(XtrEnterDataGrid Tv, string Fld, int Rw, string ReplaceEmpty)
        {
            XtrColType GridCol = XtrColType.None;
            if (Tv.Cols[Fld].Tag is XtrColInformations)
            {
                // معلومات العمود
                GridCol = ((XtrColInformations)Tv.Cols[Fld].Tag).ColType;
                // نوع العمود
            }
            object Vlu = Tv.Cells[Rw, Fld].Value;
            if (!Functions.NoText(Vlu))
            {
                // A Number column keeps the raw value. A SearshData column is quoted '...'. A Text
                // column is quoted N'...'. Any other type is returned raw.
                switch (GridCol)
                {
                    case XtrColType.Number:
                        break;
                    case XtrColType.SearshData:
                        Vlu = ("'" + Functions.CString(Vlu).Replace("'", "''") + "'");
                        break;
                    case XtrColType.Text:
                        Vlu = ("N'" + Functions.CString(Vlu).Replace("'", "''") + "'");
                        break;
                }
            }
            else
                if (!Functions.NoText(ReplaceEmpty))
                Vlu = ReplaceEmpty;
            return Vlu;
        }
        /// <summary>
        /// Fld is "Column" or "Column.Mode". Mode is taken from the last part when the second part
        /// is non-empty, and stays 5 when there is no second part.
        /// </summary>
        public static object GetFromXtrEnterDataGrid(XtrEnterDataGrid Tv, string Fld, bool NullIsEmpty)
        {
            string[] Prms = Fld.Split(new char[] { '.' });
            int ParamType = 5;
            Fld = Prms[0];
            if (Prms.Length > 1)
            {
                if (!Functions.NoText(Prms[1]))
                    ParamType = (int)EnCoding.Val(Prms[Prms.Length - 1]);
            }
            if (Tv.Cols.KeyExists(Fld))
                switch (ParamType)
                {
                    case 0:
                        // Mode 0 returns the column total from the grid.
                        return Tv.GetTotal(Fld);
                    case 1: // عدد الصفوف
                        int I1 = 0;
                        if (Tv.Cols.KeyExists(Fld))
                        {
                            // For Number and NumberView columns, zero counts as empty. For
                            // example, the values 3, 0, blank and 7 give a count of 2.
                            bool IsNumberV = false;
                            if (Tv.Cols[Fld].Tag is XtrColInformations)
                            {
                                switch (((XtrColInformations)Tv.Cols[Fld].Tag).ColType)
                                {
                                    case XtrColType.Number:
                                    case XtrColType.NumberView:
                                        IsNumberV = true;
                                        break;
                                }
                            }
                            for (int i = 0; i < Tv.Rows.Count; i++)
                            {
                                if ((!Functions.NoText(Tv[Fld, i])) && ((!IsNumberV) || (Tv.GetNumber(i, Fld) != 0)))
                                    I1 += 1;
                            }
                        }
                        return I1;
                    case 2:
                    case 3:
                        // Modes 2 and 3 read nothing and fall to the final "" or Null.
                        break;
                    default:
                        object t = null; string s = "";
                        if (Prms.Length > 1)
                            ParamType = Functions.CInt(Prms[Prms.Length - 1]);
                        // Mode 4 reads the first row. Any other mode reads the current row. With
                        // no current row, t stays null and the method ends with "" or Null.
                        if (ParamType == 4)
                        {
                            s = Tv.Cells[0, Fld].Text; t = Tv[Fld, 0];
                        }
                        else if (Tv.CurRow != null)
                        {
                            s = Tv.Cells[Tv.CurRow.Index, Fld].Text; t = Tv[Fld, Tv.CurRow.Index];
                        }
                        if (!Functions.NoText(t))
                        {
                            if (t is double || t is int || t is byte)
                                return t;
                            else if (t is bool)
                                return ((bool)t) ? 1 : 0;
                            else if (t is DateTime)
                            {
                                return Functions.GetDateValue((DateTime)t);
                            }
                            else if (NullIsEmpty)
                                return s;
                            else
                                return "'" + Functions.CString(t).Replace("'", "''") + "'";
                        }
                        break;
                }
            else
            {
                // A name that is not a grid column is matched against ExstraCols by comparing
                // ColName in upper case with the second part of Fld.
                foreach (ValueCol C1 in Tv.ExstraCols)
                {
                    if (C1.ColName.ToUpper() == Prms[1])
                    {
                        switch (Functions.CInt(Prms[Prms.Length - 1]))
                        {
                            case 4:
                                // Runs "SELECT Function(literal)" on the main column's value,
                                // taken from the first row in mode 4 and from the current row
                                // otherwise. An empty value runs nothing.
                                if (!Functions.NoText(Tv.Cells[0, C1.MainColParameter].Value))
                                    return Functions.GetString(
                                        "SELECT " + C1.ColFunction + "(" +
                                        GetCellLiteral(Tv.Cells[0, C1.MainColParameter].Value) + ")", DataAccessingType.Custum);
                                break;
                            default:
                                if (Tv.CurRow != null && !Functions.NoText(Tv.Cells[Tv.CurRow.Index,
                                     C1.MainColParameter].Value))
                                    return Functions.GetString(
                                        "SELECT " + C1.ColFunction + "(" +
                                        GetCellLiteral(Tv.Cells[Tv.CurRow.Index,
                                        C1.MainColParameter].Value) + ")", DataAccessingType.Normal);
                                break;
                        }
                    }
                }
            }
            if (NullIsEmpty)
                return "";
            return "Null";
        }
        /// <summary>
        /// A date becomes its GetDateValue number, a bool becomes "1" or "0", and numeric types use
        /// ToString. Anything else becomes N'...' with apostrophes doubled, so Ali's gives
        /// N'Ali''s'.
        /// </summary>
        private static string GetCellLiteral(object Vlu)
        {
            if (Vlu is DateTime)
                return Functions.GetDateValue((DateTime)Vlu).ToString();
            if (Vlu is bool)
                return ((bool)Vlu) ? "1" : "0";
            if (Vlu is double || Vlu is int || Vlu is byte || Vlu is float ||
                Vlu is decimal || Vlu is long || Vlu is short)
                return Vlu.ToString();
            return "N'" + Functions.CString(Vlu).Replace("'", "''") + "'";
        }
        /// <summary>
        /// Gives an SQL-ready value by Tag. An empty search control gives Null. A combo is always
        /// quoted, so an empty one gives N''. A check box gives 1 or 0. An unknown Tag gives "".
        /// </summary>
        public static object GetValue(string Prm, System.Windows.Forms.Control Cr, bool NullIsEmpty)
        {
            string n = Convert.ToString(Cr.Tag);
            if (n != null)
            {
                switch (n)
                {
                    case "Grid":
                        return GetFromXtrEnterDataGrid((XtrEnterDataGrid)Cr, Prm, NullIsEmpty);
                    case "Date":
                        return ((XtrDataDate)Cr).DateValue;
                    case "Time":
                        return Functions.GetDateTimeString(((XtrDataTime)Cr).Value);
                    case "Num":
                        return ((XtrDataNumber)Cr).Value;
                    case "Search":
                        if (Functions.NoText(((XtrSearchData)Cr).Value))
                            return "Null";
                        else
                            return "'" + Functions.CString(((XtrSearchData)Cr).Value).Replace("'", "''") + "'";
                    case "Combo":
                        return "N'" + Functions.CString(((XtrDataCombo)Cr).Value).Replace("'", "''") + "'";
                    case "CkB":
                        return ((EnterCheckBoxData)Cr).Checked ? 1 : 0;
                }
            }
            return "";
        }

        /// <summary>
        /// Depth-first search that checks the control itself and then its children in order. The
        /// first match wins, and the names are compared case-insensitively.
        /// </summary>
        public static Control FindControlBySaveInField(string Fld, Control MainCr)
        {
            Fld = Fld.ToUpper();
            string CrInf = Convert.ToString(MainCr.Tag);
            if (CrInf != null)
            {
                switch (CrInf)
                {
                    case "Text":
                    case "Num":
                        if (((XtrDataText)MainCr).SaveInField.ToUpper() == Fld)
                            return MainCr;
                        break;
                    case "Date":
                        if (((XtrDataDate)MainCr).SaveInField.ToUpper() == Fld)
                            return MainCr;
                        break;
                    case "Search":
                        if (((XtrSearchData)MainCr).SaveInField.ToUpper() == Fld)
                            return MainCr;
                        break;
                    case "Combo":
                        if (((XtrDataCombo)MainCr).SaveInField.ToUpper() == Fld)
                            return MainCr;
                        break;
                    case "Time":
                        if (((XtrDataTime)MainCr).SaveInField.ToUpper() == Fld)
                            return MainCr;
                        break;
                    case "CkB":
                        if (((EnterCheckBoxData)MainCr).SaveInField.ToUpper() == Fld)
                            return MainCr;
                        break;
                    // A radio button matches only when it is checked, so among radios that share a
                    // field the checked one is returned.
                    case "Radio":
                        if (Functions.IsEqualString(((XtrDataRadio)MainCr).SaveInField, Fld))
                            if (((XtrDataRadio)MainCr).Checked)
                                return MainCr;
                        break;
                }
            }
            System.Windows.Forms.Control Cr = null;
            foreach (System.Windows.Forms.Control Cr2 in MainCr.Controls)
            {
                Cr = FindControlBySaveInField(Fld, Cr2);
                if (Cr != null)
                    return Cr;
            }
            return null;
        }
        public static string GetCommand(string Cmd, Control MainCr)
        {
            return GetCommand(Cmd, MainCr, false);
        }
        public static string GetCommand(string Cmd, Control MainCr,
            bool NullIsEmpty)
        {
            bool NumVlu = true;
            object Cr = null;
            int ItmIndex = 0;
            int ItmIndex2 = 0;
            string RStr = "";
            string NStr = "";
            string ColVlu = "";
            try
            {
                while ((Cmd.IndexOf("@", ItmIndex) > -1) &&
                    (Cmd.IndexOf("#", ItmIndex) > -1))
                {
                    ItmIndex = Cmd.IndexOf("@", ItmIndex);
                    ItmIndex2 = Cmd.IndexOf("#", ItmIndex);
                    if (ItmIndex2 > ItmIndex)
                    {
                        RStr = Cmd.Substring(ItmIndex + 1,
                               ItmIndex2 - 1 - ItmIndex).Trim().ToUpper();
                        if (RStr == "CD")
                        {
                            // @CD# takes the current guide of the DataForm that hosts MainCr,
                            // quoted, or Null when empty. A host that is not a DataForm throws,
                            // and the catch below then returns "".
                            string CD = ((DataForm)MainCr.FindForm()).CurrentGuide;
                            if (Functions.NoText(CD))
                                ColVlu = "Null";
                            else
                                ColVlu = "'" + CD + "'";
                            NStr = Cmd.Substring(0, ItmIndex);
                            NStr = NStr + ColVlu;
                            NStr = NStr + Cmd.Substring(ItmIndex2 + 1);
                            Cmd = NStr;
                            ItmIndex += ColVlu.Length;
                        }
                        else
                        {
                            string ColStatement = "";
                            bool IsGrid = false;
                            // A dotted name whose first part is a grid passes the remaining parts,
                            // joined by dots, as the grid parameter. For example, "@GRID.QTY.0#"
                            // reads control GRID with "QTY.0".
                            if (RStr.IndexOf(".") > 0)
                            {
                                NumVlu = false;
                                string[] NS4 = RStr.Split(new char[] { '.' });
                                if (NS4.Length > 0 && !Functions.NoText(NS4[1]))
                                {
                                    Cr = FindThisControl(NS4[0], MainCr, 0);
                                    if (Cr is XtrEnterDataGrid)
                                    {
                                        // شبكة
                                        IsGrid = true;
                                        for (int i = 1; i < NS4.Length; i++)
                                        {
                                            while ((NS4.Length > i) && (!Functions.NoText(NS4[i])))
                                            {
                                                if (ColStatement.Length > 0)
                                                    ColStatement = ColStatement + '.';
                                                ColStatement = ColStatement + NS4[i];
                                                i += 1;
                                            }
                                        }
                                    }
                                }
                            }
                            // A name that is not a grid reference is looked up whole, dots
                            // included, through FindThisControl.
                            if (!IsGrid)
                                Cr = FindThisControl(RStr, MainCr, 0);
                            if (Cr is ValueItem)
                            {
                                // A ValueItem that is not a Number, or any dotted name, turns
                                // NumVlu off and so blocks the arithmetic evaluation at the end.
                                if (((ValueItem)Cr).ItemType != ValueType.Number)
                                    NumVlu = false;
                            }
                            if (Cr is System.Windows.Forms.Control)
                                // تحكم
                                ColVlu = Functions.GetValue((System.Windows.Forms.Control)Cr,
                                    ColStatement,
                                    NullIsEmpty).Value1;
                            else if (Cr is ValueItem)
                                // element
                                ColVlu = Functions.CString(((ValueItem)Cr).Value);
                            else
                                ColVlu = "Null";
                            NStr = Cmd.Substring(0, ItmIndex);
                            NStr = NStr + ColVlu;
                            NStr = NStr + Cmd.Substring(ItmIndex2 + 1);
                            Cmd = NStr;
                            ItmIndex += ColVlu.Length;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A lookup that fails leaves the command half-substituted, so none is returned.
                return "";
            }
            if (!(Cmd.ToUpper().IndexOf("@KeyState") < 0))
            {
                foreach (TowStringsValue StrV in Group.CurrenctUserData.Items)
                    Cmd = Replace(Cmd, "@" + StrV.Value1 + "@", Functions.IsEmpty(StrV.Value2, "Null"));
            }
            // The result goes to Functions.Calculate and comes back as a string only when no value
            // has turned NumVlu off, the text has no SELECT or quote, and one of the listed
            // markers appears after index 0.
            if (NumVlu &&
                (Cmd.ToUpper().IndexOf("SELECT") < 0) &&
                (Cmd.IndexOf("'") < 0) &&
                ((Cmd.IndexOf("@ss") > 0) ||
                (Cmd.IndexOf("@app") > 0) ||
                (Cmd.IndexOf("@post") > 0) ||
                (Cmd.IndexOf("@LOOKUP+") > 0)))
                return Functions.CString(Functions.Calculate(Cmd));
            return Cmd;
        }
        /// <summary>
        /// Writes Vlu into Cr according to its Tag. Text and Num controls the user set by hand keep
        /// their value unless ForceChange is set. Date and Time controls are cleared to 0 on empty
        /// input. A grid is refilled from its default.
        /// </summary>
        public static void SetValue(System.Windows.Forms.Control Cr, object
            Vlu, bool ForceChange, System.Windows.Forms.Control ResitByCr)
        {
            if (Cr == null) return;
            string n4 = Convert.ToString(Cr.Tag);
            if (n4 != null)
            {
                switch (n4)
                {
                    case "CkB":
                        // A non-bool value is checked when CInt gives more than 0, so "2" checks
                        // the box and "0" or "" clears it.
                        if (Vlu is bool)
                            ((EnterCheckBoxData)Cr).Checked = ((bool)Vlu);
                        else
                            ((EnterCheckBoxData)Cr).Checked = Functions.CInt(Vlu) > 0;
                        break;
                    case "Text":
                        if ((!((XtrDataText)Cr).ManualSet) || ForceChange)
                            ((XtrDataText)Cr).Value = Functions.CString(Vlu);
                        break;
                    case "Num":
                        if ((!((XtrDataText)Cr).ManualSet) || ForceChange)
                            ((XtrDataNumber)Cr).Value = Functions.CNumber(Vlu);
                        break;
                    case "Date":
                        if (!Functions.NoText(Vlu))
                            ((XtrDataDate)Cr).Value = Functions.CDate(Vlu);
                        else
                            ((XtrDataDate)Cr).DateValue = 0;
                        break;
                    case "Time":
                        if (!Functions.NoText(Vlu))
                            ((XtrDataTime)Cr).Value = Functions.CDate(Vlu);
                        else
                            ((XtrDataTime)Cr).DateValue = 0;
                        break;
                    case "Grid":
                        FillGridFromDefault((XtrEnterDataGrid)Cr, ResitByCr, ForceChange);
                        break;
                    default:
                        return;
                    case "Search":
                        ((XtrSearchData)Cr).Value = Functions.CString(Vlu);
                        break;
                }
            }
        }
        static bool IsAffectedBy(string ItForm, Control EndCr)
        {
            if (EndCr == null)
                return false;
            ItForm = ItForm.ToUpper();
            if (ItForm.IndexOf("@" + EndCr.Name.ToUpper() + "#") < 0)
            {
                string EndCrSaveInField = "";
                if (EndCr is XtrSearchData)
                    EndCrSaveInField = ((XtrSearchData)EndCr).SaveInField;
                else if (EndCr is XtrDataText)
                    EndCrSaveInField = ((XtrDataText)EndCr).SaveInField;
                else if (EndCr is XtrDataDate)
                    EndCrSaveInField = ((XtrDataDate)EndCr).SaveInField;
                else if (EndCr is XtrDataNumber)
                    EndCrSaveInField = ((XtrDataNumber)EndCr).SaveInField;
                if (Functions.NoText(EndCrSaveInField))
                    return false;
                EndCrSaveInField = EndCrSaveInField.ToUpper();
                if (ItForm.IndexOf("@" + EndCrSaveInField + "#") < 0)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Refills the grid from its DefaultValue query. Unless forced, it acts only when ResitByCr
        /// appears in the query and the query is a SELECT.
        /// </summary>
        static void FillGridFromDefault(XtrEnterDataGrid Tv, Control ResitByCr, bool ForceChange)
        {
            string ItForm = Tv.DefaultValue.ToUpper().Trim();
            if ((!ForceChange) && (!IsAffectedBy(ItForm, ResitByCr)))
                return; // تعديل غير ضروري
            if (!IsSelectStatement(ItForm))
                return;
            Form MyForm = Tv.FindForm();
            // Each [QUOTE] placeholder that follows one of these tokens becomes N' before the
            // command is expanded through GetCommand against the form.
            foreach (string Op in new string[] { " ", "] AS ", "[OP3]", "[OP4]" })
                ItForm = ItForm.Replace(Op + "[QUOTE]", Op + "N'");
            TBReader HRd = Functions.GetTBReader(
                GetCommand(
                    ItForm, MyForm
                ), DataAccessingType.Normal);
            List<string> SearchCols;
            if (HRd.Count > 0)
            {
                Tv.NewRecord();
                // Rows.Count is raised to the reader's row count but never lowered here.
                if (Tv.Rows.Count < HRd.Rows.Count)
                    // نضیف في حالة وجود صف
                    Tv.Rows.Count = HRd.Rows.Count;
                SearchCols = new List<string>();
                // Run on condition cols
                foreach (DataColumn Clm in HRd.Columns)
                    if (Tv.Cols.KeyExists(Clm.ColumnName))
                        SearchCols.Add(Clm.ColumnName);
                while (HRd.Read())
                {
                    foreach (string Fld in SearchCols)
                        Tv[Fld, HRd.CurrentRowIndex] = HRd[Fld];
                }
            }
            else
                Tv.NewRecord();
            Tv.RefreshGrid();
        }
    }
}
