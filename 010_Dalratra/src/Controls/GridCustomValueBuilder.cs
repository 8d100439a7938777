/*
 * Keeps grid columns whose cell values are computed from other cells in the same row, and shows a
 * message for an entry when its message statement gives text. Each constructor fills valueEntries
 * from one of four sources: a pair list, a per-form settings table, a list of field functions or a
 * per-Dsn table. Entries of the special field type get a newly created formula column. The
 * constructors then hook the grid's AfterCellValueChanged and AfterDataPast events, plus form
 * events, to Gv0_AfterCellValueChanged. That handler walks the changed row, or every non-empty row
 * when RecalcAll holds, writes each entry's result into its target column, recalculates the row
 * and runs CheckMessageIndicaeds. All handlers share Frm1 and Gv0, so both must be set before any
 * event fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.DataEntry;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls
{
    /// <summary>
    /// מופע אחד של כל שדה מחושב
    /// יש פונקציית בילד קבוע. היא מתממשקת ל-AfterValueChanged של הגריד
    /// </summary>
    public class GridCustomValueBuilder
    {
        /// <summary>
        /// הבקר אליו מכוונת מחלקה זו
        /// </summary>
        private XtrEnterDataGrid Gv0;
        /// <summary>
        /// האם להשהות הודעות
        /// </summary>
        public bool PauseMessages = false;

        /// <summary>
        /// האם לחשב את כל הנתונים בטופס או רק לחלק הממולא
        /// </summary>
        SpBoolean _RecalcAll = SpBoolean.NotSet;
        /// <summary>
        /// לבדוק האם לחשב הכל או רק חלקי
        /// </summary>
        private bool RecalcAll
        {
            get
            {
                // The answer is cached on first read and never rebuilt, so a later change to
                // RecalcAllValuesInForm is not seen. When Frm1 is still null or is not a
                // FormDataEntryDalratra, False is cached.
                if (_RecalcAll == SpBoolean.NotSet)
                {
                    if (this.Frm1 is Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)
                    {
                        if (((Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)this.Frm1).RecalcAllValuesInForm) _RecalcAll = SpBoolean.True;
                        else _RecalcAll = SpBoolean.False;
                    }
                    else _RecalcAll = SpBoolean.False;
                }
                return _RecalcAll == SpBoolean.True;
            }
        }
        
        /// <summary>
        /// טופס שהבקר בתוכו
        /// </summary>
        private XtrForm Frm1;
        /// <summary>
        /// משתנה שמניעה חזרה כי הנתונים נמנעים בתוך האירוע
        /// </summary>
        private bool InChangingSender = false;
        /// <summary>
        /// הערך שמחליף את תבנית ההחלפה בנוסחאות
        /// </summary>
        public string GuideReplacement = "";
        /// <summary>
        /// השדות המחושבים
        /// </summary>
        public List<Strings4AndInt2> valueEntries = new List<Strings4AndInt2>();
        /// <summary>
        /// האם יש בכלל תנאים לביצוע
        /// </summary>
        private bool HaveSomeStatements = false;
        /// <summary>
        /// האם בתהליך בדיקת הודעות בלבד
        /// </summary>
        private bool InCheckMessages = false;
        #region מאפיינים
        /// <summary>
        /// מבנה גריפת ערך ללא בנאי מסוים
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="eGv">הגריד המופיע בטופס זה</param>
        /// <param name="EqCols">הערך לעמודה הנבנית ואחרי בנית פרמטר כזה הגריד מנהל לבד</param>
        public GridCustomValueBuilder(XtrForm Frm, XtrEnterDataGrid eGv, List<TowStringsValue> EqCols)
        {
            // Each pair gives a target column key (Value1) and its formula (Value2), with no
            // header or message. The fifth argument is the column's current index, so every key
            // must already be a column of eGv.
            foreach (TowStringsValue TrRpl in EqCols)
            {
                valueEntries.Add(new Strings4AndInt2(TrRpl.Value1, TrRpl.Value2, "", "", eGv.Cols[TrRpl.Value1].Index, 0));
            }
            // Set even when EqCols is empty.
            HaveSomeStatements = true;
            Frm1 = Frm;
            Gv0 = eGv;
            // The form-level ValueChanged hook is attached only when this general database setting
            // is on and the form is a DataForm. It lets edits made outside the grid recompute the
            // grid rows.
            if (DatabaseProperties.GeneralProperties.GetBoolean(DalratraStrings.ElmeLinExtensions.R1177.SS6_MessagesEqElmeLin))
            {
                if (Frm is DataForm)
                {
                    ((DataForm)Frm).ValueChanged += new EventHandler(GridCustomValueBuilder_ValueChanged);
                }
            }
            // LcPrepare stores Frm and Gv0 again and attaches the grid and Shown handlers.
            LcPrepare(Frm, eGv);
        }

        private void GridCustomValueBuilder_ValueChanged(object sender, EventArgs e)
        {
            // A change made while this grid was the last active control is left to the grid's own
            // AfterCellValueChanged handler, so it is not recomputed twice.
            if (ControlsLibraries.LastActiveControl is XtrEnterDataGrid)
            {
                if (((XtrEnterDataGrid)ControlsLibraries.LastActiveControl).Name == Gv0.Name) return;
            }
            // The flag is set and cleared around the form-state check only, and it is already
            // false again when the row loop below runs.
            if (InChangingSender) return;
            InChangingSender = true;
            if (Frm1 is DataForm)
            {
                DataForm df = (DataForm)Frm1;
                // Nothing is recomputed while the form is loading a record, starting a new record
                // or not yet ready for data.
                if (df.InShowData || df.InSetNewRecord || !df.ReadyForData)
                {
                    InChangingSender = false;
                    return;
                }
            }
            InChangingSender = false;
            // Each visible row that XtrGridTools.RowIsreadyForSave accepts is recomputed as if
            // column 1 had changed. Column 1 stands in as the changed column, so an entry that
            // targets column 1 is skipped for these rows.
            for (int yt = 0; yt < Gv0.Rows.Count; yt++)
            {
                if (Gv0.Rows[yt].Visible)
                {
                    if (XtrGridTools.RowIsreadyForSave(yt, Gv0)) Gv0_AfterCellValueChanged(Gv0, new CellEventArgs(yt, 1));
                }
            }
        }

        /// <summary>
        /// מבנה גריפת ערך: ערכו נבנה באמצעות הנתונים האחרים והוא אינו נלקח מן השרת
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="eGv">הגריד המופיע בטופס זה</param>
        public GridCustomValueBuilder(XtrForm Frm, XtrEnterDataGrid eGv)
        {
            // A null replacement list means field names from the table are used as column keys
            // unchanged.
            PrepareGridCustomValueBuilder(Frm, eGv, null);
        }

        /// <summary>
        /// מבנה גריפת ערך: ערכו נבנה באמצעות הנתונים האחרים והוא אינו נלקח מן השרת
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="Rplc">הפרמטרים של שמות השדות שהופיעו בטבלה ומסומן בערכו של </param>
        /// <param name="eGv">הגריד המופיע בטופס זה</param>
        /// <param name="Rplcmnt">שם השדה שמחליף את הזמן</param>
        public GridCustomValueBuilder(XtrForm Frm, List<TowStringsValue> Rplc, XtrEnterDataGrid eGv, string Rplcmnt)
        {
            // Set before the preparation call because it is substituted into formulas while the
            // columns are built.
            GuideReplacement = Rplcmnt;
            PrepareGridCustomValueBuilder(Frm, eGv, Rplc);
        }

        /// <summary>
        /// מבנה גריפת ערך: ערכו נבנה באמצעות הנתונים האחרים והוא אינו נלקח מן השרת
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="Rplc">הפרמטרים של שמות השדות שהופיעו בטבלה ומסומן בערכו של </param>
        /// <param name="eGv">הגריד המופיע בטופס זה</param>
        /// <param name="Lst">רשימת השדות הנבנית באמצעות פונקציות-קוד</param>
        /// <param name="Rplcmnt">שם השדה שמחליף את הזמן</param>
        public GridCustomValueBuilder(XtrForm Frm, List<TowStringsValue> Rplc, XtrEnterDataGrid eGv, List<CustomFieldFunction> Lst, string Rplcmnt)
        {
            GuideReplacement = Rplcmnt;
            // Builds from code-defined functions instead of the settings table.
            PrepareGridFromSpecifiedValues(Frm, eGv, Lst, Rplc);
        }

        /// <summary>
        /// מבנה גריפת ערך: ערכו נבנה באמצעות הנתונים האחרים והוא אינו נלקח מן השרת
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="Rplc">הפרמטרים של שמות השדות שהופיעו בטבלה ומסומן בערכו של </param>
        /// <param name="eGv">הגריד המופיע בטופס זה</param>
        public GridCustomValueBuilder(XtrForm Frm, List<TowStringsValue> Rplc, XtrEnterDataGrid eGv)
        {
            PrepareGridCustomValueBuilder(Frm, eGv, Rplc);
        }
        /// <summary>
        /// ביצוע החלפת מחרוזת בערך הרצוי מתוך רשימת מחרוזות
        /// </summary>
        /// <param name="txt">הערך שמחפשים</param>
        /// <param name="e">רשימת המחרוזות לערכים</param>
        /// <returns>את הערך המחליף, או את הערך כפי שהתקבל כאשר לא נמצא</returns>
        private string ReplacementValue(string txt, List<TowStringsValue> e)
        {
            // A null list returns the text unchanged. The lookup compares Value1
            // case-insensitively and returns Value2 of the first match. For example, with the pair
            // ("Qty","Amount"), "QTY" gives "Amount" while "Price" stays "Price".
            if (e == null) return txt;
            else
            {
                string txt0 = txt.ToLower();
                foreach (TowStringsValue TrJg in e)
                {
                    if (TrJg.Value1.ToLower() == txt0) return TrJg.Value2;
                }
                return txt;
            }
        }

        /// <summary>
        /// פרוצדורת מתן תוכן לבנאים השונים
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="eGv">העמודות</param>
        public void PrepareGridFromSpecifiedValues(XtrForm Frm, XtrEnterDataGrid eGv, List<CustomFieldFunction> Lst, List<TowStringsValue> Rplc)
        {
            // An empty list returns before LcPrepare, so no handlers are attached and valueEntries
            // keeps whatever it held.
            if (Lst.Count < 1) return;
            // Replaces any entries added earlier.
            valueEntries = new List<Strings4AndInt2>();
            string eGvColName = "";
            // Numbers the new formula columns from 1, so the first two get keys "EqAwAsFor1" and
            // "EqAwAsFor2". A second call starts again at 1.
            int I = 1;
            string lspr = "";
            foreach (CustomFieldFunction TrI in Lst)
            {
                // Functions with neither a build event nor field text are skipped.
                if (!Dalratra.Classes.Functions.NoText(TrI.BuildEvent) || !Dalratra.Classes.Functions.NoText(TrI.FieldText))
                {
                    // This field name marks a new computed column rather than an existing one.
                    if (TrI.FieldName == DalratraStrings.ElmeLinExtensions.R1177.SS7_SE_TekstChmodei)
                    {
                        string trp6 = TrI.BuildEvent;
                        // Only a replacement longer than one character is substituted, so a
                        // one-letter GuideReplacement leaves the pattern in the formula.
                        if (GuideReplacement.Length > 1) trp6 = trp6.Replace(DalratraStrings.R961.SS133_Skipped, GuideReplacement);
                        eGvColName = "EqAwAsFor" + (I++).ToString();
                        // The column receives the substituted formula, while the entry below
                        // stores the unsubstituted BuildEvent; both are lowercased.
                        XtrGridTools.AddFormula(eGv, eGvColName, TrI.FieldText, 125, trp6.ToLower());
                        valueEntries.Add(new Strings4AndInt2(eGvColName, TrI.BuildEvent.ToLower(), TrI.FieldText, TrI.MessageQuery, eGv.Cols[eGvColName].Index, TrI.MessageType));
                    }
                    else
                    {
                        // The field name is stripped of the marker strings and then mapped through
                        // Rplc to a real column key.
                        lspr = ReplacementValue(TrI.FieldName.Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, ""), Rplc);

                        // The column must already exist in eGv, since its index is read here.
                        valueEntries.Add(new Strings4AndInt2(lspr, TrI.BuildEvent.ToLower(), TrI.FieldText, TrI.MessageQuery, eGv.Cols[lspr].Index, TrI.MessageType));
                        HaveSomeStatements = true;
                    }
                }
            }
            LcPrepare(Frm, eGv);
        }

        /// <summary>
        /// פרוצדורת מתן תוכן לבנאים השונים
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="eGv">הגריד שעליו עובדים</param>
        /// <param name="Rplc">הפרמטרים של שמות השדות שהופיעו בטבלה ומסומן בערכו של </param>
        public void PrepareGridCustomValueBuilder(XtrForm Frm, XtrEnterDataGrid eGv, List<TowStringsValue> Rplc)
        {
            // The table name is built around Frm.Name, so each form has its own rows; it is read
            // with OnlyNetDS.
            TBReader Tb = Dalratra.Classes.Functions.GetTBReader(DalratraStrings.ElmeLinExtensions.R1177.SS4_SE_eGvCustomFields + Frm.Name + DalratraStrings.ElmeLinExtensions.R1177.SS1_SE_ActiveFieldFormula, DataAccessingType.OnlyNetDS);
            string eGvColName = "";

            // With no rows, valueEntries is not reset and LcPrepare is not called, so this call
            // attaches no handlers to the grid.
            if (Tb.Count > 0)
            {
                valueEntries = new List<Strings4AndInt2>();
                string lspr = "";
                int I = 1;
                while (Tb.Read())
                {
                    // Rows whose build event and field source are both empty are ignored.
                    if (!Dalratra.Classes.Functions.NoText(Tb[DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt]) || !Dalratra.Classes.Functions.NoText(Tb[DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc]))
                    {
                        // Same split as in PrepareGridFromSpecifiedValues. A field type equal to
                        // this constant creates a new formula column; any other type names an
                        // existing column.
                        if (Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS6_SE_FieldType) == DalratraStrings.ElmeLinExtensions.R1177.SS7_SE_TekstChmodei)
                        {
                            string trp6 = Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt);
                            if (GuideReplacement.Length > 1) trp6 = trp6.Replace(DalratraStrings.R961.SS133_Skipped, GuideReplacement);
                            eGvColName = "EqAwAsFor" + (I++).ToString();
                            XtrGridTools.AddFormula(eGv, eGvColName, Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc), 125, trp6.ToLower());
                            // The entry carries the column key, lowercased build event, header
                            // text, message statement, column index and the integer from the
                            // SS9_SE_msgStop field. CheckMessageIndicaeds later reads that integer
                            // as Number2.
                            valueEntries.Add(new Strings4AndInt2(eGvColName, Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt).ToLower(), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS8_SE_NecuStatement), eGv.Cols[eGvColName].Index, Tb.GetInt(DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_msgStop)));

                        }
                        else
                        {
                            // HaveSomeStatements is set only in this branch, not for new formula
                            // columns.
                            lspr = ReplacementValue((Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS6_SE_FieldType)).Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, ""), Rplc);
                            valueEntries.Add(new Strings4AndInt2(lspr, Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt).ToLower(), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS8_SE_NecuStatement), eGv.Cols[lspr].Index, Tb.GetInt(DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_msgStop)));
                            HaveSomeStatements = true;
                        }
                    }
                }
                // Reached only when the table had rows.
                LcPrepare(Frm, eGv);
            }
        }
        /// <summary>
        /// פרוצדורת קריאה למחלקת בנייה בדרך זו יותר "נקי'
        /// </summary>
        /// <param name="Frm">הטופס בו נמצאת העמודה</param>
        /// <param name="eGv">הגריד המופיע בטופס זה</param>
        public void LcPrepare(XtrForm Frm, XtrEnterDataGrid eGv)
        {
            // Each call adds the three handlers again, so calling it twice on one instance makes
            // every change run twice.
            Frm1 = Frm;
            Gv0 = eGv;
            Gv0.AfterCellValueChanged += new CellEventHandler(Gv0_AfterCellValueChanged);
            // Headers are set in Frm_Shown, after the form is shown, not here.
            Frm.Shown += new EventHandler(Frm_Shown);
            // Pastes go to eGv_AfterDataPast, which replays each pasted row.
            eGv.AfterDataPast += new EventHandler(eGv_AfterDataPast);
        }

        /// <summary>
        /// Sets each entry's column header to its stored text (Value3); an entry with empty text
        /// keeps the existing header.
        /// </summary>
        private void Frm_Shown(object sender, EventArgs e)
        {
            for (int I = 0; I < valueEntries.Count; I++)
            {
                if (valueEntries[I].Value3.Length > 0) Gv0.Cols[valueEntries[I].Value1].Text = valueEntries[I].Value3;
            }
        }
        #endregion
        /// <summary>
        /// מצב אין גריד וטענת בסיס נתונים מלא
        /// </summary>
        public GridCustomValueBuilder(string Dsn, XtrEnterDataGrid eGv)
        {
            // Builds entries from the table for Dsn and changes existing columns' settings
            // directly. It does not call LcPrepare, so the Frm_Shown header step does not run for
            // this instance.
            TBReader Tb;
            Gv0 = eGv;
            // The FindForm result is cast to XtrForm. A null form stays null, which makes the
            // later DataForm check false.
            Frm1 = (Dalratra.Controls.Forms.XtrForm)eGv.FindForm();
            // The table name is made from fixed strings with Dsn in the middle.
            Tb = Dalratra.Classes.Functions.GetTBReader("E" + DalratraStrings.R1.SS263_fppt + Dsn + "." + DalratraStrings.R1.SS264_FgpsAwsPvs, DataAccessingType.OnlyNetDS);
            string eGvColName = "";
            int colsCount = 0;

            if (Tb.Count > 0)
            {
                valueEntries = new List<Strings4AndInt2>();
                string trFrmla = "";
                while (Tb.Read())
                {
                    // TblWhere holds the row's condition. It chooses the column kind below and is
                    // copied into StringParametr2 at the end.
                    trFrmla = Tb.GetString("TblWhere");
                    // A non-empty value in this field is merged into an existing column's
                    // StringParametr4. It is stored as is when StringParametr4 is empty; otherwise
                    // old and new are joined with a comma and wrapped in R843 and R845.
                    if (!Dalratra.Classes.Functions.NoText(Tb[DalratraStrings.ElmeLinExtensions.R1177.SSxx_SE_BuetEvnt]))
                    {
                        eGvColName = Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS6_SE_FieldType).Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, "");
                        if (eGv.Cols.KeyExists(eGvColName))
                        {
                            XtrColInformations TrHdr = (XtrColInformations)eGv.Cols[eGvColName].Tag;
                            if (Dalratra.Classes.Functions.NoText(TrHdr.StringParametr4)) TrHdr.StringParametr4 = Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SSxx_SE_BuetEvnt);
                            else TrHdr.StringParametr4 = DalratraStrings.MyStrings.R843 + TrHdr.StringParametr4 + DalratraStrings.R1177.SS9_Comma + Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SSxx_SE_BuetEvnt) + DalratraStrings.MyStrings.R845;
                            eGv.Cols[eGvColName].Tag = TrHdr;
                        }
                    }

                    iGCol trCol = null;
                    // A field type equal to this constant adds a new computed column.
                    if (Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS6_SE_FieldType) == DalratraStrings.ElmeLinExtensions.R1177.SS7_SE_TekstChmodei)
                    {
                        colsCount = eGv.Cols.Count;
                        // The key comes from the IndicateEnder field, or is generated from the
                        // current column count; for example, 12 columns give "EqwqimxFld0012".
                        eGvColName = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(Tb[DalratraStrings.ElmeLinExtensions.R1177.SSxxx_SE_IndicateEnder], "EqwqimxFld" + colsCount.ToString("0000")));
                        bool edLcLok = false;
                        string comeEq = Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt);
                        // defWnd starts as the raw formula and is turned into its database form.
                        // One placeholder becomes SaveinTable + separator + MainField, and each
                        // column reference becomes a table-qualified name or a fixed value.
                        string defWnd = comeEq;
                        // An empty formula skips column creation, so trCol stays null and no entry
                        // or TblWhere is stored for this row.
                        if (!Dalratra.Classes.Functions.NoText(defWnd))
                        {
                            defWnd = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(defWnd, DalratraStrings.UiRrr.SS2_DatabasCollAt, eGv.SaveinTable + DalratraStrings.UiRrr.SS4_DbTblNvr + eGv.MainField);
                            foreach (iGCol lsCol in eGv.Cols)
                            {
                                if (!Classes.Functions.NoText(lsCol.Key))
                                {
                                    if (lsCol.Tag is XtrColInformations)
                                    {
                                        XtrColInformations hrdt = (XtrColInformations)lsCol.Tag;
                                        // Plain data column types map to table-qualified column
                                        // names. Any other type is replaced by the value
                                        // Functions.IsEmpty picks from StringParametr5 and
                                        // StringParametr1, wrapped in R843 and R845; it is left as
                                        // is when that value is empty.
                                        switch (hrdt.ColType)
                                        {
                                            case XtrColType.Text:
                                            case XtrColType.Number:
                                            case XtrColType.SearshData:
                                            case XtrColType.ItemUnit:
                                            case XtrColType.Date:
                                            case XtrColType.CheckBox:
                                            case XtrColType.Como:
                                            case XtrColType.TimeAndDate:
                                            case XtrColType.TimeOnly:
                                                defWnd = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(defWnd, DalratraStrings.R1.SS407_FlangQuatEq + lsCol.Key + DalratraStrings.R961.SS4_Spc, eGv.SaveinTable + DalratraStrings.UiRrr.SS4_DbTblNvr + lsCol.Key);
                                                break;
                                            default:
                                                string othorVl = Dalratra.Classes.Functions.IsEmpty(hrdt.StringParametr5, hrdt.StringParametr1);
                                                if (!Dalratra.Classes.Functions.NoText(othorVl)) defWnd = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(defWnd, DalratraStrings.R1.SS407_FlangQuatEq + lsCol.Key + DalratraStrings.R961.SS4_Spc, DalratraStrings.MyStrings.R843 + othorVl + DalratraStrings.MyStrings.R845);
                                                break;

                                        }
                                    }
                                }
                            }
                            if (!Dalratra.Classes.Functions.NoText(trFrmla))
                            {
                                // A non-empty TblWhere without "=Left", "=Right" or "=Space" makes
                                // a number view column that carries both the raw formula and
                                // defWnd. Otherwise a formula column is made below.
                                if (trFrmla.IndexOf("=Left") < 0 && trFrmla.IndexOf("=Right") < 0 && trFrmla.IndexOf("=Space") < 0)
                                {
                                    trCol = XtrGridTools.AddNumberView(eGv, eGvColName, Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc), 150, comeEq, "", trFrmla, "", null, false, true, defWnd, 0f);
                                    edLcLok = true;
                                }
                            }
                            if (!edLcLok)
                            {
                                // defWnd is kept in StringParametr5 of the new formula column.
                                trCol = XtrGridTools.AddFormula(eGv, eGvColName, Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc), 150, comeEq);
                                XtrColInformations TrHdr = (XtrColInformations)trCol.Tag;
                                TrHdr.StringParametr5 = defWnd;
                                trCol.Tag = TrHdr;
                            }
                            // Resets the column's ReadOnly style to the iGBool default.
                            trCol.CellStyle.ReadOnly = default(iGBool);
                            // Only rows with a build event become entries; the others just add the
                            // column.
                            if (!Dalratra.Classes.Functions.NoText(Tb[DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt])) valueEntries.Add(new Strings4AndInt2(eGvColName, Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt).ToLower(), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS8_SE_NecuStatement), eGv.Cols[eGvColName].Index, Tb.GetInt(DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_msgStop)));
                        }
                    }
                    else
                    {
                        // In the existing-column branch, the stripped field type is the column
                        // key, and rows naming a missing column are skipped.
                        eGvColName = Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS6_SE_FieldType).Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, "");
                        if (eGv.Cols.KeyExists(eGvColName))
                        {
                            // The entry is added when either a build event or a message statement
                            // is present.
                            if (!Dalratra.Classes.Functions.NoText(Tb[DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt]) || !Dalratra.Classes.Functions.NoText(Tb[DalratraStrings.ElmeLinExtensions.R1177.SS8_SE_NecuStatement])) valueEntries.Add(new Strings4AndInt2(eGvColName, Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS3_SE_BuildEvnt).ToLower(), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc), Tb.GetString(DalratraStrings.ElmeLinExtensions.R1177.SS8_SE_NecuStatement), eGv.Cols[eGvColName].Index, Tb.GetInt(DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_msgStop)));
                            // A field source, when present, becomes the column's ReplaceText and
                            // its header.
                            if (!Dalratra.Classes.Functions.NoText(Tb[DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc]))
                            {
                                trCol = eGv.Cols[eGvColName];
                                XtrColInformations hrdt = (XtrColInformations)eGv.Cols[eGvColName].Tag;
                                hrdt.ReplaceText = Dalratra.Classes.Functions.CString(Tb[DalratraStrings.ElmeLinExtensions.R1177.SS5_SE_FieldSrc]);
                                eGv.Cols[eGvColName].Text = hrdt.ReplaceText;
                                eGv.Cols[eGvColName].Tag = hrdt;
                            }
                        }
                        // Set even when the column was not found.
                        HaveSomeStatements = true;
                    }
                    // TblWhere is stored in StringParametr2 for new columns, and for existing ones
                    // that had a field source.
                    if ((trCol != null) && (!Dalratra.Classes.Functions.NoText(Tb.GetString("TblWhere"))))
                    {
                        XtrColInformations whrHdr = (XtrColInformations)trCol.Tag;
                        whrHdr.StringParametr2 = Tb.GetString("TblWhere");
                        trCol.Tag = whrHdr;
                    }
                }
                // Handlers are attached here directly, and only when the table had rows.
                eGv.AfterCellValueChanged += new CellEventHandler(Gv0_AfterCellValueChanged);
                eGv.AfterDataPast += new EventHandler(eGv_AfterDataPast);
            }
            // ValueChanged is attached in DataForm_Shown, not here, so changes on the form are
            // watched only after it has been shown.
            if (DatabaseProperties.GeneralProperties.GetBoolean(DalratraStrings.ElmeLinExtensions.R1177.SS6_MessagesEqElmeLin))
            {
                if (Frm1 is DataForm)
                {
                    ((DataForm)Frm1).Shown += new EventHandler(DataForm_Shown);
                }
            }
        }

        /// <summary>
        /// חיבור אירוע שינוי הערך של הטופס לאחר הצגתו
        /// </summary>
        /// <param name="sender">הטופס</param>
        /// <param name="e">האירוע</param>
        private void DataForm_Shown(object sender, EventArgs e)
        {
            ((DataForm)Frm1).ValueChanged += new EventHandler(GridCustomValueBuilder_ValueChanged);
        }

        /// <summary>
        /// הוספת פונקציה בצורה ידנית
        /// </summary>
        /// <param name="Fd">שם השדה</param>
        /// <param name="BuildEvent">האיבר הבונה</param>
        /// <param name="ControlName">שם העמודה</param>
        /// <param name="FormKey">כותרת העמודה</param>
        /// <param name="MessageQuery">השאילתא להודעה</param>
        public void AddFormula(string Fd, string BuildEvent, string ControlName, string FormKey, string MessageQuery)
        {
            int trWnd = 0;
            // An Fd equal to this constant adds a new computed column keyed from the current
            // column count; for example, 7 columns give "EqwqimxFld0007". An entry is added only
            // when BuildEvent is not empty.
            if (Fd == DalratraStrings.ElmeLinExtensions.R1177.SS7_SE_TekstChmodei)
            {
                trWnd = Gv0.Cols.Count;
                string fmlKey = "EqwqimxFld" + trWnd.ToString("0000");
                XtrGridTools.AddFormula(Gv0, fmlKey, FormKey, 150, BuildEvent);
                if (!Classes.Functions.NoText(BuildEvent)) valueEntries.Add(new Strings4AndInt2(fmlKey, BuildEvent.ToLower(), FormKey, MessageQuery, Gv0.Cols[fmlKey].Index, 0));
            }
            else
            {
                // Otherwise Fd is replaced by ControlName without the marker strings, and that
                // column must exist in Gv0.
                Fd = ControlName.Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, "");
                if (!Classes.Functions.NoText(BuildEvent) || !Classes.Functions.NoText(MessageQuery)) valueEntries.Add(new Strings4AndInt2(Fd, BuildEvent.ToLower(), FormKey, MessageQuery, Gv0.Cols[Fd].Index, 0));
                // A non-empty FormKey becomes the header right away.
                if (!Classes.Functions.NoText(FormKey)) Gv0.Cols[ControlName.Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, "")].Text = FormKey;
                HaveSomeStatements = true;
            }
        }

        private void eGv_AfterDataPast(object sender, EventArgs e)
        {
            // Without a current cell there is no column to replay.
            if (Functions.NoText(Gv0.CurCell)) return;
            int yrdz = Gv0.CurCell.ColIndex;
            // Replays the current column for each row of the last paste range, with both bounds
            // included; rows 3 to 5 give three calls. Rows past the end of the grid and empty
            // cells are skipped.
            for (int I = XtrGridTools.LastTopPastRow; I < XtrGridTools.LastEndPastRow + 1; I++)
            {
                if (Gv0.Rows.Count > I)
                {
                    if (!Dalratra.Classes.Functions.NoText(Gv0[yrdz, I])) Gv0_AfterCellValueChanged(Gv0, new CellEventArgs(I, yrdz));

                }
            }
        }

        /// <summary>
        /// הפעלת חישוב פונקצית שדות מחושבים לפי העמודה הנוכחית
        /// </summary>
        /// <param name="Cl">שם העמודה</param>
        /// <param name="Rw">שורה</param>
        public void ActiveEvents(string Cl, int Rw)
        {
            // The Cl argument is not read; the column comes from the current cell, and nothing
            // happens when there is none.
            if (Gv0.CurCell == null) return;
            int clIndex = Gv0.CurCell.ColIndex;
            if (clIndex > -1) ActiveEvents(clIndex, Rw);
        }

        /// <summary>
        /// הפעלת חישוב פונקצית שדות מחושבים
        /// </summary>
        /// <param name="Cl">עמודה</param>
        /// <param name="Rw">שורה</param>
        public void ActiveEvents(int Cl, int Rw)
        {
            // Runs the same recomputation as a user edit of cell (Rw, Cl).
            Gv0_AfterCellValueChanged(Gv0, new CellEventArgs(Rw, Cl));
        }
        /// <summary>
        /// הפעלת אירוע שינוי ערך של הגריד
        /// </summary>
        /// <param name="Rw">שורה</param>
        /// <param name="Gw">עמודה</param>
        public void CheckCell(int Rw, int Gw)
        {
            Gv0_AfterCellValueChanged(Gv0, new CellEventArgs(Rw, Gw));
        }
        /// <summary>
        /// בדיקת הודעות גם ללא אירוע
        /// </summary>
        /// <param name="Gv">הגריד</param>
        /// <param name="e">האיבר</param>
        public void CheckMessages(XtrEnterDataGrid Gv, CellEventArgs e)
        {
            // While InCheckMessages is set, the handler skips every formula write and only
            // recalculates the message cells and runs CheckMessageIndicaeds.
            InCheckMessages = true;
            Gv0_AfterCellValueChanged(Gv, e);
            InCheckMessages = false;
        }

        /// <summary>
        /// לפרוצדורת שמטפלת ישירות
        /// </summary>
        /// <param name="sender">הלקוח</param>
        /// <param name="e">האירוע</param>
        private void Gv0_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            // A negative column index means there is nothing to recompute.
            if (e.ColIndex < 0) return;
            sender.InRecalcRow = true;
            int FromRow = e.RowIndex;
            int ToRow = e.RowIndex;
            List<int> WorkRow = new List<int>();
            // The changed row is always first in WorkRow.
            WorkRow.Add(e.RowIndex);
            // With RecalcAll, every other non-empty row is added after it. For example, a change
            // in row 2 of a five-row grid where rows 0 and 4 hold data gives WorkRow 2, 0, 4.
            if (RecalcAll)
            {
                FromRow = 0;
                ToRow = sender.Rows.Count - 1;
                for (int I = FromRow; I <= ToRow; I++)
                {
                    if (I != e.RowIndex && XtrGridTools.IsNotEmptyRow(I, sender)) WorkRow.Add(I);
                }
            }
            string tempStatement;
                
            foreach (int CurRow1 in WorkRow)
            {
                // An exception stops the remaining entries of that row only; the next row in
                // WorkRow still runs.
                try
                {
                    tempStatement = "[" + sender.Cols[e.ColIndex].Key.ToLower() + "]";
                    sender.BreakForExternalCheckingMethods = true;
                    // Entries run in list order, so an entry that reads a column written by an
                    // earlier entry sees the new value.
                    foreach (Strings4AndInt2 TrKom in valueEntries)
                    {
                        if (!InCheckMessages)
                        {
                            if (!Functions.NoText(TrKom.Value2))
                            {
                                // An entry whose target is the changed column is skipped, so the
                                // user's own input is not overwritten. The SS133_Skipped key is
                                // let through, but the writes below still compare columns, so that
                                // entry only gets RecalcRow.
                                if (e.ColIndex != sender.Cols[TrKom.Value1].Index || TrKom.Value1 == DalratraStrings.R961.SS133_Skipped)
                                {
                                    // A formula holding the SS138_Fld token is evaluated by
                                    // StatementsTools.GetStatement for this row, and the result is
                                    // written through Functions.GetObject.
                                    if (TrKom.Value2.ToLower().IndexOf(DalratraStrings.R961.SS138_Fld) > -1)
                                    {
                                        string tempStatement1 = TrKom.Value2;
                                        if (tempStatement1.ToLower().IndexOf(DalratraStrings.R961.SS138_Fld) > -1)
                                        {
                                            if (e.ColIndex != sender.Cols[TrKom.Value1].Index) sender[TrKom.Value1, CurRow1] = Functions.GetObject(StatementsTools.GetStatement(Frm1, tempStatement1, CurRow1, e.ColIndex, sender, TrKom), DataAccessingType.OnlyFromData);
                                        }
                                        else
                                        {
                                            if (e.ColIndex != sender.Cols[TrKom.Value1].Index) sender[TrKom.Value1, CurRow1] = sender.GetNumber(CurRow1, TrKom.Value2.Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, ""));
                                        }
                                    }
                                    else if (e.ColIndex != sender.Cols[TrKom.Value1].Index) sender[TrKom.Value1, CurRow1] = sender.GetNumber(CurRow1, TrKom.Value2.Replace(DalratraStrings.R1.SS407_FlangQuatEq, "").Replace(DalratraStrings.R961.SS4_Spc, ""));
                                    // InRecalcRow is lowered only while RecalcRow recalculates the
                                    // row with the target column's settings, then raised again.
                                    sender.InRecalcRow = false;
                                    XtrGridTools.RecalcRow(CurRow1, (XtrColInformations)sender.Cols[TrKom.Value1].Tag, sender);
                                    sender.InRecalcRow = true;
                                }
                            }
                        }
                        // Done for every entry, even in message-only mode. The two message keys
                        // are dropped from CalcedFields and their cells are recalculated for the
                        // row before the entry's message check.
                        sender.CalcedFields.Remove(DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_msgStop);
                        sender.CalcedFields.Remove(DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_ShowMessages);
                        XtrGridTools.RecalcCell(sender, DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_ShowMessages, CurRow1);
                        XtrGridTools.RecalcCell(sender, DalratraStrings.ElmeLinExtensions.R1177.SS9_SE_msgStop, CurRow1);
                        // A message can clear the whole row, so later entries for this row then
                        // see empty cells.
                        CheckMessageIndicaeds(CurRow1, e.ColIndex, sender, TrKom);
                    }
                    sender.BreakForExternalCheckingMethods = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// האם יש להשהות את הטיפול
        /// </summary>
        /// <param name="Rw">שורה</param>
        /// <param name="Cl">עמודה</param>
        /// <param name="eGv">GRID</param>
        /// <param name="eRw">נתוני העמודה</param>
        private bool CheckMessageIndicaeds(int Rw, int Cl, XtrEnterDataGrid eGv, Strings4AndInt2 eRw)
        {
            // PauseMessages turns off every message and every row clearing.
            if (PauseMessages) return false;
            if (!Dalratra.Classes.Functions.NoText(eRw.Value4))
            {
                string dbtSatemntchbr = "";
                string defSt = eRw.Value4;
                // A statement with the SS138_Fld token is evaluated for the row and its text
                // result is used; otherwise the statement itself is the message.
                if (defSt.ToLower().IndexOf(DalratraStrings.R961.SS138_Fld) > -1) dbtSatemntchbr = Dalratra.Classes.Functions.GetString(Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetStatement(Frm1, defSt, Rw, Cl, eGv, eRw), DataAccessingType.OnlyFromData).Trim();
                else dbtSatemntchbr = defSt.Trim();
                if (!Dalratra.Classes.Functions.NoText(dbtSatemntchbr))
                {
                    // Shown with an OK button only, once per entry for each row processed.
                    Dalratra.Classes.Functions.MsgBox(dbtSatemntchbr, MyMessageBoxStyle.OKOnly);
                    // A positive Number2 clears every cell of row Rw in Gv0, not eGv.
                    if (eRw.Number2 > 0) for (int I = 0; I < Gv0.Cols.Count; I++) Gv0[I, Rw] = null;
                    return true;
                }
            }
            return false;
        }
    }
}
