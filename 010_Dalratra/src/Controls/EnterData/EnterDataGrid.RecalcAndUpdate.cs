/*
 * Handles recalculation, totals and SQL persistence for the data-entry grid. RecalcAll reacts to
 * an edited cell by reading the ColInfo kept in its column's Tag and storing the value according
 * to the column type. For numeric columns it first clears the columns listed in OrNeeded, then
 * runs ApplyCalculation on each column listed in ReCalcFields. SaveData executes a SaveStatement
 * for each row and refreshes row keys, and UpdateStatement turns a keyed row back into an UPDATE
 * built from its typed cells.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;
using Dalratra.Forms;
namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid : EGridAutoNumber
    {
        #region Row Loaded Event
        /// <summary>
        /// Subscriptions are kept in rowHandler. The Synchronized attribute runs each add or remove
        /// under a lock on the grid instance, so two concurrent subscribers cannot overwrite each
        /// other's combined delegate.
        /// </summary>
        public event RowEventHandler RowLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                rowHandler = (RowEventHandler)Delegate.Combine(rowHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                rowHandler = (RowEventHandler)Delegate.Remove(rowHandler, value);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Clw and Rw identify the edited cell. SearshAll and JustIfExist are only passed on to
        /// SetKey for BySearch columns.
        /// </summary>
        public void RecalcAll(int Clw, int Rw, bool SearshAll, bool JustIfExist)
        {
            object ClInfo0;
            ClInfo0 = this.Cols[Clw].Tag;
            // Columns without a ColInfo tag are skipped entirely, and RecalcCompleted is not
            // raised for them.
            if(ClInfo0==null)return;
            ColInfo ClInfo = (ColInfo)ClInfo0;
            switch (ClInfo.ColType)
            {
                case ColType.Text:
                    StoreCellText(this.Cells[Rw, Clw]);
                    break;
                case ColType.Number:
                case ColType.NumberViewOnly:
                    StoreCellNumber(this.Cells[Rw, Clw]);
                    // Trailing or doubled commas yield empty entries. For example, "A,,B," gives
                    // "A", "", "B", "", and the length checks below skip the empty ones.
                    string[] reCalcFields = ClInfo.ReCalcFields.Split(',');
                    // Clearing happens before the recalculation loop, so any calculation that
                    // reads these columns sees both their Tag and Value empty.
                    if (!Functions.NoText(ClInfo.OrNeeded))
                    {
                        string[] orNeededFields = ClInfo.OrNeeded.Split(',');
                        foreach (var neededField in orNeededFields)
                        {
                            if (neededField.Length > 0)
                            {
                                this.Cells[Rw, neededField].Tag = null;
                                this.Cells[Rw, neededField].Value = null;
                            }
                        }
                    }
                    foreach (var reCalcField in reCalcFields)
                    {
                        if (reCalcField.Length > 0)
                        {
                            // The column key is turned into an index. ApplyCalculation ignores
                            // index 0.
                            ApplyCalculation(Rw, this.Cols[reCalcField].Index);
                        }
                    }
                    break;
                case ColType.BySearch:
                    SearchStart.Invoke(this, new DataGridViewCellEventArgs(Clw, Rw));
                    SetKey(this.Cells[Rw, Clw], false, "", SearshAll, JustIfExist);
                    break;
                case ColType.SearchOnly:
                    // The lookup ID comes from the IDField column of the same row. Only a trimmed
                    // integer triggers a query: " 12" queries ID=12, while "abc" or a blank value
                    // sets the cell to "".
                    string getKeyValue = Functions.CString(this[ClInfo.IDField, Rw]).Trim();
                    long numericKey;
                    if (getKeyValue.Length > 0 && long.TryParse(getKeyValue, out numericKey))
                    {
                        // SearchSource must supply both the selected expression and its FROM
                        // clause, because only WHERE and LIMIT are appended here.
                        this[Clw, Rw] = Functions.GetString(
                            "SELECT " +
                            ClInfo.SearchSource +
                            " WHERE " + "ID=" + getKeyValue + " LIMIT 1", DataAccessingType.Direct);
                    }
                    else
                    {
                        this[Clw, Rw] = "";
                    }
                    break;
                case ColType.ComboBox:
                    // The cell's Tag keeps the chosen item's Value for saving, while the cell
                    // displays the item's Text.
                    iGDropDownListItem selectedItem = (iGDropDownListItem)((iGDropDownList)this.Cols[Clw].CellStyle.DropDownControl).SelectedItem;
                    this.Cells[Rw, Clw].Tag = selectedItem.Value;
                    this.Cells[Rw, Clw].Value = selectedItem.Text;
                    break;
                case ColType.Date:
                    // This case works on CurCell rather than Cells[Rw, Clw], so it depends on the
                    // current cell being the one being recalculated.
                    DateTime? DateAfterCheck = Functions.GetMiladiDate(this.CurCell.Text);
                    if (DateAfterCheck != null)
                    {
                        this.CurCell.Value = DateAfterCheck.Value.ToString(DatabaseProperties.ShortDateFormat);
                        this.CurCell.Tag = DateAfterCheck.Value;
                    }
                    else
                    {
                        this.CurCell.Value = null;
                        this.CurCell.Tag = null;
                    }
                    break;
                default:
                    break;
            }
            RecalcCompleted.Invoke(this, new EventArgs());
        }
        public bool ReCalcMyForm { get { return flagGsa; } set { flagGsa = value; } }
        /// <summary>
        /// Fills one dependent cell at row r, column index c. An index of 0 or below is ignored.
        /// </summary>
        void ApplyCalculation(int r, int c)
        {
            if (c > 0)
            {
                ColInfo ClCTag = (ColInfo)this.Cols[c].Tag;
                switch (ClCTag.ColType)
                {
                    case ColType.Number:
                    case ColType.NumberViewOnly:
                        double resultReCalc = Calculate(r, ClCTag.CalculateString);
                        // A zero result is stored as null so the cell shows blank. For example, a
                        // formula giving 5-5 leaves the cell empty rather than showing 0.
                        if (resultReCalc != 0)
                        {
                            this[ c, r ] = resultReCalc;
                        }
                        else
                        {
                            this[ c, r ] = null;
                        }
                        break;
                    case ColType.BySearch:
                        // Existing non-empty search values are kept. Only empty cells receive the
                        // column's DefaultKey, and only when DefaultKey is set.
                        if (this[ c, r ] != null && this[ c, r ].ToString().Length > 0)
                        {
                            return;
                        }
                        if (ClCTag.DefaultKey != null)
                        {
                            this[ c, r ] = ClCTag.DefaultKey.Value;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        public void SaveData(string ByGuide)
        {
            // With no row table name configured, nothing is saved.
            if (RowTagName.Length == 0)
                return;
            string SqlQr;
            Functions.ExcuteThis("SAVEPOINT K54_" + RowTagName + " WHERE " + NameColumn + "=" + ByGuide + "");
            SqlQr = ""; bool hasDetailTable = DetailTableName.Length > 0;
            for (int i = 0; i < this.Rows.Count; i++)
            {
                // SaveStatement returns an empty string for rows that produce no SQL, and those
                // rows are skipped.
                SqlQr = SaveStatement(i, ByGuide);
                if (SqlQr.Length > 0)
                {
                    Functions.ExcuteThis(SqlQr);
                    // The row Key is refreshed from the database after the insert. UpdateStatement
                    // returns "" for a null or empty Key, so this assignment decides whether the
                    // row can later be updated.
                    if (hasDetailTable)
                    {
                        iGRow savedRow = this.Rows[i];
                        savedRow.Key = Functions.GetString("SELECT ZExtra.F107@_@a(" + DetailTableName + ") FROM " + RowTagName + " WHERE ID = " + RowTagName + "", DataAccessingType.Direct);
                    }
                }
            }
        }
        #endregion

        public double Total(string ClName)
        {
            return Total(this.Cols[ClName].Index);
        }
        public double Total(int ColIndex)
        {
            double total = 0;
            for (int rowIndex = 0; rowIndex < this.Rows.Count; rowIndex++)
            {
                // EnCoding.Val converts each cell to a number before it is added across every row.
                total += EnCoding.Val(this[ColIndex, rowIndex]);
            }
            return total;
        }
        /// <summary>
        /// Returns "" when the row has no Key. Otherwise it builds a SET list from Number, Text,
        /// BySearch and CheckBoxes columns only; other column types contribute nothing.
        /// </summary>
        public string UpdateStatement(int RwIndex)
        {
            if (this.Rows[RwIndex].Key == null)
                return "";
            if (this.Rows[RwIndex].Key.Length == 0)
                return "";
            string CS = "";
            iGCol c1;
            double dData;
            object objData;
            byte checkValue;
            // Enumerates manually and disposes the enumerator in the finally block, matching what
            // foreach does.
            System.Collections.IEnumerator columnEnumerator = this.Cols.GetEnumerator();
            try
            {
                while (columnEnumerator.MoveNext())
                {
                    c1 = (iGCol)columnEnumerator.Current;
                    if (c1.Key != "Kalam")
                    {
                        // Every column other than "Kalam" is expected to carry a ColInfo in its
                        // Tag.
                        ColInfo ClInfo = (ColInfo)c1.Tag;
                        switch (ClInfo.ColType)
                        {
                            case ColType.Number:
                                dData = EnCoding.Val(this[c1.Index, RwIndex]);
                                // Invariant culture keeps '.' as the decimal separator, so 1234.5
                                // is written as `Qty`=1234.5 whatever the UI locale is.
                                CS = CS + ("`" + c1.Key + "`=" + dData.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",");
                                break;
                            case ColType.Text:
                                objData = this[c1.Index, RwIndex];
                                if (objData != null)
                                {
                                    CS = CS + ("`" + c1.Key + "`='" + EscapeSqlText(objData.ToString()) + "',");
                                }
                                else
                                {
                                    CS = CS + ("`" + c1.Key + "`=NULL,");
                                }
                                break;
                            case ColType.BySearch:
                                // BySearch columns save the key held in the cell Tag, not the
                                // displayed text. An empty key becomes NULL.
                                objData = this.Cells[RwIndex, c1.Index].Tag;
                                if (!Functions.NoText(objData))
                                {
                                    CS = CS + ("`" + c1.Key + "`='" + EscapeSqlText(objData.ToString()) + "',");
                                }
                                else
                                {
                                    CS = CS + ("`" + c1.Key + "`=NULL,");
                                }
                                break;
                            case ColType.CheckBoxes:
                                // Convert.ToByte maps a checked value true to 1 and false to 0.
                                checkValue = Convert.ToByte(this.Cells[RwIndex, c1.Index].Value);
                                CS = CS + ("`" + c1.Key + "`=" + checkValue.ToString() + ",");
                                break;
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposableEnumerator = columnEnumerator as IDisposable;
                if (disposableEnumerator != null) disposableEnumerator.Dispose();
            }
            // Drops the trailing comma. For example, "`A`=1,`B`=NULL," becomes "`A`=1,`B`=NULL".
            if (CS.EndsWith(",")) CS = CS.Substring(0, CS.Length - 1);
            // The trimmed row Key is inserted unquoted as the value compared against KeyFieldName.
            return "UPDATE " + RowTagName + " SET " + CS + " WHERE " + KeyFieldName + "=" + this.Rows[RwIndex].Key.Trim() + "";
        }
        public bool AllowDeleteRow
        {
            // AllowDeleteRow simply exposes numberingEnabled.
            get { return numberingEnabled; }
            set { numberingEnabled = value; }
        }
    }
}
