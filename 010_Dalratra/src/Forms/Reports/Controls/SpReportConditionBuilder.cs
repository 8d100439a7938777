/*
 * A WinForms control that lets users build grouped filter conditions in a grid and turn them into
 * a condition string. Callers register fields with AddField before PrepareMe, because PrepareMe
 * copies that list into the field drop-down and then adds a default group. Level 0 rows are named
 * groups and level 1 rows are conditions. A condition row has a field (column 0), a condition
 * template (column 1) and two value cells (columns 2 and 3). Edits to columns 0 and 1 enable,
 * disable and clear the later cells, and GetConditionForLevel reads the rows back into text.
 * SaveStyle and LoadStyle write the rows out as records and rebuild them from a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using System.Windows.Forms;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using GridCellEditing;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.Reports.Controls
{
    public partial class SpReportConditionBuilder : Control
    {

        /// <summary>
        /// Grid that holds both the group rows and the condition rows; every other member reads and
        /// writes its cells by column index 0 to 3.
        /// </summary>
        private XtrEnterDataGrid Grd;
        private XtrToolStrip MenuStrip;
        private XtrToolStripButton NewConditionMenI;
        /// <summary>
        /// Registered fields; GetField searches it and PrepareMe fills the column 0 drop-down from
        /// it, so fields added after PrepareMe never appear in that drop-down.
        /// </summary>
        private List<ConditionInfo> FldList = new List<ConditionInfo>();

        /// <summary>
        /// Only appends, so the same name can be added twice; GetField then returns the first
        /// match.
        /// </summary>
        public void AddField(string FldID, string FldText, ValueType FldType, byte Lvl, ICardType Ctp)
        {
            FldList.Add(new ConditionInfo(FldID, FldText, FldType, Lvl, Ctp));
        }

        /// <summary>
        /// The tool strip is added before the grid, and the grid is brought to front and docked
        /// Fill, so it takes the area left under the strip docked at the top.
        /// </summary>
        public SpReportConditionBuilder()
        {
            Grd = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            Grd.ShowNumbers = false;
            Grd.AfterCommitEdit += Grd_AfterCommitEdit;
            NewConditionMenI = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            // Scales the resource image to a 16x16 icon and uses its bitmap as the button image.
            Icon MenuIcon = new Icon(Icon.FromHandle(Dalratra.Classes.ProgramResource.ICON04.GetHicon()), 16, 16);
            Bitmap MenuBmp = MenuIcon.ToBitmap();
            NewConditionMenI.Image = MenuBmp;
            NewConditionMenI.Word = ProgramLanguage.Term(1093926);
            NewConditionMenI.Click += NewConditionMenI_Click;
            MenuStrip = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip();
            MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { NewConditionMenI });
            this.Controls.Add(MenuStrip);
            MenuStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.Controls.Add(Grd);
            Grd.BringToFront();
            Grd.Dock = System.Windows.Forms.DockStyle.Fill;
            // Hands columns 2 and 3, the two value columns, to the shared cell-editing handlers.
            CellEditorHelper.WireGridHandlers(Grd, new int[] { 2, 3 });
        }

        /// <summary>
        /// Keeps each row consistent after an edit is committed, so the value cells never hold data
        /// that belongs to an earlier field or template.
        /// </summary>
        private void Grd_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            ConditionInfo New;
            string Vl;
            switch (e.ColIndex)
            {
                // Choosing a field rebuilds the template drop-down for that field's value type,
                // then clears the template and both value cells, Value and AuxValue, before
                // ApplyCellCondition sets up the value cells for the new field.
                case 0:
                    New = GetField(Grd.GetString(e.RowIndex, ProgramLanguage.Term(5704)));
                    Grd.Cells[e.RowIndex, 1].DropDownControl = CellEditorHelper.BuildValueTypeDropDown(New.ValueType);
                    Grd.Cells[e.RowIndex, 1].Enabled = iGBool.True;
                    iGCell Cl0 = Grd.Cells[e.RowIndex, 1];
                    iGCell Cl1 = Grd.Cells[e.RowIndex, 1];
                    Cl1.AuxValue = null;
                    Cl0.Value = null;
                    iGCell Cl3 = Grd.Cells[e.RowIndex, 3];
                    iGCell Cl4 = Grd.Cells[e.RowIndex, 3];
                    Cl4.AuxValue = null;
                    Cl3.Value = null;
                    iGCell Cl5 = Grd.Cells[e.RowIndex, 2];
                    iGCell Cl6 = Grd.Cells[e.RowIndex, 2];
                    Cl6.AuxValue = null;
                    Cl5.Value = null;
                    CellEditorHelper.ApplyCellCondition(Grd.Cells[e.RowIndex, 2], New);
                    CellEditorHelper.ApplyCellCondition(Grd.Cells[e.RowIndex, 3], New);
                    break;
                case 1:
                    Vl = Functions.CString(Grd.Cells[e.RowIndex, 1].Value);
                    // Column 2 stays editable only while the chosen template contains the
                    // Term(31510) text; otherwise it is disabled and emptied so old input cannot
                    // reach GetFieldCoditions.
                    if (Vl.IndexOf(ProgramLanguage.Term(31510)) > -1)
                        Grd.Cells[e.RowIndex, 2].Enabled = iGBool.True;
                    else
                    {
                        Grd.Cells[e.RowIndex, 2].Enabled = iGBool.False;
                        iGCell Cl7 = Grd.Cells[e.RowIndex, 2];
                        iGCell Cl8 = Grd.Cells[e.RowIndex, 2];
                        Cl8.AuxValue = null;
                        Cl7.Value = null;
                    }
                    // The same check for column 3, using the Term(74660) text.
                    if (Vl.IndexOf(ProgramLanguage.Term(74660)) > -1)
                        Grd.Cells[e.RowIndex, 3].Enabled = iGBool.True;
                    else
                    {
                        Grd.Cells[e.RowIndex, 3].Enabled = iGBool.False;
                        iGCell Cl9 = Grd.Cells[e.RowIndex, 3];
                        iGCell Cl10 = Grd.Cells[e.RowIndex, 3];
                        Cl10.AuxValue = null;
                        Cl9.Value = null;
                    }
                    break;
            }
        }

        /// <summary>
        /// Compares names case-insensitively. An unknown name, for example the empty field cell of
        /// a group row, gets a Text-typed fallback whose empty FldName makes GetConditionList skip
        /// the row.
        /// </summary>
        public ConditionInfo GetField(string FldName)
        {
            FldName = FldName.ToLower();
            foreach (ConditionInfo fld in FldList)
            {
                if (fld.FldName.ToLower() == FldName)
                    return fld;
            }
            return new ConditionInfo() { ValueType = ValueType.Text, FldName = "" };
        }

        /// <summary>
        /// Adds a new group with five empty condition rows, named by the input box, only when the
        /// box reports true.
        /// </summary>
        private void NewConditionMenI_Click(object sender, System.EventArgs e)
        {
            StringAndBool FlName = Dalratra.Classes.Functions.InpuBox(ProgramLanguage.Term(1093966));
            if (FlName.BoolValue) AddLevel(FlName.StringValue, true);
        }

        /// <summary>
        /// Must run after all AddField calls and before conditions are added or loaded, because it
        /// creates the four columns that every other member addresses.
        /// </summary>
        public void PrepareMe()
        {
            Grd.PrepareMe();
            // Rows then come only from AddLevel and AddRow, so each row has a level set.
            Grd.AllowUserToAddRows = false;
            List<TowStringsValue> Fls = new List<TowStringsValue>();
            foreach (ConditionInfo cinf in FldList) Fls.Add(new TowStringsValue(cinf.FldName, cinf.Text));
            XtrGridTools.AddComo(Grd, ProgramLanguage.Term(5704), ProgramLanguage.Term(15324), 100, Fls, false);
            // The template column starts with an empty list because each cell gets its own
            // drop-down from the field's value type.
            XtrGridTools.AddComo(Grd, ProgramLanguage.Term(6924), ProgramLanguage.Term(6924), 100, new List<TowStringsValue>(), false).CellStyle.Enabled = iGBool.False;
            iGCol ValueCol = Grd.Cols.Add(ProgramLanguage.Term(11838), ProgramLanguage.Term(11838), 100);
            // Value columns are disabled at column level; cell-level Enabled flags set by the edit
            // handler and SetValue switch them on row by row.
            ValueCol.CellStyle.Enabled = iGBool.False;
            Grd.Cols.Add(ProgramLanguage.Term(179158), ProgramLanguage.Term(11838) + ProgramLanguage.Term(90050), 100).CellStyle.Enabled = iGBool.False;
            Grd.Controls.RemoveAt(1);
            MenuStrip.PrepareMe();
            AddLevel(ProgramLanguage.Term(1094024), true);
        }

        /// <summary>
        /// Writes the condition into the first row from index 1 onward whose field cell is empty,
        /// skipping index 0, which PrepareMe fills with the default group row.
        /// </summary>
        public void AddCondition(string Fld, string Tp, object Vlu1, object Vlu2)
        {
            int ri = 1;
            while (!Functions.NoText(Grd[ProgramLanguage.Term(5704), ri]))
            {
                ri++;
                // When the search reaches the next-to-last row, ten more rows are made, so the
                // loop always finds an empty row in the end.
                if (ri >= Grd.Rows.Count - 1)
                {
                    Grd.Rows.Count = ri + 10;
                    Grd.RefreshGrid();
                }
            }
            SetValue(ri, Fld, Tp, Functions.CString(Vlu1), Functions.CString(Vlu2));
        }

        /// <summary>
        /// Writes one header record for this control, reads an Id right after it, and then writes
        /// one record per row carrying that Id, so the insert must come before GetNumber.
        /// </summary>
        public void SaveStyle(string FKy)
        {
            Functions.InsertValues(34, ProgramLanguage.Term(8012), string.Concat(new string[] { ProgramLanguage.Term(1378), FKy,
                "//PropertyName=", this.Name, ProgramLanguage.Term(1094056) }), true);
            int Id = (int)Functions.GetNumber(ProgramLanguage.Term(206286), DataAccessingType.Narrative);
            for (int i = 0; i < Grd.Rows.Count; i++)
            {
                // Condition rows are saved only when both the field and the template are set;
                // half-filled rows are dropped.
                if (Grd.Rows[i].Level > 0)
                {
                    if (!Functions.NoText(Grd.Cells[i, 0].Text) &&
                    !Functions.NoText(Grd.Cells[i, 1].Text))
                    {
                        Functions.InsertValues(35, ProgramLanguage.Term(1094068),
                        string.Concat(new string[]{Id.ToString(),
                        "//PropertyValue=", Functions.CString(Grd.Cells[i, 0].Value), "//PropertyName=",
                        Functions.CString(Grd.Cells[i, 1].Value).Replace(ProgramLanguage.Term(1378), ProgramLanguage.Term(8178)), "//PropertyName=",
                        Functions.CString(CellEditorHelper.GetCellValue(Grd.Cells[i, 2])), ProgramLanguage.Term(8222),
                        Functions.CString(CellEditorHelper.GetCellValue(Grd.Cells[i, 3])), ProgramLanguage.Term(1378) }), true);
                    }
                }
                else
                {
                    // A group row is saved with its row text only, which LoadStyle later turns
                    // back into AddLevel.
                    Functions.InsertValues(35, ProgramLanguage.Term(1094208), string.Concat(Id.ToString(), ProgramLanguage.Term(1094290),
                    Functions.CString(Grd.Rows[i].RowTextCell.Text), ProgramLanguage.Term(1378)), true);
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from records filtered to this control's Name; any exception resets the
        /// grid to the single default group.
        /// </summary>
        public void LoadStyle(DataTable Dt)
        {
            try
            {
                DataView Dv = new DataView(Dt);
                Dv.RowFilter = ProgramLanguage.Term(206796) + Name + ProgramLanguage.Term(1378);
                Grd.Rows.Clear();
                foreach (DataRow Dr in Dv.ToTable().Rows)
                {
                    // A positive OrgCardID marks a condition record; other records start a new
                    // group.
                    if (Functions.CInt(Dr["OrgCardID"]) > 0)
                    {
                        // The stored value may hold two values split by a newline; with no newline
                        // the second value is "".
                        var CnValue = Functions.CString(Dr["PropertyValue"]).Split(new char[] { '\n' });
                        SetValue(AddRow(), Functions.CString(Dr["PropertyName"]), Functions.CString(Dr["PropertyValue"]),
                                        CnValue[0], CnValue.Length > 1 ? CnValue[1] : "");
                    }
                    else
                    {
                        // Before a new group begins, the previous group gets two spare empty rows;
                        // the first group has no predecessor, so it gets none.
                        if (Grd.Rows.Count > 0)
                        {
                            AddRow();
                            AddRow();
                        }
                        AddLevel(Functions.CString(Dr["PropertyName"]), false);
                    }
                }
                // The last group also gets two spare rows, and an empty result falls back to the
                // default group with five rows.
                if (Grd.Rows.Count > 0)
                {
                    AddRow();
                    AddRow();
                }
                else
                    AddLevel(ProgramLanguage.Term(1094024), true);
            }
            catch
            {
                Grd.Rows.Clear();
                AddLevel(ProgramLanguage.Term(1094024), true);
            }
        }

        /// <summary>
        /// Fills one row from text. All four inputs are upper-cased first, so values come back
        /// upper-cased.
        /// </summary>
        public void SetValue(int Rw, string Fd, string Tp, string V1, string V2)
        {
            Fd = Fd.ToUpper();
            Tp = Tp.ToUpper();
            V1 = V1.ToUpper();
            V2 = V2.ToUpper();
            CellEditorHelper.SetCellValueFromText(Grd.Cells[Rw, 0], Fd.ToUpper());
            if (Fd.ToUpper().Length > 0) Grd.Cells[Rw, 0].Enabled = iGBool.True;
            ConditionInfo Inf = GetField(Fd);
            // The template drop-down is built from the field's value type before the template text
            // is set, so the text can be matched against its choices.
            Grd.Cells[Rw, 1].DropDownControl = CellEditorHelper.BuildValueTypeDropDown(Inf.ValueType);
            Grd.Cells[Rw, 1].Enabled = iGBool.True;
            CellEditorHelper.SetCellValueFromText(Grd.Cells[Rw, 1], Tp.ToUpper());
            if (Tp.Length > 0) Grd.Cells[Rw, 1].Enabled = iGBool.True;
            // The value cells are set up for the field before their values are written, so each
            // value is entered into the right kind of cell.
            CellEditorHelper.ApplyCellCondition(Grd.Cells[Rw, 2], Inf);
            CellEditorHelper.ApplyCellCondition(Grd.Cells[Rw, 3], Inf);
            CellEditorHelper.SetCellValueFromText(Grd.Cells[Rw, 2], V1.ToUpper());
            if (V1.Length > 0) Grd.Cells[Rw, 2].Enabled = iGBool.True;
            CellEditorHelper.SetCellValueFromText(Grd.Cells[Rw, 3], V2.ToUpper());
            if (V2.Length > 0) Grd.Cells[Rw, 3].Enabled = iGBool.True;
        }

        /// <summary>
        /// Group rows are level 0 manual group rows with a visible tree button; WithRows adds five
        /// condition rows under the group.
        /// </summary>
        public void AddLevel(string LevelName, bool WithRows)
        {
            iGRow Rw = Grd.Rows.Add();
            Rw.Level = 0;
            Rw.RowTextCell.Value = LevelName;
            Rw.Type = iGRowType.ManualGroupRow;
            Rw.TreeButton = iGTreeButtonState.Visible;
            if (WithRows == true)
            {
                for (int nc = 0; nc < 5; nc++) AddRow();
            }
        }

        /// <summary>
        /// New condition rows start with columns 1 to 3 disabled until a field is chosen in column
        /// 0; returns the new row's index for SetValue.
        /// </summary>
        public int AddRow()
        {
            iGRow Rw = Grd.Rows.Add();
            Rw.Level = 1;
            iGCell Cell1 = Rw.Cells[1];
            iGCell Cell2 = Rw.Cells[2];
            iGBool Bl;
            Rw.Cells[3].Enabled = Bl = iGBool.False;
            Cell2.Enabled = Bl;
            Cell1.Enabled = Bl;
            return Rw.Index;
        }

        /// <summary>
        /// Joins conditions with Term(130158) inside a group and joins groups with Term(8702),
        /// wrapping each part in parentheses. Two groups holding x, y and z give ((x)A(y))B((z)),
        /// where A and B are those two terms. Empty groups are left out.
        /// </summary>
        public string GetConditionForLevel(int Lvl)
        {
            string Cstr = "";
            string Csubstr = "";
            var Rw = GetConditionList(Lvl);
            foreach (List<string> Rws in Rw)
            {
                Csubstr = "";
                foreach (string Sp in Rws)
                {
                    if (Csubstr.Length > 0) Csubstr = Csubstr + ProgramLanguage.Term(130158);
                    Csubstr = Csubstr + "(" + Sp + ")";
                }
                if (Csubstr.Length > 0)
                {
                    if (Cstr.Length > 0) Cstr = Cstr + ProgramLanguage.Term(8702);
                    Cstr = Cstr + "(" + Csubstr + ")";
                }
            }
            return Cstr;
        }

        /// <summary>
        /// Walks the rows in order, starting a new list at each group row and keeping only
        /// non-empty lists. A row counts only when its field is registered with the requested
        /// level.
        /// </summary>
        private List<List<string>> GetConditionList(int LvlToProcess)
        {
            string Fls = "";
            List<List<string>> Rw = new List<List<string>>();
            List<string> RwL = null;
            for (int i = 0; i < Grd.Rows.Count; i++)
            {
                if (Grd.Rows[i].Level < 1)
                {
                    if (RwL != null && RwL.Count > 0) Rw.Add(RwL);
                    RwL = new List<string>();
                }
                var InfFl = GetField(Grd.GetString(i, ProgramLanguage.Term(5704)));
                if (InfFl.Level == LvlToProcess)
                {
                    // Names of one character or none, including the fallback's empty name, are
                    // skipped.
                    if (InfFl.FldName.Length > 1)
                    {
                        Fls = GetFieldCoditions(InfFl, i);
                        // The template's Term(8726) placeholder is replaced by the real field
                        // name.
                        if (Fls.Length > 1)
                            RwL.Add(Fls.Replace(ProgramLanguage.Term(8726), InfFl.FldName));
                    }
                }
            }
            if (RwL != null && RwL.Count > 0)
                Rw.Add(RwL);
            return Rw;
        }

        /// <summary>
        /// Column 1 holds a template with placeholders: Term(1094304) for the column 3 value and
        /// Term(1094312) for the column 2 value. If a placeholder the template uses has an empty
        /// cell, the whole condition becomes "" and is dropped.
        /// </summary>
        private string GetFieldCoditions(ConditionInfo Inf, int RwN)
        {
            string Vlu = "";
            string Vl1 = Functions.CString(Grd.Cells[RwN, 1].Value);
            if (Vl1.Length > 0)
            {
                if (Vl1.IndexOf(ProgramLanguage.Term(1094304)) > -1 &&
                    Functions.NoText(Grd.Cells[RwN, 3].Text)) return "";
                if (Vl1.IndexOf(ProgramLanguage.Term(1094312)) > -1 &&
                    Functions.NoText(Grd.Cells[RwN, 2].Text)) return "";
                switch (Inf.ValueType)
                {
                    case ValueType.Date:
                        // Dates are cut to their day part and converted with GetDateValue before
                        // being inserted.
                        Vlu = Vl1.Replace(ProgramLanguage.Term(1094304), Functions.GetDateValue(Functions.CDate(Grd.Cells[RwN, 3].Value).Date).ToString());
                        Vlu = Vlu.Replace(ProgramLanguage.Term(1094312), Functions.GetDateValue(Functions.CDate(Grd.Cells[RwN, 2].Value).Date).ToString());
                        break;
                    case ValueType.Number:
                    case ValueType.Search:
                        // Number and Search fields insert the cell's raw Value, while other types
                        // use its displayed Text; both have their quotes escaped.
                        Vlu = Vl1.Replace(ProgramLanguage.Term(1094304), EscapeQuotes(Grd.Cells[RwN, 3].Value));
                        Vlu = Vlu.Replace(ProgramLanguage.Term(1094312), EscapeQuotes(Grd.Cells[RwN, 2].Value));
                        break;
                    default:
                        Vlu = Vl1.Replace(ProgramLanguage.Term(1094304), EscapeQuotes(Grd.Cells[RwN, 3].Text));
                        Vlu = Vlu.Replace(ProgramLanguage.Term(1094312), EscapeQuotes(Grd.Cells[RwN, 2].Text));
                        break;
                }
            }
            return Vlu;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside a quoted literal, for example O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string EscapeQuotes(object Value)
        {
            return Functions.CString(Value).Replace("'", "''");
        }
    }
}
