/*
 * Collects item rows for label printing, with one row per copy, and passes them with the chosen
 * label layout to ListPreview for preview or quick print. Rows come from one of three sources: an
 * invoice picked by bill type and number, an item or item group chosen in the search boxes, or the
 * hand-built grid on the right. The load handler fills the bill-type combo, sets the
 * invoice-number range and calls Critrea, which binds the label list and adds the grid columns
 * once. The invoice mode and the grid mode both match item keys against ItemsTable, which is
 * loaded on first use and cached for the life of the form. BuildBarcodeTable chooses the source
 * from the radio buttons and search boxes, and ColrVals copies each matched item into the result
 * by column name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Tools
{
    /// <summary>
    /// A ribbon form whose controls are created in InitializeComponentShet and whose data is loaded
    /// in the Load handler, not in the constructor.
    /// </summary>
    public class PrintBarcode : ObdavoRibbonForm
    {
        /// <summary>
        /// Backing field for ItemsTable; null until the first read, then it holds the cached item
        /// list that invoice and grid rows are matched against.
        /// </summary>
        private DataTable itemsTable;
        private System.ComponentModel.IContainer components;
        private ObdavoGroupBox grpByInvoice;
        private ObdavoGroupBox grpByItems;
        private ObdavoRadioButton rdoByInvoice;
        private ObdavoRadioButton rdoByItems;
        private ObdavoComboBox cboLabels;
        private EnterComboData cboBillType;
        private ObdavoLabel lblInvoiceNumber;
        private NumericUpDown numInvoice;
        private ObdavoButton btnEditLabel;
        private ObdavoButton btnQuickPrint;
        private ObdavoButton btnPreview;
        private iGCellStyle oldGridCellStyle;
        private iGColHdrStyle oldGridColHdrStyle;
        private iGCellStyle oldGridRowTextColCellStyle;
        private ObdavoGroupBox grpLabels;
        private ObdavoButton btnNewLabel;
        private ObdavoButton btnDeleteLabel;
        private ObdavoLabel lblCount;
        private NumericUpDown numCount;
        private EGrid grdItems;
        private iGCellStyle grdItemsDefaultCellStyle;
        private iGColHdrStyle grdItemsDefaultColHdrStyle;
        private iGCellStyle grdItemsRowTextColCellStyle;
        private ObdavoButton btnAddItems;
        private ObdavoButton btnAddInvoice;
        private XtrSearchData srchGroup;
        private XtrSearchData srchItem;
        /// <summary>
        /// Set once Critrea has added the grid columns and hooked the grid events, so later calls
        /// to Critrea only rebind the label list.
        /// </summary>
        private bool gridReady;

        /// <summary>
        /// Builds the controls but loads no data; the database work waits for the Load event.
        /// </summary>
        public PrintBarcode()
        {
            itemsTable = null;
            components = null;
            InitializeComponentShet();
            // Runs after the layout code, so it replaces the grid width of 248 set there with 212.
            grdItems.Width = 212;
        }
        /// <summary>
        /// Turns the by-items group on or off to follow its radio button, so only the inputs of the
        /// active mode can be edited.
        /// </summary>
        private void OnItmCls(object sender, EventArgs e)
        {
            grpByItems.Enabled = rdoByItems.Checked;
        }
        /// <summary>
        /// The by-invoice counterpart of OnItmCls: its group box is enabled only while its radio
        /// button is checked.
        /// </summary>
        private void OnItm(object sender, EventArgs e)
        {
            grpByInvoice.Enabled = rdoByInvoice.Checked;
        }
        private void PrintBarcode_Load(object sender, EventArgs e)
        {
            // The two radio buttons are registered with each other in both directions before any
            // data is loaded.
            rdoByInvoice.AddChoice(rdoByItems);
            rdoByItems.AddChoice(rdoByInvoice);
            // The bill-type list is built in memory with a value column and a display column, then
            // bound to cboBillType.
            DataTable bills = new DataTable();
            bills.Columns.Add(StringResources.StringTable.GetString2(186298), typeof(string));
            bills.Columns.Add(StringResources.StringTable.GetString2(174788), typeof(string));
            // Each row of the first query adds its key, with the display text that
            // DatabaseValues.BillName gives for that key.
            foreach (DataRow row in Functions.GetTable(StringResources.StringTable.GetString2(186306), DataAccessingType.Stock).Rows)
                bills.Rows.Add(row[StringResources.StringTable.GetString2(6330)], DatabaseValues.BillName(Functions.CString(row[StringResources.StringTable.GetString2(6330)].ToString())));
            // Rows of the second query all share one translated display text, so only their keys
            // tell them apart in the combo.
            foreach (DataRow row in Functions.GetTable(StringResources.StringTable.GetString2(186408), DataAccessingType.Stock).Rows)
                bills.Rows.Add(row[StringResources.StringTable.GetString2(6330)], Translator.Term(StringResources.StringTable.GetString2(47662)));
            // Display and value members are set before DataSource, so the combo binds straight to
            // the intended columns.
            cboBillType.DisplayMember = StringResources.StringTable.GetString2(174788);
            cboBillType.ValueMember = StringResources.StringTable.GetString2(186298);
            cboBillType.DataSource = bills;
            // The invoice-number spinner starts from zero; ShowPricesByItem sets the upper bound
            // and may raise this minimum.
            numInvoice.Minimum = 0;
            // ShowPricesByItem reads the selected bill type, so it is called only when the list
            // has at least one entry.
            if (bills.Rows.Count > 0) ShowPricesByItem();
            // The members of the label combo are set here, ahead of Critrea, which assigns its
            // DataSource.
            cboLabels.DisplayMember = StringResources.StringTable.GetString2(7012);
            cboLabels.ValueMember = StringResources.StringTable.GetString2(6330);
            // The first call to Critrea binds the labels and also adds the grid columns that
            // AddItem and BuildBarcodeTable use by index.
            Critrea();
            // Gives the form a new, empty context menu.
            this.ContextMenuStrip = new ContextMenuStrip();
            DatabaseVoids.AddTabViewItem(this);
        }
        /// <summary>
        /// Reloads the label list and, on its first run only, sets up the item grid; the new and
        /// delete label handlers call it again to refresh the list.
        /// </summary>
        private void Critrea()
        {
            DataTable labels;
            // The labels are re-read from the database on each call, so a label just added or
            // deleted shows up at once.
            labels = DatabaseValues.ItemsLabels();
            cboLabels.DataSource = labels;
            // Edit and delete stay disabled while no label exists, which keeps OnEditLabelClick
            // and OnDeleteLabelClick from running with an empty list.
            bool hasLabels = labels.Rows.Count > 0;
            btnEditLabel.Enabled = hasLabels;
            btnDeleteLabel.Enabled = hasLabels;
            // Without this guard a second call would add the two columns again and hook each event
            // twice, which would make one Delete key press run the removal twice.
            if (!gridReady)
            {
                // Column 0 holds the item text, 138 wide and read-only; AddItem fills it, and the
                // item key is kept on the row instead.
                grdItems.Cols.Add(StringResources.StringTable.GetString2(186562), Translator.Term(StringResources.StringTable.GetString2(25644)), 138).CellStyle.ReadOnly = iGBool.True;
                // Column 1, 50 wide, holds the number of copies; it is the only editable column,
                // and BuildBarcodeTable and OnGridAfterCommitEdit read it by index 1.
                grdItems.Cols.Add(StringResources.StringTable.GetString2(186572), Translator.Term(StringResources.StringTable.GetString2(12018)), 50);
                grdItems.AfterCommitEdit += OnGridAfterCommitEdit;
                grdItems.KeyDown += OnGridKeyDown;
                gridReady = true;
            }
        }
        /// <summary>
        /// Delete removes every selected row. With nothing selected it does nothing.
        /// </summary>
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled; other keys pass through to the grid unchanged.
            if (e.KeyCode == Keys.Delete)
            {
                if (grdItems.SelectedRows.Count > 0)
                {
                    // The selected indexes are copied into an array first, so the removal loop
                    // does not read the selection while rows are being taken out.
                    int[] indexes = new int[grdItems.SelectedRows.Count];
                    for (int i = 0; i < indexes.Length; i++) indexes[i] = grdItems.SelectedRows[i].Index;
                    // Sorting and then removing from the highest index down keeps each stored
                    // index valid: with rows 2 and 5 selected, row 5 goes first and row 2 still
                    // points at the right row, whereas removing 2 first would shift the old row 5
                    // to 4.
                    Array.Sort(indexes);
                    for (int i = indexes.Length - 1; i >= 0; i--) grdItems.Rows.RemoveRange(indexes[i], 1);
                }
            }
        }
        /// <summary>
        /// After an edit commits in the copies column, the typed value is replaced by its
        /// EnCoding.Val result, the same conversion BuildBarcodeTable uses when it sums the counts.
        /// </summary>
        private void OnGridAfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            if (e.ColIndex == 1) grdItems.Cells[e.RowIndex, e.ColIndex].Value = (object)EnCoding.Val(grdItems.Cells[e.RowIndex, e.ColIndex].Value);
        }
        /// <summary>
        /// Sets the invoice-number range for the selected bill type from a count query run on the
        /// local database.
        /// </summary>
        private void ShowPricesByItem()
        {
            // The query text is built from two string-table parts around the bill type, whose
            // quotes are doubled by SqlText; the number it returns becomes the upper bound.
            numInvoice.Maximum = (int)Functions.GetNumber(StringResources.StringTable.GetString2(25294) + SqlText(Functions.CString(cboBillType.SelectedValue)) + StringResources.StringTable.GetString2(1378), DataAccessingType.Local);
            // The spinner starts on the highest number returned, so by default the latest invoice
            // of that type is used.
            numInvoice.Value = numInvoice.Maximum;
            // When the query returns 0, Minimum is raised to 1; WinForms then raises Maximum to
            // match and clamps Value, so the range ends up as 1 to 1. Otherwise the range runs
            // from 0 up to the returned number.
            if (numInvoice.Value == 0) numInvoice.Minimum = 1; else numInvoice.Minimum = 0;
            numInvoice.Maximum = numInvoice.Value;
        }
        private void OnItemValueChanged(object sender, EventArgs e)
        {
            // A chosen item clears the group, so only one search criterion stays set; the length
            // check means that clearing the other box does not clear this one in turn.
            if (srchItem.Value.Length > 0) srchGroup.Value = "";
        }
        private void OnGroupValueChanged(object sender, EventArgs e)
        {
            // The group counterpart of OnItemValueChanged: choosing a group empties the item box.
            if (srchGroup.Value.Length > 0) srchItem.Value = "";
        }
        /// <summary>
        /// Opens the label command for the selected label; the button is enabled only when Critrea
        /// found at least one label.
        /// </summary>
        private void OnEditLabelClick(object sender, EventArgs e) { DatabaseVoids.RunCommand(StringResources.StringTable.GetString2(186582), 0, cboLabels.SelectedValue.ToString(), ""); }
        /// <summary>
        /// Hooked to the combo's TextChanged, so the invoice range is recomputed each time the
        /// shown bill type changes.
        /// </summary>
        private void OnBillTypeChanged(object sender, EventArgs e)
        {
            // Skips the recount while no bill type is selected, for example while the combo is
            // being rebound.
            if (!Functions.NoText(cboBillType.SelectedValue))
            {
                ShowPricesByItem();
            }
        }

        /// <summary>
        /// Names a column with the translated form of term; an empty caption leaves the column's
        /// existing caption in place.
        /// </summary>
        private void AddColX(ref DataColumn column, string term, string caption)
        {
            if (caption.Length > 0)
            {
                column.Caption = caption;
            }
            column.ColumnName = Translator.Term(term);
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so it's
        /// becomes it''s; a null input is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Builds the rows to print. The by-invoice mode wins whenever its radio button is checked.
        /// The search boxes are used next when by-items is checked and one of them has a value.
        /// Otherwise the grid is used, even with by-items checked.
        /// </summary>
        private DataTable BuildBarcodeTable()
        {
            // The starting table comes from a local query and gives the result its columns;
            // ColrVals later fills the new rows by those column names.
            DataTable result = Functions.GetTable(StringResources.StringTable.GetString2(186622), DataAccessingType.Local);
            DataTable invoiceItems;
            DataView view;
            string invoiceId;
            int copy;
            DataRow newRow;
            bool hasCondition;
            string sql;
            DataTable items;
            int total, index;
            decimal invoiceNumber;
            if (rdoByInvoice.Checked)
            {
                // Invoice lines are matched against the cached ItemsTable through a DataView, so
                // each line costs no extra database query.
                view = new DataView(ItemsTable);
                // Returns null rather than an empty table when no bill type is selected.
                if (Functions.NoText(cboBillType.SelectedValue)) return null;
                string head = StringResources.StringTable.GetString2(186678);
                string billType = SqlText(Functions.CString(cboBillType.SelectedValue));
                string middle = StringResources.StringTable.GetString2(186774);
                invoiceNumber = numInvoice.Value;
                // The invoice key is looked up from the bill type and the spinner number; with
                // type T and number 12 the query text is head + T + middle + 12.
                invoiceId = Functions.GetString(head + billType + middle + invoiceNumber.ToString(), DataAccessingType.Local);
                // An empty key means no such invoice exists, and the method again returns null.
                if (invoiceId.Length == 0) return null;
                invoiceItems = Functions.GetTable(StringResources.StringTable.GetString2(186812) + invoiceId + StringResources.StringTable.GetString2(1378), DataAccessingType.Local);
                foreach (DataRow invoiceRow in invoiceItems.Rows)
                {
                    // The filter narrows the view to the item whose key matches the line's item
                    // column; a line whose item is not in ItemsTable adds nothing.
                    view.RowFilter = StringResources.StringTable.GetString2(186942) + invoiceRow[StringResources.StringTable.GetString2(21854)].ToString() + StringResources.StringTable.GetString2(1378);
                    if (view.ToTable().Rows.Count > 0)
                    {
                        // One label row per unit of the line's quantity: a line with quantity 3
                        // adds three identical rows, and a quantity of 0 adds none.
                        for (copy = 0; copy < Functions.CNumber(invoiceRow[StringResources.StringTable.GetString2(22378)]); copy++)
                        {
                            newRow = result.NewRow();
                            // Only the first matching item row is copied, so a key that matches
                            // several items still prints the first of them.
                            ColrVals(ref newRow, view.ToTable().Rows[0]);
                            result.Rows.Add(newRow);
                        }
                    }
                }
            }
            else if (rdoByItems.Checked && (srchGroup.Value.Length > 0 || srchItem.Value.Length > 0))
            {
                // Tracks whether a group condition was already appended, because the item
                // condition needs a different joining fragment after it.
                hasCondition = false;
                // The base query text is itself read from the database and then extended with a
                // fragment before the conditions are added.
                sql = Functions.GetString(StringResources.StringTable.GetString2(186968), DataAccessingType.Local) + StringResources.StringTable.GetString2(8186);
                if (srchGroup.Value.Length > 0)
                {
                    sql += StringResources.StringTable.GetString2(18716) + DatabaseValues.GroupCondition(srchGroup.Value, StringResources.StringTable.GetString2(173672));
                    hasCondition = true;
                }
                if (srchItem.Value.Length > 0)
                {
                    if (hasCondition)
                    {
                        // With a group condition already present, the item key is appended with a
                        // fragment that joins it to that condition.
                        sql += StringResources.StringTable.GetString2(187026) + SqlText(srchItem.Value) + StringResources.StringTable.GetString2(1378);
                    }
                    else
                    {
                        // With no group condition, the item key is appended with the fragment that
                        // opens the condition list.
                        sql += StringResources.StringTable.GetString2(150032) + SqlText(srchItem.Value) + StringResources.StringTable.GetString2(1378);
                    }
                }
                items = Functions.GetTable(sql, DataAccessingType.Local);
                foreach (DataRow item in items.Rows)
                {
                    // Each matching item is repeated numCount times; the spinner allows 1 to 1000,
                    // so every item yields at least one row.
                    for (copy = 0; copy < numCount.Value; copy++)
                    {
                        newRow = result.NewRow();
                        ColrVals(ref newRow, item);
                        result.Rows.Add(newRow);
                    }
                }
            }
            else if (grdItems.Rows.Count > 0)
            {
                // The copy counts of all grid rows are summed first: counts 3 and 2 give 5, while
                // all zeros leave the starting table with no added rows.
                total = 0;
                for (index = 0; index < grdItems.Rows.Count; index++)
                {
                    total += (int)EnCoding.Val(grdItems.Cells[index, 1].Value);
                }
                if (total > 0)
                {
                    // The result table is loaded again from the same query, so the rows come from
                    // a fresh copy of the template.
                    result = Functions.GetTable(StringResources.StringTable.GetString2(186622), DataAccessingType.Local);
                    view = new DataView(ItemsTable);
                    foreach (iGRow gridRow in grdItems.Rows)
                    {
                        // Each grid row is matched through its Key, which AddItem set to the item
                        // key, not through the text in column 0.
                        view.RowFilter = StringResources.StringTable.GetString2(186942) + Functions.CString(gridRow.Key) + StringResources.StringTable.GetString2(1378);
                        if (view.ToTable().Rows.Count > 0)
                        {
                            // Copies follow the row's own count, so the same item added twice to
                            // the grid is printed for both rows.
                            for (copy = 0; copy < Functions.CNumber(gridRow.Cells[1].Value); copy++)
                            {
                                newRow = result.NewRow();
                                ColrVals(ref newRow, view.ToTable().Rows[0]);
                                result.Rows.Add(newRow);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies each column of target from the source column with the same name; source needs
        /// every name in target, or the DataRow indexer throws for the missing column.
        /// </summary>
        private void ColrVals(ref DataRow target, DataRow source)
        {
            foreach (DataColumn column in target.Table.Columns)
            {
                target[column] = source[column.ColumnName];
            }
        }
        /// <summary>
        /// After the new-label command runs, Critrea rebinds the list so the new label can be
        /// chosen; the grid columns are not added again.
        /// </summary>
        private void OnNewLabelClick(object sender, EventArgs e) { DatabaseVoids.RunCommand(StringResources.StringTable.GetString2(186582)); Critrea(); }
        private void OnDeleteLabelClick(object sender, EventArgs e)
        {
            // The delete runs only after the user confirms the prompt.
            if (Functions.BooleanMessege(StringResources.StringTable.GetString2(136708)))
            {
                // The selected label key has its quotes doubled before being placed in the delete
                // statement; Critrea then reloads the list and updates the edit and delete
                // buttons.
                Functions.ExcuteThis(StringResources.StringTable.GetString2(136780) + SqlText(cboLabels.SelectedValue.ToString()) + StringResources.StringTable.GetString2(1378));
                Critrea();
            }
        }
        /// <summary>
        /// Builds the rows on each click and hands them, with the barcode column set and the
        /// selected label key, to a new ListPreview for display.
        /// </summary>
        private void OnPreviewClick(object sender, EventArgs e) { new Dalratra.Forms.Reports.ListPreview().LoadMe(BuildBarcodeTable(), DatabaseVoids.ItemsForBarcodeCols(), Functions.CString(cboLabels.SelectedValue)); }
        private void OnAddItemsClick(object sender, EventArgs e)
        {
            // The item box takes priority: with an item chosen, the group box is ignored for this
            // click.
            if (srchItem.Value.Length > 0)
            {
                // One grid row is added with the search control's display text and the count from
                // numCount, and the item box is then cleared for the next choice.
                AddItem(srchItem.Value, srchItem.Text, (int)numCount.Value); srchItem.Value = "";
            }
            else if (srchGroup.Value.Length > 0)
            {
                // The group's items are fetched with the same group condition that
                // BuildBarcodeTable uses, plus a closing fragment.
                DataTable groupItems = Functions.GetTable(Functions.GetString(StringResources.StringTable.GetString2(187062), DataAccessingType.Local) + StringResources.StringTable.GetString2(18716) + DatabaseValues.GroupCondition(srchGroup.Value, StringResources.StringTable.GetString2(173672)) + StringResources.StringTable.GetString2(7398), DataAccessingType.Local);
                foreach (DataRow item in groupItems.Rows)
                {
                    // Each item of the group becomes its own grid row whose text joins two of its
                    // columns with a separator, and each row starts with the numCount copy count.
                    AddItem(Functions.CString(item[StringResources.StringTable.GetString2(6330)]), Functions.CString(item[StringResources.StringTable.GetString2(49420)]) + StringResources.StringTable.GetString2(11890) + Functions.CString(item[StringResources.StringTable.GetString2(46156)]), (int)numCount.Value);
                }
                // Clearing the group box afterwards stops a second click from adding the same
                // group again.
                srchGroup.Value = "";
            }
        }
        /// <summary>
        /// Appends one grid row with no check for duplicates; the key goes on the row's Key, the
        /// text in column 0 and the copy count in column 1.
        /// </summary>
        private void AddItem(string ItmKy, string Itm, int Cnt)
        {
            iGRow row = grdItems.Rows.Add();
            row.Key = ItmKy;
            row.Cells[0].Value = Itm;
            row.Cells[1].Value = Cnt;
        }
        /// <summary>
        /// Reads the item list the first time it is needed and returns the same table after that,
        /// so items changed in the database while the form is open are not seen.
        /// </summary>
        private DataTable ItemsTable
        {
            get
            {
                // The query text is fetched from the local database and then run with
                // DataAccessingType.None.
                if (itemsTable == null) itemsTable = Functions.GetTable(Functions.GetString(StringResources.StringTable.GetString2(186968), DataAccessingType.Local), DataAccessingType.None);
                return itemsTable;
            }
        }

        /// <summary>
        /// Copies an invoice's lines into the grid instead of printing them directly, so their
        /// counts can be edited before printing.
        /// </summary>
        private void OnAddInvoiceClick(object sender, EventArgs e)
        {
            DataTable invoiceItems;
            DataView view = new DataView(ItemsTable);
            // Nothing is added while no bill type is selected.
            if (Functions.NoText(cboBillType.SelectedValue)) return;
            string head = StringResources.StringTable.GetString2(186678);
            string billType = SqlText(Functions.CString(cboBillType.SelectedValue));
            string middle = StringResources.StringTable.GetString2(186774);
            string invoiceId;
            decimal invoiceNumber = numInvoice.Value;
            invoiceId = Functions.GetString(head + billType + middle + invoiceNumber.ToString(), DataAccessingType.Local);
            // An invoice number with no matching invoice adds nothing.
            if (invoiceId.Length == 0) return;
            // Same invoice-lines query as in BuildBarcodeTable, but it ends with a different
            // closing fragment.
            invoiceItems = Functions.GetTable(StringResources.StringTable.GetString2(186812) + invoiceId + StringResources.StringTable.GetString2(7206), DataAccessingType.Local);
            foreach (DataRow invoiceRow in invoiceItems.Rows)
            {
                // Lines whose item key is not in the cached ItemsTable are skipped.
                view.RowFilter = StringResources.StringTable.GetString2(186942) + invoiceRow[StringResources.StringTable.GetString2(21854)].ToString() + StringResources.StringTable.GetString2(1378);
                if (view.ToTable().Rows.Count > 0)
                {
                    // The new row's text joins two columns of the matched item, and its count is
                    // the line's quantity, so a line with quantity 4 starts with 4 copies.
                    AddItem(Functions.CString(invoiceRow[StringResources.StringTable.GetString2(21854)]), view.ToTable().Rows[0][StringResources.StringTable.GetString2(49420)].ToString() + StringResources.StringTable.GetString2(11890) + view.ToTable().Rows[0][StringResources.StringTable.GetString2(46156)].ToString(), (int)Functions.CNumber(invoiceRow[StringResources.StringTable.GetString2(22378)]));
                }
            }
        }
        private void OnQuickPrintClick(object sender, EventArgs e)
        {
            // Printing needs a label shown in the combo and at least one grid row, even when the
            // invoice or search mode, which ignores the grid, supplies the rows.
            if (cboLabels.Text.Length > 0 && grdItems.Rows.Count > 0)
            {
                // The same rows and arguments as the preview, but sent straight to ListPreview's
                // QPrint.
                new Dalratra.Forms.Reports.ListPreview().QPrint(BuildBarcodeTable(), DatabaseVoids.ItemsForBarcodeCols(), Functions.CString(cboLabels.SelectedValue));
            }
        }
        /// <summary>
        /// Disposes the components container when one exists, then lets the base form release its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out every control, sets their texts from the string table and hooks the
        /// button, combo, radio and Load events.
        /// </summary>
        private void InitializeComponentShet()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintBarcode));
            grpByItems = new ObdavoGroupBox();
            srchItem = new XtrSearchData();
            srchGroup = new XtrSearchData();
            btnAddItems = new ObdavoButton();
            lblCount = new ObdavoLabel();
            numCount = new NumericUpDown();
            grpByInvoice = new ObdavoGroupBox();
            btnAddInvoice = new ObdavoButton();
            lblInvoiceNumber = new ObdavoLabel();
            numInvoice = new NumericUpDown();
            cboBillType = new EnterComboData();
            rdoByItems = new ObdavoRadioButton();
            rdoByInvoice = new ObdavoRadioButton();
            cboLabels = new ObdavoComboBox();
            btnEditLabel = new ObdavoButton();
            btnQuickPrint = new ObdavoButton();
            oldGridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            oldGridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            oldGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            btnPreview = new ObdavoButton();
            grpLabels = new ObdavoGroupBox();
            btnDeleteLabel = new ObdavoButton();
            btnNewLabel = new ObdavoButton();
            grdItems = new EGrid();
            grdItemsDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            grdItemsDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            grdItemsRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            // Layout is suspended and the ISupportInitialize controls are put in init mode, so the
            // many property settings below are applied together at the end.
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            grpByItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numCount)).BeginInit();
            grpByInvoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numInvoice)).BeginInit();
            grpLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdItems)).BeginInit();
            this.SuspendLayout();
            this.obdavoPanel1.Controls.Add(grdItems);
            this.obdavoPanel1.Controls.Add(grpLabels);
            this.obdavoPanel1.Controls.Add(btnPreview);
            this.obdavoPanel1.Controls.Add(btnQuickPrint);
            this.obdavoPanel1.Controls.Add(rdoByInvoice);
            this.obdavoPanel1.Controls.Add(rdoByItems);
            this.obdavoPanel1.Controls.Add(grpByInvoice);
            this.obdavoPanel1.Controls.Add(grpByItems);
            this.obdavoPanel1.Size = new System.Drawing.Size(643, 396);
            grpByItems.BackColor = System.Drawing.Color.Transparent;
            grpByItems.Controls.Add(srchItem);
            grpByItems.Controls.Add(srchGroup);
            grpByItems.Controls.Add(btnAddItems);
            grpByItems.Controls.Add(lblCount);
            grpByItems.Controls.Add(numCount);
            grpByItems.Location = new System.Drawing.Point(12, 35);
            grpByItems.Name = StringResources.StringTable.GetString2(187120);
            grpByItems.ReplasmentLabel = "";
            grpByItems.Size = new System.Drawing.Size(404, 137);
            grpByItems.TabIndex = 0;
            grpByItems.TabStop = false;
            grpByItems.Text = StringResources.StringTable.GetString2(30750);
            grpByItems.Word = StringResources.StringTable.GetString2(30750);
            srchItem.ClearOnNew = true;
            srchItem.DefaultValue = "";
            srchItem.Id = StringResources.StringTable.GetString2(187136);
            srchItem.IsNeeded = false;
            srchItem.KeyTip = StringResources.StringTable.GetString2(171806);
            srchItem.LabelText = StringResources.StringTable.GetString2(25644);
            srchItem.Location = new System.Drawing.Point(15, 56);
            srchItem.Name = StringResources.StringTable.GetString2(49580);
            srchItem.RelatedLabel = null;
            srchItem.SaveInField = "";
            srchItem.SearchAutoType = ICardType.Items;
            srchItem.SearchCondition = "";
            srchItem.Size = new System.Drawing.Size(320, 21);
            srchItem.TabIndex = 47;
            srchItem.Text = StringResources.StringTable.GetString2(8186);
            srchItem.TextEditorWidth = 203;
            srchItem.Value = "";
            srchItem.Word = StringResources.StringTable.GetString2(25644);
            srchGroup.ClearOnNew = true;
            srchGroup.DefaultValue = "";
            srchGroup.Id = StringResources.StringTable.GetString2(187212);
            srchGroup.IsNeeded = false;
            srchGroup.KeyTip = StringResources.StringTable.GetString2(171806);
            srchGroup.LabelText = StringResources.StringTable.GetString2(90058);
            srchGroup.Location = new System.Drawing.Point(15, 21);
            srchGroup.Name = StringResources.StringTable.GetString2(173652);
            srchGroup.RelatedLabel = null;
            srchGroup.SaveInField = "";
            srchGroup.SearchAutoType = ICardType.ItemsGroups;
            srchGroup.SearchCondition = "";
            srchGroup.Size = new System.Drawing.Size(320, 21);
            srchGroup.TabIndex = 46;
            srchGroup.Text = StringResources.StringTable.GetString2(8186);
            srchGroup.TextEditorWidth = 203;
            srchGroup.Value = "";
            srchGroup.Word = StringResources.StringTable.GetString2(90058);
            btnAddItems.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnAddItems.Id = StringResources.StringTable.GetString2(187288);
            btnAddItems.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnAddItems.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(187364))))) });
            btnAddItems.Location = new System.Drawing.Point(228, 88);
            btnAddItems.MyCommand = "";
            btnAddItems.Name = StringResources.StringTable.GetString2(4228);
            btnAddItems.Size = new System.Drawing.Size(106, 23);
            btnAddItems.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(187416))))) });
            btnAddItems.StartLocation = new System.Drawing.Point(0, 0);
            btnAddItems.TabIndex = 45;
            btnAddItems.Text = StringResources.StringTable.GetString2(187468);
            btnAddItems.Word = StringResources.StringTable.GetString2(187468);
            btnAddItems.Click += OnAddItemsClick;
            lblCount.Id = StringResources.StringTable.GetString2(187478);
            lblCount.Location = new System.Drawing.Point(13, 89);
            lblCount.Name = StringResources.StringTable.GetString2(3590);
            lblCount.Size = new System.Drawing.Size(66, 21);
            lblCount.TabIndex = 44;
            lblCount.Text = StringResources.StringTable.GetString2(12018);
            lblCount.Word = StringResources.StringTable.GetString2(12018);
            numCount.Location = new System.Drawing.Point(83, 89);
            // The copy count spinner runs from 1 to 1000 and starts at 1, the value AddItem and
            // the search mode use.
            numCount.Maximum = new decimal(new int[] {1000,0,0,0});
            numCount.Minimum = new decimal(new int[] {1,0,0,0});
            numCount.Name = StringResources.StringTable.GetString2(187554);
            numCount.Size = new System.Drawing.Size(139, 20);
            numCount.TabIndex = 43;
            numCount.Value = new decimal(new int[] {1,0,0,0});
            grpByInvoice.BackColor = System.Drawing.Color.Transparent;
            grpByInvoice.Controls.Add(btnAddInvoice);
            grpByInvoice.Controls.Add(lblInvoiceNumber);
            grpByInvoice.Controls.Add(numInvoice);
            grpByInvoice.Controls.Add(cboBillType);
            grpByInvoice.Location = new System.Drawing.Point(12, 217);
            grpByInvoice.Name = StringResources.StringTable.GetString2(187572);
            grpByInvoice.ReplasmentLabel = "";
            grpByInvoice.Size = new System.Drawing.Size(404, 106);
            grpByInvoice.TabIndex = 1;
            grpByInvoice.TabStop = false;
            grpByInvoice.Text = StringResources.StringTable.GetString2(187588);
            grpByInvoice.Word = StringResources.StringTable.GetString2(187588);
            btnAddInvoice.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnAddInvoice.Id = StringResources.StringTable.GetString2(187600);
            btnAddInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnAddInvoice.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(187676))))) });
            btnAddInvoice.Location = new System.Drawing.Point(277, 56);
            btnAddInvoice.MyCommand = "";
            btnAddInvoice.Name = StringResources.StringTable.GetString2(187736);
            btnAddInvoice.Size = new System.Drawing.Size(106, 23);
            btnAddInvoice.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(187758))))) });
            btnAddInvoice.StartLocation = new System.Drawing.Point(0, 0);
            btnAddInvoice.TabIndex = 45;
            btnAddInvoice.Text = StringResources.StringTable.GetString2(187468);
            btnAddInvoice.Word = StringResources.StringTable.GetString2(187468);
            btnAddInvoice.Click += OnAddInvoiceClick;
            lblInvoiceNumber.Id = StringResources.StringTable.GetString2(187818);
            lblInvoiceNumber.Location = new System.Drawing.Point(53, 57);
            lblInvoiceNumber.Name = StringResources.StringTable.GetString2(44392);
            lblInvoiceNumber.Size = new System.Drawing.Size(101, 21);
            lblInvoiceNumber.TabIndex = 5;
            lblInvoiceNumber.Text = StringResources.StringTable.GetString2(31426);
            lblInvoiceNumber.Word = StringResources.StringTable.GetString2(31426);
            // No range is set for numInvoice here; ShowPricesByItem sets it once the bill types
            // are loaded.
            numInvoice.Location = new System.Drawing.Point(157, 57);
            numInvoice.Name = StringResources.StringTable.GetString2(187894);
            numInvoice.Size = new System.Drawing.Size(107, 20);
            numInvoice.TabIndex = 18;
            cboBillType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            cboBillType.Editable = false;
            cboBillType.EnableSearch = false;
            cboBillType.FormatInfo = null;
            cboBillType.FormatString = "";
            cboBillType.FormattingEnabled = false;
            cboBillType.Id = StringResources.StringTable.GetString2(187904);
            cboBillType.IsNeeded = false;
            cboBillType.KeyTip = StringResources.StringTable.GetString2(171806);
            cboBillType.LoadFromTable = "";
            cboBillType.Location = new System.Drawing.Point(15, 27);
            cboBillType.MinimumSize = new System.Drawing.Size(150, 21);
            cboBillType.Name = StringResources.StringTable.GetString2(187980);
            cboBillType.SaveInField = "";
            cboBillType.Size = new System.Drawing.Size(349, 21);
            cboBillType.Sorted = false;
            cboBillType.TabIndex = 17;
            cboBillType.TermValueMember = "";
            cboBillType.TextEditorWidth = 219;
            cboBillType.ValueText = "";
            cboBillType.ValueType = ComboValueType.Text;
            cboBillType.Word = StringResources.StringTable.GetString2(66098);
            // TextChanged is hooked here, so rebinding the combo's data on load can also trigger
            // OnBillTypeChanged.
            cboBillType.TextChanged += OnBillTypeChanged;
            // By-items starts checked; Checked is set before CheckedChanged is hooked, so neither
            // enable handler runs during construction.
            rdoByItems.Checked = true;
            rdoByItems.CheckedValue = 0;
            rdoByItems.Id = StringResources.StringTable.GetString2(187998);
            rdoByItems.Location = new System.Drawing.Point(12, 9);
            rdoByItems.Name = StringResources.StringTable.GetString2(188074);
            rdoByItems.SaveInField = "";
            rdoByItems.Size = new System.Drawing.Size(291, 23);
            rdoByItems.TabIndex = 2;
            rdoByItems.Text = StringResources.StringTable.GetString2(188090);
            rdoByItems.UseVisualStyleBackColor = false;
            rdoByItems.Word = StringResources.StringTable.GetString2(188124);
            rdoByItems.CheckedChanged += OnItmCls;
            rdoByInvoice.CheckedValue = 0;
            rdoByInvoice.Id = StringResources.StringTable.GetString2(188168);
            rdoByInvoice.Location = new System.Drawing.Point(9, 187);
            rdoByInvoice.Name = StringResources.StringTable.GetString2(188244);
            rdoByInvoice.SaveInField = "";
            rdoByInvoice.Size = new System.Drawing.Size(291, 23);
            rdoByInvoice.TabIndex = 3;
            rdoByInvoice.Text = StringResources.StringTable.GetString2(188260);
            rdoByInvoice.UseVisualStyleBackColor = false;
            rdoByInvoice.Word = StringResources.StringTable.GetString2(188294);
            rdoByInvoice.CheckedChanged += OnItm;
            cboLabels.DrawMode = System.Windows.Forms.DrawMode.Normal;
            cboLabels.Editable = false;
            cboLabels.EnableSearch = false;
            cboLabels.FormatInfo = null;
            cboLabels.FormatString = "";
            cboLabels.FormattingEnabled = false;
            cboLabels.Id = StringResources.StringTable.GetString2(188336);
            cboLabels.Location = new System.Drawing.Point(10, 16);
            cboLabels.Name = StringResources.StringTable.GetString2(188412);
            cboLabels.Size = new System.Drawing.Size(190, 21);
            cboLabels.Sorted = false;
            cboLabels.TabIndex = 4;
            cboLabels.TextEditorWidth = 171;
            btnEditLabel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnEditLabel.Id = StringResources.StringTable.GetString2(188434);
            btnEditLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnEditLabel.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(188510))))) });
            btnEditLabel.Location = new System.Drawing.Point(10, 44);
            btnEditLabel.MyCommand = "";
            btnEditLabel.Name = StringResources.StringTable.GetString2(188574);
            btnEditLabel.Size = new System.Drawing.Size(59, 77);
            btnEditLabel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(188600))))) });
            btnEditLabel.StartLocation = new System.Drawing.Point(0, 0);
            btnEditLabel.TabIndex = 6;
            btnEditLabel.Text = StringResources.StringTable.GetString2(188664);
            btnEditLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnEditLabel.Word = StringResources.StringTable.GetString2(188664);
            btnEditLabel.Click += OnEditLabelClick;
            btnQuickPrint.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnQuickPrint.Id = StringResources.StringTable.GetString2(188676);
            btnQuickPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnQuickPrint.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(123544))))) });
            btnQuickPrint.Location = new System.Drawing.Point(222, 334);
            btnQuickPrint.MyCommand = "";
            btnQuickPrint.Name = StringResources.StringTable.GetString2(123606);
            btnQuickPrint.Size = new System.Drawing.Size(194, 49);
            btnQuickPrint.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(188752))))) });
            btnQuickPrint.StartLocation = new System.Drawing.Point(0, 0);
            btnQuickPrint.TabIndex = 7;
            btnQuickPrint.Text = StringResources.StringTable.GetString2(188814);
            btnQuickPrint.Word = StringResources.StringTable.GetString2(188814);
            btnQuickPrint.Click += OnQuickPrintClick;
            btnPreview.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnPreview.Id = StringResources.StringTable.GetString2(188842);
            btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnPreview.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(188918))))) });
            btnPreview.Location = new System.Drawing.Point(12, 334);
            btnPreview.MyCommand = "";
            btnPreview.Name = StringResources.StringTable.GetString2(188986);
            btnPreview.Size = new System.Drawing.Size(194, 49);
            btnPreview.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(189016))))) });
            btnPreview.StartLocation = new System.Drawing.Point(0, 0);
            btnPreview.TabIndex = 8;
            btnPreview.Text = StringResources.StringTable.GetString2(113786);
            btnPreview.Word = StringResources.StringTable.GetString2(113786);
            btnPreview.Click += OnPreviewClick;
            grpLabels.BackColor = System.Drawing.Color.Transparent;
            grpLabels.Controls.Add(btnDeleteLabel);
            grpLabels.Controls.Add(btnNewLabel);
            grpLabels.Controls.Add(cboLabels);
            grpLabels.Controls.Add(btnEditLabel);
            grpLabels.Location = new System.Drawing.Point(422, 12);
            grpLabels.Name = StringResources.StringTable.GetString2(44076);
            grpLabels.ReplasmentLabel = "";
            grpLabels.Size = new System.Drawing.Size(213, 132);
            grpLabels.TabIndex = 9;
            grpLabels.TabStop = false;
            grpLabels.Text = StringResources.StringTable.GetString2(189084);
            grpLabels.Word = StringResources.StringTable.GetString2(189084);
            btnDeleteLabel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnDeleteLabel.Id = StringResources.StringTable.GetString2(189110);
            btnDeleteLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnDeleteLabel.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(189186))))) });
            btnDeleteLabel.Location = new System.Drawing.Point(140, 44);
            btnDeleteLabel.MyCommand = "";
            btnDeleteLabel.Name = StringResources.StringTable.GetString2(189254);
            btnDeleteLabel.Size = new System.Drawing.Size(59, 77);
            btnDeleteLabel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(189284))))) });
            btnDeleteLabel.StartLocation = new System.Drawing.Point(0, 0);
            btnDeleteLabel.TabIndex = 8;
            btnDeleteLabel.Text = StringResources.StringTable.GetString2(115336);
            btnDeleteLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnDeleteLabel.Word = StringResources.StringTable.GetString2(115336);
            btnDeleteLabel.Click += OnDeleteLabelClick;
            btnNewLabel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnNewLabel.Id = StringResources.StringTable.GetString2(189352);
            btnNewLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnNewLabel.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(189428))))) });
            btnNewLabel.Location = new System.Drawing.Point(75, 44);
            btnNewLabel.MyCommand = "";
            btnNewLabel.Name = StringResources.StringTable.GetString2(189490);
            btnNewLabel.Size = new System.Drawing.Size(59, 77);
            btnNewLabel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(189514))))) });
            btnNewLabel.StartLocation = new System.Drawing.Point(0, 0);
            btnNewLabel.TabIndex = 7;
            btnNewLabel.Text = StringResources.StringTable.GetString2(126194);
            btnNewLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnNewLabel.Word = StringResources.StringTable.GetString2(126194);
            btnNewLabel.Click += OnNewLabelClick;
            grdItems.AutoFillColumnSize = true;
            grdItems.DefaultCol.CellStyle = grdItemsDefaultCellStyle;
            grdItems.DefaultCol.ColHdrStyle = grdItemsDefaultColHdrStyle;
            grdItems.FieldsToFill = "";
            grdItems.Font = new System.Drawing.Font(StringResources.StringTable.GetString2(1246), 8.5f);
            grdItems.ForeColor = System.Drawing.SystemColors.WindowText;
            grdItems.Header.Height = 20;
            grdItems.Location = new System.Drawing.Point(422, 151);
            grdItems.Name = StringResources.StringTable.GetString2(3506);
            grdItems.NormalCols = true;
            grdItems.RecalcCol1 = false;
            grdItems.RowHeader.Visible = true;
            grdItems.RowHieght = 16;
            grdItems.RowTextCol.CellStyle = grdItemsRowTextColCellStyle;
            // Multi-row selection lets the Delete key handler remove several rows at once.
            grdItems.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            grdItems.Size = new System.Drawing.Size(248, 232);
            // The grid stays in edit mode, so counts can be typed row after row; each commit is
            // normalised by OnGridAfterCommitEdit.
            grdItems.StayInEditMode = true;
            grdItems.TabIndex = 10;
            grdItems.TreeCol = null;
            grdItems.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            grdItems.UseProgramStyle = true;
            grdItems.UseUltraColors = true;
            grdItems.Word = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 396);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = StringResources.StringTable.GetString2(189576);
            this.Text = StringResources.StringTable.GetString2(189576);
            this.Word = StringResources.StringTable.GetString2(189604);
            // Hooking Load here means PrintBarcode_Load, and with it the first Critrea call, runs
            // only when the form is shown.
            this.Load += PrintBarcode_Load;
            // Layout resumes in reverse of the suspend order, and each group box lays out its
            // children before the form resumes.
            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            grpByItems.ResumeLayout(false);
            grpByItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numCount)).EndInit();
            grpByInvoice.ResumeLayout(false);
            grpByInvoice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numInvoice)).EndInit();
            grpLabels.ResumeLayout(false);
            grpLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(grdItems)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
