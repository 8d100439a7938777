/*
 * Evaluates small arithmetic formulas and resolves what the user currently has selected in the
 * application's forms. Selection lookups start from the main form's last active or active form and
 * inspect the active control to find a record GUID or an iCardInfo value and card type. Column
 * aggregates (count, sum, max, min) are computed over iGrid rows. Formula strings are evaluated by
 * recursive splitting on operators, with comma-separated alternatives tried in turn. Parenthesised
 * tokens in a formula can be rewritten into readable text through the form's controls and
 * translated terms.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls;
using Dalratra.Controls.ForProgram;
using System.Management;
using Dalratra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;
 


namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// Maps a key id to a value; only the key that equals "-1-2-1" after trimming and
        /// lowercasing resolves to the active form's record GUID, and every other key yields an
        /// empty string.
        /// </summary>
        public static string GetPublicKey(string KeyID)
        {
            string Key = KeyID.Trim().ToLower();

            if (Key != null)
            {
                if (Key == "-1-2-1")
                {
                    return GetActiveFormRecordGuide();
                }
            }
            return "";
        }
        /// <summary>
        /// Looks at the last active form: a DataForm gives its CurrentGuide, an active
        /// XtrEnterDataGrid gives its selected row text, and a FrmBoxViewLoader gives its
        /// SelectedGuide; anything else returns an empty string.
        /// </summary>
        public static string GetActiveFormRecordGuide()
        {
            Form frm = Launcher.ProgramEntry.MainForm.LastActiveForm;
            if (frm is DataForm) return ((DataForm)frm).CurrentGuide;
            else if (frm != null && frm.ActiveControl is Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)
            {
                Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid IGrid = (Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)frm.ActiveControl;
                if (IGrid.SelectedRow != null)
                {
                    // The selected row text is returned only when Functions.IsGuid accepts it, so
                    // a non-GUID row falls through to the empty string at the end.
                    if (Functions.IsGuid(IGrid.SelectedRow.Text)) return IGrid.SelectedRow.Text;
                }
            }
            else if (frm is Dalratra.Forms.DataEntry.Custumize.Tools.FrmBoxViewLoader)
            {
                return ((Dalratra.Forms.DataEntry.Custumize.Tools.FrmBoxViewLoader)frm).SelectedGuide;

            }
            return "";
        }
        /// <summary>
        /// Starts from an empty value with ICardType.None, which is what callers get when no search
        /// box or data grid is found under the active control.
        /// </summary>
        public static iCardInfo GetActiveControlValue()
        {
            Form frm = Launcher.ProgramEntry.MainForm.GetActiveForm();
            iCardInfo Ret = new iCardInfo("", ICardType.None);
            if (frm != null)
            {
                Control c = frm.ActiveControl;
                // Descends through nested active controls until it reaches a search box or data
                // grid; SplitContainers and the two decision-maker container types are stepped
                // into, and any other control ends the walk with the default result.
                while (true)
                {
                    string Name = (c != null ? c.GetType().Name : "") + "";
                    if (c is Dalratra.Controls.EnterDataXtra.XtrSearchData)
                    {
                        Ret.Value = ((Dalratra.Controls.EnterDataXtra.XtrSearchData)c).Value;
                        Ret.CardType = ((Dalratra.Controls.EnterDataXtra.XtrSearchData)c).SearchAutoType;
                        break;
                    }
                    else if (c is Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)
                    {
                        // The grid yields a value only when a row is selected and its column Tag
                        // carries XtrColInformations, which supplies the card type; the value is
                        // the cell at the selected row and column index.
                        if (((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).SelectedRow != null && ((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).SelectedRow.Col.Tag is XtrColInformations)
                        {
                            Ret.CardType = ((XtrColInformations)((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).SelectedRow.Col.Tag).CardType;
                            Ret.Value = CString(((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c)[((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).SelectedRow.RowIndex, ((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).SelectedRow.ColIndex]);

                        }
                        break;
                    }
                    else if (c is SplitContainer)
                    {
                        c = ((SplitContainer)c).ActiveControl;
                    }
                    else
                    {
                        // Only controls whose type name is decisionmaker or decisionmakerbox
                        // (case-insensitive) are treated as containers to descend into.
                        if (!(Name.ToLower() == "decisionmaker" || Name.ToLower() == "decisionmakerbox")) break;
                        c = ((ContainerControl)c).ActiveControl;
                    }
                    if (c == null) break;
                }
            }
            return Ret;
        }
        /// <summary>
        /// Aggregates one column of an iGrid by the requested type; a null grid, an empty grid or
        /// an unhandled type gives 0.
        /// </summary>
        private static double CalculateColumnValue(TenTec.Windows.iGridLib.iGrid Grid, string ColumnName, ColumnValueType ColType)
        {
            if (Grid == null) return 0;
            double Sum = 0;
            double tmp = 0;
            switch (ColType)
            {
                // Count adds one for each row whose cell in the column is not empty according to
                // NoText.
                case ColumnValueType.Count:
                    for (int i = 0; i < Grid.Rows.Count; i++)
                    {
                        if (HasNonEmptyCell(Grid, i, ColumnName)) Sum += 1;
                    }
                    break;
                case ColumnValueType.Sum:
                    // Sum checks that the column key exists first, so an unknown column name gives
                    // 0 instead of reading cells.
                    if (Grid.Cols.KeyExists(ColumnName))
                    {
                        for (int i = 0; i < Grid.Rows.Count; i++)
                        {
                            Sum += EnCoding.Val(Grid.Cells[i, ColumnName].Value);
                        }
                    }
                    break;
                // Max starts from 0, so it only rises above 0; a column of values -5 and -2
                // returns 0.
                case ColumnValueType.Max:
                    for (int i = 0; i < Grid.Rows.Count; i++)
                    {
                        tmp = EnCoding.Val(Grid.Cells[i, ColumnName].Value);
                        if (tmp > Sum) Sum = tmp;
                    }
                    break;
                case ColumnValueType.Min:
                    // Min ignores null cells and seeds itself from the first non-null value, so
                    // values 7, null, 3 give 3, and a column with only nulls gives 0.
                    bool MinValSeted = false;
                    for (int i = 0; i < Grid.Rows.Count; i++)
                    {
                        if (Grid.Cells[i, ColumnName].Value != null)
                        {
                            tmp = EnCoding.Val(Grid.Cells[i, ColumnName].Value);
                            if (MinValSeted)
                            {
                                if (tmp < Sum) Sum = tmp;
                            }
                            else
                            {
                                Sum = tmp;
                                MinValSeted = true;
                            }
                        }
                    }
                    break;
            }
            return Sum;
        }
        private static bool HasNonEmptyCell(TenTec.Windows.iGridLib.iGrid iGrid, int i, string GroupCols)
        {
            return !NoText(iGrid.Cells[i, GroupCols].Value);
        }
        /// <summary>
        /// A row counts as non-empty when any column other than RecordGuide, and other than those
        /// NoText rejects, holds a cell value that is not empty.
        /// </summary>
        private static bool HasNonEmptyRow(Dalratra.Controls.ForProgram.EGrid c, int i)
        {
            for (int j = 0; j < c.Cols.Count; j++)
            {
                if (!NoText(c.Cols[j])) if (c.Cols[j].Key != "RecordGuide")
                        if (!NoText(c.Cells[i, j].Value)) return true;
            }
            return false;
        }
        /// <summary>
        /// ورودی بر اساس عملگرها +،-،/،* محاسبه می کند
        /// </summary>
        public static double Calculate(string CalcStatement)
        {
            // Comma-separated alternatives are tried in order and the first nonzero result wins;
            // for "0,5*2" the first part gives 0, so the second part's 10 is returned.
            string[] S = CalcStatement.Split(',');
            double D;
            foreach (string V in S)
            {
                D = GetCalculate(V);
                if (D != 0) return D;
            }
            return 0;
        }
        /// <summary>
        /// برای زمانی است که تنها یک لایه محاسبه
        /// در عبارت موجود باشد
        /// در غیر اینصورت خروجی درست تولید نخواهد شد
        /// و فراخوانی آن از داخل تابع بالا و مترادف با آن ظرایب می فراخوانی مجزا می شود
        /// </summary>
        public static double GetCalculate(string CalcStatement)
        {
            double Ret = 0;
            string[] tmp;
            // Operators are split in the fixed order '*', '/', '+', '-', and each piece is
            // evaluated recursively, so the first operator found binds loosest; "6/2+1" splits on
            // '/' into "6" and "2+1" and returns 6/3 = 2.
            if (CalcStatement.IndexOf('*') > -1)
            {
                tmp = CalcStatement.Split('*');
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (i > 0)
                    {
                        double t = GetCalculate(tmp[i]);
                        // The first factor is taken as is, but any later factor that evaluates to
                        // 0 or less makes the whole product 0; "4*0" and "4*-2" both return 0.
                        if (t > 0) Ret *= t; else return 0;
                    }
                    else Ret = GetCalculate(tmp[0]);
                }
            }
            else if (CalcStatement.IndexOf('/') > -1)
            {
                tmp = CalcStatement.Split('/');
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (i > 0)
                    {
                        double t = GetCalculate(tmp[i]);
                        // Division follows the same rule as multiplication: each divisor must be
                        // positive, otherwise 0 is returned without dividing.
                        if (t > 0) Ret /= t; else return 0;
                    }
                    else Ret = GetCalculate(tmp[0]);
                }
            }
            else if (CalcStatement.IndexOf('+') > -1)
            {
                tmp = CalcStatement.Split('+');
                foreach (string tm in tmp)
                {
                    // Empty pieces are skipped, so a leading or doubled '+' adds nothing.
                    if (tm.Length > 0) Ret += GetCalculate(tm);
                }
            }
            else if (CalcStatement.IndexOf('-') > -1)
            {
                tmp = CalcStatement.Split('-');
                // The first piece is the start value and each later piece is subtracted; "-3"
                // splits into "" and "3", the empty piece gives 0, and the result is -3.
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (i > 0)
                    {
                        double t = GetCalculate(tmp[i]);
                        Ret -= t;
                    }
                    else Ret = GetCalculate(tmp[0]);
                }
            }
            else
            {
                // A piece with no operator is converted by EnCoding.Val; an empty piece returns 0.
                if (CalcStatement.Length > 0)
                {
                    return EnCoding.Val(CalcStatement);
                }
            }
            return Ret;
        }
        /// <summary>
        /// Builds display text for a formula by copying each character, except that every "(...)"
        /// span is replaced by the text ResolveCalcToken produces for its contents.
        /// </summary>
        public static string DisplayCalcStatement(string CalcStatement, Control MainCr)
        {
            string Ret = "";
            for (int i = 0; i < CalcStatement.Length; i++)
            {
                if (CalcStatement.Substring(i, 1) == "(")
                {
                    // The span ends at the first ')' after the '(' and the loop resumes after it,
                    // so the parenthesised contents are never copied verbatim.
                    int j = CalcStatement.IndexOf(")", i);
                    Ret += "(" + ResolveCalcToken(MainCr, CalcStatement.Substring(i + 1, j - (i + 1))) + ")";
                    i = j;
                }
                else
                    Ret += CalcStatement.Substring(i, 1);
            }
            return Ret;
        }

        /// <summary>
        /// Converts one formula token into readable text, using control names found under the given
        /// control through FindControl.
        /// </summary>
        private static string ResolveCalcToken(Control c, string s)
        {
            string Ret = "";
            // A dotted token names a grid column: the first part is the control name and the
            // remaining parts pick the column and the calculation type passed to Statics.CalcType.
            if (s.IndexOf('.') > -1)
            {
                string[] tmp = s.Trim().Split('.');
                Control cc = FindControl(tmp[0], c);
                if (cc == null) return "";
                string Name = cc.GetType().Name;
                // For an AclGrid nothing is appended and the token resolves to an empty string;
                // any other control found here is cast to xGrid.
                if (Name != "AclGrid")
                {
                    xGrid C = (xGrid)cc;
                    Ret = Translator.Term("10020") + "`" + Translator.Term(C.Word) + "@";
                    // With four or more parts, the third part is matched against the grid's
                    // ExstraCols names and the fourth gives the calculation type; "g.x.Extra.2"
                    // uses the extra column named Extra with type 2, while "g.Amount.1" uses
                    // column Amount with type 1.
                    if (tmp.Length > 3)
                    {
                        for (int j = 0; j < C.ExstraCols.Count; j++)
                        {
                            if (C.ExstraCols[j].ColName == tmp[2]) Ret += CString(C.ExstraCols[j].ColText) + "@" + Statics.CalcType((int)(CNumber(tmp[3])));
                        }
                    }
                    else
                    {
                        Ret += CString(C.Cols[tmp[1]].Text) + "@" + Statics.CalcType((int)(CNumber(tmp[2])));
                    }
                }
            }
            else
            {
                // A token without a dot names a single control, and only exact EnterNumberData or
                // NumberView types produce text; other controls resolve to an empty string.
                Control cc = FindControl(s, c);
                if (NoText(cc) == false)
                {
                    if (cc.GetType() == typeof(Dalratra.Controls.EnterData.EnterNumberData))
                    {
                        string V = ((Dalratra.Controls.EnterData.EnterNumberData)cc).Text;
                        // A number box with empty text shows the translated term from its word
                        // value instead.
                        if (V.Length > 0) Ret = V; else Ret = Translator.Term(((Dalratra.Controls.EnterData.EnterNumberData)cc).wordValue);
                    }
                    else if (cc.GetType() == typeof(Dalratra.Controls.EnterData.NumberView))
                    {
                        string V = ((Dalratra.Controls.EnterData.NumberView)cc).Text;
                        if (V.Length > 0) Ret = V; else Ret = Translator.Term(((Dalratra.Controls.EnterData.NumberView)cc).ReserveWord);
                    }
                }
            }
            return Ret;
        }

        private static string ResolveGridToken(string s, EGrid MainCr)
        {
            return "";
        }
        /// <summary>
        /// ورودی بر اساس عملگرها +،-،/،* محاسبه می کند
        /// </summary>
        public static double Calculate(DataRow Dr, string CalcStatement)
        {
            // Works like the string-only overload, but each alternative is evaluated against the
            // data row through EvaluateFormula.
            string[] S = CalcStatement.Split(',');
            double D;
            foreach (string V in S)
            {
                D = EvaluateFormula(Dr, V);
                // Only a positive result ends the search, so an alternative that gives a negative
                // value is skipped, unlike the other overload, which accepts any nonzero value.
                if (D > 0) return D;
            }
            return 0;
        }
    }
}
