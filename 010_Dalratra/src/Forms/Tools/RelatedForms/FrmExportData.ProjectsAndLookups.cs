/*
 * Builds the DataTables that the export form writes out for projects, branches, items, two period
 * tables and a set of code and lookup tables. Each builder puts together a query from string-table
 * fragments, runs it through Functions.GetTable and sets the result's TableName. Entries in
 * choiceList decide whether a table is built at all, or whether it covers the whole table or a
 * filtered range. A null result means there is nothing to export for that table. The project and
 * branch builders run their date-filtered results through ApplyViewFilter, which reads TableName,
 * so the name must be set first.
 */
#region

using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;

#endregion

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmExportData : XtrForm
    {
        /// <summary>
        /// With its choiceList entry checked, the query covers all projects; otherwise it is
        /// limited by the form's start and end dates. Returns null in the filtered case when
        /// neither date is set, so no query runs.
        /// </summary>
        private DataTable BuildProjectsExportTable()
        {
            DataTable c = null;
            string e;
            if (choiceList[StringResources.StringTable.GetString2(1239072)].Checked)
            {
                // Admin-group users get a fixed query. Other users get the project security level
                // placed between two fragments, so the query depends on the current user's level.
                if (Statics.IsAdminGroup)
                    e = StringResources.StringTable.GetString2(1252136);
                else
                    e = StringResources.StringTable.GetString2(1252204) +
                        DatabaseValues.SecurityLevel(SearchControlType.Projects) +
                        StringResources.StringTable.GetString2(7398);
            }
            else
            {
                // f collects the date conditions one at a time through BuildPrefixedValue. A
                // DateValue of 0 or less counts as unset. For example, start 0 and end set gives
                // only the end condition.
                var f = "";
                if (StartDate.DateValue > 0d)
                    f = BuildPrefixedValue(f, StringResources.StringTable.GetString2(1252282) + StartDate.DateValue.ToString());
                if (EndDate.DateValue > 0d)
                    f = BuildPrefixedValue(f, StringResources.StringTable.GetString2(1252312) + EndDate.DateValue.ToString());
                // Both dates unset leaves f empty, and Trim also treats whitespace as empty.
                if (f.Trim().Length == 0)
                    return null;
                e = StringResources.StringTable.GetString2(1252342) + f + StringResources.StringTable.GetString2(1252442);
                // The security-level condition is added only for non-admin users, before the
                // closing fragment on the next line.
                if (!Statics.IsAdminGroup)
                    e += StringResources.StringTable.GetString2(1252578) + DatabaseValues.SecurityLevel(SearchControlType.Projects);
                e += StringResources.StringTable.GetString2(1252630);
            }

            if (e.Length > 0)
                c = Functions.GetTable(e);
            // GetTable can yield null, so naming and view filtering run only on a real table.
            if (c != null)
            {
                c.TableName = StringResources.StringTable.GetString2(182916);
                // This tests the same choiceList entry as the first branch, so only the
                // date-filtered result is sorted and grouped.
                if (!choiceList[StringResources.StringTable.GetString2(1239072)].Checked)
                    ApplyViewFilter(ref c, StringResources.StringTable.GetString2(182932), StringResources.StringTable.GetString2(6330));
            }

            return c;
        }

        /// <summary>
        /// Mirrors the projects builder with the branch choice, branch query fragments and the
        /// branch security level. The same StartDate and EndDate rules apply, including the null
        /// return when both are unset.
        /// </summary>
        private DataTable BuildBranchesExportTable()
        {
            DataTable c = null;
            string e;
            if (choiceList[StringResources.StringTable.GetString2(1238992)].Checked)
            {
                if (Statics.IsAdminGroup)
                    e = StringResources.StringTable.GetString2(1252672);
                else
                    e = StringResources.StringTable.GetString2(1252740) +
                        DatabaseValues.SecurityLevel(SearchControlType.Branches) +
                        StringResources.StringTable.GetString2(7398);
            }
            else
            {
                var f = "";
                if (StartDate.DateValue > 0d)
                    f = BuildPrefixedValue(f, StringResources.StringTable.GetString2(1252282) + StartDate.DateValue.ToString());
                if (EndDate.DateValue > 0d)
                    f = BuildPrefixedValue(f, StringResources.StringTable.GetString2(1252312) + EndDate.DateValue.ToString());
                if (f.Trim().Length == 0)
                    return null;
                e = StringResources.StringTable.GetString2(1252818) + f + StringResources.StringTable.GetString2(1252916);
                if (!Statics.IsAdminGroup)
                    e += StringResources.StringTable.GetString2(1253048) + DatabaseValues.SecurityLevel(SearchControlType.Branches);
                e += StringResources.StringTable.GetString2(1253100);
            }

            if (e.Length > 0)
                c = Functions.GetTable(e);
            if (c != null)
            {
                c.TableName = StringResources.StringTable.GetString2(183060);
                if (!choiceList[StringResources.StringTable.GetString2(1238992)].Checked)
                    ApplyViewFilter(ref c, StringResources.StringTable.GetString2(183076), StringResources.StringTable.GetString2(6330));
            }

            return c;
        }

        /// <summary>
        /// This table has no choiceList switch and is always filtered. The header radio button
        /// decides between BuildFilter with four arguments and BuildSimpleFilter with three.
        /// </summary>
        private DataTable BuildPeriodRecordsTable()
        {
            DataTable c = null;
            string e;
            var f = "";
            if (includeHeaderRadioButton.Checked)
                f = BuildFilter(StringResources.StringTable.GetString2(1240640), "", StringResources.StringTable.GetString2(432642), "");
            else
                f = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), StringResources.StringTable.GetString2(432642), "");
            e = StringResources.StringTable.GetString2(1253142);
            // An empty filter returns null instead of running an unfiltered query. A non-empty
            // filter gets a fixed fragment placed in front of it before it is spliced into the
            // query.
            if (f.Length > 0)
                f = StringResources.StringTable.GetString2(18716) + f;
            else
                return null;
            e = e + f + StringResources.StringTable.GetString2(1253312);
            if (e.Length > 0)
                c = Functions.GetTable(e);
            if (c != null)
                c.TableName = StringResources.StringTable.GetString2(761534);
            return c;
        }

        /// <summary>
        /// Items use their choiceList entry like projects, but the filtered case uses the
        /// header-radio filter instead of dates. The filtered query adds no security-level
        /// fragment, and the result is not passed through ApplyViewFilter.
        /// </summary>
        private DataTable BuildItemsExportTable()
        {
            DataTable c = null;
            string e;
            if (choiceList[StringResources.StringTable.GetString2(1238744)].Checked)
            {
                if (Statics.IsAdminGroup)
                    e = StringResources.StringTable.GetString2(1253356);
                else
                    e = StringResources.StringTable.GetString2(1253424) +
                        DatabaseValues.SecurityLevel(SearchControlType.Items) +
                        StringResources.StringTable.GetString2(7398);
            }
            else
            {
                var f = "";
                if (includeHeaderRadioButton.Checked)
                    f = BuildFilter(StringResources.StringTable.GetString2(1240640), "", StringResources.StringTable.GetString2(432642), "");
                else
                    f = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), StringResources.StringTable.GetString2(432642), "");
                e = StringResources.StringTable.GetString2(1253644);
                if (f.Length > 0)
                    f = StringResources.StringTable.GetString2(18716) + f;
                else
                    return null;
                e = e + f + StringResources.StringTable.GetString2(1254004);
                // Two closing fragments follow the filter: one joined with it on the line before,
                // and this one added on its own.
                e = e + StringResources.StringTable.GetString2(1254178);
            }

            if (e.Length > 0)
                c = Functions.GetTable(e);
            if (c != null)
                c.TableName = StringResources.StringTable.GetString2(230354);
            return c;
        }

        /// <summary>
        /// Same flow as BuildPeriodRecordsTable, with its own query fragments and table name. It
        /// returns null when the filter is empty.
        /// </summary>
        private DataTable BuildPeriodLogTable()
        {
            DataTable c = null;
            string e;
            var f = "";
            if (includeHeaderRadioButton.Checked)
                f = BuildFilter(StringResources.StringTable.GetString2(1240640), "", StringResources.StringTable.GetString2(432642), "");
            else
                f = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), StringResources.StringTable.GetString2(432642), "");
            e = StringResources.StringTable.GetString2(1254220);
            if (f.Length > 0)
                f = StringResources.StringTable.GetString2(18716) + f;
            else
                return null;
            e = e + f + StringResources.StringTable.GetString2(1254496);
            if (e.Length > 0)
                c = Functions.GetTable(e);
            if (c != null)
                c.TableName = StringResources.StringTable.GetString2(764000);
            return c;
        }

        /// <summary>
        /// Returns null unless its choiceList entry is checked. LoadLookupTableD tests the same
        /// entry, so ticking it loads both tables together.
        /// </summary>
        private DataTable LoadCodeTable()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239618)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1254540));
                c.TableName = StringResources.StringTable.GetString2(762452);
            }

            return c;
        }

        /// <summary>
        /// LoadLookupTableA, B and C all test the same choiceList entry, so one checkbox loads all
        /// three tables.
        /// </summary>
        private DataTable LoadLookupTableA()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239262)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1254608));
                c.TableName = StringResources.StringTable.GetString2(240090);
            }

            return c;
        }

        private DataTable LoadLookupTableB()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239262)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1254698));
                c.TableName = StringResources.StringTable.GetString2(765298);
            }

            return c;
        }

        private DataTable LoadLookupTableC()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239262)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1254748));
                c.TableName = StringResources.StringTable.GetString2(765314);
            }

            return c;
        }

        private DataTable LoadLookupTableD()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239618)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1254798));
                c.TableName = StringResources.StringTable.GetString2(249468);
            }

            return c;
        }

        /// <summary>
        /// LoadLookupTableE and F share one choiceList entry and are loaded or skipped as a pair.
        /// </summary>
        private DataTable LoadLookupTableE()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239388)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1255128));
                c.TableName = StringResources.StringTable.GetString2(750266);
            }

            return c;
        }

        private DataTable LoadLookupTableF()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239388)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1255196));
                c.TableName = StringResources.StringTable.GetString2(88606);
            }

            return c;
        }

        /// <summary>
        /// Uses its own choiceList entry, and no other loader in this part tests it.
        /// </summary>
        private DataTable LoadLookupTableG()
        {
            DataTable c = null;
            if (choiceList[StringResources.StringTable.GetString2(1239152)].Checked)
            {
                c = Functions.GetTable(StringResources.StringTable.GetString2(1255240));
                c.TableName = StringResources.StringTable.GetString2(762316);
            }

            return c;
        }

        /// <summary>
        /// Takes the table by ref so ExportGroupedData can work on the caller's reference. The
        /// caller must set c.TableName first, because it forms part of the query for the second
        /// table.
        /// </summary>
        private void ApplyViewFilter(ref DataTable c, string e, string f)
        {
            // The DataView only reorders the rows. ToTable then copies them into a new table in
            // sorted order, leaving c's own row order unchanged.
            var g = new DataView(c);
            // The sort key is column e followed by a fixed suffix fragment.
            g.Sort = e + StringResources.StringTable.GetString2(869318);
            // Passes the original table, its sorted copy, a second table fetched by a fixed
            // fragment plus c's TableName, and the column names e and f.
            ExportGroupedData(ref c, g.ToTable(),
                Functions.GetTable(StringResources.StringTable.GetString2(19278) + c.TableName), e, f);
        }
    }
}
