/*
 * Builds a statement from the form's filters and check choices, reads its records read-only and
 * copies each record into the ReportGrid.Details grid, deriving some columns on the way.
 * GetReportStatement joins fixed fragments with a part from _generalFields and the texts from
 * AddMore and AddOrders, and BBGFormWillBeLoad passes the joined result to GetTBReader.
 * AddAllFields registers the grid columns and the five check choices under the same keys that the
 * fill loop and AddOrders later use, so a key renamed in one place must be renamed in the others.
 * The constructor must create _generalFields before the load handler runs.
 */
using System;
using Strings = StringTable.StringTable;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class InvoicesReceivablesAges : FinalReport
    {
        /// <summary>
        /// Helper that GetReportStatement asks for its currency and amount part. It is null until
        /// the last step of the constructor.
        /// </summary>
        private GeneralReportFields _generalFields;
        #region Constructors
        public InvoicesReceivablesAges()
            : base()
        {
            // Runs before InitializeComponent and before any Strings.GetString2 lookup made by
            // this form.
            Strings.InitializeStrings();
            #region Initializing Property Values
            _generalFields = null;
            #endregion Initializing Property Values
            InitializeComponent();
            // Placed after InitializeComponent because it reads ReportGrid.Details, which has to
            // exist by this point.
            InstanceHolder67.SetValue(ValidatorHolder.GetValue(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
            // Created last, so from here on GetReportStatement can rely on a non-null
            // _generalFields.
            _generalFields = new GeneralReportFields();
        }
        /// <summary>
        /// Every other fragment in the array is a fixed string, and the fragments in between are
        /// Term results, subStatment, AddMore and AddOrders, joined in array order. Moving an entry
        /// changes where its text lands in the statement.
        /// </summary>
        private string GetReportStatement()
        {
            // Passes 0 as the first argument, CurrencySearch2.Value, GetAmount() and false to
            // _generalFields; the text it returns goes in just before AddMore's part.
            string subStatment = _generalFields.GetFieldStatament(0, Strings.GetString2(292434), CurrencySearch2.Value, GetAmount(), false);
            string result = PrinterSetup.Join(new string[]
            {
                Strings.GetString2(1570036), Term(Strings.GetString2(248898)),
                Strings.GetString2(801304), Term(Strings.GetString2(249018)),
                Strings.GetString2(1570260), Term(Strings.GetString2(35304)),
                Strings.GetString2(1570598), Term(Strings.GetString2(1570634)),
                Strings.GetString2(801304), Term(Strings.GetString2(1570662)),
                Strings.GetString2(1570678), subStatment,
                Strings.GetString2(1573376), AddMore(),
                Strings.GetString2(1573410), AddOrders()
            }, PrinterSetup.Concat);
            return result;
        }
        /// <summary>
        /// Returns "" when no choice or date limits the result. Otherwise it joins up to four
        /// pieces, separated by string 8702, and prefixes string 18716 to the whole.
        /// </summary>
        private string AddOrders()
        {
            string result = "";
            string xorVal = "";
            // The check states behind 35304, 1570662 and 1577882 are read through this form's
            // indexer. This condition holds unless all three are equal, so a piece is added only
            // when some are checked but not all; all checked or none checked add nothing.
            if (this[Strings.GetString2(35304)] != this[Strings.GetString2(1570662)] || this[Strings.GetString2(1570662)] != this[Strings.GetString2(1577882)])
            {
                // xorVal keeps text from earlier only in this block. Choice 35304 starts the text,
                // then 1577882 and 1570662 follow in that order, whatever order the choices were
                // added in.
                if (this[Strings.GetString2(35304)])
                    xorVal = Strings.GetString2(1577908);
                if (this[Strings.GetString2(1577882)])
                {
                    // Separator 130158 goes in before this part only when
                    // ProductCategories.Compare on the text built so far returns more than 1.
                    if (ProductCategories.Compare(xorVal, ProductCategories.Length) > 1)
                        xorVal = UploadLimiter.MergeText(xorVal, Strings.GetString2(130158), UploadLimiter.Concat);
                    xorVal = UploadLimiter.MergeText(xorVal, Strings.GetString2(1577936), UploadLimiter.Concat);
                }
                if (this[Strings.GetString2(1570662)])
                {
                    if (ProductCategories.Compare(xorVal, ProductCategories.Length) > 1)
                        xorVal = UploadLimiter.MergeText(xorVal, Strings.GetString2(130158), UploadLimiter.Concat);
                    xorVal = UploadLimiter.MergeText(xorVal, Strings.GetString2(1577964), UploadLimiter.Concat);
                }
                // The built alternatives are wrapped between strings 1402 and 8254. Example: with
                // only 35304 checked, the wrapped text is string 1577908 alone.
                result = SlotHolderD.Concat(result, Strings.GetString2(1402), xorVal, Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            // The choices 1577992 and 1578038 add a piece only when exactly one of them is
            // checked. The checked one picks 1578058 or 1578088, and xorVal is overwritten
            // whatever the first block left in it.
            if (this[Strings.GetString2(1577992)] != this[Strings.GetString2(1578038)])
            {
                if (this[Strings.GetString2(1577992)])
                    xorVal = Strings.GetString2(1578058);
                else
                    xorVal = Strings.GetString2(1578088);
                // The separator goes in only when an earlier piece exists, so the first piece
                // never starts with string 8702.
                if (!Dalratra.Classes.Functions.NoText(result))
                    result = UploadLimiter.MergeText(result, Strings.GetString2(8702), UploadLimiter.Concat);
                result = SlotHolderD.Concat(result, Strings.GetString2(1402), xorVal, Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            double dateFromReport;
            // A DateValue of 2.0 or less adds no lower bound; the same threshold applies to
            // eLprTDate below.
            if (eLprFDate.DateValue > 2.0)
            {
                if (!Dalratra.Classes.Functions.NoText(result))
                    result = UploadLimiter.MergeText(result, Strings.GetString2(8702), UploadLimiter.Concat);
                // Copied into a local because SessionToken.Format takes its value by ref, and a
                // ref argument has to be an assignable variable rather than a property.
                dateFromReport = eLprFDate.DateValue;
                result = SlotHolderD.Concat(result, Strings.GetString2(1578118), SessionToken.Format(ref dateFromReport, SessionToken.ToStringCall), Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            if (eLprTDate.DateValue > 2.0)
            {
                if (!Dalratra.Classes.Functions.NoText(result))
                    result = UploadLimiter.MergeText(result, Strings.GetString2(8702), UploadLimiter.Concat);
                // The upper bound is moved up by 1.0 before formatting. For example, a DateValue
                // of 10.0 is formatted as 11.0 and wrapped between strings 1578158 and 8254.
                dateFromReport = eLprTDate.DateValue + 1.0;
                result = SlotHolderD.Concat(result, Strings.GetString2(1578158), SessionToken.Format(ref dateFromReport, SessionToken.ToStringCall), Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            // The prefix is added once, and only when at least one piece was built.
            if (!Dalratra.Classes.Functions.NoText(result))
                result = UploadLimiter.MergeText(Strings.GetString2(18716), result, UploadLimiter.Concat);
            return result;
        }
        /// <summary>
        /// Never returns empty, because it starts from string 1578196. Each non-empty source then
        /// adds one wrapped condition, in a fixed order.
        /// </summary>
        private string AddMore()
        {
            // JoinCheckedItems and GetCheckedCondition give text only when something applies;
            // empty results add nothing.
            string result = Strings.GetString2(1578196),
                code = JoinCheckedItems(Strings.GetString2(380092));
            if (!Dalratra.Classes.Functions.NoText(code))
                result = SlotHolderD.Concat(result, Strings.GetString2(19388), code, Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            code = GetCheckedCondition(Strings.GetString2(31634));
            if (!Dalratra.Classes.Functions.NoText(code))
                result = SlotHolderD.Concat(result, Strings.GetString2(19388), code, Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            // Concatenating with "" turns a null Value into "". Each single quote is doubled
            // before the text goes between strings 699582 and 2094.
            if (!SRCustomer.IsEmpty)
                result = SlotHolderD.Concat(result, Strings.GetString2(699582), ("" + SRCustomer.Value).Replace("'", "''"), Strings.GetString2(2094), SlotHolderD.ConcatOperation);
            // The agents-group, cost-center, project and branch conditions are each built by a
            // DatabaseValues helper from the picker's value and a fixed string, then wrapped
            // between strings 19388 and 8254.
            if (!SRAcs.IsEmpty)
                result = SlotHolderD.Concat(result, Strings.GetString2(19388), Dalratra.Classes.DatabaseValues.AgentsGroupCondition(SRAcs.Value, Strings.GetString2(145844)), Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!SRcosts.IsEmpty)
                result = SlotHolderD.Concat(result, Strings.GetString2(19388), Dalratra.Classes.DatabaseValues.CostCenterCondition(SRcosts.Value, Strings.GetString2(30210)), Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!SRProject.IsEmpty)
                result = SlotHolderD.Concat(result, Strings.GetString2(19388), Dalratra.Classes.DatabaseValues.ProjectsCondition(SRProject.Value, Strings.GetString2(36596)), Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!SRBranch.IsEmpty)
                result = SlotHolderD.Concat(result, Strings.GetString2(19388), Dalratra.Classes.DatabaseValues.BranchsCondition(SRBranch.Value, Strings.GetString2(36484)), Strings.GetString2(8254), SlotHolderD.ConcatOperation);
            return result;
        }
        /// <summary>
        /// Runs the built statement and fills the grid. The CancelEventArgs is not read.
        /// </summary>
        private void BBGFormWillBeLoad(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // GetReportStatement is called here, so any filter change must be in place by the time
            // this handler runs.
            TBReader tb = Dalratra.Classes.Functions.GetTBReader(GetReportStatement(), DataAccessingType.ReadOnly);
            // Sizes the grid to tb.Count rows before reading, so that every tb.CurrentRowIndex
            // used below points to an existing row.
            SlotHolderBB.Apply(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), tb.Count, SlotHolderBB.Count);
            while (tb.Read())
            {
                // Each line writes one cell in the current row. The grid key and the reader column
                // can differ; here grid key 1578240 takes reader column 12672.
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1578240), PropertyHolder.Item), tb[Strings.GetString2(12672)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1578282), PropertyHolder.Item), tb[Strings.GetString2(1578282)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1578308), PropertyHolder.Item), tb[Strings.GetString2(1578308)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(502740), PropertyHolder.Item), tb[Strings.GetString2(66242)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(25270), PropertyHolder.Item), tb[Strings.GetString2(25270)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(31634), PropertyHolder.Item), tb[Strings.GetString2(31634)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(33522), PropertyHolder.Item), tb[Strings.GetString2(145942)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(420694), PropertyHolder.Item), tb[Strings.GetString2(420694)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(32190), PropertyHolder.Item), tb[Strings.GetString2(32190)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(32044), PropertyHolder.Item), tb[Strings.GetString2(32044)], CellWriter.Value);
                // Read with GetDouble from column 1578338 rather than through the indexer.
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(11838), PropertyHolder.Item), tb.GetDouble(Strings.GetString2(1578338)), CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(744642), PropertyHolder.Item), tb[Strings.GetString2(1578368)], CellWriter.Value);
                // Columns 12514 and 12478 are added and then passed to Functions.Ratio with
                // AmountField.Value. The next line stores the plain sum. Example: 100 and 50 give
                // 150 in column 1578390 and Ratio(150, AmountField.Value) in column 31902.
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(31902), PropertyHolder.Item), Dalratra.Classes.Functions.Ratio(tb.GetDouble(Strings.GetString2(12514)) + tb.GetDouble(Strings.GetString2(12478)), AmountField.Value), CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1578390), PropertyHolder.Item), (tb.GetDouble(Strings.GetString2(12514)) + tb.GetDouble(Strings.GetString2(12478))), CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1578418), PropertyHolder.Item), tb[Strings.GetString2(1578418)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(679626), PropertyHolder.Item), tb[Strings.GetString2(1578442)], CellWriter.Value);
                // Column 35076 gets the ratio of its own reader value to AmountField.Value, while
                // column 1578462 gets the raw value.
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(35076), PropertyHolder.Item), Dalratra.Classes.Functions.Ratio(tb.GetDouble(Strings.GetString2(35076)), AmountField.Value), CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1578462), PropertyHolder.Item), tb[Strings.GetString2(35076)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1578482), PropertyHolder.Item), tb[Strings.GetString2(1578482)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(189714), PropertyHolder.Item), tb[Strings.GetString2(189714)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(1577992), PropertyHolder.Item), tb[Strings.GetString2(1578512)], CellWriter.Value);
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), tb.CurrentRowIndex, Strings.GetString2(138496), PropertyHolder.Item), tb[Strings.GetString2(1578546)], CellWriter.Value);
            }
        }
        #endregion Constructors
        #region Form Events
        /// <summary>
        /// Column and choice setup is kept in AddAllFields.
        /// </summary>
        private void FinalReportWillBeReady(object sender, System.EventArgs e)
        {
            AddAllFields();
        }
        #endregion Form Events
        #region Methods
        /// <summary>
        /// Every grid key written in BBGFormWillBeLoad is registered here with a label string, a
        /// flag and, for date and value columns, a format. After the columns come the five choices
        /// that AddOrders reads.
        /// </summary>
        private void AddAllFields()
        {
            AddField(Strings.GetString2(502740), Strings.GetString2(502740), true);
            AddField(Strings.GetString2(25270), Strings.GetString2(31426), true);
            AddField(Strings.GetString2(33522), Strings.GetString2(33522), true);
            AddField(Strings.GetString2(1578482), Strings.GetString2(1578578), true);
            AddField(Strings.GetString2(31634), Strings.GetString2(567638), true, DatabaseProperties.ShortDateFormat);
            // AddField's return value is passed to MenuItems.SetFlag with false and
            // MenuItems.Checked, which applies to this column only.
            MenuItems.SetFlag(AddField(Strings.GetString2(1578240), Strings.GetString2(777740), true), false, MenuItems.Checked);
            AddField(Strings.GetString2(189714), Strings.GetString2(333448), true, DatabaseProperties.ShortDateFormat);
            AddField(Strings.GetString2(420694), Strings.GetString2(13206), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(32190), Strings.GetString2(32144), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(32044), Strings.GetString2(31998), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(11838), Strings.GetString2(11838), true, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(744642), Strings.GetString2(254550), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(31902), Strings.GetString2(31902), true, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(1578390), Strings.GetString2(1119194), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(1578418), Strings.GetString2(12018), true);
            AddField(Strings.GetString2(679626), Strings.GetString2(189846), true, DatabaseProperties.ShortDateFormat);
            AddField(Strings.GetString2(1578282), Strings.GetString2(1578610), true);
            AddField(Strings.GetString2(1578308), Strings.GetString2(1578638), true);
            AddField(Strings.GetString2(35076), Strings.GetString2(35076), true, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(1578462), Strings.GetString2(1578670), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(138496), Strings.GetString2(138496), true);
            AddField(Strings.GetString2(1577992), Strings.GetString2(1578692), true);
            // These keys are the ones AddOrders reads through the indexer, and all five are added
            // with true. Key 1577992 is both a grid column and a choice.
            CheckBoxes.AddChoice(Strings.GetString2(35304), Strings.GetString2(35304), true);
            CheckBoxes.AddChoice(Strings.GetString2(1570662), Strings.GetString2(1570662), true);
            CheckBoxes.AddChoice(Strings.GetString2(1577882), Strings.GetString2(1570634), true);
            CheckBoxes.AddChoice(Strings.GetString2(1577992), Strings.GetString2(1578692), true);
            CheckBoxes.AddChoice(Strings.GetString2(1578038), Strings.GetString2(1578742), true);
        }
        #endregion Methods
    }
}
