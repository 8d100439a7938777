/*
 * Writes the rows of a DataTable through the Functions helpers, choosing for each row between an
 * insert built from parallel field and value lists and an update built from an assignment list
 * keyed on one column. The text for both is assembled from StringTable fragments, and each value
 * is formatted according to its column's DataType. After each row, related rows in up to two other
 * numbered tables are handled by commands keyed on the row's key value. For the first of these,
 * the matching rows from a DataSet table are then written by one recursive call, which has no
 * further related tables. The KeyCol chosen while inserting a row links the row's own write to
 * this related-table step.
 */
using System;
using System.Data;
using System.Text;
namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        /// <summary>
        /// Dx numbers the target table, and SlvTBL and SlvTBL2 number the optional related tables,
        /// where zero means none. ChckData turns on the per-row choice between insert and update.
        /// NewIDFun and Prmtr feed the lookup that supplies a new value for IDFld, and DnDate names
        /// a column whose updated value is the current date rather than the row's value.
        /// </summary>
        public static void NormalInsert(DataSet Ds, int Dx, DataTable TBL, int NewIDFun, string Prmtr, string IDFld, string ExpFld, string DnDate, int SlvTBL, string SvlMnFld, int SlvTBL2, string SvlMnFld2, bool ChckData)
        {
            // The related rows for SlvTBL are looked up in Ds under a table name built from a
            // StringTable prefix and the formatted SlvTBL number.
            string MsilFld = StringTable.StringTable.GetString2(281030) + SlvTBL.ToString(StringTable.StringTable.GetString2(3008));
            // When Ds has no table with that name, SlvTBL is set to 0, so the recursive step
            // further down is skipped for every row instead of failing on a missing table.
            if (SlvTBL > 0 && Ds.Tables.IndexOf(MsilFld) < 0)
            {
                SlvTBL = 0;
            }
            // The insert-or-update choice only applies when TBL actually has this column; without
            // it, every row takes the insert path.
            bool CHckData_L = TBL.Columns.IndexOf(StringTable.StringTable.GetString2(762580)) > -1;
            string ArrFLD = "";
            string ArrVLU = "";
            string ArrFLD_L = "";
            int ItmCnt = TBL.Rows.Count;
            int DTLCnt = TBL.Columns.Count;
            string MSG = "";
            string KeyCol = "";
            // These columns are never sent in the insert lists.
            string[] SkipIns = new string[]
            {
                StringTable.StringTable.GetString2(5704),
                StringTable.StringTable.GetString2(21678),
                StringTable.StringTable.GetString2(21660),
                StringTable.StringTable.GetString2(762580),
                StringTable.StringTable.GetString2(761968),
                StringTable.StringTable.GetString2(762596),
                StringTable.StringTable.GetString2(52482)
            };
            // The update list skips a longer set of columns, including the same ones as SkipIns.
            // IDFld and ExpFld are also excluded further down.
            string[] SkipUpd = new string[]
            {
                StringTable.StringTable.GetString2(21678),
                StringTable.StringTable.GetString2(21660),
                StringTable.StringTable.GetString2(5704),
                StringTable.StringTable.GetString2(13190),
                StringTable.StringTable.GetString2(542392),
                StringTable.StringTable.GetString2(762580),
                StringTable.StringTable.GetString2(761968),
                StringTable.StringTable.GetString2(762596),
                StringTable.StringTable.GetString2(52482)
            };
            for (int i = 0; i < ItmCnt; i++)
            {
                // A row is inserted when ChckData is false, when the check column is absent, or
                // when both check columns are empty according to Functions.NoText. For example,
                // with ChckData true and either column holding text, the row goes to the update
                // branch instead.
                bool check = !ChckData || !CHckData_L || (Functions.NoText(TBL.Rows[i][StringTable.StringTable.GetString2(762580)]) && Functions.NoText(TBL.Rows[i][StringTable.StringTable.GetString2(762596)]));
                if (check)
                {
                    // Both lists are reset for each row, so every insert carries only that row's
                    // fields. Fields and values are appended in the same order, which keeps
                    // position n of one list matched with position n of the other.
                    ArrFLD = "";
                    ArrVLU = "";
                    for (int x = 0; x < DTLCnt; x++)
                    {
                        string sfld = TBL.Columns[x].ColumnName;
                        // Skipped columns add nothing to either list, so no separator is written
                        // for them.
                        if (Array.IndexOf(SkipIns, sfld) > -1)
                        {
                            continue;
                        }
                        // The ID column is always included, even when the row's value is empty.
                        // Its value is not taken from the row; it comes from the number that
                        // Functions.GetNumber returns for a text built from NewIDFun and Prmtr
                        // against DataAccessingType.CashDataBase.
                        if (sfld == IDFld)
                        {
                            if (ArrFLD.Length > 0)
                            {
                                ArrFLD += StringTable.StringTable.GetString2(5004);
                            }
                            if (ArrVLU.Length > 0)
                            {
                                ArrVLU += StringTable.StringTable.GetString2(5004);
                            }
                            ArrFLD += IDFld;
                            ArrVLU += Functions.GetNumber(StringTable.StringTable.GetString2(1434120) + NewIDFun.ToString(StringTable.StringTable.GetString2(3008)) + StringTable.StringTable.GetString2(1402) + Prmtr + StringTable.StringTable.GetString2(8254), DataAccessingType.CashDataBase);
                        }
                        else if (!Functions.NoText(TBL.Rows[i][x]))
                        {
                            // A separator is added only after the first entry, so neither list
                            // starts with one.
                            if (ArrFLD.Length > 0)
                            {
                                ArrFLD += StringTable.StringTable.GetString2(5004);
                            }
                            if (ArrVLU.Length > 0)
                            {
                                ArrVLU += StringTable.StringTable.GetString2(5004);
                            }
                            ArrFLD += sfld;
                            // The value's written form is chosen by comparing the column's
                            // DataType name with StringTable entries; any type that matches none
                            // of them falls through to the last branch.
                            string CTyp = TBL.Columns[x].DataType.ToString();
                            if (CTyp == StringTable.StringTable.GetString2(760438))
                            {
                                if (Functions.NoText(TBL.Rows[i][x]))
                                {
                                    ArrVLU += StringTable.StringTable.GetString2(4992);
                                }
                                else
                                {
                                    // For a byte-array value, each byte is formatted with a
                                    // StringTable format and appended, and the result is added
                                    // after a StringTable prefix.
                                    byte[] xx = (byte[])TBL.Rows[i][x];
                                    StringBuilder val = new StringBuilder();
                                    for (int z = 0; z < xx.Length; z++)
                                    {
                                        val.AppendFormat(StringTable.StringTable.GetString2(934950), xx[z]);
                                    }
                                    ArrVLU = ArrVLU + StringTable.StringTable.GetString2(1434178) + val;
                                }
                            }
                            else if (CTyp == StringTable.StringTable.GetString2(760474))
                            {
                                // This type and the pair in the next branch are written as bare
                                // text, with no surrounding delimiter.
                                ArrVLU += Functions.CInt(TBL.Rows[i][x]).ToString();
                            }
                            else if (CTyp == StringTable.StringTable.GetString2(1434138) || CTyp == StringTable.StringTable.GetString2(1434154))
                            {
                                ArrVLU += Functions.CString(TBL.Rows[i][x]);
                            }
                            else if (CTyp == StringTable.StringTable.GetString2(760454))
                            {
                                ArrVLU += Functions.GetDateValue(Functions.CDate(TBL.Rows[i][x]));
                            }
                            else if (CTyp == StringTable.StringTable.GetString2(1434166))
                            {
                                // This type is wrapped in the same fragment on both sides, with no
                                // replacement applied to its content.
                                ArrVLU = ArrVLU + StringTable.StringTable.GetString2(1378) + Functions.CString(TBL.Rows[i][x]) + StringTable.StringTable.GetString2(1378);
                            }
                            else
                            {
                                // For the default case, the value gets a different opening
                                // fragment, and every occurrence of the 1378 fragment inside it is
                                // replaced by the 8178 fragment before the closing 1378 is added.
                                ArrVLU = ArrVLU + StringTable.StringTable.GetString2(4964) + Functions.CString(TBL.Rows[i][x]).Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378);
                            }
                        }
                    }
                    // The commands for the linked tables and the insert share one try block, so a
                    // failure in either is handled by the same catch.
                    try
                    {
                        int[] Dt = new int[0];
                        MSG = "";
                        KeyCol = "";
                        // Dx selects the linked tables, the key column and the field name for the
                        // commands run before the insert. For example, Dx 22 gives Dt {23, 24}, so
                        // two commands run. Any Dx not listed leaves Dt empty and KeyCol empty, so
                        // no command runs and no key column is read.
                        switch (Dx)
                        {
                            case 10:
                                Dt = new int[] { 38 };
                                KeyCol = StringTable.StringTable.GetString2(6330);
                                MSG = StringTable.StringTable.GetString2(13880);
                                break;
                            case 11:
                                Dt = new int[] { 12 };
                                KeyCol = StringTable.StringTable.GetString2(6330);
                                MSG = StringTable.StringTable.GetString2(13880);
                                break;
                            case 22:
                                Dt = new int[] { 23, 24 };
                                KeyCol = StringTable.StringTable.GetString2(6330);
                                MSG = StringTable.StringTable.GetString2(13880);
                                break;
                            case 26:
                                Dt = new int[] { 27 };
                                KeyCol = StringTable.StringTable.GetString2(6330);
                                MSG = StringTable.StringTable.GetString2(13880);
                                break;
                            // These table numbers target themselves and use the 25688 entry for
                            // both the key column and the field name.
                            case 12:
                            case 23:
                            case 38:
                                Dt = new int[] { Dx };
                                KeyCol = StringTable.StringTable.GetString2(25688);
                                MSG = StringTable.StringTable.GetString2(25688);
                                break;
                        }
                        // Each command combines the table number, MSG, and the row's KeyCol value
                        // after the same fragment replacement, and it runs before the row's
                        // insert.
                        foreach (int tD in Dt)
                        {
                            if (tD > 0)
                            {
                                Functions.ExcuteThis(StringTable.StringTable.GetString2(541486) + tD.ToString(StringTable.StringTable.GetString2(3008)) + StringTable.StringTable.GetString2(18716) + MSG + StringTable.StringTable.GetString2(18708) + Functions.CString(TBL.Rows[i][KeyCol]).Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378));
                            }
                        }
                        // When every column was skipped or empty, the field list is empty and no
                        // insert is attempted.
                        if (!Functions.NoText(ArrFLD))
                        {
                            Functions.InsertValues(Dx, ArrFLD, ArrVLU, true);
                        }
                    }
                    catch (Exception)
                    {
                        // A failure is swallowed when TBL has the 6330 column. Otherwise it is
                        // replaced by a new Exception that carries no message or inner exception.
                        if (TBL.Columns.IndexOf(StringTable.StringTable.GetString2(6330)) < 0)
                        {
                            throw new Exception();
                        }
                    }
                }
                else
                {
                    // The update branch builds one assignment list. Each entry is a StringTable
                    // prefix, the column name, a joiner, and the value.
                    ArrFLD_L = "";
                    for (int x = 0; x < DTLCnt; x++)
                    {
                        string sfld = TBL.Columns[x].ColumnName;
                        if (Array.IndexOf(SkipUpd, sfld) > -1)
                        {
                            continue;
                        }
                        // IDFld and ExpFld are never updated, and empty values are left out, so
                        // the stored value for those columns stays unchanged.
                        if (sfld != IDFld && sfld != ExpFld)
                        {
                            if (!Functions.NoText(TBL.Rows[i][x]))
                            {
                                if (ArrFLD_L.Length > 0)
                                {
                                    ArrFLD_L += StringTable.StringTable.GetString2(5004);
                                }
                                // The DnDate column gets Functions.TodayValue() instead of the
                                // row's own value.
                                if (sfld == DnDate)
                                {
                                    ArrFLD_L = ArrFLD_L + StringTable.StringTable.GetString2(208586) + sfld + StringTable.StringTable.GetString2(210238) + Functions.TodayValue();
                                }
                                else
                                {
                                    string CTyp = TBL.Columns[x].DataType.ToString();
                                    if (CTyp == StringTable.StringTable.GetString2(760474))
                                    {
                                        ArrFLD_L = ArrFLD_L + StringTable.StringTable.GetString2(208586) + sfld + StringTable.StringTable.GetString2(210238) + Functions.CInt(TBL.Rows[i][x]).ToString();
                                    }
                                    else if (CTyp == StringTable.StringTable.GetString2(1434138) || CTyp == StringTable.StringTable.GetString2(1434154))
                                    {
                                        ArrFLD_L = ArrFLD_L + StringTable.StringTable.GetString2(208586) + sfld + StringTable.StringTable.GetString2(210238) + Functions.CString(TBL.Rows[i][x]);
                                    }
                                    else if (CTyp == StringTable.StringTable.GetString2(760454))
                                    {
                                        ArrFLD_L = ArrFLD_L + StringTable.StringTable.GetString2(208586) + sfld + StringTable.StringTable.GetString2(210238) + Functions.GetDateValue(Functions.CDate(TBL.Rows[i][x])).ToString();
                                    }
                                    else
                                    {
                                        // Default-type values use a different joiner (210210) and
                                        // the same fragment replacement and closing as the insert
                                        // path.
                                        ArrFLD_L = ArrFLD_L + StringTable.StringTable.GetString2(208586) + sfld + StringTable.StringTable.GetString2(210210) + Functions.CString(TBL.Rows[i][x]).Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378);
                                    }
                                }
                            }
                        }
                    }
                    // Nothing is executed when no column produced an assignment.
                    if (ArrFLD_L.Length > 0)
                    {
                        try
                        {
                            // The update targets table Dx and identifies the row by its 6330
                            // column, after the same fragment replacement.
                            Functions.ExcuteThis(StringTable.StringTable.GetString2(1434186) + Dx.ToString(StringTable.StringTable.GetString2(3008)) + StringTable.StringTable.GetString2(210298) + ArrFLD_L + StringTable.StringTable.GetString2(150032) + TBL.Rows[i][StringTable.StringTable.GetString2(6330)].ToString().Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378));
                        }
                        catch (Exception)
                        {
                            // Update failures are ignored only for Dx 7; for any other table they
                            // are rethrown unchanged.
                            if (Dx != 7)
                            {
                                throw;
                            }
                        }
                    }
                }
                // KeyCol still holds whatever the insert switch set for this row, or for an
                // earlier row. When it is empty, the listed SlvTBL values fall back to the 6330
                // column.
                if (string.IsNullOrEmpty(KeyCol))
                {
                    switch (SlvTBL)
                    {
                        case 12:
                        case 23:
                        case 24:
                        case 28:
                        case 38:
                        case 93:
                            KeyCol = StringTable.StringTable.GetString2(6330);
                            break;
                    }
                }
                // The related step needs both a related table and a key column. Without a key
                // column, nothing runs for either related table.
                if (SlvTBL > 0 && !string.IsNullOrEmpty(KeyCol))
                {
                    string KeyVal = TBL.Rows[i][KeyCol].ToString().Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178));
                    Functions.ExcuteThis(StringTable.StringTable.GetString2(541486) + SlvTBL.ToString(StringTable.StringTable.GetString2(3008)) + StringTable.StringTable.GetString2(18716) + SvlMnFld + StringTable.StringTable.GetString2(18708) + KeyVal + StringTable.StringTable.GetString2(1378));
                    // A command keyed on SvlMnFld and the row's key runs first; then the matching
                    // rows are taken from the DataSet table by filtering on the same field and key
                    // value.
                    DataView dt = new DataView(Ds.Tables[MsilFld]);
                    dt.RowFilter = SvlMnFld + StringTable.StringTable.GetString2(18708) + KeyVal + StringTable.StringTable.GetString2(1378);
                    // The recursive call passes SlvTBL as Dx, zero for both related tables, and
                    // false for ChckData. Every filtered row is therefore inserted, and the
                    // recursion stops after one level.
                    NormalInsert(Ds, SlvTBL, dt.ToTable(), 0, "", "", "", "", 0, "", 0, "", false);
                }
                // For the second related table, only the command keyed on SvlMnFld2 runs; no rows
                // are written for it.
                if (SlvTBL2 > 0 && !string.IsNullOrEmpty(KeyCol))
                {
                    Functions.ExcuteThis(StringTable.StringTable.GetString2(541486) + SlvTBL2.ToString(StringTable.StringTable.GetString2(3008)) + StringTable.StringTable.GetString2(18716) + SvlMnFld2 + StringTable.StringTable.GetString2(18708) + TBL.Rows[i][KeyCol].ToString().Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378));
                }
            }
        }
    }
}
