/*
 * Keeps the values in chosen grid columns unique, ignoring case. The constructor upper-cases the
 * column names and subscribes to the form's BeforeDataSave event. When the grid's
 * DirectlyCheckRules is true, it also subscribes to AfterCellValueChanged. On a cell change,
 * CheckConditions compares the edited cell with the same column in every other row; on a clash it
 * shows a message and the cell is cleared. Before a save, ControlTheUnques scans each unique
 * column in row order. The first repeated value clears the later cell and cancels the save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class CheckGridConditionsBeforeSave
    {
        FormDataEntryDalratra _FRM;
        XtrEnterDataGrid _CR;
        List<string> UnqColNames;
        public CheckGridConditionsBeforeSave(FormDataEntryDalratra _frm, XtrEnterDataGrid _cr, List<string> _unqflds)
        {
            _FRM = null;
            _CR = null;
            UnqColNames = null;
            _FRM = _frm;
            _CR = _cr;
            // Names are stored upper-cased so that the IndexOf lookup in CheckConditions and the
            // key match in SQLColByFldName both ignore case.
            UnqColNames = new List<string>();
            foreach (string ccc in _unqflds)
                UnqColNames.Add(ccc.ToUpper());
            _FRM.BeforeDataSave += new CancelEventHandler(_FRM_BeforeDataSave);
            if (_CR.DirectlyCheckRules == true)
                _CR.AfterCellValueChanged += new Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(_CR_AfterCellValueChanged);


        }

        private void _CR_AfterCellValueChanged(XtrEnterDataGrid ctr, Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // A rejected edit is undone by clearing the cell, not by restoring its earlier value.
            if (this.CheckConditions(e.RowIndex,e.ColIndex) == false)
            {
                _CR[e.ColIndex,e.RowIndex] = null;
            }
        }

        private bool CheckConditions(int row, int col)
        {
            
             // The edited value is upper-cased so that "abc" and "ABC" count as the same value.
             string cvl = Functions.CString(_CR[col, row]).ToUpper();
            string COLNM = Functions.CString(_CR.Cols[col].Key).ToUpper();
            string STC = "";
            // Edits in any column not listed as unique pass without a check.
            if (UnqColNames.IndexOf(COLNM) >= 0)
            {
                for (int i = 0; i < _CR.Rows.Count; i++)
                {
                    // The edited row itself is skipped, so a value never clashes with its own
                    // cell.
                    if (i != row)
                    {
                        STC = Functions.CString(_CR.Cells[i, SQLColByFldName(COLNM)].Value).Trim().ToUpper().IsEmpty(_CR.Cells[i, SQLColByFldName(COLNM)].Text.Trim().ToUpper());
                        // Rows whose value for this column is empty are never treated as a clash.
                        if (STC.Length > 0)
                        {
                            if (cvl == STC)
                            {
                                // The message gives the clashing row as 1-based (i + 1), along
                                // with the column caption and that row's cell text.
                                Dalratra.Classes.Functions.MsgBox(Dalratra.Classes.ProgramLanguage.Term("شرایط و قوانین درج اطلاعات"), "به علت اینکه در سطر " + (i + 1) + " " + _CR.Cols[SQLColByFldName(COLNM)].Text + " با مقدار " + _CR.Cells[i, SQLColByFldName(COLNM)].Text + " وجود دارد درج اطلاعات ممکن نیست"+Dalratra.Classes.ProgramLanguage.Term("، امکان ثبت این اطلاعات وجود ندارد")+"");
                                return false;
                            }
                        }
                    }
                }
            }
            return true;

        }
        /// <summary>
        /// Returns the row index stored with the first entry whose upper-cased text equals str, or
        /// -1 if there is none. For example, with entries ("A",0) and ("B",1), "A" gives 0. Callers
        /// must pass str already upper-cased.
        /// </summary>
        private int IsRepetitive(string str, List<StringAndInt> dt)
        {
            foreach (StringAndInt x in dt)
            {
                if (Functions.CString(x.Txt).ToUpper() == str)
                    return x.Value;
            }
            return -1;
        }
        /// <summary>The index of the grid column whose key is the field name (upper-cased, as UnqColNames holds them).</summary>
        private int SQLColByFldName(string FldName)
        {
            for (int c = 0; c < _CR.Cols.Count; c++)
                if (Functions.CString(_CR.Cols[c].Key).ToUpper() == FldName) return c;
            return -1;
        }
        private void _FRM_BeforeDataSave(object sender, CancelEventArgs e)
        {

            // Returning false from the check sets Cancel, which stops the form's save.
            e.Cancel = !(ControlTheUnques());
        }
        private bool ControlTheUnques()
        {

            List<StringAndInt> controler = new List<StringAndInt>();
            string STC = "";
            int retidx = -1;
            foreach (string COLNM in UnqColNames)
            {
                // The seen-values list is emptied for each column, so values are only compared
                // within the same column.
                controler.Clear();
                for (int i = 0; i < _CR.Rows.Count; i++)
                {
                    STC = Functions.CString(_CR.Cells[i, SQLColByFldName(COLNM)].Value).Trim().ToUpper().IsEmpty(_CR.Cells[i, SQLColByFldName(COLNM)].Text.Trim().ToUpper());
                    if (STC.Length > 0)
                    {
                        // For example, if rows 0 and 2 hold "X" and "x", then at i = 2 this
                        // returns 0.
                        retidx = IsRepetitive(STC, controler);
                        if (retidx >= 0)
                        {
                            // The message names the earlier row (retidx + 1), while the cell that
                            // gets cleared is the later row i.
                            Dalratra.Classes.Functions.MsgBox(Dalratra.Classes.ProgramLanguage.Term("شرایط و قوانین درج اطلاعات"), "به علت اینکه در سطر " + (retidx + 1) + " " + _CR.Cols[SQLColByFldName(COLNM)].Text + " با مقدار " + _CR.Cells[i, SQLColByFldName(COLNM)].Text + " وجود دارد درج اطلاعات ممکن نیست" + Dalratra.Classes.ProgramLanguage.Term("، امکان ثبت این اطلاعات وجود ندارد") + "");
                            _CR[COLNM, i] = null;
                            return false;
                        }
                    }
                    // Every row is recorded, even an empty one. An empty entry can never match,
                    // because only non-empty values are looked up.
                    controler.Add(new StringAndInt(STC, i));

                }
            }
            return true;
        }
    }
}
