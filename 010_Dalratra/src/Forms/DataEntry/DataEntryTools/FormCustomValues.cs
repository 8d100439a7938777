/*
 * Records the current contents of a data-entry form as a history snapshot, and later writes such a
 * snapshot back into a form's controls. SaveValues asks for a reason and inserts one header row
 * keyed by a new GUID. It then walks the control tree recursively, inserting one row per filled
 * text, number, search or combo control, and for each grid a marker row plus one detail row per
 * filled cell. SetCustomValues reads the stored rows for a key, matches each row to a control by
 * its code, and hands grid entries to CreateGridValue to rebuild their rows. SetLoadHistory and
 * LoadOnlyHistory share a static flag that is consumed once.
 */
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsDalratra;
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.DataEntryTools
{
    public static class FormCustomValues
    {
        /// <summary>
        /// Public and static, so the last ID passed to SetLoadHistory is shared by every caller.
        /// </summary>
        public static string TempHistoryID = "";
        static bool CustomValueLoadHistory = false;

        /// <summary>
        /// An empty ID clears the flag and any non-empty ID sets it, so a null argument throws at
        /// Length.
        /// </summary>
        public static void SetLoadHistory(string HestoryID)
        {
            CustomValueLoadHistory = HestoryID.Length > 0;
            TempHistoryID = HestoryID;
        }

        /// <summary>
        /// One-shot check: the flag is reset before returning true, so after SetLoadHistory("A")
        /// the first call returns true and later calls return false.
        /// </summary>
        public static bool LoadOnlyHistory()
        {
            if (CustomValueLoadHistory)
            {
                CustomValueLoadHistory = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, turning it's
        /// into it''s; Convert.ToString turns null into an empty string.
        /// </summary>
        static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public static void SaveValues(XtrForm Frm)
        {            
            StringAndBool sb = Functions.InpuBox(LangWordingPro.Names("EnterReasonForChange"));
            // A cancelled prompt or a blank reason writes nothing at all, not even the header row.
            if (!sb.BoolValue || Functions.NoText(sb)) return;
            // This GUID string links the header row to every value row written by the recursive
            // pass below.
            string CID = Guid.NewGuid().ToString();
            Functions.InsertValues(112, LangWordingPro.Names(XTRTableNames.FormHistoryCode), "'" + CID + "','" + Frm.Name + "','" + SqlText(sb.StringValue) + "'", true);

            foreach (Control c in Frm.Controls)
                SaveValues(c,CID);
        }

        /// <summary>
        /// Branch order matters: a recognised data control is stored and never descended into, and
        /// any other control is treated as a container whose children are visited with the same
        /// CID. Empty values are skipped, so restoring leaves those controls untouched.
        /// </summary>
        public static void SaveValues(Control Cr, string CID)
        {
            if (Cr is XtrDataText)
            {
                if (!Functions.NoText(Cr.Text))
                    Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataCode), "'" + CID + "','" + Cr.Name + "','" + SqlText(Cr.Text) + "'", true);
            }
            else if (Cr is XtrDataNumber)
            {
                if (!Functions.NoNumber(((XtrDataNumber)Cr).Value))
                    Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataCode), "'" + CID + "','" + Cr.Name + "'," + ((XtrDataNumber)Cr).Value.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            }
            else if (Cr is XtrSearchData)
            {
                if (!Functions.NoText(((XtrSearchData)Cr).Value))
                    Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataCode), "'" + CID + "','" + Cr.Name + "','" + SqlText(((XtrSearchData)Cr).Value) + "'", true);
            }
            else if (Cr is XtrDataCombo)
            {
                if (!Functions.NoText(((XtrDataCombo)Cr).Value))
                    Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataCode), "'" + CID + "','" + Cr.Name + "','" + SqlText(((XtrDataCombo)Cr).Value) + "'", true);
            }
            else if (Cr is XtrEnterDataGrid)
            {
                // The grid gets a row with an empty value first, and its cells go to the details
                // table under the number fetched here.
                Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataCode) , "'" + CID + "','" + Cr.Name + "',''", true);
                SaveGridsValues((XtrEnterDataGrid)Cr, CID, (int)Dalratra.Classes.Functions.GetNumber(LangWordingPro.Names(XTRTableNames.DalratraEnterDataGridDetailsHistory), DataAccessingType.History));
            }
            else
                foreach (Control c in Cr.Controls)
                    SaveValues(c,CID);
            
        }

        /// <summary>
        /// Visits only rows that XtrGridTools reports as non-empty, and only cells with text whose
        /// column Tag holds XtrColInformations; other columns are skipped. Each stored row carries
        /// the CID, the HistID, the grid name, the column key and the row index.
        /// </summary>
        static void SaveGridsValues(XtrEnterDataGrid c, string CID, int HistID)
        {
            for (int i = 0; i < c.Rows.Count; i++)
            {
                if (XtrGridTools.IsNotEmptyRow(i, c))
                {
                    foreach (TenTec.Windows.iGridLib.iGCol C in c.Cols)
                    {
                        if (!Functions.NoText(c[C.Index, i]))
                        {
                            if (C.Tag is XtrColInformations)
                            {
                                XtrColInformations xcol = (XtrColInformations)C.Tag;
                                switch (xcol.ColType)
                                {
                                    case XtrColType.Date:
                                        // A date column is stored only when the cell really holds
                                        // a DateTime, so text in a date column is dropped.
                                        if (c[C.Key, i] is DateTime)
                                            Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataDetailsCode), "'" + CID + "'," + HistID.ToString() + ",'" + c.Name + "','" + C.Key + "'," + i.ToString() + "," + Functions.GetDateValue((DateTime)(c[C.Key, i])), true);
                                        break;
                                    case XtrColType.Number:
                                    case XtrColType.NumberView:
                                        // Numeric cells without a number are skipped, and the rest
                                        // use invariant culture like the single-number controls.
                                        if (!Functions.NoNumber(c[C.Index, i]))
                                            Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataDetailsCode), "'" + CID + "'," + HistID.ToString() + ",'" + c.Name + "','" + C.Key + "'," + i.ToString() + "," + c.GetNumber(i, C.Key).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                                        break;
                                    default:
                                        // Every other column type is stored as escaped, quoted
                                        // text.
                                        Functions.InsertValues(113, LangWordingPro.Names(XTRTableNames.FormsHistoryDataDetailsCode), "'" + CID + "'," + HistID.ToString() + ",'" + c.Name + "','" + C.Key + "'," + i.ToString() + ",'" + SqlText(c.GetString(i, C.Key)) + "'", true);
                                        break;
                                }
                            }
                        }
                    }
                } //end of Empty Row
            }
        }

        //For History Viewer 
        static public void SetCustomValues(Control MCr, string Tp)
        {
            TBReader r = Functions.GetTBReader(LangWordingPro.Names(XTRTableNames.FormsHistoryDataCode) + SqlText(Tp) + "'", DataAccessingType.History);
            while (r.Read())
            {
                // Rows whose code matches no control under MCr are ignored.
                Control rControl = Functions.FindControl(r.GetString(Const.DBTitles.Code), MCr);
                if (rControl != null)
                {
                    if (rControl is XtrDataText)
                        rControl.Text = r.GetString(Const.DBTitles.ValueText);
                    else if (rControl is XtrSearchData)
                        ((XtrSearchData)rControl).Value = r.GetString(Const.DBTitles.ValueText);
                    else if (rControl is XtrDataCombo)
                        ((XtrDataCombo)rControl).SetValue(r[Const.DBTitles.ValueText]);
                    else if (rControl is XtrDataNumber)
                        ((XtrDataNumber)rControl).Value = r.GetDouble(Const.DBTitles.Value);
                    else if (rControl is XtrEnterDataGrid)
                        CreateGridValue((XtrEnterDataGrid)rControl, r.GetInt(Const.DBTitles.Key));
                }
            }
        }

        /// <summary>
        /// Restored rows are placed after existing data. oldR is set once, at the first stored row
        /// whose column exists, to the first grid row with no value in that column. Every stored
        /// row index is then shifted by oldR, so stored index 2 with oldR 5 lands in row 7.
        /// </summary>
        static void CreateGridValue(XtrEnterDataGrid c, int HistID)
        {
            TBReader r = Functions.GetTBReader(LangWordingPro.Names(XTRTableNames.FormsHistoryDataDetailsCode) + HistID.ToString(), DataAccessingType.History);

            int oldR = -1;
            while (r.Read())
            {
                if (c.Cols.KeyExists(r.GetString(Const.DBTitles.ValueText)))
                {
                    if (oldR < 0)
                    {
                        for (int j = 0; j < c.Rows.Count; j++)
                        {
                            if (c.NoValue(j, r.GetString(Const.DBTitles.ValueText)))
                            {
                                oldR = j;
                                break;
                            }
                        }
                    }
                    // If the grid has no empty row for that column, restoring stops completely.
                    if (oldR < 0) break;

                    // Whenever the target row is at or past the last row, the grid is resized so
                    // the target becomes the last row. For example, target 7 with 7 rows gives 8
                    // rows.
                    if (r.GetInt(Const.DBTitles.Value) + oldR >= c.Rows.Count - 1)
                    {
                        c.Rows.Count = r.GetInt(Const.DBTitles.Value) + oldR + 1;
                        c.RefreshGrid();
                    }
                    // Takes the numeric value column unless NoNumber reports it empty, and
                    // otherwise falls back to the text column.
                    c[r.GetString(Const.DBTitles.ValueText), r.GetInt(Const.DBTitles.Value) + oldR] = Functions.NoNumber(r[LangWordingPro.Names(XTRTableNames.FormsHistoryDataDetailsValue)]) ?
                        r[LangWordingPro.Names(XTRTableNames.FormsHistoryDataDetailsValueText)] : r[LangWordingPro.Names(XTRTableNames.FormsHistoryDataDetailsValue)];
                        
                }
            }
        }

        static public void PrepareForHistoryViewer(FormDataEntryDalratra xFrm)
        {
            // All the work happens in the HistoryDataView constructor, and the instance is not
            // kept.
            HistoryDataView histData = new HistoryDataView(xFrm);
        }

        public static string GetSource(string Src)
        {
            // A source that starts with the grid-history name after trimming and upper-casing gets
            // the grid code name and "::" as a prefix. Any other source is returned as given.
            if (Src.Trim().ToUpper().StartsWith(XTRTableNames.DalratraEnterDataGridDetailsHistory))
                Src = LangWordingPro.Names(XTRTableNames.DalratraEnterDataGridCode) + "::" + Src;
            return Src;
        }

        public static string GetMainField(string MnField)
        {
            // Values of one or two characters, such as "ID", are returned unchanged, and longer
            // ones are passed through LangWordingPro.Names.
            if (MnField.Length > 2) MnField = LangWordingPro.Names(MnField);
            return MnField;
        }
    }
}
