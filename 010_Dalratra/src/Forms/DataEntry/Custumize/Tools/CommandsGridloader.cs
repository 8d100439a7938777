/*
 * Binds an XtrEnterDataGrid to a form as a list of child rows stored in a separate table under the
 * form's current record. When the form is about to load, it adds columns for a caption, an
 * operation and up to three extra fields. When the form is a FormDataEntryDalratra, it takes over
 * loading and saving from the grid. A loaded record triggers a SELECT filtered by the main field
 * and the grid's KeysToSave, and a successful insert or update replaces the stored rows with a
 * delete followed by one insert per filled row. The extra columns form a chain in which each value
 * decides how the next cell is edited, both after user edits and while rows are loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class CommandsGridloader
    {
        /// <summary>
        /// Form whose FormWillBeLoad and data events drive this loader; its CurrentGuide is the
        /// main-field value that the record-load query and every save are keyed on.
        /// </summary>
        private XtrForm frm;

        /*********************************************************************/
        private RowEventHandler rowLoaded;
        /// <summary>
        /// Raised by LoadData for each read row, only when the result has an ID column; the sender
        /// is the grid and the args carry the row index and the ID as a string.
        /// </summary>
        public event RowEventHandler RowLoaded
         {
             add { rowLoaded += value; }
             remove { rowLoaded -= value; }
         }
        /*********************************************************************/
        private RowEventHandler rowSaved;
        /// <summary>
        /// Raised by SaveData, through SetRowSaved, once after each row insert.
        /// </summary>
        public event RowEventHandler RowSaved
        {
            add { rowSaved += value; }
            remove { rowSaved -= value; }
        }
        /*********************************************************************/
        public void SetRowSaved(int RwIndex, string inID)
        {
            RowEventArgs e = new RowEventArgs(RwIndex, inID);
            // Invoked without a null check; the no-op f_RowSaved added in the constructor keeps
            // the delegate non-null even when no outside handler is attached.
            this.rowSaved(gd, e);
        }
        /*********************************************************************/
        XtrEnterDataGrid gd;
        /// <summary>
        /// Each of these five names is used both as a grid column key and, unquoted, as a column
        /// name in SaveinTable.
        /// </summary>
        string CaptionFld = "";
        string OperationFld = "";
        string extraData1 = "";
        string extraData2 = "";
        string extraData3 = "";
        /// <summary>
        /// Only stores settings and subscribes to events; columns are added later by
        /// frm_FormWillBeLoad, so the form's FormWillBeLoad must fire before the grid has its
        /// columns.
        /// </summary>
        public CommandsGridloader(XtrForm _Frm, XtrEnterDataGrid _Tv,
           string _CaptionFld, string _OperationFld, string _Details1, string _Details2, string _Details3)
        {
            extraData1 = "";
            extraData2 = "";
            extraData3 = "";
            extraData1 = _Details1;
            extraData2 = _Details2;
            extraData3 = _Details3;
            frm = _Frm;
            gd = _Tv;
            CaptionFld = _CaptionFld;
            OperationFld = _OperationFld;
            frm.FormWillBeLoad += new EventHandler(frm_FormWillBeLoad);
            // Only FormDataEntryDalratra gets load and save handling. Grid auto load and save are
            // turned off so the grid does not also read or write these rows on its own. Other
            // forms get only the columns.
            if (frm is Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)
            {
                gd.AutoLoadData = false;
                gd.AutoSaveData = false;
                Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra f = (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)frm;
                f.DataRecordLoaded += new EventHandler(DataLoadMass_DataRecordLoaded);
                f.DataUpdateSuccessfully += new EventHandler(DataLoadMass_DataUpdateSuccessfully);
                f.DataInsertedSuccessfully += new EventHandler(f_DataInsertedSuccessfully);
            }
            // Empty handlers keep rowLoaded and rowSaved non-null, because both are invoked
            // directly.
            rowLoaded += new RowEventHandler(f_RowLoaded);
            rowSaved += new RowEventHandler(f_RowSaved);
        }

        void f_RowSaved(XtrEnterDataGrid sender, RowEventArgs e)
        {

        }

        void f_RowLoaded(XtrEnterDataGrid sender, RowEventArgs e)
        {

        }
        private void f_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            // Insert and update both run the same full replace through SaveData, keyed on the
            // form's current guide.
            SaveData(frm.CurrentGuide);
        }

        private void DataLoadMass_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            SaveData(frm.CurrentGuide);
        }

        private void DataLoadMass_DataRecordLoaded(object sender, EventArgs e)
        {          
            gd.NewRecord();
            // With fields Cap, Op, E1, E2, E3, table T, MainField G, guide abc and one key K=1,
            // this yields "SELECT Cap , Op , E1 , E2 , E3 FROM T  WHERE G='abc' AND K='1'".
            string stmnt = "SELECT " + CaptionFld + " , " + OperationFld + " , " +
                extraData1 + " , " +
                extraData2 + " , " +
                extraData3 + " FROM " + gd.SaveinTable + "  WHERE " + gd.MainField + "='" + EscapeLiteral(frm.CurrentGuide) + "'";
            // Each KeysToSave pair adds an AND condition, with Value1 as the column and Value2 as
            // the value.
            foreach (TowStringsValue tv in gd.KeysToSave)
            {
                stmnt = stmnt + " AND " + tv.Value1 + "='" + EscapeLiteral(tv.Value2) + "'";
            }
            LoadData(stmnt);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside '...': it's becomes it''s; null comes
        /// back as null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        public void AddMessageTools(string MsgFld, string ChkFld, XtrForm _frm)
        {
            // Adds to this loader's grid a script column keyed MsgFld, offering one choice whose
            // first value is "-"; it runs when _frm is about to load.
            _frm.FormWillBeLoad += delegate
            {
                List<TowStringsValue> ls = new List<TowStringsValue>();
                ls.Add(new TowStringsValue("-", Dalratra.Classes.ProgramLanguage.Term("خاك")));
                XtrGridTools.AddScriptCol(gd, MsgFld,
                    Dalratra.Classes.ProgramLanguage.Term("الرسائل المعترضة"), "", 0, false, ls);
            };
        }

        /// <summary>
        /// Deletes every stored row matching GD and all KeysToSave, then inserts each grid row that
        /// CustomRowIsNotEmpty reports as filled, so rows removed from the grid also disappear from
        /// the table.
        /// </summary>
        public void SaveData(string GD)
        {
            string stmnt = "DELETE FROM " + gd.SaveinTable + "  WHERE " + gd.MainField + "='" + EscapeLiteral(GD) + "'";
            foreach(TowStringsValue tv in gd.KeysToSave)
            {
                stmnt = stmnt + " AND " + tv.Value1 + "='" + EscapeLiteral(tv.Value2) + "'";
            }
            Functions.ExcuteThis(stmnt);
            for (int c = 0; c < gd.Rows.Count; c++)
            {
                if (XtrGridTools.CustomRowIsNotEmpty(gd.Rows[c]))
                {
                    // A column is listed only when its cell is non-empty, which keeps flds and
                    // vals aligned. With MainField G and GD abc, caption A, an empty operation,
                    // first extra x and key K=1 give flds "G,Cap,E1,K" and vals
                    // "'abc',N'A',N'x','1'".
                    string flds = gd.MainField;
                    string vals = "'" + EscapeLiteral(GD) + "'";
                    if (!XtrGridTools.CustomCellValueIsEmpty(gd.Cells[c, CaptionFld]))
                    {
                        flds = flds + "," + CaptionFld;
                        // Cell texts use N'...' literals so non-ASCII text keeps its characters;
                        // main and key values use plain quotes.
                        vals = vals + ",N'" + XtrGridTools.GetCustomCellText(gd.Cells[c, CaptionFld]).Replace("'", "''") + "'";
                    }
                    if (!XtrGridTools.CustomCellValueIsEmpty(gd.Cells[c, OperationFld]))
                    {
                        flds = flds + "," + OperationFld;
                        vals = vals + ",N'" + EscapeLiteral(XtrGridTools.GetCustomCellText(gd.Cells[c, OperationFld])) + "'";
                    }
                    if (!XtrGridTools.CustomCellValueIsEmpty(gd.Cells[c, extraData1]))
                    {
                        flds = flds + "," + extraData1;
                        vals = vals + ",N'" + XtrGridTools.GetCustomCellText(gd.Cells[c, extraData1]).Replace("'", "''") + "'";
                    }
                    if (!XtrGridTools.CustomCellValueIsEmpty(gd.Cells[c, extraData2]))
                    {
                        flds = flds + "," + extraData2;
                        vals = vals + ",N'" + XtrGridTools.GetCustomCellText(gd.Cells[c, extraData2]).Replace("'", "''") + "'";
                    }
                    if (!XtrGridTools.CustomCellValueIsEmpty(gd.Cells[c, extraData3]))
                    {
                        flds = flds + "," + extraData3;
                        vals = vals + ",N'" + XtrGridTools.GetCustomCellText(gd.Cells[c, extraData3]).Replace("'", "''") + "'";
                    }
                    foreach (TowStringsValue tv in gd.KeysToSave)
                    {
                        flds = flds + "," + tv.Value1;
                        vals = vals + ",'" + EscapeLiteral(tv.Value2) + "'";
                    }
                    Dalratra.Classes.Functions.InsertValues(gd.SaveinTable, flds, vals);
                    // The new row's ID is read as the table's MAX(ID) right after its insert and
                    // sent with row index c to RowSaved.
                    SetRowSaved(c, Functions.GetString("SELECT MAX(ID) FROM " + gd.SaveinTable, DataAccessingType.WithTry));

                }
            }
        }

        void frm_FormWillBeLoad(object sender, EventArgs e)
        {
            AddNeededCols();
        }

        /// <summary>
        /// Writes result row i into grid row i, after growing the grid to at least T.Count rows;
        /// grid rows beyond the result are left as they are. The result must contain columns named
        /// like the five field names.
        /// </summary>
        public void LoadData(string Stmnt)
        {
            TBReader T = Dalratra.Classes.Functions.GetTBReader(Stmnt, DataAccessingType.WithoutTry);
            while (T.Count > gd.Rows.Count)
                gd.Rows.Add();
            while (T.Read())
            {
                XtrGridTools.WriteCustomCellValue(gd.Cells[T.CurrentRowIndex, CaptionFld], T[CaptionFld]);
                XtrGridTools.WriteCustomCellValue(gd.Cells[T.CurrentRowIndex, OperationFld], T[OperationFld]);
                // colorCell for a column runs right after that column is written and before the
                // next one. The operation step clears and reshapes the first extra cell, so a
                // first extra value written earlier would be erased, and that value must already
                // be present to build the second extra cell's choices.
                colorCell(T.CurrentRowIndex, OperationFld);
                XtrGridTools.WriteCustomCellValue(gd.Cells[T.CurrentRowIndex, extraData1], T[extraData1]);
                colorCell(T.CurrentRowIndex, extraData1);
                XtrGridTools.WriteCustomCellValue(gd.Cells[T.CurrentRowIndex, extraData2], T[extraData2]);
                colorCell(T.CurrentRowIndex, extraData2);
                XtrGridTools.WriteCustomCellValue(gd.Cells[T.CurrentRowIndex, extraData3], T[extraData3]);
                // Only a result set with an ID column raises RowLoaded; the record-load SELECT
                // lists just the five field names.
                if (T.Columns.IndexOf("ID") > -1)
                {
                    RowEventArgs e = new RowEventArgs(T.CurrentRowIndex, Functions.CString(T["ID"]));
                    this.rowLoaded(gd, e);
                }
            }
        }

        /// <summary>
        /// Adds a column only for each field name that has text. The caption and the extras become
        /// text columns, and the operation becomes a combo of six coded choices. Each extra
        /// column's header is the translated term followed by "(#Notes#)".
        /// </summary>
        private void AddNeededCols()
        {
            if(!CaptionFld.NoText())
                this.gd.AddTextColumn(CaptionFld, Dalratra.Classes.ProgramLanguage.Term("الاسم برموز الصف والمحور المرجعي"), 125, true);
            if(!OperationFld.NoText())
            {
                 List<TowStringsValue> ls = new List<TowStringsValue>();
                ls.Add(new TowStringsValue("Comp", "تجميع اجزاء وتشغيل حديد"));
                ls.Add(new TowStringsValue("Pul", "تنشيز"));
                ls.Add(new TowStringsValue("Dr", "سحب علي البنش"));
                ls.Add(new TowStringsValue("Swag", "بلج"));
                ls.Add(new TowStringsValue("Stele", "سيخ مستقيم"));
                ls.Add(new TowStringsValue("Oth", "نشاط اخر"));
                XtrGridTools.AddComo((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)this.gd,
                OperationFld, Dalratra.Classes.ProgramLanguage.Term("التشغيل"), 125, ls, true);
            }
            if(!extraData1.NoText())
                this.gd.AddTextColumn(extraData1, 
                    Dalratra.Classes.ProgramLanguage.Term("ملاحظات") + "(" + "#" + 
                    "Notes" + "#" + ")", 125, false);
            if (!extraData2.NoText())
                this.gd.AddTextColumn(extraData2,
                    Dalratra.Classes.ProgramLanguage.Term("ملاحظات") + "(" + "#" +
                    "Notes" + "#" + ")", 125, false);
            if (!extraData3.NoText())
                this.gd.AddTextColumn(extraData3,
                    Dalratra.Classes.ProgramLanguage.Term("ملاحظات") + "(" + "#" +
                    "Notes" + "#" + ")", 125, false);
            // Attached after the columns exist, so edits in any column are routed to colorCell.
            gd.AfterCellValueChanged += new CellEventHandler(gd_AfterCellValueChanged);
        }

        private void gd_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            refreshCondit(e.RowIndex, e.ColIndex);
        }

        private void refreshCondit(int Row, int Col)
        {
            // Turns the column index into its key so colorCell can compare it with the field
            // names.
            colorCell(Row, gd.Cols[Col].Key);
        }

        private void colorCell(int Row, string fld)
        {
            // Compared case-insensitively, each field reshapes the next one: the operation drives
            // extraData1, extraData1 drives extraData2, and extraData2 drives extraData3. The
            // caption and extraData3 trigger nothing.
            if (fld.ToUpper() == OperationFld.ToUpper())
                CellCaptionColor(Row);
            else if (fld.ToUpper() == extraData1.ToUpper())
                CellOperationColor(Row);
            else if (fld.ToUpper() == extraData2.ToUpper())
                CellExtraData1Color(Row);
        }

        /// <summary>
        /// Clears the first extra value, then picks how that cell is edited from the operation
        /// cell's value, run through EnCoding.Val and cast to int. Case 5 gives a combo of
        /// operations. Case 4 gives the same combo plus a "Num" script cell on the second extra and
        /// a plain script cell on the third. Case 2 gives a combo of card types, and any other
        /// value gives a script cell over the operations.
        /// </summary>
        private void CellCaptionColor(int Row)
        {
            gd[extraData1, Row] = null;
            switch((int)Dalratra.Classes.EnCoding.Val( XtrGridTools.ReadComboCell(gd, Row, gd.Cols[OperationFld].Index)))
            {
                case 5:
                    XtrGridTools.PrepareComboCell(gd.Cells[Row, extraData1], 
                        GetOperations());
                    break;
                case 4:
                    XtrGridTools.PrepareComboCell(gd.Cells[Row, extraData1], 
                        GetOperations());
                    XtrGridTools.PrepareSecriptCell(gd.Cells[Row, extraData2], 
                        GetOperations(), "Num");
                    XtrGridTools.PrepareSecriptCell(gd.Cells[Row, extraData3], 
                        null, "");
                    break;
                case 2:
                    XtrGridTools.PrepareComboCell(gd.Cells[Row, extraData1], 
                        GetCardType());
                    break;
                default:
                    XtrGridTools.PrepareSecriptCell(gd.Cells[Row, extraData1], 
                        GetOperations());
                    break;
            }
        }

        /// <summary>
        /// Runs when the first extra value changes; only operation codes 2 and 5 change anything.
        /// </summary>
        private void CellOperationColor(int Row)
        {
            switch ((int)Dalratra.Classes.EnCoding.Val(XtrGridTools.ReadComboCell(gd, Row,
                                            gd.Cols[OperationFld].Index)))
            {
                case 2:
                    XtrGridTools.PrepareSecriptCell(gd.Cells[Row, extraData2],
                        null, "Num");
                    XtrGridTools.PrepareSecriptCell(gd.Cells[Row, extraData3],
                        null, "");
                    break;
                case 5:
                    // For code 5 the first extra value is a unit. With no unit it returns and
                    // leaves the second extra cell as is; otherwise the choices come from
                    // CutingUnit rows whose CutUnit equals it. This query runs on every call,
                    // including once per loaded row.
                    string unit = Dalratra.Classes.Functions.CString(XtrGridTools.ReadComboCell(gd, Row, extraData1));
                    if (unit.NoText()) return;
                    List<StringAndObject> cuts = new List<StringAndObject>();
                    TBReader TB = Functions.GetTBReader("SELECT Derscrption, GeneralCut FROM CutingUnit WHERE CutUnit='" + unit.Replace("'", "''") + "'", DataAccessingType.WithoutTry);
                    while (TB.Read())
                    {
                        cuts.Add(new StringAndObject(TB.GetString("Derscrption"), TB["GeneralCut"]));
                    }
                    XtrGridTools.PrepareComboCell(gd.Cells[Row, extraData2], cuts);
                    break;
            }
        }

        /// <summary>
        /// For operation codes 2 and 5, resets the third extra cell to a script cell with no list;
        /// other codes leave it as is.
        /// </summary>
        private void CellExtraData1Color(int Row)
        {
            switch ((int)Dalratra.Classes.EnCoding.Val(XtrGridTools.ReadComboCell(gd, Row,
                                            gd.Cols[OperationFld].Index)))
            {
                case 2:
                    XtrGridTools.PrepareSecriptCell(gd.Cells[Row, extraData3],
                        null, "");
                    break;
                case 5:
                    XtrGridTools.PrepareSecriptCell(gd.Cells[Row, extraData3],
                        null, "");
                    break;
            }
        }

        /// <summary>
        /// Card type choices are built on first use and kept for this instance's lifetime, so later
        /// changes to card types are not picked up.
        /// </summary>
        List<StringAndObject> _PipeType = null;
        private List<StringAndObject> GetCardType()
        {
            if (_PipeType == null)
            {
                _PipeType = new List<StringAndObject>();
                // Each IntAndString becomes a choice with its text shown and its int as the value.
                foreach (IntAndString IAS in Dalratra.Classes.DatabaseValues.CardTypes(true))
                    _PipeType.Add(new StringAndObject(IAS.StringValue, IAS.IntValue));
            }
            return _PipeType;
        }

        /// <summary>
        /// Operation choices come from TypeOfCuting, are loaded once and are shared by every row's
        /// cells. Their values are GeneralCut read as strings, while the CutingUnit choices keep
        /// GeneralCut as read.
        /// </summary>
        List<StringAndObject> _LIstOfOperations = null;
        private List<StringAndObject> GetOperations()
        {
            if (_LIstOfOperations == null)
            {
                _LIstOfOperations = new List<StringAndObject>();
                TBReader TB = Functions.GetTBReader("SELECT * FROM TypeOfCuting", DataAccessingType.WithoutTry);
                while (TB.Read())
                    _LIstOfOperations.Add(new StringAndObject(TB.GetString("Derscrption"), TB.GetString("GeneralCut")));
            }
            return _LIstOfOperations;
        }
    }
}
