/*
 * Fills this grid from database rows and builds SQL text for lookups. Load clears the grid, grows
 * it to fit the table and passes each row to ShowDataRow, which writes every column after the
 * first according to its ColInfo type. When FieldToReturn is set, Load also raises the row handler
 * for each row, and it fires DataLoaded at the end. BuildLookupCommand assembles a select
 * statement from the lists BuildColumns produces, and BuildFieldFilter joins comma-separated field
 * names into one summed expression.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;
using System.Drawing;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid : EGridAutoNumber
    {
        string BuildLookupCommand(double Level)
        {
            string GPByS = "";
            string GPByH = "";
            string GPByT = "";

            // An empty currentTable falls back to RowTagName before the query is built.
            if (currentTable == "") currentTable = RowTagName;

            //security
            if (SecurityLevel > -1)
                GPByT = RowTagName + ".SecurityLevel<=" + SecurityLevel;

            // BuildColumns fills the select list and the text that follows the table name through
            // the ref parameters.
            BuildColumns(ref GPByS, ref GPByH);

            // A positive Level filters on NameColumn, and any security condition is joined with
            // "and"; for example, Level 3 and SecurityLevel 2 give "where NameColumn=3 and
            // RowTagName.SecurityLevel<=2". Otherwise the security condition, if any, becomes the
            // only where clause, and a SecurityLevel of -1 adds none.
            if (Level > 0)
            {
                if (GPByT.Length > 0) GPByT = " and " + GPByT;
                return "select " + GPByS + " from " + RowTagName + GPByH + " where " + NameColumn + "=" + Level + GPByT + " order by " + fallbackText;
            }
            else
            {
                if (GPByT.Length > 0) GPByT = " where " + GPByT;
                return "select " + GPByS + " from " + RowTagName + GPByH + GPByT + " order by " + fallbackText;
            }
        }

        /// <summary>
        /// For each non-blank name, adds FormatChar, ".", the name, " is null,0,", Apost and the
        /// name again, joined by "+". For example, "A,B" with FormatChar "t" and Apost "t." gives
        /// "t.A is null,0,t.A+t.B is null,0,t.B".
        /// </summary>
        string BuildFieldFilter(string FieldNames, string FormatChar, string Apost) {
            //fields splited with comma
            string[] balSplitedStrings = FieldNames.Split(new char[] { ',' });
            string strBalanced = "";

            foreach (string balString in balSplitedStrings) {
                if (balString.Trim().Length > 0) {
                strBalanced = strBalanced + FormatChar + "." + balString + " is null,0," + Apost + balString;
                strBalanced = strBalanced + "+"; }
            }

            // Removes the trailing separator; empty or all-blank input returns "".
            if (strBalanced.EndsWith("+")) strBalanced = strBalanced.Substring(0, strBalanced.Length - 1);
            return strBalanced;
        }

        public event EventHandler DataLoaded
        {
            add { dataLoadedHandler += value; }
            remove { dataLoadedHandler -= value; }
        }

        public int RowsCount { set { initialRowCount = value; } get { return initialRowCount; } }

        public void Load(DataTable Dt)
        {
            // Clear leaves initialRowCount empty rows, so a short table still shows blank rows
            // below its data.
            Clear();
            // A null table is treated as empty, so the grid is only cleared and DataLoaded still
            // fires.
            if (Dt == null) Dt = new DataTable();

            // The row count only grows here, because rows below initialRowCount already exist
            // after Clear.
            if (Dt.Rows.Count > initialRowCount) SetRowsCount(Dt.Rows.Count);

            bool loadField = FieldToReturn.Length > 0;

            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                ShowDataRow(Dt.Rows[i], i);
                
                if (loadField)
                {
                   // The value passed is read from the column whose name is held in FieldToReturn.
                   RowEventArgs selectedRow = new RowEventArgs(i, Dt.Rows[i][DetailTableName].ToString());
                   rowHandler(this, selectedRow);
                }
            }

            // Fires once after all rows are written, and only if a subscriber exists.
            if (dataLoadedHandler != null) dataLoadedHandler(this, new EventArgs());
        }

        public string FieldToReturn { set { DetailTableName = value; } get { return DetailTableName; } }
       
        public void ShowDataRow(System.Data.DataRow Dr, int Rw)
        {
            string keyField = KeyFieldName;
            // The row key comes from KeyFieldName, or from the "ID" column when no key field is
            // set.
            if (keyField.Length == 0) keyField = "ID";

            Rows[Rw].Key = Dr[keyField].ToString();

            //save the id
            if (InitializePremations) Rows[Rw].Tag = Dr["DbID"];

            foreach (TenTec.Windows.iGridLib.iGCol icg in this.Cols)
            {
                // Column 0 is never filled from the data row.
                if (icg.Index > 0)
                {
                    ColInfo cinfo = (ColInfo)icg.Tag;
                    string strFr;
                    double cNum;

                    switch (cinfo.ColType)
                    {
                       case ColType.NumberViewOnly:
                            this[icg.Index, Rw] = Functions.Calculate(Dr, cinfo.CalculateString);
                            break;
                        case ColType.BySearch:
                            string defaultKeyValue = "";
                            if (cinfo.DefaultKey != null) defaultKeyValue = cinfo.DefaultKey.Value;
                            else if (cinfo.DefaultKeyXtr != null) defaultKeyValue = cinfo.DefaultKeyXtr.Value;

                            // Joins, with spaces, the values of the columns named by the column
                            // key plus each return-field suffix; the cell Tag keeps the raw key
                            // value.
                            strFr = ""; foreach (string a in cinfo.ReturnFields.Split(new char[] { ',' })) {
                                if (a.Length > 0) { if (strFr.Length > 0) strFr = strFr + " "; strFr = strFr + Dr[icg.Key + a].ToString(); }  } 

                            Cells[Rw, icg.Index].Value = strFr;
                            Cells[Rw, icg.Index].Tag = Dr[icg.Key];
                            break;
                        case ColType.Number:
                            cNum = Functions.CNumber(Dr[icg.Key]);
                            // A zero value leaves the cell unchanged, so zero amounts show as
                            // blank.
                            if (cNum != 0) this[icg.Index, Rw] = cNum;
                            break;
                        case ColType.None: break;
                        case ColType.Date:
                            // The cell shows the date as short-format text, and the Tag keeps the
                            // DateTime for later use.
                            if (!Functions.NoText(Dr[icg.Key]))
                            { DateTime dt  = Convert.ToDateTime(Dr[icg.Key]);
                            Cells[Rw, icg.Key].Value = dt.ToString(DatabaseProperties.ShortDateFormat);
                            Cells[Rw, icg.Key].Tag = dt; }
                            break;
                        case ColType.CheckBoxes:
                            Cells[Rw, icg.Key].Value = Convert.ToBoolean(Dr[icg.Key]);
                            break;
                        case ColType.SearchOnly:
                            this[icg.Index, Rw] = Dr[cinfo.ViewStatement].ToString();
                            break;
                        case ColType.BalanceCol:
                            if (icg.Visible)
                            {
                                // balanceValue keeps the last visible balance written. The row
                                // turns red when the balance is below the value in the column
                                // named by Parameters, and the ReCalcFields column then gets a
                                // translated term.
                                balanceValue = Functions.CNumber(Dr[icg.Key]);
                                this[icg.Index, Rw] = balanceValue;

                                if (Functions.CString(cinfo.Parameters).Length > 0)
                                {
                                    if (balanceValue < Functions.CNumber(Dr[cinfo.Parameters]))
                                    {
                                        Rows[Rw].ForeColor = Color.Red;
                                        if (Functions.CString(cinfo.ReCalcFields).Length > 0) this[cinfo.ReCalcFields, Rw] = Translator.Term("366060");
                                    }
                                }
                            }

                            break;
                        case ColType.TowValues:
                            // The cell shows the value and keeps the related ID from IDField in
                            // its Tag.
                            Cells[Rw, icg.Index].Value = Dr[icg.Key];
                            Cells[Rw, icg.Index].Tag = Dr[cinfo.IDField];
                            break;
                        default: 
                            // Any other column type shows the field as plain text.
                            this[icg.Index, Rw] = Dr[icg.Key].ToString();
                            break;
                    }
                }
            }
        }

        public void Clear()
        {
            // DeletedRows is emptied as well, so deletions tracked before a reload are dropped.
            Rows.Clear();
            DeletedRows.Clear();
            SetRowsCount(initialRowCount);
        }

        /// <summary>
        /// Reads and writes a cell by column key rather than by index.
        /// </summary>
        public object this[string CLName, int RwIndex] { set { this[Cols[CLName].Index, RwIndex] = value; }
            get { return this[Cols[CLName].Index, RwIndex]; }}
    }
}
