/*
 * Loads a related table from the database into the target data set and copies values from it into
 * the matching rows of the same-named table in the source data set. It does this only when the
 * target lacks that table and the source has it. Rows are matched on the columns named in pids.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        /// <summary>
        /// The fromTable argument is set to null before use, so only index and pids affect the
        /// result.
        /// </summary>
        private void LoadRelatedTable(DataTable fromTable, int index, string[] pids)
        {
            String toString;
            DataRow toDR;
            DataRow tmpDR;

            toString = "";
            fromTable = null;
            // The table name is a string-table prefix plus index in a string-table format. This
            // check stops a second load of the same table into targetDataSet.
            if ((targetDataSet.Tables.IndexOf(StringTable.StringTable.GetString2(281030) + index.ToString(StringTable.StringTable.GetString2(3008))) < 0) && (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(281030) + index.ToString(StringTable.StringTable.GetString2(3008))) > -1))
            {
                string sSQL = Functions.GetSelectStatement(StringTable.StringTable.GetString2(281030) + index.ToString(StringTable.StringTable.GetString2(3008)));
                DataTable fromTbl = Dalratra.Classes.Functions.GetTable(sSQL);


                DataView dv;
                DataTable dt;
                int j;
                string id;
                string tableName;
                // The name and namespace must both match the source table's name, since the same
                // name is used to look up the source table below.
                fromTbl.TableName = tableName = StringTable.StringTable.GetString2(281030) + index.ToString(StringTable.StringTable.GetString2(3008));
                fromTbl.Namespace = tableName;
                targetDataSet.Tables.Add(fromTbl);
                // If pids is empty or its first entry has zero length, the table is added but no
                // rows are updated.
                if (pids.Length > 0 && EnCoding.Len(pids[0]) > 0)
                {
                    dv = new DataView(fromTbl);
                    dt = dataSet.Tables[StringTable.StringTable.GetString2(281030) + index.ToString(StringTable.StringTable.GetString2(3008))];
                    for (j = 0; j <= dt.Rows.Count - 1; j++)
                    {
                        // The filter is rebuilt for every source row.
                        toString = "";

                        for (int i = 0; i <= pids.Length - 1; i++)
                        {
                            id = pids[i];
                            if (EnCoding.Len(id) > 0)
                            {
                                // Empty and blank columns are left out, so matching uses only the
                                // key values that row has.
                                if (!Functions.NoText(dt.Rows[j][id]))
                                {
                                    // Later terms are joined to earlier ones with a separator from
                                    // the string table.
                                    if (EnCoding.Len(toString) > 0) toString += StringTable.StringTable.GetString2(130158);
                                    toString += id + StringTable.StringTable.GetString2(18708) + dt.Rows[j][id].ToString().Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378);

                                }
                            }

                        }

                        dv.RowFilter = toString;
                        // A row whose key columns are all blank gets an empty filter and is
                        // skipped, so it is never matched against every loaded row.
                        if (EnCoding.Len(toString) > 0 && dv.ToTable().Rows.Count > 0)
                        {
                            toDR = dt.Rows[j];
                            // Only the first matching loaded row is used. Its pids[0] value and
                            // one other column are written into two columns of the source row.
                            tmpDR = dv.ToTable().Rows[0];
                            toDR[StringTable.StringTable.GetString2(761968)] = tmpDR[pids[0]];
                            tmpDR = dv.ToTable().Rows[0];
                            toDR[StringTable.StringTable.GetString2(762580)] = tmpDR[StringTable.StringTable.GetString2(5704)];
                        }
                    }
                }
            }
        }



    }
}
