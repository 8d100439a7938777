/*
 * Copies the rows of an in-memory DataTable into the SQL Server table InvoiceItems_ followed by a
 * version number, in one of two ways. ExportTable builds one parameterized INSERT per source row,
 * picks columns by name against the target's schema, converts each value by its column type, and
 * can skip rows whose key value is already stored. ImportRows appends the matching columns to a
 * DataTable filled from the target and lets a SqlDataAdapter write them back in one Update call.
 * Both use the shared DatabaseConnection, and CopyRow only forwards to CopyMissingColumnValues.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Inserts each row of dtSender separately, so a failing row does not stop the rows after
        /// it.
        /// </summary>
        void ExportTable(DataTable dtSender, int VersionNo, String UpdateField, String UpdateValue)
        {
            baseQuery = "SELECT * FROM InvoiceItems_" + Functions.CString(VersionNo);
            String FieldsName = "";
            String FieldsValue = "";

            SqlDataAdapter sFun = new SqlDataAdapter("SELECT * FROM InvoiceItems_" + Functions.CString(VersionNo), DatabaseConnection);
            // The builder is used here only for QuoteIdentifier, which turns a name such as Unit
            // Price into [Unit Price] so that names with spaces are valid SQL.
            SqlCommandBuilder cmNest = new SqlCommandBuilder(sFun);
            DataTable dtItemsT = new DataTable();
            // One command serves every row; its text is set just before execution, and its
            // parameters are cleared at the start of each row so one row's values don't carry over
            // to the next.
            SqlCommand cmInsert = new SqlCommand("", this.DatabaseConnection);
            try
            {
                // Fill is only needed for the target's column list. If it fails, dtItemsT has no
                // columns and a column is written only when the second condition below
                // holds.
                sFun.Fill(dtItemsT);
            }
            catch (Exception Ex)
            {

            }
            Boolean Checker = true;

            for (int ii = 0; ii < dtSender.Rows.Count; ii++)
            {
                Checker = true;
                FieldsName = "";
                FieldsValue = "";
                cmInsert.Parameters.Clear();
                for (int jj = 0; jj < dtSender.Columns.Count; jj++)
                {
                    if (dtSender.Columns[jj].ColumnName != null)
                    {
                        // Columns with these two names are never copied, even when the target has
                        // them.
                        if ((dtSender.Columns[jj].ColumnName == "AutoLineNum") || (dtSender.Columns[jj].ColumnName == "Line ID"))
                            continue;
                    }
                    // The column is taken when the target has it, or when LoadRelations accepts
                    // the name.
                    if (dtItemsT.Columns.IndexOf(dtSender.Columns[jj].ColumnName) > -1 || LoadRelations(dtSender.Columns[jj].ColumnName))
                    {
                        string sType = dtSender.Columns[jj].DataType.ToString();
                        // The name comes from the source column index, so names stay unique within
                        // one INSERT; gaps left by skipped columns don't matter because parameters
                        // bind by name.
                        string sParam = "@p" + jj;
                        // Int32 values are always written, even when the cell is empty, using
                        // whatever Functions.CInt returns for it.
                        if (sType == "System.Int32")
                        {
                            if (FieldsName.Length > 0)
                                FieldsName += ",";
                            if (FieldsValue.Length > 0)
                                FieldsValue += ",";
                            FieldsName += cmNest.QuoteIdentifier(dtSender.Columns[jj].ColumnName);
                            String strValue = FieldsValue;
                            int iData = Functions.CInt(dtSender.Rows[ii][jj]);
                            cmInsert.Parameters.AddWithValue(sParam, iData);
                            FieldsValue = strValue + sParam;
                        }
                        else if ((sType == "System.Decimal") || (sType == "System.Float"))
                        {
                            // Decimal values that Functions.NoText reports as empty are left out,
                            // so the target column gets its default.
                            if (!Functions.NoText(dtSender.Rows[ii][jj]))
                            {
                                if (FieldsName.Length > 0)
                                    FieldsName += ",";
                                if (FieldsValue.Length > 0)
                                    FieldsValue += ",";
                                FieldsName += cmNest.QuoteIdentifier(dtSender.Columns[jj].ColumnName);
                                String strValue = FieldsValue;
                                Double dData = Functions.CNumber(dtSender.Rows[ii][jj]);
                                cmInsert.Parameters.AddWithValue(sParam, dData);
                                FieldsValue = strValue + sParam;
                            }
                        }
                        else if (sType == "System.DateTime")
                        {
                            if (!Functions.NoText(dtSender.Rows[ii][jj]))
                            {
                                if (FieldsName.Length > 0)
                                    FieldsName += ",";
                                if (FieldsValue.Length > 0)
                                    FieldsValue += ",";
                                FieldsName += cmNest.QuoteIdentifier(dtSender.Columns[jj].ColumnName);
                                String strValue = FieldsValue;
                                DateTime dtteData = Functions.CDate(dtSender.Rows[ii][jj]);
                                // The date is sent as a number: its OLE Automation date value
                                // minus a fixed offset, not as a DateTime.
                                double dData = dtteData.ToOADate() - 1.99999999143;
                                cmInsert.Parameters.AddWithValue(sParam, dData);
                                FieldsValue = strValue + sParam;
                            }
                        }
                        else if (sType == "System.Byte[]")
                        {
                            if (!Functions.NoText(dtSender.Rows[ii][jj]))
                            {
                                if (FieldsName.Length > 0)
                                    FieldsName += ",";
                                if (FieldsValue.Length > 0)
                                    FieldsValue += ",";
                                FieldsName += cmNest.QuoteIdentifier(dtSender.Columns[jj].ColumnName);
                                // Binary cells are sent as VarBinary so SQL Server gets the raw
                                // bytes and not a text conversion.
                                cmInsert.Parameters.Add(sParam, SqlDbType.VarBinary).Value = (byte[])dtSender.Rows[ii][jj];
                                FieldsValue += sParam;
                            }
                        }
                        else
                        {
                            if (!Functions.NoText(dtSender.Rows[ii][jj]))
                            {
                                if (FieldsName.Length > 0)
                                    FieldsName += ",";
                                if (FieldsValue.Length > 0)
                                    FieldsValue += ",";
                                FieldsName += cmNest.QuoteIdentifier(dtSender.Columns[jj].ColumnName);
                                cmInsert.Parameters.Add(sParam, SqlDbType.NVarChar).Value = Functions.CString(dtSender.Rows[ii][jj]);
                                FieldsValue += sParam;
                            }
                            else
                            {
                                // For an empty text value, the literal '' is placed in VALUES
                                // without a parameter, so the column receives an empty string and
                                // not NULL or its default.
                                if (FieldsName.Length > 0)
                                    FieldsName += ",";
                                if (FieldsValue.Length > 0)
                                    FieldsValue += ",";
                                FieldsName += cmNest.QuoteIdentifier(dtSender.Columns[jj].ColumnName);
                                FieldsValue += "''";
                            }
                        }
                    }
                }
                // When a key column is named, its value is looked up in the target, and the row is
                // skipped if the lookup returns more than zero.
                if (UpdateField.Length > 0)
                {
                    String sKeyValue = Functions.CString(dtSender.Rows[ii][UpdateField]);
                    // Single quotes are doubled because the key is put into the SQL text, for
                    // example O'Neil becomes O''Neil.
                    if (sKeyValue != null)
                        sKeyValue = sKeyValue.Replace("'", "''");
                    if (ExecuteScalarNumber("SELECT * FROM InvoiceItems_" + Functions.CString(VersionNo) + " WHERE " + cmNest.QuoteIdentifier(UpdateField) + "='" + sKeyValue + "'") > 0d)
                        Checker = false;
                }
                if (Checker)
                {
                    // For a row with Int32 column 0 named Qty and an empty text column 2 named
                    // Note, this gives INSERT INTO InvoiceItems_5([Qty],[Note])Values(@p0,'');
                    cmInsert.CommandText = "INSERT INTO InvoiceItems_" + Functions.CString(VersionNo) + "(" + FieldsName + ")Values(" + FieldsValue + ");";
                    try
                    {
                        // Errors are swallowed, so a failed row leaves no trace and the loop goes
                        // on to the next one.
                        cmInsert.ExecuteNonQuery();
                    }
                    catch (Exception Ex)
                    {

                    }

                }
            }


        }

        /// <summary>
        /// Adds every row of dtSender to the target in one batch through the adapter, not one
        /// command per row.
        /// </summary>
        void ImportRows(DataTable dtSender, int VersionNo, String UpdateField, String UpdateValue)
        {
            SqlDataAdapter sFun = new SqlDataAdapter("SELECT * FROM InvoiceItems_" + Functions.CString(VersionNo), DatabaseConnection);
            SqlCommandBuilder cmNest = new SqlCommandBuilder(sFun);
            DataTable dtItemsT = new DataTable();
            // This Fill is not guarded, so a missing table throws here and nothing is written.
            sFun.Fill(dtItemsT);
            for (int ii = 0; ii < dtSender.Rows.Count; ii++)
            {
                // The new row takes the target's schema; target columns with no same-named source
                // column keep their default values.
                DataRow dData = dtItemsT.NewRow();
                for (int jj = 0; jj < dtSender.Columns.Count; jj++)
                {
                    if (dtItemsT.Columns.IndexOf(dtSender.Columns[jj].ColumnName) > -1)
                    {
                        dData[dtSender.Columns[jj].ColumnName] = dtSender.Rows[ii][jj];
                    }
                }
                // When UpdateField is not empty, its own string is stored in the column named by
                // UpdateValue, on every new row.
                if (UpdateField.Length > 0)
                    dData[UpdateValue] = UpdateField;
                dtItemsT.Rows.Add(dData);
            }
            // Only rows added in the loop are in the Added state, so Update sends an INSERT for
            // each of them through the commands built by cmNest and leaves the filled rows alone.
            sFun.Update(dtItemsT);


        }


        /// <summary>
        /// Passes the receiver by ref and gives CopyMissingColumnValues null as its third argument.
        /// </summary>
        void CopyRow(DataRow dtSender, ref DataRow dtReceiver)
        {
            CopyMissingColumnValues(dtSender, ref dtReceiver, null);
        }

    }
}
