/*
 * Builds a profitability report form. On load it defines a grid of eight leading columns and eight
 * numeric blocks under a two-row header, plus a checklist that shows or hides those columns. When
 * the report runs, CategoryReport opens a reader on a query built from the date and source
 * filters, the security level and the product or group filter, then AddRowGrid turns each record
 * into one grid row. After that, three filled columns are summed into the footer number fields.
 * String-table column keys tie these methods together, so prepareGrid must run before FillChoices,
 * the checklist handler and any row filling.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Dalratra.Classes;
using Dalratra.Controls.ViewData.ObdavoReportView;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Report form on the FrmMainReport base; reportGrid, ChkFields, NmbRate, reportView, the
    /// panels and the date and currency controls are not declared in this class and are reached
    /// through that base.
    /// </summary>
    public class ProfitabilityOfSales : FrmMainReport
    {
        /// <summary>
        /// Component container that Dispose releases when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Unit choice; AddRowGrid reads its SelectedIndex (0 to 3, one per row FillChoices loads)
        /// to pick the divisor and the suffixed field names for each record.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterComboData cmbUnit;
        /// <summary>
        /// Product filter; a non-empty value adds a clause in GroupByCondition and clears srhGroup
        /// through srhProduct_ValueChanged.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch srhProduct;
        /// <summary>
        /// Group filter; a non-empty value adds a clause built by DatabaseValues.GroupCondition and
        /// clears srhProduct through srhGroup_ValueChanged.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch srhGroup;
        /// <summary>
        /// Label created hidden on PnlOptions in InitializeComponent, next to srhStore.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoLabel lblStore;
        /// <summary>
        /// Search box configured with SearchControlType.Stors in InitializeComponent and left
        /// hidden.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch srhStore;
        /// <summary>
        /// Footer total that CategoryReport sets to the sum of grid column 22, the third column of
        /// the block at 20, whose caption uses the same string-table key as this control's Word.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterNumberData numDifferenceTotal;
        /// <summary>
        /// Footer total set to the sum of grid column 14, the third column of the block at 12,
        /// whose caption shares this control's Word key.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterNumberData numReturnTotal;
        /// <summary>
        /// Footer total set to the sum of grid column 10, the third column of the block at 8, whose
        /// caption shares this control's Word key.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterNumberData numSaleTotal;

        /// <summary>
        /// Adds two context-menu items to the inherited reportGrid before InitializeComponent
        /// creates this form's own controls and hooks its Load, ReportWillLoad and ReportWillBeView
        /// events.
        /// </summary>
        public ProfitabilityOfSales()
        {
            // AddMenu takes two string-table texts and returns the item that AttachHandler binds,
            // on its Click, to mnuDetails_Click; the next line does the same for
            // mnuSaleDetails_Click.
            SlotHolderAM.AttachHandler(reportGrid.AddMenu(StringTable.StringTable.GetString2(380258), StringTable.StringTable.GetString2(145542)), new EventHandler(mnuDetails_Click), SlotHolderAM.Click);
            SlotHolderAM.AttachHandler(reportGrid.AddMenu(StringTable.StringTable.GetString2(343960), StringTable.StringTable.GetString2(344004)), new EventHandler(mnuSaleDetails_Click), SlotHolderAM.Click);
            InitializeComponent();
        }

        /// <summary>
        /// Runs a string-table command for the selected grid row and passes it that row's key,
        /// which AddRowGrid set from the record's Id field; nothing happens when no row is current.
        /// </summary>
        private void mnuDetails_Click(object sender, System.EventArgs e)
        {
            // The row is looked up again by the current row's Index in the Rows collection, and
            // its key text goes through Functions.CString; the command gets 0 as its second
            // argument and an empty string as its last.
            if ((object)StateHolder28.Get(reportGrid.Details, StateHolder28.CurRow) != null)
                Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(174560), 0, Dalratra.Classes.Functions.CString(TextProxy.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(reportGrid.Details, InstanceHolder59.Rows), ProductCategories.Compare(StateHolder28.Get(reportGrid.Details, StateHolder28.CurRow), ProductCategories.Index), StateHolder72.Item), TextProxy.RowKeyText)), "");
        }

        /// <summary>
        /// Same as mnuDetails_Click except for the string-table command it runs, so both menu items
        /// act on the same row key.
        /// </summary>
        private void mnuSaleDetails_Click(object sender, System.EventArgs e)
        {
            if ((object)StateHolder28.Get(reportGrid.Details, StateHolder28.CurRow) != null)
                Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(344146), 0, Dalratra.Classes.Functions.CString(TextProxy.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(reportGrid.Details, InstanceHolder59.Rows), ProductCategories.Compare(StateHolder28.Get(reportGrid.Details, StateHolder28.CurRow), ProductCategories.Index), StateHolder72.Item), TextProxy.RowKeyText)), "");
        }

        /// <summary>
        /// Assembles the report query from three fixed string-table pieces, with WhereCondition
        /// after the first two and GroupByCondition after the third, joined through PrinterSetup.
        /// It returns an open reader that the caller must read and close.
        /// </summary>
        private SqlDataReader SQLGetData()
        {
            // WhereCondition is evaluated twice, so both parts of the query get the same date and
            // source filter; each evaluation reads DateCondition and ReportSourcesText again.
            string SQLString = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1386886), WhereCondition, StringTable.StringTable.GetString2(1387234), WhereCondition, StringTable.StringTable.GetString2(1387776), GroupByCondition }, PrinterSetup.Concat);
            // The reader is still open on return; CategoryReport closes it after its loop or in
            // its catch.
            return Dalratra.Classes.Functions.GetReader(SQLString);
        }

        /// <summary>
        /// Builds the filter from the base form's date condition and the selected report sources.
        /// Each part that passes the length check is joined through AddWhereOrAnd and wrapped in
        /// the same pair of string-table pieces. With neither part present the result is the empty
        /// string, and the query gets no filter at that spot.
        /// </summary>
        private string WhereCondition
        {
            get
            {
                // Starts empty, so AddWhereOrAnd sees an empty text before the first clause and
                // the built text before the second.
                string xg = "";
                // The date text is tested first, so when both parts are present the date clause
                // comes before the source clause.
                string x = DateCondition;
                // The check on the text must return more than zero for a clause to be added, so an
                // empty date text adds nothing.
                if (ProductCategories.Compare(TextProxy.ToUpperText(x, TextProxy.DefaultPrefix), ProductCategories.Length) > 0)
                {
                    // xg is passed by reference, so the connecting text goes into the same string
                    // that the clause is appended to next.
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref xg);
                    xg = SlotHolderD.Concat(xg, StringTable.StringTable.GetString2(1402), x, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                }
                // x is reused for the source text from the base ReportSourcesText, which is added
                // by exactly the same two steps as the date.
                x = ReportSourcesText();
                if (ProductCategories.Compare(TextProxy.ToUpperText(x, TextProxy.DefaultPrefix), ProductCategories.Length) > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref xg);
                    xg = SlotHolderD.Concat(xg, StringTable.StringTable.GetString2(1402), x, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                }
                return xg;
            }
        }

        /// <summary>
        /// Starts from a fixed string-table piece followed by the value of
        /// DatabaseValues.SecurityLevelForItem as text. It then appends the product clause or the
        /// group clause when those boxes hold a value. Because srhProduct and srhGroup clear each
        /// other when either changes, at most one of the two is normally appended.
        /// </summary>
        private string GroupByCondition
        {
            get
            {
                string group = StringTable.StringTable.GetString2(1389344);
                string xg;
                // Read on every evaluation, so the level is taken fresh for each report run.
                int SecurityLevel = Dalratra.Classes.DatabaseValues.SecurityLevelForItem();
                // The int is turned into text through FileScanner with ToStringCall and merged
                // after the fixed piece through UploadLimiter.
                xg = UploadLimiter.MergeText(group, FileScanner.Reference(ref SecurityLevel, FileScanner.ToStringCall), UploadLimiter.Concat);
                // Single quotes in the product value are doubled before it goes between two
                // string-table pieces, so a value like ab'c becomes ab''c and stays one quoted SQL
                // literal.
                if (ProductCategories.Compare(srhProduct.Value, ProductCategories.Length) > 0) xg = SlotHolderD.Concat(xg, StringTable.StringTable.GetString2(1389384), srhProduct.Value.Replace("'", "''"), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
                // The group value goes through DatabaseValues.GroupCondition with a second
                // string-table argument, and the result is appended after a connecting piece; no
                // quote doubling is done in this method.
                if (ProductCategories.Compare(srhGroup.Value, ProductCategories.Length) > 0) xg = InstanceHolder26.Concatenate(xg, StringTable.StringTable.GetString2(8702), Dalratra.Classes.DatabaseValues.GroupCondition(srhGroup.Value, StringTable.StringTable.GetString2(560044)), InstanceHolder26.Concat);
                return xg;
            }
        }

        /// <summary>
        /// Shows or hides grid columns as checklist items change. The item's text, read through
        /// TextProxy.Slot06, is compared with the keys of the first columns of the four blocks at
        /// 24, 28, 32 and 36. A match sets Visible on all three columns of that block to the item's
        /// Checked value, and any other item toggles only the one column whose key equals the text.
        /// </summary>
        private void ChkFields_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            string DataSource = TextProxy.ToUpperText(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), TextProxy.Slot06);
            // FillChoices offers only each block's first column, so the two companion columns of a
            // block change only through one of these four branches.
            if (DataSource != null && StringMatcher.MatchesText(DataSource, StringTable.StringTable.GetString2(61854), StringMatcher.EqualsOperation))
            {
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(61854), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560070), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560128), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
            }
            else if (DataSource != null && StringMatcher.MatchesText(DataSource, StringTable.StringTable.GetString2(181390), StringMatcher.EqualsOperation))
            {
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181390), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560188), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560246), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
            }
            else if (DataSource != null && StringMatcher.MatchesText(DataSource, StringTable.StringTable.GetString2(181256), StringMatcher.EqualsOperation))
            {
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181256), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560306), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560368), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
            }
            else if (DataSource != null && StringMatcher.MatchesText(DataSource, StringTable.StringTable.GetString2(181062), StringMatcher.EqualsOperation))
            {
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181062), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560432), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560492), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
            }
            else
            {
                // The text is used directly as a column key, the same strings FillChoices passes
                // as each choice's first argument; the hidden fourth columns of the blocks have no
                // choice, so they are never shown through this branch.
                InstanceHolder67.SetFlag(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), TextProxy.ToUpperText(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), TextProxy.Slot06), FieldHolder.Item), WorkbookHolder.MoveNext(ItemCheckedAccessor.GetItem(e, ItemCheckedAccessor.ItemField), WorkbookHolder.Checked), InstanceHolder67.Visible);
            }
        }

        /// <summary>
        /// Builds the grid's columns and two-row header. The order is fixed: eight leading columns
        /// at 0 to 7, then eight numeric blocks from 8. Each block holds three visible columns plus
        /// one hidden column, except the last block at 36 to 38, which has no hidden column. The
        /// header code at the end addresses cells by these indexes, so inserting or removing a
        /// column shifts every group caption.
        /// </summary>
        private void prepareGrid()
        {
            InstanceHolder67.SetFlag(ValidatorHolder.Get(reportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
            // Header content alignment is set to MiddleCenter before any column exists; the
            // spanned group captions written at the end are placed under that setting.
            InstanceHolder80.SetAlignment(ScrollState.Get(SharedStateAw.Get(reportGrid.Details, SharedStateAw.HeaderField), ScrollState.Horizontal), TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter, InstanceHolder80.ContentAlignment);
            // Removes columns from any earlier call, so running this again does not add a second
            // set of columns.
            reportGrid.ClearCols();
            // CreateColumn takes the column key, a translated caption and a width, and returns the
            // column, which lets the hidden columns below have Visible cleared in the same
            // statement.
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(25644), Translator.Term(StringTable.StringTable.GetString2(25644)), 150, MessageHolder.Add);
            // Columns 1, 2, 5 and 6 start hidden; FillChoices uses each column's Visible as the
            // checked state, so their checklist items start unchecked.
            InstanceHolder67.SetFlag(MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(49400), Translator.Term(StringTable.StringTable.GetString2(49460)), 100, MessageHolder.Add), false, InstanceHolder67.Visible);
            InstanceHolder67.SetFlag(MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(49440), Translator.Term(StringTable.StringTable.GetString2(49482)), 150, MessageHolder.Add), false, InstanceHolder67.Visible);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), 150, MessageHolder.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(90058), Translator.Term(StringTable.StringTable.GetString2(90058)), 150, MessageHolder.Add);
            InstanceHolder67.SetFlag(MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(380986), Translator.Term(StringTable.StringTable.GetString2(381008)), 100, MessageHolder.Add), false, InstanceHolder67.Visible);
            InstanceHolder67.SetFlag(MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(45230), Translator.Term(StringTable.StringTable.GetString2(381032)), 150, MessageHolder.Add), false, InstanceHolder67.Visible);
            // Column 7 holds the unit text, which AddRowGrid takes from the plain field or the
            // unit-suffixed one.
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(26258), Translator.Term(StringTable.StringTable.GetString2(26258)), 100, MessageHolder.Add);
            // Index 8 starts the numeric blocks. The group captions in header row 1 begin at
            // each block start (8, 12, 16 up to 36).
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560554), Translator.Term(StringTable.StringTable.GetString2(22378)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560584), Translator.Term(StringTable.StringTable.GetString2(12098)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235154), Translator.Term(StringTable.StringTable.GetString2(12134)), SlotHolder22.Add);
            // The fourth column of each block is created hidden with an untranslated caption, has
            // no checklist item and is never written by AddRowGrid.
            InstanceHolder67.SetFlag(SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(112480), StringTable.StringTable.GetString2(112480), SlotHolder22.Add), false, InstanceHolder67.Visible);
            // Columns 12 to 14 repeat the pattern of 8 to 10 with the second set of reader fields
            // and reuse the same caption keys as columns 8 and 9.
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560612), Translator.Term(StringTable.StringTable.GetString2(22378)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560644), Translator.Term(StringTable.StringTable.GetString2(12098)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235212), Translator.Term(StringTable.StringTable.GetString2(12134)), SlotHolder22.Add);
            InstanceHolder67.SetFlag(SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235178), StringTable.StringTable.GetString2(235178), SlotHolder22.Add), false, InstanceHolder67.Visible);
            // Columns 16 to 18 hold what AddRowGrid calls Profit, the Ratio of Quantity and
            // Profit, and Quantity.
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560684), Translator.Term(StringTable.StringTable.GetString2(33276)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560718), Translator.Term(StringTable.StringTable.GetString2(12098)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560804), Translator.Term(StringTable.StringTable.GetString2(12134)), SlotHolder22.Add);
            // This hidden column reuses the caption key of the one at 15 but has its own column
            // key.
            InstanceHolder67.SetFlag(SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235574), StringTable.StringTable.GetString2(235178), SlotHolder22.Add), false, InstanceHolder67.Visible);
            // Columns 20 to 22 hold rater, Rate times the undivided second base field, and rater
            // times that same field; column 22 is the one summed into numDifferenceTotal.
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235318), Translator.Term(StringTable.StringTable.GetString2(560832)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560858), Translator.Term(StringTable.StringTable.GetString2(551888)), SlotHolder22.Add);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(420928), Translator.Term(StringTable.StringTable.GetString2(420954)), SlotHolder22.Add);
            InstanceHolder67.SetFlag(SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235238), StringTable.StringTable.GetString2(235238), SlotHolder22.Add), false, InstanceHolder67.Visible);
            // Blocks at 24, 28, 32 and 36 each pair one number column with two plain columns of
            // width 100; AddRowGrid fills all three only when the row's Profit is above zero.
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(61854), Translator.Term(StringTable.StringTable.GetString2(90522)), SlotHolder22.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560070), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, MessageHolder.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560128), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, MessageHolder.Add);
            InstanceHolder67.SetFlag(SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235334), StringTable.StringTable.GetString2(235334), SlotHolder22.Add), false, InstanceHolder67.Visible);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181390), Translator.Term(StringTable.StringTable.GetString2(90522)), SlotHolder22.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560188), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, MessageHolder.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560246), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, MessageHolder.Add);
            InstanceHolder67.SetFlag(SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235398), StringTable.StringTable.GetString2(235398), SlotHolder22.Add), false, InstanceHolder67.Visible);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181256), Translator.Term(StringTable.StringTable.GetString2(90522)), SlotHolder22.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560306), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, MessageHolder.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560368), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, MessageHolder.Add);
            InstanceHolder67.SetFlag(SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235462), StringTable.StringTable.GetString2(235462), SlotHolder22.Add), false, InstanceHolder67.Visible);
            SlotHolder22.AddNumberColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181062), Translator.Term(StringTable.StringTable.GetString2(90522)), SlotHolder22.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560432), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, MessageHolder.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560492), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, MessageHolder.Add);
            // LoadStyle runs after every column exists and before the second header row and the
            // spans are set up.
            this.reportGrid.Details.LoadStyle();
            // Adds the second header row; the row-1 cells used below exist only after this call.
            SlotHolder17.AddRow(SortOrder2.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), SortOrder2.RowsField), SlotHolder17.Add);
            // Columns 0 to 7 span both header rows because they have no group caption above them.
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 0, StateHolder19.Item), 2, StateHolder92.SpanRows);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 1, StateHolder19.Item), 2, StateHolder92.SpanRows);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 2, StateHolder19.Item), 2, StateHolder92.SpanRows);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 3, StateHolder19.Item), 2, StateHolder92.SpanRows);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 4, StateHolder19.Item), 2, StateHolder92.SpanRows);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 5, StateHolder19.Item), 2, StateHolder92.SpanRows);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 6, StateHolder19.Item), 2, StateHolder92.SpanRows);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 7, StateHolder19.Item), 2, StateHolder92.SpanRows);
            // Row 0 at column 8 is set to a one-row span, unlike columns 0 to 7, so that row 1 can
            // carry the caption for the block at 8.
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 0, 8, StateHolder19.Item), 1, StateHolder92.SpanRows);
            // Each row-1 caption spans three columns from its block start, covering the visible
            // columns and leaving the hidden fourth column outside; the last span, at 36, ends on
            // the final column 38.
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 8, StateHolder19.Item), 3, StateHolder92.SpanCols);
            // The caption keys of the blocks at 8, 12 and 20 are the same string-table keys as the
            // Word of numSaleTotal, numReturnTotal and numDifferenceTotal, whose values come from
            // columns 10, 14 and 22.
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 8, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(65866)), CellValueSetter.Value);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 12, StateHolder19.Item), 3, StateHolder92.SpanCols);
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 12, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(65880)), CellValueSetter.Value);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 16, StateHolder19.Item), 3, StateHolder92.SpanCols);
            // The caption of the block at 16 uses the same key as the caption of its own first
            // column.
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 16, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(33276)), CellValueSetter.Value);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 20, StateHolder19.Item), 3, StateHolder92.SpanCols);
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 20, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(235318)), CellValueSetter.Value);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 24, StateHolder19.Item), 3, StateHolder92.SpanCols);
            // Captions for the blocks at 24, 28, 32 and 36 use the same keys as the checklist
            // labels FillChoices gives those blocks' first columns.
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 24, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(61878)), CellValueSetter.Value);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 28, StateHolder19.Item), 3, StateHolder92.SpanCols);
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 28, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(181414)), CellValueSetter.Value);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 32, StateHolder19.Item), 3, StateHolder92.SpanCols);
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 32, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(192466)), CellValueSetter.Value);
            StateHolder92.SetSpan(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 36, StateHolder19.Item), 3, StateHolder92.SpanCols);
            CellValueSetter.SetCellValue2(StateHolder19.GetCell(RuleScope.Get(ZipArchive.Get(reportGrid.Details, ZipArchive.HeaderField), RuleScope.CellsField), 1, 36, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(181088)), CellValueSetter.Value);
        }

        /// <summary>
        /// Fills the column checklist, then the unit list, then the report sources through the
        /// inherited LoadBillsSources. Each checklist item takes a column key, that column's
        /// current Visible value as its checked state, and a translated label, so prepareGrid must
        /// already have created every column named here. The 24 items cover every visible column
        /// except the companion columns at 25, 26, 29, 30, 33, 34, 37 and 38, which follow their
        /// block's first column.
        /// </summary>
        private void FillChoices()
        {
            // The leading columns use the same string-table key for the label as for the header
            // caption.
            ChkFields.AddChoice(StringTable.StringTable.GetString2(25644), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(25644), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(25644)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(49400), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(49400), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(49460)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(49440), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(49440), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(49482)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(146286), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(146286), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(146286)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(90058), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(90058), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(90058)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(380986), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(380986), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(381008)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(45230), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(45230), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(381032)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(26258), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(26258), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(26258)));
            // For numeric columns the label keys differ from the header captions, which repeat
            // across blocks (columns 8 and 12 share one caption key).
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560554), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560554), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(560990)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560584), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560584), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(561022)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(235154), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235154), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(561052)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560612), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560612), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(561078)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560644), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560644), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(561112)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(235212), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235212), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(561144)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560684), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560684), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(33276)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560718), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560718), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(561172)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560804), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560804), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(561206)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(235318), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(235318), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(560832)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560858), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(560858), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(551888)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(420928), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(420928), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(420954)));
            // Choosing one of these four items toggles all three columns of its block through the
            // matching branch in ChkFields_ItemChecked.
            ChkFields.AddChoice(StringTable.StringTable.GetString2(61854), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(61854), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(61878)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(181390), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181390), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(181414)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(181256), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181256), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(192466)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(181062), WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(reportGrid.Details, UpsilonStateHolder.ColsProperty), StringTable.StringTable.GetString2(181062), FieldHolder.Item), WorkbookHolder.Visible), Translator.Term(StringTable.StringTable.GetString2(181088)));
            // In-memory table of four options, with codes 0 to 3 and translated names, that
            // becomes the cmbUnit list.
            System.Data.DataTable AT = new System.Data.DataTable();
            // The int code column is added first, so each values array below lists the code and
            // then the text.
            ColumnAdder.Add(OmicronStateHolder.Get(AT, OmicronStateHolder.Columns), StringTable.StringTable.GetString2(382176), ScoreBoard2.GetTypeByHandle(typeof(int).TypeHandle, ScoreBoard2.GetTypeFromHandle), ColumnAdder.AddField);
            ColumnAdder.Add(OmicronStateHolder.Get(AT, OmicronStateHolder.Columns), StringTable.StringTable.GetString2(174788), ScoreBoard2.GetTypeByHandle(typeof(string).TypeHandle, ScoreBoard2.GetTypeFromHandle), ColumnAdder.AddField);
            System.Data.DataRowCollection rows = SlotHolder02.GetRows(AT, SlotHolder02.RowsName);
            object[] values = { 0, Translator.Term(StringTable.StringTable.GetString2(75656)) };
            InstanceHolder55.Add(rows, values, InstanceHolder55.AddCall);

            // The Rows collection is fetched from AT again for each row, so all four rows land in
            // the same table in code order 0, 1, 2, 3.
            System.Data.DataRowCollection rows2 = SlotHolder02.GetRows(AT, SlotHolder02.RowsName);
            object[] values2 = { 1, Translator.Term(StringTable.StringTable.GetString2(78946)) };
            InstanceHolder55.Add(rows2, values2, InstanceHolder55.AddCall);

            System.Data.DataRowCollection rows3 = SlotHolder02.GetRows(AT, SlotHolder02.RowsName);
            object[] values3 = { 2, Translator.Term(StringTable.StringTable.GetString2(78970)) };
            InstanceHolder55.Add(rows3, values3, InstanceHolder55.AddCall);

            System.Data.DataRowCollection rows4 = SlotHolder02.GetRows(AT, SlotHolder02.RowsName);
            object[] values4 = { 3, Translator.Term(StringTable.StringTable.GetString2(78996)) };
            InstanceHolder55.Add(rows4, values4, InstanceHolder55.AddCall);

            // Rows are added in code order and InitializeComponent sets cmbUnit's Sorted to false,
            // so as long as LoadTable keeps that order a SelectedIndex of 0 to 3 matches each
            // row's code; AddRowGrid reads the index, not the code.
            cmbUnit.LoadTable(AT, StringTable.StringTable.GetString2(174788), StringTable.StringTable.GetString2(382176));
            LoadBillsSources();
        }

        /// <summary>
        /// Handler for the base form's ReportWillLoad event, wired in InitializeComponent; every
        /// report run rebuilds the rows and the footer totals through CategoryReport.
        /// </summary>
        private void ProfitabilityOfSales_ReportWillLoad(object sender, System.EventArgs e)
        {
            CategoryReport();
        }

        /// <summary>
        /// Load handler: the grid must exist before FillChoices reads column visibility, and the
        /// ItemChecked handler is attached only after that, so any ItemChecked raised while choices
        /// are added does not reach ChkFields_ItemChecked.
        /// </summary>
        private void ProfitabilityOfSales_Load(object sender, System.EventArgs e)
        {
            prepareGrid();
            FillChoices();
            StateHolder99.Attach(this.ChkFields.MyView, new System.Windows.Forms.ItemCheckedEventHandler(this.ChkFields_ItemChecked), StateHolder99.Attached);
        }

        /// <summary>
        /// Adds one grid row for the reader's current record and fills it. The unit level comes
        /// from cmbUnit and is lowered when the record lacks a higher level's field. The level
        /// picks the divisor dvd and the suffixed field names. Quantities and rates are divided by
        /// dvd, rated values also by NmbRate, and the four lower blocks are filled only when Profit
        /// is above zero.
        /// </summary>
        private void AddRowGrid(SqlDataReader reader, ReportGrid grd)
        {
            // The row is appended to grd's Rows before any cell is set, so an exception part way
            // through leaves a partly filled row in the grid.
            TenTec.Windows.iGridLib.iGRow grdRow = RowFactory.GetGridRow(InstanceHolder59.GetRows(grd, InstanceHolder59.Rows), RowFactory.Add);
            double Profit = 0d;
            double Quantity = 0d;
            // The record's Id becomes the row key, which both context-menu handlers pass to their
            // commands.
            string Id = Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item));
            CommandHolder.Apply(grdRow, Id, CommandHolder.Key);
            // vals starts as cmbUnit's SelectedIndex and is read again for every record, so a
            // step-down taken for one record does not carry over to the next.
            int vals = ProductCategories.Compare(cmbUnit, ProductCategories.SelectedIndex);
            double dvd = 1d;
            // Level 3 drops to 2 when the record's 180828-keyed field has no text.
            if (vals > 2)
            {
                if (Dalratra.Classes.Functions.NoText(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(180828), RhoTwoStateHolder.Item))) vals--;
            }
            // This check also runs for a level that was 3 and kept, so level 3 with only the
            // 180614-keyed field empty ends at 2, and with both fields empty it ends at 1.
            if (vals > 1)
            {
                if (Dalratra.Classes.Functions.NoText(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(180614), RhoTwoStateHolder.Item))) vals--;
            }
            // Index 0 takes the level from the record's own 224200-keyed field, cast to int; only
            // a result above 1 changes the divisor and the field names.
            if (vals == 0)
            {
                vals = (int)Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(224200), RhoTwoStateHolder.Item));
            }
            // For levels above 1 the divisor is read from a field whose name is a string-table
            // prefix followed by vals formatted with a string-table format, so level 2 and level 3
            // read different columns.
            if (vals > 1)
            {
                dvd = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, UploadLimiter.MergeText(StringTable.StringTable.GetString2(223794), NumberFormatter.Format(ref vals, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall), UploadLimiter.Concat), RhoTwoStateHolder.Item));
            }
            // A divisor read as 0 is replaced by 1, so none of the divisions below divide by zero.
            if (dvd == 0d) dvd = 1d;
            // The unit text for column 7 also comes from the suffixed field for levels above 1,
            // and from the plain field otherwise.
            if (vals > 1)
            {
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(26258), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, UploadLimiter.MergeText(StringTable.StringTable.GetString2(26258), NumberFormatter.Format(ref vals, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall), UploadLimiter.Concat), RhoTwoStateHolder.Item), CellValueSetter.Value);
            }
            else CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(26258), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(26258), RhoTwoStateHolder.Item), CellValueSetter.Value);
            // Rate is Functions.Ratio of the 561252 and 381158 fields divided by dvd; rate does
            // the same with 561276 and 381172, and rater is rate minus Rate.
            double Rate = Dalratra.Classes.Functions.Ratio(Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(561252), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381158), RhoTwoStateHolder.Item))) / dvd;
            double rate = Dalratra.Classes.Functions.Ratio(Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(561276), RhoTwoStateHolder.Item)), Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381172), RhoTwoStateHolder.Item))) / dvd;
            double rater = rate - Rate;
            // Columns 8 to 10 show field 381158 divided by dvd, Rate, and field 561252 divided by
            // dvd and by NmbRate; columns 12 to 14 repeat this with 381172, rate and 561276.
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560554), StateHolder67.ItemKey), QuantityText(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381158), RhoTwoStateHolder.Item), dvd), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560584), StateHolder67.ItemKey), NumberFormatter2.Format(ref Rate, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(235154), StateHolder67.ItemKey), RatedText(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(561252), RhoTwoStateHolder.Item), dvd), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560612), StateHolder67.ItemKey), QuantityText(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381172), RhoTwoStateHolder.Item), dvd), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560644), StateHolder67.ItemKey), NumberFormatter2.Format(ref rate, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(235212), StateHolder67.ItemKey), RatedText(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(561276), RhoTwoStateHolder.Item), dvd), CellValueSetter.Value);
            // Profit is field 381158 minus field 381172, each divided by dvd; with 12 and 4 and
            // dvd 4 it is 3 minus 1, giving 2. It is formatted with QuantityFormat, while the rate
            // columns use ValuesFormat.
            Profit = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381158), RhoTwoStateHolder.Item)) / dvd - Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381172), RhoTwoStateHolder.Item)) / dvd;
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560684), StateHolder67.ItemKey), NumberFormatter2.Format(ref Profit, DatabaseProperties.QuantityFormat, NumberFormatter2.FormatField), CellValueSetter.Value);
            // Quantity is parsed back from the text just written to columns 10 and 14, so it
            // already carries their formatting and the division by NmbRate.
            Quantity = Dalratra.Classes.EnCoding.Val(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(235154), StateHolder67.ItemKey), SlotHolderA.Text2)) - Dalratra.Classes.EnCoding.Val(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(235212), StateHolder67.ItemKey), SlotHolderA.Text2));
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560804), StateHolder67.ItemKey), NumberFormatter2.Format(ref Quantity, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField), CellValueSetter.Value);
            TenTec.Windows.iGridLib.iGCell prod = StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560718), StateHolder67.ItemKey);
            // Column 17 holds Functions.Ratio of Quantity and Profit.
            double val = Dalratra.Classes.Functions.Ratio(Quantity, Profit);
            CellValueSetter.SetCellValue2(prod, NumberFormatter2.Format(ref val, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(235318), StateHolder67.ItemKey), NumberFormatter2.Format(ref rater, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField), CellValueSetter.Value);
            TenTec.Windows.iGridLib.iGCell prn = StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560858), StateHolder67.ItemKey);
            // Rate times the undivided 381172 field goes to column 21.
            val = Rate * Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381172), RhoTwoStateHolder.Item));
            CellValueSetter.SetCellValue2(prn, NumberFormatter2.Format(ref val, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField), CellValueSetter.Value);
            TenTec.Windows.iGridLib.iGCell sal = StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(420928), StateHolder67.ItemKey);
            // rater times the same undivided field goes to column 22, the column CategoryReport
            // sums into numDifferenceTotal.
            val = rater * Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(381172), RhoTwoStateHolder.Item));
            CellValueSetter.SetCellValue2(sal, NumberFormatter2.Format(ref val, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField), CellValueSetter.Value);

            // With Profit at or below zero the twelve cells of the blocks at 24 to 36 stay empty
            // for this row.
            if (Profit > 0d)
            {
                double data = 0d;
                double totals = 0d;
                if (vals > 1)
                {
                    // For levels above 1 the block's value comes from its suffixed field; when
                    // that reads 0, the plain field divided by dvd is used instead.
                    data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, UploadLimiter.MergeText(StringTable.StringTable.GetString2(61854), NumberFormatter.Format(ref vals, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall), UploadLimiter.Concat), RhoTwoStateHolder.Item));
                    if (data == 0d) data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(61854), RhoTwoStateHolder.Item)) / dvd;
                }
                else data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(61854), RhoTwoStateHolder.Item));
                // The block's first column shows data passed through RatedValue with divisor 1, so
                // it is divided only by the NmbRate rate.
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(61854), StateHolder67.ItemKey), RatedValue(data, 1d), CellValueSetter.Value);
                // Example for one block: data 5, Profit 2, Quantity 3 and rate 2 give 2.5 here, 10
                // / 2 = 5 in the next cell and (10 - 3) / 2 = 3.5 in the third.
                totals = data * Profit;
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560070), StateHolder67.ItemKey), RatedValue(totals, 1d), CellValueSetter.Value);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560128), StateHolder67.ItemKey), RatedValue(totals - Quantity, 1d), CellValueSetter.Value);
                // The same three steps repeat for the blocks at 28, 32 and 36, each with its own
                // column and field keys.
                if (vals > 1)
                {
                    data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, UploadLimiter.MergeText(StringTable.StringTable.GetString2(181390), NumberFormatter.Format(ref vals, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall), UploadLimiter.Concat), RhoTwoStateHolder.Item));
                    if (data == 0d) data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(181390), RhoTwoStateHolder.Item)) / dvd;
                }
                else data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(181390), RhoTwoStateHolder.Item));
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(181390), StateHolder67.ItemKey), RatedValue(data, 1d), CellValueSetter.Value);
                totals = data * Profit;
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560188), StateHolder67.ItemKey), RatedValue(totals, 1d), CellValueSetter.Value);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560246), StateHolder67.ItemKey), RatedValue(totals - Quantity, 1d), CellValueSetter.Value);
                if (vals > 1)
                {
                    data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, UploadLimiter.MergeText(StringTable.StringTable.GetString2(181256), NumberFormatter.Format(ref vals, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall), UploadLimiter.Concat), RhoTwoStateHolder.Item));
                    if (data == 0d) data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(181256), RhoTwoStateHolder.Item)) / dvd;
                }
                else data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(181256), RhoTwoStateHolder.Item));
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(181256), StateHolder67.ItemKey), RatedValue(data, 1d), CellValueSetter.Value);
                totals = data * Profit;
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560306), StateHolder67.ItemKey), RatedValue(totals, 1d), CellValueSetter.Value);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560368), StateHolder67.ItemKey), RatedValue(totals - Quantity, 1d), CellValueSetter.Value);
                if (vals > 1)
                {
                    data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, UploadLimiter.MergeText(StringTable.StringTable.GetString2(181062), NumberFormatter.Format(ref vals, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall), UploadLimiter.Concat), RhoTwoStateHolder.Item));
                    if (data == 0d) data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(181062), RhoTwoStateHolder.Item)) / dvd;
                }
                else data = Dalratra.Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(181062), RhoTwoStateHolder.Item));
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(181062), StateHolder67.ItemKey), RatedValue(data, 1d), CellValueSetter.Value);
                totals = data * Profit;
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560432), StateHolder67.ItemKey), RatedValue(totals, 1d), CellValueSetter.Value);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(560492), StateHolder67.ItemKey), RatedValue(totals - Quantity, 1d), CellValueSetter.Value);
            }
            // The leading columns are filled last from their reader fields; columns 1, 2, 4 and 5
            // read a field whose key differs from their column key.
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(25644), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(25644), RhoTwoStateHolder.Item), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(49400), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(49420), RhoTwoStateHolder.Item), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(49440), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(46156), RhoTwoStateHolder.Item), CellValueSetter.Value);
            // The text in column 3 also switches to the suffixed field for levels above 1.
            if (vals > 1) CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(146286), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, UploadLimiter.MergeText(StringTable.StringTable.GetString2(146286), NumberFormatter.Format(ref vals, StringTable.StringTable.GetString2(10162), NumberFormatter.ToStringCall), UploadLimiter.Concat), RhoTwoStateHolder.Item), CellValueSetter.Value);
            else CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(146286), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(146286), RhoTwoStateHolder.Item), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(90058), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(414852), RhoTwoStateHolder.Item), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(380986), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(561328), RhoTwoStateHolder.Item), CellValueSetter.Value);
            CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(grdRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(45230), StateHolder67.ItemKey), RhoTwoStateHolder.GetRowValue(reader, StringTable.StringTable.GetString2(45230), RhoTwoStateHolder.Item), CellValueSetter.Value);
        }

        /// <summary>
        /// Converts a reader value with Functions.CNumber and formats it through RatedValue.
        /// </summary>
        private string RatedText(object obj, double devide)
        {
            return RatedValue(Dalratra.Classes.Functions.CNumber(obj), devide);
        }

        /// <summary>
        /// Divides by devide and then by the rate in NmbRate and formats with ValuesFormat; a rate
        /// of zero or less yields an empty string, so rated cells stay blank. Example: 300 with
        /// devide 3 and rate 2 gives 50.
        /// </summary>
        private string RatedValue(double obj, double devide)
        {
            if (NmbRate.Number > 0d)
            {
                double obj2 = obj / devide / NmbRate.Number;
                return NumberFormatter2.Format(ref obj2, DatabaseProperties.ValuesFormat, NumberFormatter2.FormatField);
            }
            else return "";
        }

        /// <summary>
        /// Converts a reader value with Functions.CNumber and formats it through QuantityValue.
        /// </summary>
        private string QuantityText(object obj, double devide)
        {
            return QuantityValue(Dalratra.Classes.Functions.CNumber(obj), devide);
        }

        /// <summary>
        /// Divides by devide and formats with QuantityFormat; callers pass a non-zero divisor, and
        /// AddRowGrid makes sure dvd is not 0.
        /// </summary>
        private string QuantityValue(double obj, double devide)
        {
            double obj2 = obj / devide;
            return NumberFormatter2.Format(ref obj2, DatabaseProperties.QuantityFormat, NumberFormatter2.FormatField);
        }

        /// <summary>
        /// Runs the report. It clears the grid rows, adds one row per reader record, closes the
        /// reader, then sums columns 22, 10 and 14 from their cell text into the three footer
        /// controls. On any exception the reader is closed if it was opened and nothing is rethrown
        /// or shown. In that case the footer totals keep their earlier values, and rows added
        /// before the failure stay in the grid.
        /// </summary>
        private void CategoryReport()
        {
            // Declared outside the try so the catch can close it.
            SqlDataReader reader = null;
            try
            {
                // Clearing first keeps rows from an earlier run out of the new totals.
                ControlInitializer.Run(InstanceHolder59.GetRows(this.reportGrid.Details, InstanceHolder59.Rows), ControlInitializer.ClearField);
                reader = SQLGetData();
                while (BetaStateHolder.Read(reader, BetaStateHolder.ReadCall))
                {
                    this.AddRowGrid(reader, this.reportGrid.Details);
                }
                // Closed before the totals are summed, since the sums read only grid cells.
                SlotHolderAS.Close(reader, SlotHolderAS.CloseCall);
                double Amount = 0d;
                double Profit = 0d;
                double Cost = 0d;
                TenTec.Windows.iGridLib.iGRow row;
                // Walks the Rows enumerator directly and disposes it in the finally when it
                // implements IDisposable.
                System.Collections.IEnumerator enumerator = SlotHolderAD.GetEnumerator2(InstanceHolder59.GetRows(this.reportGrid.Details, InstanceHolder59.Rows), SlotHolderAD.GetEnumerator);
                try
                {
                    while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextMethod))
                    {
                        row = (TenTec.Windows.iGridLib.iGRow)SlotHolderA.ReadCurrent(enumerator, SlotHolderA.CurrentProperty);
                        // Each total adds the parsed Text of a cell, so it sums the formatted
                        // values shown in the grid rather than the doubles computed in AddRowGrid.
                        Amount += Dalratra.Classes.EnCoding.Val(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(420928), StateHolder67.ItemKey), SlotHolderA.Text2));
                        Profit += Dalratra.Classes.EnCoding.Val(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(235154), StateHolder67.ItemKey), SlotHolderA.Text2));
                        Cost += Dalratra.Classes.EnCoding.Val(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(235212), StateHolder67.ItemKey), SlotHolderA.Text2));
                    }
                }
                finally
                {
                    System.IDisposable disposable = enumerator as System.IDisposable;
                    if (disposable != null) ComponentActions.Apply(disposable, ComponentActions.DisposeAction);
                }
                // The variable names do not match the controls: Amount from column 22 goes to
                // numDifferenceTotal, Profit from column 10 to numSaleTotal and Cost from column
                // 14 to numReturnTotal.
                numDifferenceTotal.Number = Amount;
                numSaleTotal.Number = Profit;
                numReturnTotal.Number = Cost;
            }
            catch
            {
                if (reader != null) SlotHolderAS.Close(reader, SlotHolderAS.CloseCall);
            }
        }

        /// <summary>
        /// Entering a product clears the group box, so GroupByCondition does not get both filters
        /// from normal use.
        /// </summary>
        private void srhProduct_ValueChanged(object sender, System.EventArgs e)
        {
            // If clearing srhGroup raises srhGroup_ValueChanged, the empty value fails that
            // handler's check and nothing more happens.
            if (ProductCategories.Compare(srhProduct.Value, ProductCategories.Length) > 0) srhGroup.Value = "";
        }

        /// <summary>
        /// Entering a group clears the product box, mirroring srhProduct_ValueChanged.
        /// </summary>
        private void srhGroup_ValueChanged(object sender, System.EventArgs e)
        {
            if (ProductCategories.Compare(srhGroup.Value, ProductCategories.Length) > 0) srhProduct.Value = "";
        }

        /// <summary>
        /// Handler for ReportWillBeView: rebuilds the view's header from the form title and one
        /// footer line for each of the three total controls.
        /// </summary>
        private void InitAfterView(object sender, System.EventArgs e)
        {
            // Earlier header and footer controls are cleared first, so the ones added below are
            // not stacked onto a previous view.
            this.reportView.ClearMyControls();
            // The header uses the form's font family at 12 points, bold.
            System.Drawing.Font fnt = new System.Drawing.Font(TextProxy.ToUpperText(StateHolder38.Get(this, StateHolder38.FontPropertyName), TextProxy.FontFamily), 12f, System.Drawing.FontStyle.Bold);
            reportView.AddHeaderText(TextProxy.ToUpperText(this, TextProxy.LabelText), Dalratra.Controls.ViewData.SideControl.Middle, fnt, ColorResolver.LookupSetting(ColorResolver.HeaderSetting));
            // Each footer line joins two texts of a total control, read through TextProxy, with a
            // string-table separator, and uses that control's font family at its font size plus 2;
            // the sale and return totals go on the near side and the difference total on the far
            // side.
            reportView.AddFooterText(InstanceHolder26.Concatenate(TextProxy.ToUpperText(this.numSaleTotal, TextProxy.SearchText), StringTable.StringTable.GetString2(12032), TextProxy.ToUpperText(this.numSaleTotal, TextProxy.LabelText), InstanceHolder26.Concat), Dalratra.Controls.ViewData.SideControl.Near, new System.Drawing.Font(TextProxy.ToUpperText(StateHolder38.Get(this.numSaleTotal, StateHolder38.FontPropertyName), TextProxy.FontFamily), FloatParser.Get(StateHolder38.Get(this.numSaleTotal, StateHolder38.FontPropertyName), FloatParser.SizeField) + 2f), ColorResolver.LookupSetting(ColorResolver.FooterSetting), true, new System.Drawing.Pen(InventoryGrid.Get(InventoryGrid.ItemQuantity)), InventoryGrid.Get(InventoryGrid.ItemSize));
            reportView.AddFooterText(InstanceHolder26.Concatenate(TextProxy.ToUpperText(this.numReturnTotal, TextProxy.SearchText), StringTable.StringTable.GetString2(12032), TextProxy.ToUpperText(this.numReturnTotal, TextProxy.LabelText), InstanceHolder26.Concat), Dalratra.Controls.ViewData.SideControl.Near, new System.Drawing.Font(TextProxy.ToUpperText(StateHolder38.Get(this.numReturnTotal, StateHolder38.FontPropertyName), TextProxy.FontFamily), FloatParser.Get(StateHolder38.Get(this.numReturnTotal, StateHolder38.FontPropertyName), FloatParser.SizeField) + 2f), ColorResolver.LookupSetting(ColorResolver.FooterSetting), true, new System.Drawing.Pen(InventoryGrid.Get(InventoryGrid.ItemQuantity)), InventoryGrid.Get(InventoryGrid.ItemSize));
            reportView.AddFooterText(InstanceHolder26.Concatenate(TextProxy.ToUpperText(this.numDifferenceTotal, TextProxy.SearchText), StringTable.StringTable.GetString2(12032), TextProxy.ToUpperText(this.numDifferenceTotal, TextProxy.LabelText), InstanceHolder26.Concat), Dalratra.Controls.ViewData.SideControl.Far, new System.Drawing.Font(TextProxy.ToUpperText(StateHolder38.Get(this.numDifferenceTotal, StateHolder38.FontPropertyName), TextProxy.FontFamily), FloatParser.Get(StateHolder38.Get(this.numDifferenceTotal, StateHolder38.FontPropertyName), FloatParser.SizeField) + 2f), ColorResolver.LookupSetting(ColorResolver.FooterSetting), true, new System.Drawing.Pen(InventoryGrid.Get(InventoryGrid.ItemQuantity)), InventoryGrid.Get(InventoryGrid.ItemSize));
        }

        /// <summary>
        /// Disposes components when disposing and it is set, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ComponentActions.Apply(components, ComponentActions.DisposeAction);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the eight controls declared in this class and places them on panels
        /// from the base form, with layout suspended around the changes. It sets each search box's
        /// source, ID and search fields, keeps lblStore and srhStore hidden, and sets cmbUnit's
        /// Sorted to false. It also sets DataSourceField and DateField for the base report and
        /// hooks srhProduct and srhGroup ValueChanged, ReportWillLoad, Load and ReportWillBeView to
        /// this class's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            cmbUnit = new Dalratra.Controls.EnterData.EnterComboData();
            srhProduct = new Dalratra.Controls.EnterData.EnterBySearch();
            srhGroup = new Dalratra.Controls.EnterData.EnterBySearch();
            lblStore = new Dalratra.Controls.Ribbon.ObdavoLabel();
            srhStore = new Dalratra.Controls.EnterData.EnterBySearch();
            numSaleTotal = new Dalratra.Controls.EnterData.EnterNumberData();
            numReturnTotal = new Dalratra.Controls.EnterData.EnterNumberData();
            numDifferenceTotal = new Dalratra.Controls.EnterData.EnterNumberData();
            ComponentActions.Apply(PnlReport, ComponentActions.SuspendLayout);
            ComponentActions.Apply(PnlView, ComponentActions.SuspendLayout);
            ComponentActions.Apply(SharedStateHolder.GetPanel(optionsSplitter, SharedStateHolder.Panel1Member), ComponentActions.SuspendLayout);
            ComponentActions.Apply(optionsSplitter, ComponentActions.SuspendLayout);
            ComponentActions.Apply(PnlOptions, ComponentActions.SuspendLayout);
            ComponentActions.Apply(ChkFields, ComponentActions.BeginInit);
            ComponentActions.Apply(ChkOptions, ComponentActions.BeginInit);
            ComponentActions.Apply(ChkReportSources, ComponentActions.BeginInit);
            ComponentActions.Apply(PnlButtons, ComponentActions.SuspendLayout);
            ComponentActions.Apply(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel1Member), ComponentActions.SuspendLayout);
            ComponentActions.Apply(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel2Member), ComponentActions.SuspendLayout);
            ComponentActions.Apply(reportSplitter, ComponentActions.SuspendLayout);
            ComponentActions.Apply(obdavoPanel1, ComponentActions.SuspendLayout);
            ComponentActions.Apply(Errp, ComponentActions.BeginInit);
            ComponentActions.Apply(this, ComponentActions.SuspendLayout);
            TransformHolder.AddChild(((System.Windows.Forms.Control)PnlOptions).Controls, lblStore, TransformHolder.Add2);
            TransformHolder.AddChild(((System.Windows.Forms.Control)PnlOptions).Controls, srhStore, TransformHolder.Add2);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlOptions).Controls, EDFDate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlOptions).Controls, EDToDate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlOptions).Controls, NmbRate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlOptions).Controls, SrhCurrency, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlOptions).Controls, srhStore, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlOptions).Controls, lblStore, 0, ProductReview.SetChildIndex);
            SlotHolder52.SetFlag(ChkFields, true, SlotHolder52.Slot7);
            SlotHolder52.SetFlag(ChkOptions, true, SlotHolder52.Slot7);
            SlotHolder52.SetFlag(ChkReportSources, true, SlotHolder52.Slot7);
            TransformHolder.AddChild(((System.Windows.Forms.Control)PnlButtons).Controls, cmbUnit, TransformHolder.Add2);
            TransformHolder.AddChild(((System.Windows.Forms.Control)PnlButtons).Controls, srhProduct, TransformHolder.Add2);
            TransformHolder.AddChild(((System.Windows.Forms.Control)PnlButtons).Controls, srhGroup, TransformHolder.Add2);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlButtons).Controls, srhGroup, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlButtons).Controls, srhProduct, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(((System.Windows.Forms.Control)PnlButtons).Controls, cmbUnit, 0, ProductReview.SetChildIndex);
            AnchorSetter.SetAnchor(reportGrid, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorField);
            StateHolder97.SetDock(reportGrid, System.Windows.Forms.DockStyle.None, StateHolder97.DockMode);
            reportGrid.HeaderVisible = true;
            TemplateEngine.SetSize(reportGrid, new System.Drawing.Size(644, 451), TemplateEngine.SizeMode);
            TransformHolder.AddChild(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel2Member).Controls, numDifferenceTotal, TransformHolder.Add2);
            TransformHolder.AddChild(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel2Member).Controls, numReturnTotal, TransformHolder.Add2);
            TransformHolder.AddChild(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel2Member).Controls, numSaleTotal, TransformHolder.Add2);
            AnchorSetter.SetAnchor(cmbUnit, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorField);
            SlotHolder63.SetDrawMode(cmbUnit, System.Windows.Forms.DrawMode.Normal, SlotHolder63.DrawMode);
            ProductFields.Apply(cmbUnit, false, ProductFields.DroppedDown);
            ProductFields.Apply(cmbUnit, false, ProductFields.Editable);
            PrinterHolder.Set(cmbUnit, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(cmbUnit, "", CommandHolder.FormatString);
            ProductFields.Apply(cmbUnit, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(cmbUnit, StringTable.StringTable.GetString2(1389424), CommandHolder.Id);
            cmbUnit.IsNeeded = false;
            CommandHolder.Apply(cmbUnit, StringTable.StringTable.GetString2(69908), CommandHolder.KeyTip);
            cmbUnit.LoadFromTable = "";
            TauThreeStateHolder.SetLocation(cmbUnit, new System.Drawing.Point(389, 5), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(cmbUnit, new System.Drawing.Size(150, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(cmbUnit, StringTable.StringTable.GetString2(75684), CommandHolder.Name);
            cmbUnit.SaveInField = "";
            TemplateEngine.SetSize(cmbUnit, new System.Drawing.Size(254, 21), TemplateEngine.SizeMode);
            ProductFields.Apply(cmbUnit, false, ProductFields.Sorted);
            GammaFourStateHolder.Apply(cmbUnit, 46, GammaFourStateHolder.TabIndex);
            cmbUnit.TermValueMember = "";
            GammaFourStateHolder.Apply(cmbUnit, 124, GammaFourStateHolder.TextEditorWidth);
            cmbUnit.ValueText = "";
            cmbUnit.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            cmbUnit.Word = StringTable.StringTable.GetString2(26258);
            AnchorSetter.SetAnchor(srhProduct, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorField);
            srhProduct.AutoSave = true;
            srhProduct.ClearOnNew = true;
            srhProduct.DefaultKey = "";
            CommandHolder.Apply(srhProduct, StringTable.StringTable.GetString2(1389500), CommandHolder.Id);
            srhProduct.IsNeeded = false;
            CommandHolder.Apply(srhProduct, StringTable.StringTable.GetString2(69908), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(srhProduct, new System.Drawing.Point(94, 5), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(srhProduct, StringTable.StringTable.GetString2(49580), CommandHolder.Name);
            srhProduct.OrderByColumn = "";
            srhProduct.ReturnFields = StringTable.StringTable.GetString2(436908);
            srhProduct.SaveInField = "";
            srhProduct.SearchFor = SearchControlType.Items;
            srhProduct.SearchIDField = StringTable.StringTable.GetString2(6330);
            srhProduct.SearchinFields = StringTable.StringTable.GetString2(436952);
            srhProduct.SearchSource = StringTable.StringTable.GetString2(174516);
            TemplateEngine.SetSize(srhProduct, new System.Drawing.Size(258, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(srhProduct, 45, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(srhProduct, 141, GammaFourStateHolder.TextEditorWidth);
            srhProduct.Value = "";
            srhProduct.Word = StringTable.StringTable.GetString2(25644);
            srhProduct.ValueChanged += new System.EventHandler(srhProduct_ValueChanged);
            AnchorSetter.SetAnchor(srhGroup, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorField);
            srhGroup.AutoSave = true;
            srhGroup.ClearOnNew = true;
            srhGroup.DefaultKey = "";
            CommandHolder.Apply(srhGroup, StringTable.StringTable.GetString2(1389576), CommandHolder.Id);
            srhGroup.IsNeeded = false;
            CommandHolder.Apply(srhGroup, StringTable.StringTable.GetString2(69908), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(srhGroup, new System.Drawing.Point(94, 34), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(srhGroup, StringTable.StringTable.GetString2(173652), CommandHolder.Name);
            srhGroup.OrderByColumn = "";
            srhGroup.ReturnFields = StringTable.StringTable.GetString2(180938);
            srhGroup.SaveInField = "";
            srhGroup.SearchFor = SearchControlType.Groups;
            srhGroup.SearchIDField = StringTable.StringTable.GetString2(6330);
            srhGroup.SearchinFields = StringTable.StringTable.GetString2(180938);
            srhGroup.SearchSource = StringTable.StringTable.GetString2(58686);
            TemplateEngine.SetSize(srhGroup, new System.Drawing.Size(258, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(srhGroup, 44, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(srhGroup, 141, GammaFourStateHolder.TextEditorWidth);
            srhGroup.Value = "";
            srhGroup.Word = StringTable.StringTable.GetString2(90058);
            srhGroup.ValueChanged += new System.EventHandler(srhGroup_ValueChanged);
            CommandHolder.Apply(lblStore, StringTable.StringTable.GetString2(1389652), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(lblStore, new System.Drawing.Point(12, 13), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(lblStore, StringTable.StringTable.GetString2(1389728), CommandHolder.Name);
            TemplateEngine.SetSize(lblStore, new System.Drawing.Size(167, 18), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(lblStore, 44, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(lblStore, StringTable.StringTable.GetString2(54748), CommandHolder.TextProperty);
            SlotHolderV.Apply(lblStore, false, SlotHolderV.Visible);
            lblStore.Word = StringTable.StringTable.GetString2(31742);
            AnchorSetter.SetAnchor(srhStore, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorField);
            srhStore.AutoSave = true;
            srhStore.ClearOnNew = true;
            srhStore.DefaultKey = "";
            CommandHolder.Apply(srhStore, StringTable.StringTable.GetString2(1389742), CommandHolder.Id);
            srhStore.IsNeeded = false;
            CommandHolder.Apply(srhStore, "", CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(srhStore, new System.Drawing.Point(12, 33), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(srhStore, StringTable.StringTable.GetString2(31756), CommandHolder.Name);
            srhStore.OrderByColumn = "";
            srhStore.ReturnFields = StringTable.StringTable.GetString2(183350);
            srhStore.SaveInField = "";
            srhStore.SearchFor = SearchControlType.Stors;
            srhStore.SearchIDField = StringTable.StringTable.GetString2(6330);
            srhStore.SearchinFields = StringTable.StringTable.GetString2(183350);
            srhStore.SearchSource = StringTable.StringTable.GetString2(183194);
            TemplateEngine.SetSize(srhStore, new System.Drawing.Size(167, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(srhStore, 43, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(srhStore, 50, GammaFourStateHolder.TextEditorWidth);
            srhStore.Value = "";
            SlotHolderV.Apply(srhStore, false, SlotHolderV.Visible);
            srhStore.Word = "";
            numSaleTotal.AllowPart = true;
            AnchorSetter.SetAnchor(numSaleTotal, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorField);
            numSaleTotal.AutoNumber = false;
            numSaleTotal.CaptionLenght = 13;
            numSaleTotal.CaptionWidth = 125;
            numSaleTotal.ClearOnNew = false;
            numSaleTotal.Formatetype = IFormatetype.Quantity;
            CommandHolder.Apply(numSaleTotal, StringTable.StringTable.GetString2(1389818), CommandHolder.Id);
            numSaleTotal.IsNeeded = false;
            numSaleTotal.IsUnique = false;
            CommandHolder.Apply(numSaleTotal, StringTable.StringTable.GetString2(89344), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(numSaleTotal, new System.Drawing.Point(12, 534), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(numSaleTotal, new System.Drawing.Size(200, 21), TemplateEngine.MaximumSize);
            TemplateEngine.SetSize(numSaleTotal, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(numSaleTotal, StringTable.StringTable.GetString2(1389894), CommandHolder.Name);
            numSaleTotal.Number = 0d;
            numSaleTotal.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            numSaleTotal.PassChar = '\0';
            numSaleTotal.ReserveWord = "";
            numSaleTotal.SaveInField = "";
            TemplateEngine.SetSize(numSaleTotal, new System.Drawing.Size(200, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(numSaleTotal, 7, GammaFourStateHolder.TabIndex);
            SlotHolder60.SetAlignment(numSaleTotal, System.Windows.Forms.HorizontalAlignment.Center, SlotHolder60.TextAlign);
            GammaFourStateHolder.Apply(numSaleTotal, 194, GammaFourStateHolder.TextEditorWidth);
            numSaleTotal.Value = "";
            numSaleTotal.Word = StringTable.StringTable.GetString2(65866);
            numReturnTotal.AllowPart = true;
            AnchorSetter.SetAnchor(numReturnTotal, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorField);
            numReturnTotal.AutoNumber = false;
            numReturnTotal.CaptionLenght = 13;
            numReturnTotal.CaptionWidth = 125;
            numReturnTotal.ClearOnNew = false;
            numReturnTotal.Formatetype = IFormatetype.Quantity;
            CommandHolder.Apply(numReturnTotal, StringTable.StringTable.GetString2(1389914), CommandHolder.Id);
            numReturnTotal.IsNeeded = false;
            numReturnTotal.IsUnique = false;
            CommandHolder.Apply(numReturnTotal, StringTable.StringTable.GetString2(89344), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(numReturnTotal, new System.Drawing.Point(12, 558), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(numReturnTotal, new System.Drawing.Size(200, 21), TemplateEngine.MaximumSize);
            TemplateEngine.SetSize(numReturnTotal, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(numReturnTotal, StringTable.StringTable.GetString2(1389990), CommandHolder.Name);
            numReturnTotal.Number = 0d;
            numReturnTotal.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            numReturnTotal.PassChar = '\0';
            numReturnTotal.ReserveWord = "";
            numReturnTotal.SaveInField = "";
            TemplateEngine.SetSize(numReturnTotal, new System.Drawing.Size(200, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(numReturnTotal, 8, GammaFourStateHolder.TabIndex);
            SlotHolder60.SetAlignment(numReturnTotal, System.Windows.Forms.HorizontalAlignment.Center, SlotHolder60.TextAlign);
            GammaFourStateHolder.Apply(numReturnTotal, 194, GammaFourStateHolder.TextEditorWidth);
            numReturnTotal.Value = "";
            numReturnTotal.Word = StringTable.StringTable.GetString2(65880);
            numDifferenceTotal.AllowPart = true;
            AnchorSetter.SetAnchor(numDifferenceTotal, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorField);
            numDifferenceTotal.AutoNumber = false;
            numDifferenceTotal.CaptionLenght = 13;
            numDifferenceTotal.CaptionWidth = 125;
            numDifferenceTotal.ClearOnNew = false;
            numDifferenceTotal.Formatetype = IFormatetype.Quantity;
            CommandHolder.Apply(numDifferenceTotal, StringTable.StringTable.GetString2(1390012), CommandHolder.Id);
            numDifferenceTotal.IsNeeded = false;
            numDifferenceTotal.IsUnique = false;
            CommandHolder.Apply(numDifferenceTotal, StringTable.StringTable.GetString2(89344), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(numDifferenceTotal, new System.Drawing.Point(282, 534), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(numDifferenceTotal, new System.Drawing.Size(200, 21), TemplateEngine.MaximumSize);
            TemplateEngine.SetSize(numDifferenceTotal, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(numDifferenceTotal, StringTable.StringTable.GetString2(1390088), CommandHolder.Name);
            numDifferenceTotal.Number = 0d;
            numDifferenceTotal.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            numDifferenceTotal.PassChar = '\0';
            numDifferenceTotal.ReserveWord = "";
            numDifferenceTotal.SaveInField = "";
            TemplateEngine.SetSize(numDifferenceTotal, new System.Drawing.Size(200, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(numDifferenceTotal, 9, GammaFourStateHolder.TabIndex);
            SlotHolder60.SetAlignment(numDifferenceTotal, System.Windows.Forms.HorizontalAlignment.Center, SlotHolder60.TextAlign);
            GammaFourStateHolder.Apply(numDifferenceTotal, 194, GammaFourStateHolder.TextEditorWidth);
            numDifferenceTotal.Value = "";
            numDifferenceTotal.Word = StringTable.StringTable.GetString2(235318);
            StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensionsProperty);
            TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleMode);
            TemplateEngine.SetSize(this, new System.Drawing.Size(884, 637), TemplateEngine.ClientSizeMode);
            DataSourceField = StringTable.StringTable.GetString2(380092);
            DateField = StringTable.StringTable.GetString2(31634);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(597986), CommandHolder.ResourceTextProperty);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(597986), CommandHolder.TextProperty);
            Word = StringTable.StringTable.GetString2(1390110);
            ReportWillLoad += new System.EventHandler(ProfitabilityOfSales_ReportWillLoad);
            SlotHolderAM.AttachHandler(this, new System.EventHandler(ProfitabilityOfSales_Load), SlotHolderAM.LoadEvent);
            ReportWillBeView += new System.EventHandler(InitAfterView);
            ProductReview.AddOrdered(this.Controls, obdavoPanel1, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, progressBar, 0, ProductReview.SetChildIndex);
            SlotHolderV.Apply(PnlReport, false, SlotHolderV.ResumeLayout);
            SlotHolderV.Apply(PnlView, false, SlotHolderV.ResumeLayout);
            SlotHolderV.Apply(SharedStateHolder.GetPanel(optionsSplitter, SharedStateHolder.Panel1Member), false, SlotHolderV.ResumeLayout);
            SlotHolderV.Apply(optionsSplitter, false, SlotHolderV.ResumeLayout);
            SlotHolderV.Apply(PnlOptions, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Run(PnlOptions, ControlInitializer.PerformLayout);
            ComponentActions.Apply(ChkFields, ComponentActions.EndInit);
            ComponentActions.Apply(ChkOptions, ComponentActions.EndInit);
            ComponentActions.Apply(ChkReportSources, ComponentActions.EndInit);
            SlotHolderV.Apply(PnlButtons, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Run(PnlButtons, ControlInitializer.PerformLayout);
            SlotHolderV.Apply(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel1Member), false, SlotHolderV.ResumeLayout);
            SlotHolderV.Apply(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel2Member), false, SlotHolderV.ResumeLayout);
            ControlInitializer.Run(SharedStateHolder.GetPanel(reportSplitter, SharedStateHolder.Panel2Member), ControlInitializer.PerformLayout);
            SlotHolderV.Apply(reportSplitter, false, SlotHolderV.ResumeLayout);
            SlotHolderV.Apply(obdavoPanel1, false, SlotHolderV.ResumeLayout);
            ComponentActions.Apply(Errp, ComponentActions.EndInit);
            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
            ComponentActions.Apply(this, ComponentActions.PerformLayout);
        }
    }
}
