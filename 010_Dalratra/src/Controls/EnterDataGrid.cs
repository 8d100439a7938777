/*
 * Reads and writes grid cells as typed values: each column's ColInfo tag decides how a cell's
 * shown Value and its AuxValue key are filled and read back, including database lookups for search
 * columns and item matching for combo columns. The same indexer feeds EvaluateExpression, which
 * computes simple arithmetic formulas over column keys in one row, and Calculate, which tries
 * comma-separated alternatives in turn. ShowError, HasErrorOnRow and RemoveErrorRow share the
 * ErrorRows list, which holds one entry per error reported on a row, together with the row's
 * colour and header image.
 */
using Dalratra.Controls.ForProgram;

using System;
using System.Data;
using System.Drawing;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;

namespace Dalratra.Controls
{
    namespace EnterData
    {
        public partial class EnterDataGrid : EGridAutoNumber
        {
            /// <summary>
            /// Typed cell access by column index then row index; the getter may write defaults into
            /// the cell as a side effect, so reading is not always free of changes.
            /// </summary>
            public object this[int ClIndex, int RwIndex]
            {
                get
                {
                    if (ClIndex == 0)
                    {
                        return this.Cells[RwIndex, 0];
                    }
                    else
                    {
                        // Every column after column 0 must carry a ColInfo in its Tag, otherwise
                        // the cast or the read of c.ColType throws.
                        ColInfo c = (ColInfo)this.Cols[ClIndex].Tag;
                        switch (c.ColType)
                        {
                            case ColType.BySearch:
                                {
                                    object i = this.Cells[RwIndex, ClIndex].AuxValue;
                                    // A blank key is replaced by the column default through the
                                    // setter below, which also runs the lookup and fills in the
                                    // display text.
                                    if (Functions.NoText(i))
                                    {
                                        if (c.DefaultKey != null)
                                        {
                                            this[ClIndex, RwIndex] = c.DefaultKey.Value;

                                            i = c.DefaultKey.Value;
                                        }
                                        else if (c.DefaultKeyXtr != null)
                                        {
                                            this[ClIndex, RwIndex] = c.DefaultKeyXtr.Value;

                                            i = c.DefaultKeyXtr.Value;
                                        }
                                    }

                                    return i;
                                }
                            case ColType.ComboBox:
                                if (!Functions.NoText(this.Cells[RwIndex, ClIndex].AuxValue))
                                    return Functions.CString(this.Cells[RwIndex, ClIndex].AuxValue);
                                else
                                    return "";
                            case ColType.NumberViewOnly:
                                if (!(this.Cells[RwIndex, ClIndex].Value == null))
                                {
                                    if (!(Convert.ToDouble(this.Cells[RwIndex, ClIndex].Value) == 0.0))
                                    {
                                        return this.Cells[RwIndex, ClIndex].Value;
                                    }
                                }

                                // With neither default set, the stored value comes back as it was,
                                // which may be null or 0.
                                if (c.DefaultNumber != null)
                                {
                                    this.Cells[RwIndex, ClIndex].Value = c.DefaultNumber.Number;
                                }
                                else if (c.DefaultNumberXtr != null)
                                {
                                    this.Cells[RwIndex, ClIndex].Value = c.DefaultNumberXtr.Value;
                                }


                                return this.Cells[RwIndex, ClIndex].Value;
                            // Returns the DateTime that the setter keeps in AuxValue, not the
                            // formatted text shown in the cell.
                            case ColType.Date:
                                return this.Cells[RwIndex, ClIndex].AuxValue;
                        }

                        return this.Cells[RwIndex, ClIndex].Value;
                    }
                }
                set
                {
                    // Writes to column 0 are ignored.
                    if (ClIndex > 0)
                    {
                        ColInfo c = (ColInfo)this.Cols[ClIndex].Tag;
                        switch (c.ColType)
                        {
                            case ColType.BySearch:
                                {
                                    // A blank value clears both the key and the shown text; cl and
                                    // op refer to the same cell.
                                    if (Functions.NoText(value))
                                    {
                                        iGCell cl = this.Cells[RwIndex, ClIndex];
                                        iGCell op = this.Cells[RwIndex, ClIndex];

                                        op.AuxValue = null;

                                        cl.Value = null;

                                        break;
                                    }

                                    string res = "";
                                    DataTable DtGn;
                                    // With a CalculateString, the source name is used without
                                    // brackets, and the text in this row's CalcParameters column,
                                    // if any, is added as an extra WHERE condition ahead of the
                                    // key match.
                                    if (c.CalculateString.Length > 0)
                                    {
                                        string SQL = "SELECT * FROM " + c.SearchSource;
                                        if (c.CalcParameters.Length > 0 && Functions.CString(this[c.CalcParameters, RwIndex]).Trim().Length > 0)
                                        {
                                            // The other cell's text goes into the query as a
                                            // condition, with single quotes doubled.
                                            SQL += " WHERE " + Functions.CString(this[c.CalcParameters, RwIndex]).Replace("'", "''") + " AND ";
                                        }
                                        else
                                            SQL += " WHERE ";
                                        SQL += c.IDField + " = '" + Functions.CString(value).Replace("'", "''") + "'";

                                        DtGn = SQL.GetTable();
                                    }
                                    else
                                    {
                                        // Without a CalculateString, the table and key field names
                                        // are bracketed and only the key is matched.
                                        DtGn = ("SELECT * FROM [" + c.SearchSource + "] WHERE [" + c.IDField + "] = '" + Functions.CString(value).Replace("'", "''") + "'").GetTable();
                                    }

                                    // When no row matches, the cell keeps whatever it held before.
                                    if (DtGn.Rows.Count > 0)
                                    {
                                        // The display text joins the ReturnFields of the first row
                                        // found: with "Code,Name" and a row Code=A1, Name=Widget,
                                        // the cell shows "A1 - Widget", while AuxValue keeps the
                                        // key; empty entries such as in "Code,,Name" are skipped.
                                        string[] spl = c.ReturnFields.Split(',');
                                        for (int i = 0; i < spl.Length; i++)
                                        {
                                            string Value = spl[i];

                                            if (Value.Length > 0)
                                            {
                                                if (res.Length > 0)
                                                    res += " - ";

                                                res += DtGn.Rows[0][Value].ToString();
                                            }

                                        }
                                        this.Cells[RwIndex, ClIndex].Value = res;
                                        this.Cells[RwIndex, ClIndex].AuxValue = value;
                                    }
                                    break;
                                }
                            case ColType.ComboBox:
                                if (!Functions.NoText(value))
                                {
                                    // The trimmed value is matched against the column's drop-down
                                    // items; the cell shows the item's Text and stores its Value,
                                    // so the getter returns the item value. If nothing matches,
                                    // the cell is left unchanged.
                                    iGDropDownListItem g = (iGDropDownListItem)((iGDropDownList)this.Cols[ClIndex].CellStyle.DropDownControl).Items.Find(value.ToString().Trim(), true);
                                    if (g != null)
                                    {
                                        this.Cells[RwIndex, ClIndex].Value = g.Text;
                                        this.Cells[RwIndex, ClIndex].AuxValue = g.Value;
                                    }
                                }
                                else
                                {
                                    // A blank value clears the cell to empty strings rather than
                                    // null, which the getter reads back as "".
                                    this.Cells[RwIndex, ClIndex].AuxValue = "";
                                    this.Cells[RwIndex, ClIndex].Value = "";
                                }


                                break;
                            case ColType.Number:
                            case ColType.NumberViewOnly:
                                // Number columns keep the same value in both Value and AuxValue.
                                this.Cells[RwIndex, ClIndex].Value = value;

                                this.Cells[RwIndex, ClIndex].AuxValue = value;
                                break;
                            case ColType.Date:
                                if (!Functions.NoText(value))
                                {
                                    // The cell shows the date formatted with
                                    // DatabaseProperties.DateFormat, and AuxValue keeps the
                                    // DateTime itself for the getter.
                                    DateTime date = Functions.CDate(value);
                                    this.Cells[RwIndex, ClIndex].Value = date.ToString(DatabaseProperties.DateFormat);
                                    this.Cells[RwIndex, ClIndex].AuxValue = Functions.CDate(value);
                                }
                                else
                                {
                                    this.Cells[RwIndex, ClIndex].Value = null;
                                    this.Cells[RwIndex, ClIndex].AuxValue = null;
                                }

                                break;

                            default:
                                // Other column types set only Value; AuxValue is left as it was.
                                this.Cells[RwIndex, ClIndex].Value = value;
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Tries each comma-separated formula in order and returns the first result above zero,
            /// or 0 if none is positive. For example, "Qty*Price,Total" falls back to Total when
            /// Qty*Price comes out as 0.
            /// </summary>
            private double Calculate(int Dr, string CalcStatement)
            {
                string[] SplCalc = CalcStatement.Split(',');
                foreach (string Split in SplCalc)
                {
                    double Res = EvaluateExpression(Dr, Split);
                    if (Res > 0)
                        return Res;
                }

                return 0;

            }

            /// <summary>
            /// A non-empty message marks the row with header image 0, a MistyRose background and a
            /// tooltip holding the translated text.
            /// </summary>
            public void ShowError(string ErrorStatement, int RowIndex)
            {
                if (ErrorStatement.Length > 0)
                {
                    this.Cells[RowIndex, 0].ImageIndex = 0;

                    ErrorRow Err = new ErrorRow();

                    Err.RowIndex = RowIndex;

                    Err.ErrorStatement = Translator.Term(ErrorStatement);

                    // Each call appends a new entry, so reporting the same row twice leaves two
                    // entries for it.
                    ErrorRows.Add(Err);

                    this.Rows[RowIndex].BackColor = Color.MistyRose;

                    this.ShowErrorTooltip(Err.ErrorStatement, RowIndex);
                }
                else
                {
                    this[0, RowIndex] = RowIndex + 1;
                    // An empty message clears the row's error marking.
                    RemoveErrorRow(RowIndex);
                }
            }

            /// <summary>
            /// Linear scan of ErrorRows for any entry on the given row.
            /// </summary>
            internal bool HasErrorOnRow(int c)
            {
                foreach (ErrorRow i in ErrorRows)
                {
                    if (i.RowIndex == c)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Removes only the first entry for the row, then restores the grid background, removes
            /// the header image and sets the header cell back to the form colour.
            /// </summary>
            private void RemoveErrorRow(int c)
            {
                for (int i = 0; i < ErrorRows.Count; i++)
                {
                    if (ErrorRows[i].RowIndex == c)
                    {
                        ErrorRows.RemoveAt(i);
                        this.Rows[c].BackColor = this.BackColor;
                        this.Cells[c, 0].ImageIndex = -1;
                        this.Cells[c, 0].BackColor = ProgramProperties.StyleFormColor;
                        return;
                    }
                }
            }

            /// <summary>
            /// Recursive evaluator over one row. A statement with any '+' splits on '+' first, then
            /// one with '-' splits on '-', so those bind loosest. '*' and '/' split only when
            /// neither is present. Leaves are column keys or numeric literals; there are no
            /// parentheses.
            /// </summary>
            private double EvaluateExpression(int Dr, string Statement)
            {
                double Res = 0;

                // A statement such as "A*B/C" splits into "A" and "B/C", and the second part is
                // handled by the division branch.
                if (Statement.IndexOf("*") > -1 && Statement.IndexOf("+") < 0 && Statement.IndexOf("-") < 0)
                {
                    string[] spl = Statement.Split('*');
                    for (int i = 0; i < spl.Length; i++)
                    {
                        if (i > 0)
                        {
                            double hg = EvaluateExpression(Dr, spl[i]);
                            // Any factor after the first that is zero or negative makes the whole
                            // product 0; the first factor is taken as it is.
                            if (hg > 0)
                                Res *= hg;
                            else
                                return 0;
                        }
                        else
                            Res = EvaluateExpression(Dr, spl[0]);
                    }
                }
                else if (Statement.IndexOf("/") > -1 && Statement.IndexOf("+") < 0 && Statement.IndexOf("-") < 0)
                {
                    string[] spl = Statement.Split('/');
                    for (int i = 0; i < spl.Length; i++)
                    {
                        if (i > 0)
                        {
                            double hg = EvaluateExpression(Dr, spl[i]);
                            // A divisor of zero or below returns 0, so division by zero never
                            // happens here.
                            if (hg > 0)
                                Res /= hg;
                            else
                                return 0;
                        }
                        else
                            Res = EvaluateExpression(Dr, spl[0]);
                    }
                }
                else if (Statement.IndexOf("+") > -1)
                {
                    // Sums the non-empty terms, each evaluated recursively. For "Qty*Price+Tax"
                    // with Qty=2, Price=5 and Tax=1, this gives 10 + 1 = 11.
                    string[] spl = Statement.Split('+');
                    foreach (string Split in spl)
                    {
                        if (Split.Length > 0)
                            Res += EvaluateExpression(Dr, Split);
                    }
                }
                else if (Statement.IndexOf("-") > -1)
                {
                    // The first part minus each later part, with no zero guard, so results may be
                    // negative; "-5" splits into "" and "5" and gives 0 - 5 = -5.
                    string[] spl = Statement.Split('-');
                    for (int i = 0; i < spl.Length; i++)
                    {
                        if (i > 0)
                        {
                            double hg = EvaluateExpression(Dr, spl[i]);
                            Res -= hg;
                        }
                        else
                            Res = EvaluateExpression(Dr, spl[0]);
                    }
                }
                else
                {

                    // A leaf that names a column reads that cell in row Dr through the indexer;
                    // any other text is converted with EnCoding.Val, and an empty leaf gives 0.
                    if (Statement.Length > 0)
                    {
                        if (this.Cols.KeyExists(Statement))
                            return EnCoding.Val(this[Statement.Trim(), Dr]);
                        else
                            return EnCoding.Val(Statement);
                    }
                    else
                        return Res;
                }



                return Res;
            }
        }
    }
}
