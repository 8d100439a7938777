/*
 * Builds an SQL UPDATE statement for one row of an XtrEnterDataGrid, or returns an empty string
 * when that row must not be saved. The SET list is built first from the grid's extra values, when
 * asked for, and then from each column whose DefaultValue names a field; each column's value is
 * formatted according to the XtrColType in its XtrColInformations. Along the way it can run
 * duplicate-count queries through Functions.GetNumber and flag the row with an error. It can also
 * fill empty cells from fallback controls through WriteValue and RecalcRow, so the grid may change
 * while the statement is built. EscapeQuotes doubles single quotes in every value placed inside a
 * quoted literal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using System.Drawing;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using TALNEVAN.EmployeeController;


namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// Rw is the grid row index. The result is either a full "Update ... SET ... Where ..."
        /// string or an empty string, which means a duplicate was found or a required cell was
        /// empty.
        /// </summary>
        public static String GetUpdateStatment(XtrEnterDataGrid Cr, int Rw, Boolean WithExtrasValues)
        {
            // Ret collects comma-separated field=value pairs. Before each append it checks
            // Ret.Length, so the first pair gets no leading comma.
            String Ret = "";

            #region Check extras values to Save
            // Extra values come first in the SET list. For example, a text extra named Kind with
            // the value O'Hara becomes Kind='O''Hara'.
            if (WithExtrasValues)
            {
                for (int i = 0, loopTo = Cr.ExtraValuesToSave.Count - 1; i <= loopTo; i++)
                {
                    if (Ret.Length > 0)
                        Ret = Ret + ", ";
                    Ret += Cr.ExtraValuesToSave[i].Name + "=";

                    // Dates go through GetDateValue and numbers through CNumber, both unquoted.
                    // Every other type is quoted and escaped. The Date branch casts Value to
                    // DateTime, so a value of any other type throws.
                    switch (Cr.ExtraValuesToSave[i].ValueType)
                    {
                        case global::ValueType.Date:
                            {
                                Ret = Ret + Functions.GetDateValue((DateTime)(Cr.ExtraValuesToSave[i].Value));
                                break;
                            }
                        case global::ValueType.Number:
                            {
                                Ret = Ret + Functions.CNumber(Cr.ExtraValuesToSave[i].Value);
                                break;
                            }
                        default:
                            {
                                Ret += "'" + EscapeQuotes(Functions.CString(Cr.ExtraValuesToSave[i].Value)) + "'";
                                break;
                            }
                    }
                    
                }
            }

            #endregion

            #region Colects columns with SearshData and others different from text/scrip etc
            // SendWhere is reused as the text of each duplicate-count query.
            String SendWhere = "";
            // ListOfSerches holds the field names already seen. Only the first column with a given
            // DefaultValue is handled, so no field appears twice in the SET list. A name is
            // recorded before the XtrColInformations check, so a skipped column still blocks later
            // columns that share its field.
            List<String> ListOfSerches = new List<String>();

            for (int j = 0, loopTo1 = Cr.Cols.Count - 1; j <= loopTo1; j++)
            {
                // DefaultValue is used as the database field name. Columns with no DefaultValue
                // are never written.
                if (Functions.NoText(Cr.Cols[j].DefaultValue) == false)
                {
                    if (ListOfSerches.IndexOf(Functions.CString(Cr.Cols[j].DefaultValue)) >= 0)
                        continue;
                    ListOfSerches.Add(Functions.CString(Cr.Cols[j].DefaultValue));

                    if (!(Cr.Cols[j].AdditionalParameters is XtrColInformations)) continue;

                    XtrColInformations ColInfo = (XtrColInformations)Cr.Cols[j].AdditionalParameters;

                    switch (ColInfo.ColType)
                    {
                        case XtrColType.CheckBox:
                            {
                                if (Ret.Length > 0)
                                    Ret = Ret + ", ";
                                // A checkbox is written as Functions.CInt of the cell text, with
                                // no quotes.
                                Ret = Ret + Cr.Cols[j].DefaultValue + "=" + Functions.CInt(Cr.Cells[Rw, j].Text);
                                break;
                            }
                        case XtrColType.SearshData: // Wyszukiwarka
                            {
                                // The uniqueness check for search columns runs only when both the
                                // grid-wide CheckForUniqueField and this column's BoolParametr1
                                // are set.
                                if (Cr.CheckForUniqueField && ColInfo.BoolParametr1)
                                {
                                    if (Functions.NoText(Cr.Cells[Rw, j].Value) == false)
                                    {
                                        // The query counts rows in SaveinTable that have the same
                                        // value, leaving out the current row by matching Guid
                                        // against the row key. Each extra value then narrows the
                                        // match, so uniqueness is checked only within that scope.
                                        // For example, with the extra Company='A', a duplicate in
                                        // Company B does not count.
                                        SendWhere = "Select Count(*) From " + Cr.SaveinTable + " Where ";
                                        SendWhere = SendWhere + Cr.Cols[j].DefaultValue + "='" + EscapeQuotes(Cr.Cells[Rw, j].Value.ToString()) + "' And Guid<>'" + Cr.Rows[Rw].Key + "'";

                                        foreach (ObjectValue ObjVal in Cr.ExtraValuesToSave)
                                        {
                                            SendWhere = SendWhere + " And " + Cr.SaveinTable + "." + ObjVal.Name + "='" + EscapeQuotes(Functions.CString(ObjVal.Value)) + "'";
                                        }


                                        // If the count is above zero, the row Tag gets the
                                        // translated message plus the column caption, the first
                                        // cell shows image 1, the row Level is set to 2, and the
                                        // whole statement is dropped.
                                        if (Functions.GetNumber(SendWhere, Classes.DataAccessingType.ADO_NET) > 0)
                                        {
                                            Cr.Rows[Rw].Tag = Translator.Term("This row already exist in database") + ": " + Cr.Cols[j].Text;
                                            Cr.Cells[Rw, 0].ImageIndex = 1;
                                            Cr.Rows[Rw].Level = 2;

                                            return "";
                                        }

                                    }

                                }




                                // A search column is written to the SET list only when
                                // BoolParametr2 is set. Otherwise it adds nothing.
                                if (ColInfo.BoolParametr2)
                                {
                                    if (Functions.NoText(Cr.Cells[Rw, j].Value))
                                    {
                                        // The fallback control is cast to XtrSearchData. When its
                                        // Value is not empty, that value is written into the cell,
                                        // the row is recalculated, and the value is saved. The
                                        // break then leaves the switch, skipping the empty-value
                                        // handling below.
                                        if (ColInfo.EmptyValueControl != null)
                                        {
                                            XtrSearchData NCtrl = (XtrSearchData)ColInfo.EmptyValueControl;
                                            if (NCtrl.Value.Length > 0)
                                            {
                                                WriteValue(Cr, Rw, j, NCtrl.Value);
                                                RecalcRow(Rw, ColInfo, Cr);

                                                if (Ret.Length > 0)
                                                    Ret = Ret + ", ";
                                                Ret = Ret + Cr.Cols[j].DefaultValue + "='" + EscapeQuotes(NCtrl.Value) + "'";
                                                break;
                                            }
                                        }

                                        // With no usable fallback, a required column rejects the
                                        // row. An optional one is saved as an empty quoted string.
                                        if (ColInfo.IsNeeded) return "";

                                        if (Ret.Length > 0)
                                            Ret = Ret + ", ";
                                        Ret = Ret + Cr.Cols[j].DefaultValue + "=''";

                                    }
                                    else
                                    {
                                        if (Ret.Length > 0)
                                            Ret = Ret + ", ";
                                        Ret = Ret + Cr.Cols[j].DefaultValue + "='" + EscapeQuotes(Cr.Cells[Rw, j].Value.ToString()) + "'";

                                    }
                                }

                                break;
                            }
                        case XtrColType.Date:
                        case XtrColType.TimeAndDate:
                        case XtrColType.TimeOnly:
                            {
                                // An empty date, time or date-time cell rejects the row if the
                                // column is required, and is otherwise written as ''. A filled
                                // cell is cast to DateTime and formatted by GetDateSaveValue
                                // without quotes.
                                if (Functions.NoText(Cr.Cells[Rw, j].Value))
                                {
                                    if (Ret.Length > 0)
                                        Ret = Ret + ", ";
                                    if (ColInfo.IsNeeded) return "";
                                    Ret = Ret + Cr.Cols[j].DefaultValue + "=''";
                                }
                                else
                                {
                                    if (Ret.Length > 0)
                                        Ret = Ret + ", ";

                                    Ret = Ret + Cr.Cols[j].DefaultValue + "=" + Functions.GetDateSaveValue((DateTime)(Cr.Cells[Rw, j].Value));
                                }
                                break;
                            }
                        // NumberView columns never add a pair to the SET list. They only copy a
                        // positive fallback value into an empty cell and recalculate the row.
                        case XtrColType.NumberView:
                            {
                                if (Functions.NoText(Cr.Cells[Rw, j].Value))
                                {
                                    if (ColInfo.EmptyValueControl != null)
                                    {
                                        XtrDataNumber NCtrl = (XtrDataNumber)ColInfo.EmptyValueControl;
                                        if (NCtrl.Value > 0)
                                        {
                                            WriteValue(Cr, Rw, j, NCtrl.Value);
                                            RecalcRow(Rw, ColInfo, Cr);
                                        }
                                    }
                                }

                                break;

                            }
                        case XtrColType.Number:
                        case XtrColType.ItemUnit:
                            {
                                // A cell is treated as empty here when Functions.NoNumber reports
                                // no number. A positive fallback value is then written into the
                                // cell and saved unquoted, and the break skips the rest.
                                if (Functions.NoNumber(Cr.Cells[Rw, j].Value))
                                {

                                    if (ColInfo.EmptyValueControl != null)
                                    {
                                        XtrDataNumber NCtrl = (XtrDataNumber)ColInfo.EmptyValueControl;
                                        if (NCtrl.Value > 0)
                                        {
                                            WriteValue(Cr, Rw, j, NCtrl.Value);
                                            RecalcRow(Rw, ColInfo, Cr);

                                            if (Ret.Length > 0)
                                                Ret = Ret + ", ";
                                            Ret = Ret + Cr.Cols[j].DefaultValue + "=" + NCtrl.Value;
                                            break;
                                        }
                                    }
                                    // A required number rejects the row only when StringParametr3
                                    // names another column whose value is also not a number.
                                    // Otherwise the field is just left out of the SET list.
                                    if (ColInfo.IsNeeded)
                                    {
                                        if (Functions.NoText(ColInfo.StringParametr3) == false)
                                        {
                                            // Here the cell is looked up by column key, using the
                                            // text in StringParametr3, rather than by index.
                                            if (Functions.NoNumber(Cr.Cells[Rw, ColInfo.StringParametr3].Value)) return "";
                                        }
                                    }
                                    else
                                    {
                                        if (Ret.Length > 0)
                                            Ret = Ret + ", ";
                                        // An optional number with no value is saved as the quoted
                                        // text 0.
                                        Ret = Ret + Cr.Cols[j].DefaultValue + "='0'";
                                    }
                                }
                                else
                                {
                                    if (Ret.Length > 0)
                                        Ret = Ret + ", ";
                                    Ret = Ret + Cr.Cols[j].DefaultValue + "=" + Functions.CNumber(Cr.Cells[Rw, j].Value);
                                }
                                break;
                            }
                        case XtrColType.Script:
                        case XtrColType.Text:
                            {
                                // Text and Script columns run the same duplicate query as search
                                // columns, but it depends only on BoolParametr1 and compares the
                                // cell Text instead of its Value.
                                if (ColInfo.BoolParametr1)
                                {
                                    if (Functions.NoText(Cr.Cells[Rw, j].Text) == false)
                                    {
                                        SendWhere = "Select Count(*) From " + Cr.SaveinTable + " Where ";
                                        SendWhere = SendWhere + Cr.Cols[j].DefaultValue + "='" + EscapeQuotes(Cr.Cells[Rw, j].Text.ToString()) + "' And Guid<>'" + Cr.Rows[Rw].Key + "'";

                                        foreach (ObjectValue ObjVal in Cr.ExtraValuesToSave)
                                        {
                                            SendWhere = SendWhere + " And " + Cr.SaveinTable + "." + ObjVal.Name + "='" + EscapeQuotes(Functions.CString(ObjVal.Value)) + "'";
                                        }


                                        if (Functions.GetNumber(SendWhere, Classes.DataAccessingType.ADO_NET) > 0)
                                        {
                                            Cr.Rows[Rw].Tag = Translator.Term("This row already exist in database") + ": " + Cr.Cols[j].Text;
                                            Cr.Cells[Rw, 0].ImageIndex = 1;
                                            Cr.Rows[Rw].Level = 2;

                                            return "";
                                        }
                                       
                                    }

                                }

                                if (Functions.NoText(Cr.Cells[Rw, j].Text))
                                {
                                    if (ColInfo.IsNeeded) return "";

                                    if (Ret.Length > 0)
                                        Ret = Ret + ", ";
                                    // An empty optional text cell is written as the quoted
                                    // four-letter word null, not as SQL NULL.
                                    Ret = Ret + Cr.Cols[j].DefaultValue + "='null'";
                                }
                                else
                                {
                                    if (Ret.Length > 0)
                                        Ret = Ret + ", ";
                                    Ret = Ret + Cr.Cols[j].DefaultValue + "='" + EscapeQuotes(Cr.Cells[Rw, j].Text.ToString()) + "'";
                                }

                                break;
                            }

                        case XtrColType.Como:
                            {
                                // A combo column is written only when it has a value. An empty one
                                // leaves the stored field as it is.
                                if (Functions.NoText(Cr.Cells[Rw, j].Value) == false)
                                {
                                    if (Ret.Length > 0)
                                        Ret = Ret + ", ";
                                    Ret = Ret + Cr.Cols[j].DefaultValue + "='" + EscapeQuotes(Functions.CString(Cr.Cells[Rw, j].Value)) + "'";
                                }

                                break;
                            }
                        case XtrColType.Image:
                            {
                                if (Ret.Length > 0)
                                    Ret = Ret + ", ";
                                if (Functions.NoText(Cr.Cells[Rw, j].Value) == false)
                                {
                                    // The image is turned into SQL text by ConvertImageToString,
                                    // called with true, and inserted without added quotes.
                                    Ret = Ret + Cr.Cols[j].DefaultValue + "=" + Functions.ConvertImageToString((Image)(Cr.Cells[Rw, j].Value), true);
                                }
                                else
                                    Ret = Ret + Cr.Cols[j].DefaultValue + "='null'";
                                break;
                            }
                    }
                }
            }
            #endregion

            // When the key field is ID, the row key is written as an unquoted number; any other
            // key field is quoted. For example, with table Orders, key field Guid and key abc, the
            // ending is "Where Guid='abc'". The statement is built even when Ret is empty.
            if (Cr.RecordGuideField == "ID")
                return "Update " + Cr.SaveinTable + " SET " + Ret + " Where " + Cr.RecordGuideField + "=" + Cr.Rows[Rw].Key;
            else
                return "Update " + Cr.SaveinTable + " SET " + Ret + " Where " + Cr.RecordGuideField + "='" + Cr.Rows[Rw].Key + "'";
        }

        /// <summary>
        /// Returns an empty string for null. Otherwise it doubles each single quote, so O'Hara
        /// becomes O''Hara and stays inside its literal.
        /// </summary>
        private static String EscapeQuotes(String Value)
        {
            if (Value == null) return "";
            return Value.Replace("'", "''");
        }

    }
}
