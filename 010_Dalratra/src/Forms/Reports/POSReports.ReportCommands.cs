/*
 * Builds two grid reports and runs one command for the POSReports form. Both report handlers
 * follow the same path. They build a currency expression, run preparatory statements and reset the
 * grid and section state. They then compose one query from string-table fragments and the form's
 * filters, read its rows from the client connection into grid columns, and finish with the footer.
 * The summary report also embeds a bill-type list that is built once from a server query and
 * cached in billTypeList. The third handler looks up a value on the client with AccountFilter and
 * hands it to DatabaseVoids.RunCommand with the form as owner.
 */
namespace Dalratra.Forms.Reports
{
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Forms.Inherits;

    public partial class POSReports : FinalReport
    {
        /// <summary>
        /// Fills the details grid with two columns per result row. The steps depend on their order:
        /// statements run before the query, section and period are set before filters are
        /// formatted, and columns and row count exist before cells are written.
        /// </summary>
        private void OnGenerateBillReport(object c, EventArgs e)
        {
            string periodFilter;
            string columnFilter;
            string query;
            TBReader _reader;
            // With the default currency, or when rates are not taken by date, one amount from
            // GetAmount is formatted into the expression. Otherwise no number is embedded and the
            // selected currency value is inserted twice between fragments.
            if (this.IsDefaultCurrency() || !this.RateByDate)
            {
                string prefix = StringTable.StringTable.GetString2(1174144);
                string currency = this.CurrencySearch2.Value;
                string middle = StringTable.StringTable.GetString2(1174216);
                double periodValue = GetAmount();
                periodFilter = string.Concat(new string[]
                {
                    prefix,
                    currency,
                    middle,
                    periodValue.ToString(StringTable.StringTable.GetString2(166756)),
                    StringTable.StringTable.GetString2(15814)
                });
            }
            else
            {
                periodFilter = string.Concat(new string[]
                {
                    StringTable.StringTable.GetString2(1174144),
                    this.CurrencySearch2.Value,
                    StringTable.StringTable.GetString2(1174268),
                    this.CurrencySearch2.Value,
                    StringTable.StringTable.GetString2(1174344)
                });
            }
            // Both statements finish before the report query is read, so the query sees their
            // effects; the second is built around AccountFilter and passes 1800 as an extra
            // argument.
            Functions.ExcuteThis(StringTable.StringTable.GetString2(420082));
            Functions.ExcuteThis(
                StringTable.StringTable.GetString2(1176534) + this.AccountFilter + StringTable.StringTable.GetString2(1378),
                1800);
            // WithBillType and CurrentSection are reset here because GetFormattedFilter, called
            // later in this method, runs while they hold these values.
            this.WithBillType = "";
            this.CurrentSection = StringTable.StringTable.GetString2(380092);
            InstanceHolder67.SetFlag(ValidatorHolder.GetTarget(this.ReportGrid.Details, ValidatorHolder.Primary), false, InstanceHolder67.Slot01);
            // The sender is cast to Control and its upper-cased text names the report, so a sender
            // that is not a Control throws InvalidCastException here.
            PrepareReport(Dalratra.Classes.Functions.CString(ControlTextReader.ToUpperText((Control)c, ControlTextReader.Slot07)));
            this.SetPeriod(StringTable.StringTable.GetString2(292434));
            // An empty column filter stays empty and adds nothing to the query; only a non-empty
            // one is wrapped in the two fragments.
            columnFilter = this.GetColumnFilter(StringTable.StringTable.GetString2(32882));
            if (columnFilter.Length > 0)
            {
                columnFilter = StringTable.StringTable.GetString2(19388) + columnFilter + StringTable.StringTable.GetString2(8254);
            }
            this.PeriodCache = StringTable.StringTable.GetString2(243922);
            query = string.Concat(new string[]
            {
                StringTable.StringTable.GetString2(1177200),
                periodFilter,
                StringTable.StringTable.GetString2(1177468),
                this.GetFormattedFilter(),
                columnFilter,
                StringTable.StringTable.GetString2(1177620)
            });
            // The query runs on the client connection, while the bill-type list is read from the
            // server connection.
            _reader = Functions.GetTBReader(query, DataAccessingType.Client);
            // The date column's format is the short date format plus a suffix from the string
            // table, unlike the summary report, which uses the plain short date format.
            this.ReportGrid.Details.AddColumn(
                StringTable.StringTable.GetString2(31606),
                ProgramLanguage.Term(StringTable.StringTable.GetString2(31606)),
                150,
                DatabaseProperties.ShortDateFormat + StringTable.StringTable.GetString2(1139512));
            this.ReportGrid.Details.AddColumn(
                StringTable.StringTable.GetString2(12134),
                ProgramLanguage.Term(StringTable.StringTable.GetString2(11838)),
                150,
                DatabaseProperties.ValuesFormat);
            // The grid's row count is set to the reader's count before the loop, so each
            // CurrentRowIndex addresses a row that already exists.
            SlotHolderBB.SetCount(InstanceHolder59.GetRows(this.ReportGrid.Details, InstanceHolder59.Rows), _reader.Count, SlotHolderBB.Count);
            while (_reader.Read())
            {
                // The grid column and the reader field have different keys for the date, while the
                // amount uses the same key on both sides.
                CellWriter.SetCellValue2(
                    PropertyHolder.ReadCell(GridAccess.GetGridCells(this.ReportGrid.Details, GridAccess.CellsKey), _reader.CurrentRowIndex, StringTable.StringTable.GetString2(31606), PropertyHolder.ItemProperty),
                    _reader[StringTable.StringTable.GetString2(1177696)],
                    CellWriter.Value);
                CellWriter.SetCellValue2(
                    PropertyHolder.ReadCell(GridAccess.GetGridCells(this.ReportGrid.Details, GridAccess.CellsKey), _reader.CurrentRowIndex, StringTable.StringTable.GetString2(12134), PropertyHolder.ItemProperty),
                    _reader[StringTable.StringTable.GetString2(12134)],
                    CellWriter.Value);
            }
            // Runs once after all rows are written and before FillFooter, so the footer is built
            // over the filled grid.
            SlotHolderBB.SetCount(MapMarker.GetTarget(this.ReportGrid.Details, MapMarker.Primary), 1, SlotHolderBB.Slot11);
            this.FillFooter();
        }

        /// <summary>
        /// Returns the bill-type list, querying the server only while billTypeList has no text;
        /// after the first build every call returns the cached string even if the bill types
        /// change.
        /// </summary>
        private string BuildBillTypeList()
        {
            if (Functions.NoText(this.billTypeList))
            {
                string str = "";
                TBReader _reader =
                    Functions.GetTBReader(
                        StringTable.StringTable.GetString2(421012),
                        DataAccessingType.Server);
                while (_reader.Read())
                {
                    // str starts empty, so the first row gets no separator; every later row is
                    // preceded by one once str holds more than one character.
                    if (str.Length > 1)
                    {
                        str = str + StringTable.StringTable.GetString2(5004);
                    }
                    // Each row adds its code field as read and its name field passed through
                    // ProgramLanguage.Term, both wrapped in fixed fragments.
                    str = string.Concat(new string[]
                    {
                        str,
                        StringTable.StringTable.GetString2(1402),
                        _reader.GetString(StringTable.StringTable.GetString2(5704)),
                        StringTable.StringTable.GetString2(5010),
                        ProgramLanguage.Term(_reader.GetString(StringTable.StringTable.GetString2(24382))),
                        StringTable.StringTable.GetString2(2094)
                    });
                }
                // The joined entries are wrapped in an opening and a closing fragment; with no
                // rows only those two fragments remain.
                this.billTypeList = StringTable.StringTable.GetString2(1177712) + str + StringTable.StringTable.GetString2(1177758);
            }
            return this.billTypeList;
        }

        /// <summary>
        /// Fills four columns from one query that combines two filtered periods and the bill-type
        /// list. Unlike the bill report, it runs only the first preparatory statement and not the
        /// AccountFilter one.
        /// </summary>
        private void OnGenerateSummaryReport(object c, EventArgs e)
        {
            string periodFilter;
            string columnFilter;
            string filter;
            string savedSection;
            string secondFilter;
            string query;
            TBReader _reader;
            if (this.IsDefaultCurrency() || !this.RateByDate)
            {
                string prefix = StringTable.StringTable.GetString2(286946);
                string currency = this.CurrencySearch2.Value;
                string middle = StringTable.StringTable.GetString2(298504);
                double periodValue = GetAmount();
                periodFilter = string.Concat(new string[]
                {
                    prefix,
                    currency,
                    middle,
                    periodValue.ToString(StringTable.StringTable.GetString2(166756)),
                    StringTable.StringTable.GetString2(15814)
                });
            }
            else
            {
                periodFilter = string.Concat(new string[]
                {
                    StringTable.StringTable.GetString2(286946),
                    this.CurrencySearch2.Value,
                    StringTable.StringTable.GetString2(298542),
                    this.CurrencySearch2.Value,
                    StringTable.StringTable.GetString2(503140)
                });
            }
            Functions.ExcuteThis(StringTable.StringTable.GetString2(420082));
            this.WithBillType = "";
            this.CurrentSection = StringTable.StringTable.GetString2(380092);
            InstanceHolder67.SetFlag(ValidatorHolder.GetTarget(this.ReportGrid.Details, ValidatorHolder.Primary), false, InstanceHolder67.Slot01);
            PrepareReport(Dalratra.Classes.Functions.CString(ControlTextReader.ToUpperText((Control)c, ControlTextReader.Slot07)));
            this.SetPeriod(StringTable.StringTable.GetString2(292434));
            columnFilter = this.GetColumnFilter(StringTable.StringTable.GetString2(32882));
            if (columnFilter.Length > 0)
            {
                columnFilter = StringTable.StringTable.GetString2(19388) + columnFilter + StringTable.StringTable.GetString2(8254);
            }
            // The first filter is formatted while the first period is set; columnFilter is
            // appended to both filters so the two parts of the query are limited the same way.
            filter = this.GetFormattedFilter() + columnFilter;
            // The second period stays set after this method; only CurrentSection is swapped and
            // then restored.
            this.SetPeriod(StringTable.StringTable.GetString2(36930));
            // CurrentSection is switched only while secondFilter is formatted and is then put back
            // to the value set above, so later code sees the same section as in the bill report.
            savedSection = this.CurrentSection;
            this.CurrentSection = StringTable.StringTable.GetString2(13880);
            secondFilter = this.GetFormattedFilter() + columnFilter;
            this.CurrentSection = savedSection;
            // The query interleaves five parts: the currency expression, the first filter, the
            // bill-type list, the second filter and fixed fragments between them.
            query = string.Concat(new string[]
            {
                StringTable.StringTable.GetString2(1177800),
                periodFilter,
                StringTable.StringTable.GetString2(1178302),
                filter,
                StringTable.StringTable.GetString2(1178332),
                this.BuildBillTypeList(),
                StringTable.StringTable.GetString2(1178430),
                secondFilter,
                StringTable.StringTable.GetString2(1178778)
            });
            _reader = Functions.GetTBReader(query, DataAccessingType.Client);
            this.ReportGrid.Details.AddColumn(
                StringTable.StringTable.GetString2(31606),
                ProgramLanguage.Term(StringTable.StringTable.GetString2(31606)),
                150,
                DatabaseProperties.ShortDateFormat);
            this.ReportGrid.Details.AddColumn(
                StringTable.StringTable.GetString2(12134),
                ProgramLanguage.Term(StringTable.StringTable.GetString2(11838)),
                150,
                DatabaseProperties.ValuesFormat);
            // This column is added with only a key and caption, without the width and format the
            // other three pass.
            this.ReportGrid.Details.AddColumn(
                StringTable.StringTable.GetString2(32882),
                ProgramLanguage.Term(StringTable.StringTable.GetString2(32830)));
            this.ReportGrid.Details.AddColumn(
                StringTable.StringTable.GetString2(35348),
                ProgramLanguage.Term(StringTable.StringTable.GetString2(35304)),
                150,
                DatabaseProperties.ValuesFormat);
            // The row count comes from the reader before reading starts, as in the bill report.
            SlotHolderBB.SetCount(InstanceHolder59.GetRows(this.ReportGrid.Details, InstanceHolder59.Rows), _reader.Count, SlotHolderBB.Count);
            while (_reader.Read())
            {
                // The date cell reads a different reader field than the bill report uses, and the
                // third grid column is filled from a field whose key differs from its own.
                CellWriter.SetCellValue2(
                    PropertyHolder.ReadCell(GridAccess.GetGridCells(this.ReportGrid.Details, GridAccess.CellsKey), _reader.CurrentRowIndex, StringTable.StringTable.GetString2(31606), PropertyHolder.ItemProperty),
                    _reader[StringTable.StringTable.GetString2(31634)],
                    CellWriter.Value);
                CellWriter.SetCellValue2(
                    PropertyHolder.ReadCell(GridAccess.GetGridCells(this.ReportGrid.Details, GridAccess.CellsKey), _reader.CurrentRowIndex, StringTable.StringTable.GetString2(12134), PropertyHolder.ItemProperty),
                    _reader[StringTable.StringTable.GetString2(12134)],
                    CellWriter.Value);
                CellWriter.SetCellValue2(
                    PropertyHolder.ReadCell(GridAccess.GetGridCells(this.ReportGrid.Details, GridAccess.CellsKey), _reader.CurrentRowIndex, StringTable.StringTable.GetString2(32882), PropertyHolder.ItemProperty),
                    _reader[StringTable.StringTable.GetString2(89256)],
                    CellWriter.Value);
                CellWriter.SetCellValue2(
                    PropertyHolder.ReadCell(GridAccess.GetGridCells(this.ReportGrid.Details, GridAccess.CellsKey), _reader.CurrentRowIndex, StringTable.StringTable.GetString2(35348), PropertyHolder.ItemProperty),
                    _reader[StringTable.StringTable.GetString2(35348)],
                    CellWriter.Value);
            }
            SlotHolderBB.SetCount(MapMarker.GetTarget(this.ReportGrid.Details, MapMarker.Primary), 1, SlotHolderBB.Slot11);
            this.FillFooter();
        }

        /// <summary>
        /// Reads one value on the client using AccountFilter and passes it as the third argument to
        /// RunCommand with zero, an empty string, null and true, and this form as the last
        /// argument.
        /// </summary>
        private void OnExecuteReportCommand(object c, EventArgs e)
        {
            string database = Functions.GetString(StringTable.StringTable.GetString2(1176572) + this.AccountFilter + StringTable.StringTable.GetString2(1378), DataAccessingType.Client);
            var result = DatabaseVoids.RunCommand(
                                                StringTable.StringTable.GetString2(486882),
                                                0,
                                                database,
                                                "",
                                                null,
                                                true,
                                                this);
        }
    }
}
