/*
 * Builds one SQL INSERT statement that saves a single row of an XtrEnterDataGrid into the table
 * named by its SaveinTable property. It works through parallel comma-separated field and value
 * strings: first the main guide value and record key, then the grid's extra values, the caller's
 * extra pairs and the grid's keys, then each typed column of the row. Some columns can fail a
 * uniqueness query or a required check, and some empty cells are first filled from a linked
 * control and written back to the grid. The static LastRowIndex counter is reset here and counts
 * the grid columns taken, and the statement is returned only when at least one was taken.
 */
using TenTec.Windows.iGridLib;
using Dalratra.Forms.DataEntry;
using Dalratra.Classes;
using System.Drawing;
using System.Collections.Generic;
using static Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools;
using System;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
	public static partial class XtrGridTools
	{
        /// <summary>
        /// Returns the INSERT text, or an empty string to abort the row. The empty string comes
        /// back when a column flagged for uniqueness already has a duplicate, when a required
        /// column is empty, or when no grid column produced a value. Rw is the row index; for
        /// example, ByGuide "O'Neil" on a text main field becomes the value 'O''Neil'.
        /// </summary>
        public static string GetSaveStatement(XtrEnterDataGrid Cr,int Rw,string ByGuide,string RKey,bool WithExtrasValues,List<TowStringsValue>ExtrValues , bool ExtraCheck)
        {
            // Reset first because the final decision rests only on columns counted in this call;
            // extras, keys and guide values alone never raise it.
            LastRowIndex = 0;
            string flds = "";
            string vls = "";
            string sts = ""; 
            // An empty ByGuide leaves both lists empty, so the main field is simply not written.
            if (ByGuide.Length > 0)
            {
                // Numeric main fields take ByGuide unquoted, so the caller must pass valid number
                // text; otherwise it is quoted with embedded quotes doubled.
                if (Cr.MainISNumber)
                {
                    flds = Cr.MainField;
                    vls = ByGuide;
                }
                else
                {
                    flds = Cr.MainField;
                    vls = "'" + ByGuide.Replace("'", "''") + "'";
                }
            }
            // Each append below adds a comma to both lists only when that list already has
            // content, which keeps field and value positions aligned.
            if (Cr.SaveRecordID && RKey.Length > 0)
            {
                if (vls.Length > 0) vls += ",";
                if (flds.Length > 0) flds += ",";
                flds += Cr.RecordGuideField;
                vls += "'" + RKey.Replace("'", "''") + "'";
            }
            // Extra values go in by their ValueType: dates as the number from GetDateValue,
            // numbers through CNumber and everything else as a quoted string.
            if (WithExtrasValues)
            {
                foreach (ObjectValue obv in Cr.ExtraValuesToSave)
                {
                    // Entries with no text are skipped entirely, so neither their field nor their
                    // value is added.
                    if (Dalratra.Classes.Functions.NoText(obv.Value)) continue;
                    else
                    {
                        if (vls.Length > 0) vls += ",";
                        if (flds.Length > 0) flds += ",";
                        flds += obv.Name;
                        switch (obv.ValueType)
                        {
                            case ValueType.Date:
                                vls += Dalratra.Classes.Functions.GetDateValue((DateTime) obv.Value).ToString();
                                break;
                            case ValueType.Number:
                                vls += Dalratra.Classes.Functions.CNumber(obv.Value).ToString();
                                break;
                            default:
                                vls += "'" + Dalratra.Classes.Functions.CString(obv.Value).Replace("'", "''") + "'";
                                break;
                        }
                    }
                }
            }
            // Value2 of each caller pair is appended as is, with no quoting, so the caller must
            // supply a ready SQL literal.
            if (!Dalratra.Classes.Functions.NoText(ExtrValues))
            {
                foreach (TowStringsValue ExtrValue in ExtrValues)
                {
                    TowStringsValue ob = ExtrValue;
                    if (vls.Length > 0) vls += ",";
                    if (flds.Length > 0) flds += ",";
                    flds += ob.Value1;
                    vls += ob.Value2;
                }
            }
            // Key pairs with an empty Value2 are dropped, and the rest are quoted with doubled
            // apostrophes.
            if (!Dalratra.Classes.Functions.NoText(Cr.KeysToSave))
            {
                foreach (TowStringsValue ExtrValue in Cr.KeysToSave)
                {
                    TowStringsValue ob = ExtrValue;
                    if (!Dalratra.Classes.Functions.NoText(ob.Value2))
                    {
                        if (vls.Length > 0) vls += ",";
                        if (flds.Length > 0) flds += ",";
                        flds += ob.Value1;
                        vls += "'" + ob.Value2.Replace("'", "''") + "'";
                    }
                }
            }
            // Holds the converted date of a Date column and is reset for each such column.
            double dt = 0;
            for (int i = 0; i < Cr.Cols.Count; i++)
            {
                // Only columns that carry XtrColInformations in their Tag and have a non-empty Key
                // take part, so a column without a key is never saved.
                if (Cr.Cols[i].Tag is XtrColInformations
                    && !Dalratra.Classes.Functions.NoText(Cr.Cols[i].Key))
                {
                    XtrColInformations ci = (XtrColInformations)Cr.Cols[i].Tag;
                    // Within each case a break leaves only this switch, and the loop goes on to
                    // the next column. A return "" abandons the whole statement, but any cells
                    // already written back to the grid stay changed.
                    switch (ci.ColType)
                    {
                        case XtrColType.SearshData:
                            // The duplicate check for search columns runs only when the grid asks
                            // for unique fields and the column sets BoolParametr1, and it needs
                            // both a record key and a cell value.
                            if (Cr.CheckForUniqueField && ci.BoolParametr1)
                            {
                                if (!Dalratra.Classes.Functions.NoText(RKey) && !Dalratra.Classes.Functions.NoText(Cr[i, Rw]))
                                {
                                    // The query counts other records that hold the same value in
                                    // this column and excludes the current record by its guide
                                    // field.
                                    sts = "SELECT COUNT(*) FROM " + Cr.SaveinTable + " WHERE " + Cr.Cols[i].Key + " = '" + Cr[i, Rw].ToString().Replace("'", "''") + "'" +
                                        " AND " + Cr.RecordGuideField + " <> '" + RKey.Replace("'", "''") + "'";
                                    // Every extra value narrows the count as a quoted string
                                    // equality, whatever its ValueType, and empty extras are
                                    // included too.
                                    foreach (ObjectValue obv in Cr.ExtraValuesToSave)
                                    {
                                        ObjectValue ob = (ObjectValue)obv;
                                        sts += " AND " + ob.Name + " = '" + Dalratra.Classes.Functions.CString(ob.Value).Replace("'", "''") + "'";
                                    }
                                    // When a duplicate is found, the row is marked: its Tag gets a
                                    // message with the column text, the first cell gets image 1,
                                    // and Level is set to 2.
                                    if (Dalratra.Classes.Functions.GetNumber(sts, DataAccessingType.Direct) > 0)
                                    {
                                        Cr.Rows[Rw].Tag = Translator.Term("") + "" + Cr.Cols[i].Text;
                                        Cr.Cells[Rw, 0].ImageIndex = 1;
                                        Cr.Rows[Rw].Level = 2;
                                        return "";
                                    }
                                }
                            }
                            // Search values are saved only when BoolParametr2 is set; otherwise
                            // the column is checked for uniqueness but never written.
                            if (ci.BoolParametr2)
                            {
                                if (Dalratra.Classes.Functions.NoText(Cr[i, Rw]))
                                {
                                    // An empty cell can be filled from the linked XtrSearchData
                                    // control. Its value is written into the grid, the row is
                                    // recalculated, and the value is saved.
                                    if (ci.EmptyValueControl != null)
                                    {
                                        XtrSearchData eMy = (XtrSearchData)ci.EmptyValueControl;
                                        if (eMy.Value.Length > 0)
                                        {
                                            WriteValue(Cr, Rw, i, eMy.Value);
                                            RecalcRow(Rw, ci, Cr);
                                            if (vls.Length > 0) vls += ",";
                                            if (flds.Length > 0) flds += ",";
                                            flds += Cr.Cols[i].Key;
                                            vls += "'" + eMy.Value.Replace("'", "''") + "'";
                                            LastRowIndex++;
                                            // Leaves the switch here so the required check below
                                            // is skipped once a fallback value was used.
                                            break;
                                        }
                                    }
                                    // A still-empty required column aborts the whole statement; an
                                    // optional one is just left out.
                                    if (ci.IsNeeded) return "";
                                }
                                else
                                {
                                    if (vls.Length > 0) vls += ",";
                                    if (flds.Length > 0) flds += ",";
                                    flds += Cr.Cols[i].Key;
                                    vls += "'" + Cr[i, Rw].ToString().Replace("'", "''") + "'";
                                    LastRowIndex++;
                                }
                            }
                        break;
                        // A DateTime cell goes through GetDateValue. A numeric cell is shifted
                        // down by 2, so a stored 40000 is saved as 39998.
                        case XtrColType.Date:
                            dt = 0;
                            if (Cr[i,Rw] is DateTime) 
                                dt = Dalratra.Classes.Functions.GetDateValue((DateTime) Cr[i,Rw]);
                            else if (Dalratra.Classes.Functions.IsNumber(Cr[i,Rw]))
                                dt = Dalratra.Classes.Functions.CNumber(Cr[i,Rw]) - 2;
                            // A result under 2 counts as no date, and that includes a cell that is
                            // neither a DateTime nor a number and keeps dt at 0.
                            if (dt < 2)
                            {
                                if (ci.IsNeeded) return "";
                            }
                            else
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                vls += dt.ToString();
                                LastRowIndex++;
                            }
                        break;
                        case XtrColType.TimeAndDate:
                        case XtrColType.TimeOnly:
                            // Time columns accept text: a value that is not a DateTime is parsed
                            // with CTime and written back into the cell before GetDateSaveValue
                            // formats it.
                            if (Dalratra.Classes.Functions.NoText(Cr[i,Rw]))
                            {
                                if (ci.IsNeeded) return "";
                            }
                            else
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                if (!(Cr[i,Rw] is DateTime)) Cr[i,Rw] = Dalratra.Classes.Functions.CTime(Dalratra.Classes.Functions.CString(Cr[i,Rw]));
                                vls += Dalratra.Classes.Functions.GetDateSaveValue((DateTime)Cr[i,Rw]);
                                LastRowIndex++;
                            }
                        break;
                        // NumberView columns never add a field. An empty cell is only filled from
                        // a linked XtrDataNumber whose value is positive, and the row is
                        // recalculated.
                        case XtrColType.NumberView:
                            if (Dalratra.Classes.Functions.NoText(Cr[i,Rw]))
                            {
                                if (ci.EmptyValueControl != null)
                                {
                                    XtrDataNumber eMy = (XtrDataNumber)ci.EmptyValueControl;
                                    if (eMy.Value > 0)
                                    {
                                        WriteValue(Cr, Rw, i, eMy.Value);
                                        RecalcRow(Rw, ci, Cr);
                                    }
                                }
                            }
                        break;
                        case XtrColType.Number:
                        case XtrColType.ItemUnit:
                            // An empty number cell first tries a positive value from the linked
                            // XtrDataNumber, which is written to the grid and saved unquoted.
                            if (Dalratra.Classes.Functions.NoNumber(Cr[i,Rw]))
                            {
                                if (ci.EmptyValueControl != null)
                                {
                                    XtrDataNumber eMy = (XtrDataNumber)ci.EmptyValueControl;
                                    if (eMy.Value > 0)
                                    {
                                        WriteValue(Cr, Rw, i, eMy.Value);
                                        RecalcRow(Rw, ci, Cr);
                                        if (vls.Length > 0) vls += ",";
                                        if (flds.Length > 0) flds += ",";
                                        flds += Cr.Cols[i].Key;
                                        vls += eMy.Value.ToString();
                                        LastRowIndex++;
                                        break;
                                    }
                                }
                                // If StringParametr3 names another column, the required check
                                // passes when that column holds a number. In that case this column
                                // is omitted rather than aborting the statement.
                                if (ci.IsNeeded)
                                {
                                    if (!Dalratra.Classes.Functions.NoText(ci.StringParametr3))
                                    {
                                        if (Dalratra.Classes.Functions.NoNumber(Cr[ci.StringParametr3,Rw])) return "";
                                    }
                                    else return "";
                                }
                            }
                            else
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                vls += Cr[i,Rw].ToString();
                                LastRowIndex++;
                            }
                        break;
                        case XtrColType.Text:
                        case XtrColType.Script:
                        case XtrColType.XmlByPOPUP:
                            // Text-like columns run the same duplicate count as search columns,
                            // but here only BoolParametr1 decides, and the grid's
                            // CheckForUniqueField setting is not consulted.
                            if (ci.BoolParametr1)
                            {
                                if (!Dalratra.Classes.Functions.NoText(RKey) && !Dalratra.Classes.Functions.NoText(Cr.Cells[Rw, i].Value))
                                {
                                    sts = "SELECT COUNT(*) FROM " + Cr.SaveinTable + " WHERE " + Cr.Cols[i].Key + " = '" + Cr.Cells[Rw, i].Value.ToString().Replace("'","''") + "'" +
                                        " AND " + Cr.RecordGuideField + " <> '" + RKey.Replace("'", "''") + "'";
                                    foreach (ObjectValue obv in Cr.ExtraValuesToSave)
                                    {
                                        ObjectValue ob = (ObjectValue)obv;
                                        sts += " AND " + ob.Name + " = '" + Dalratra.Classes.Functions.CString(ob.Value).Replace("'", "''") + "'";
                                    }
                                    if (Dalratra.Classes.Functions.GetNumber(sts, DataAccessingType.Direct) > 0)
                                    {
                                        Cr.Rows[Rw].Tag = Translator.Term("") + "" + Cr.Cols[i].Text;
                                        Cr.Cells[Rw, 0].ImageIndex = 1;
                                        Cr.Rows[Rw].Level = 2;
                                        return "";
                                    }
                                }
                            }
                            // These columns read Cells[Rw, i].Value (row first), while the Cr[i,
                            // Rw] indexer used elsewhere takes the column first.
                            if (Dalratra.Classes.Functions.NoText(Cr.Cells[Rw, i].Value))
                            {
                                if (ci.IsNeeded) return "";
                            }
                            else
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                vls += "'" + Cr.Cells[Rw, i].Value.ToString().Replace("'", "''") + "'";
                                LastRowIndex++;
                            }
                            break;
           
                        case XtrColType.MultiChoices:
                            // The dropdown item is looked up first through the grid indexer and
                            // then through the cell Value.
                            TenTec.Windows.iGridLib.iGDropDownListItem mO = null;
                            if (Cr[i, Rw] is TenTec.Windows.iGridLib.iGDropDownListItem) mO = (TenTec.Windows.iGridLib.iGDropDownListItem)Cr[i, Rw];
                            else if (Cr.Cells[Rw, i].Value is TenTec.Windows.iGridLib.iGDropDownListItem) mO = (TenTec.Windows.iGridLib.iGDropDownListItem)Cr.Cells[Rw, i].Value;
                            if (mO != null && Dalratra.Classes.Functions.NoText(Cr.Cells[Rw, i].Value) == false)
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                // The item's ImageIndex is what gets stored, not its text, so the
                                // value is a number.
                                vls += mO.ImageIndex.ToString();
                                LastRowIndex++;
                            }
                            break;
                        case XtrColType.CheckBox:
                            if (Dalratra.Classes.Functions.NoText(Cr[i, Rw]))
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                vls += Dalratra.Classes.Functions.CInt(Cr.Cells[Rw, i].Value);
                                LastRowIndex++;
                            }
                            break;

                        case XtrColType.Como:
                            // A combo column is saved when either the indexer or the cell Value
                            // has text. When the indexer is empty, ReadComboCell supplies the
                            // value.
                            if (!Dalratra.Classes.Functions.NoText(Cr[i, Rw]) || !Dalratra.Classes.Functions.NoText(Cr.Cells[Rw, i].Value))
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                if (Dalratra.Classes.Functions.NoText(Cr[i,Rw])) vls += "'" + Dalratra.Classes.Functions.CString(ReadComboCell((iGrid)Cr, Rw, i)).Replace("'", "''") + "'";
                                else vls += "'" + Dalratra.Classes.Functions.CString(Cr[i, Rw]).Replace("'", "''") + "'";
                                LastRowIndex++;
                            }
                            break;
                        // Formula columns are never written to the statement.
                        case XtrColType.Formula:
                            break;
                        // One cell feeds two fields: the column Key gets the cell Value and
                        // StringParametr1 gets the indexer value, both quoted. It does not raise
                        // LastRowIndex, so it cannot make an INSERT happen by itself.
                        case XtrColType.TowValues:
                            if (!Dalratra.Classes.Functions.NoText(Cr.Cells[Rw, i].Value))
                            {
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds +=Dalratra.Classes.Functions.CString(Cr.Cols[i].Key) + "," + ci.StringParametr1;
                                vls += "'" + Dalratra.Classes.Functions.CString(Cr.Cells[Rw, i].Value).Replace("'", "''") + "','" + Dalratra.Classes.Functions.CString(Cr[i, Rw]).Replace("'", "''") + "'";
                            }
                            break;
                        // Images are saved as the string returned by ConvertImageToString and are
                        // not counted in LastRowIndex.
                        case XtrColType.Image:
                            if (!Dalratra.Classes.Functions.NoText(Cr[i, Rw]))
                            {
                                if (vls.Length > 0) vls += ",";
                                vls += Dalratra.Classes.Functions.ConvertImageToString((Image)Cr[i, Rw], true);
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                            }
                            break;
                        // Only a byte array is saved, as the string from ConvertBytesToString, and
                        // like images it is not counted.
                        case XtrColType.Attachment:
                            if (Cr[i, Rw] is byte[])
                            {
                                if (vls.Length > 0) vls += ",";
                                vls += Dalratra.Classes.Functions.ConvertBytesToString((byte[])Cr[i, Rw]);
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                            }
                            break;
                        case XtrColType.Color:
                            if (Cr[i, Rw] is Color)
                            {
                                Color clr = (Color)Cr[i, Rw];
                                // Color.Empty and colors whose Name has fewer than two characters
                                // are skipped. Any other color is stored as its ToArgb integer.
                                if (clr == Color.Empty || clr.Name.Length < 2) break;
                                if (vls.Length > 0) vls += ",";
                                vls += clr.ToArgb().ToString();
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                break;
                            }
                            break;
                        // A yDataTable cell is serialized to JSON with the given date format and
                        // saved as one quoted string, without raising the counter.
                        case XtrColType.DataForm:
                            if (Cr[i, Rw] is Classes.yDataTable)
                            {
                                string st = JSonClass.DataToJSon((Classes.yDataTable)Cr[i, Rw], "M ddd- dd/MM/yyyy-hh:mm:ss - yyyy");
                                if (vls.Length > 0) vls += ",";
                                if (flds.Length > 0) flds += ",";
                                flds += Cr.Cols[i].Key;
                                vls += "'" + Dalratra.Classes.Functions.CString(st).Replace("'", "''") + "'";
                            }
                            break;
                    }
                }
            }
            // At least one counted grid column must have been added, otherwise the empty string
            // tells the caller the row has nothing to save.
            if (LastRowIndex > 0)
            {
                return "INSERT INTO " + Cr.SaveinTable + " (" + flds + ") VALUES (" + vls + ")";
            }
            return "";
        }
	}
}
