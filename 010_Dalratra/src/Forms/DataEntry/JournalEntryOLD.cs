/*
 * Journal-entry data-entry form built on FormDataEntry: a grid of lines with account, currency,
 * rate and two pairs of amount columns, plus header currency, rate, date and cost-center fields.
 * When the form finishes loading, PrepareGrid adds the grid columns and hooks the pre-save checks.
 * Cell edits and a Ctrl+plus shortcut keep each row's paired amounts in step through its rate, and
 * RecalcAll sums the grid into the Credit and DebitFC views before Debit recalculates from them. A
 * save is cancelled unless Debit's value rounds to zero at two decimals and CheckContra passes.
 * After a successful insert or update DatabaseVoids.SetEntryContraAccount runs for CurrentGuide,
 * and each shown record looks up a linked document to decide whether CopyEntry is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry
{
    public class JournalEntryOLD : FormDataEntry
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Auto-numbered header field whose value the form uses as its IDField.
        /// </summary>
        private EnterNumberData enterNumberData1;
        private EnterTextData enterTextData4;
        /// <summary>
        /// Line grid; its columns are added in PrepareGrid, not here, and its cell edits drive
        /// every total on the form.
        /// </summary>
        private EnterDataGrid Entries;
        /// <summary>
        /// Header-level rate; it is bound as CardCurrencyRate and supplies the row rate when a row
        /// has no currency of its own in Entries_KeyDown.
        /// </summary>
        private EnterNumberData SAmoutCurr;
        /// <summary>
        /// Header currency, bound as CardCurrency; it fills a row's empty currency cell on
        /// Ctrl+plus.
        /// </summary>
        private EnterBySearch SCurrency;
        private EnterDateData enterDateData1;
        /// <summary>
        /// Holds the grid total of the 12478-key column, set by RecalcAll.
        /// </summary>
        private NumberView Credit;
        private ObdavoLabel obdavoLabel3;
        /// <summary>
        /// Derived view: its ReCalc draws on Credit and DebitFC (its MyControl1 and MyControl2),
        /// and its rounded value gates every save.
        /// </summary>
        private NumberView Debit;
        private ObdavoLabel groupLabel2;
        /// <summary>
        /// Holds the grid total of the 12514-key column, set by RecalcAll.
        /// </summary>
        private NumberView DebitFC;
        private ObdavoLabel groupLabel1;
        /// <summary>
        /// Hidden by default; UpdatePrintInfo shows it only when the shown record links to another
        /// document with a positive id.
        /// </summary>
        private ObdavoButton CopyEntry;
        public EnterDateData InDate;
        private ObdavoButton PrintButton;
        private EnterImageData enterImageData1;
        private EnterBySearch SCostCenters;
        /// <summary>
        /// Its checked state is copied into IsSecuredCard on every change.
        /// </summary>
        private EnterCheckButton NoNeedPart;

        /// <summary>
        /// Builds the controls, then adds account menus for the account-key column and subscribes
        /// to save-success and recalc events.
        /// </summary>
        public JournalEntryOLD()
        {
            components = null;
            InitializeComponent();

            this.Entries.AddAccountMenus(StringTable.StringTable.GetString2(83526));
            this.Entries.NeedToRecalc += new System.EventHandler(this.Entries_NeedToRecalc);
            this.DataInsertSuccessfuly += new System.EventHandler(this.JournalEntry_DataInsertSuccessfuly);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.JournalEntry_DataUpdatedSuccessfuly);

            // Restyles the inherited addButton with the print image and a fixed size and position,
            // and makes it visible.
            this.addButton.Image = Dalratra.Classes.ProgramResource.BTPrint1;
            this.addButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.addButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.addButton.Size = new System.Drawing.Size(135, 23);
            this.addButton.Visible = true;
            this.addButton.Location = new Point(198, 481);
        }

        /// <summary>
        /// Runs after an update commits, so the contra account is set only for a record that was
        /// actually saved.
        /// </summary>
        void JournalEntry_DataUpdatedSuccessfuly(object sender, EventArgs e)
        {
            DatabaseVoids.SetEntryContraAccount(this.CurrentGuide);
        }

        void JournalEntry_DataInsertSuccessfuly(object sender, EventArgs e)
        {
            DatabaseVoids.SetEntryContraAccount(this.CurrentGuide);
        }


        /// <summary>
        /// Subscribed to Load in InitializeComponent but has no body; the load-time work happens in
        /// JournalEntry_FormLoaded.
        /// </summary>
        private void JournalEntry_DataLoaded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds the columns in display order, registers the pre-save checks and the two total
        /// views, then loads the grid style after every column exists. Runs once per load from
        /// JournalEntry_FormLoaded.
        /// </summary>
        public void PrepareGrid()
        {
            this.Entries.AddExtraCol(StringTable.StringTable.GetString2(12572), Translator.Term(StringTable.StringTable.GetString2(302492)), StringTable.StringTable.GetString2(437958), StringTable.StringTable.GetString2(83526));
            this.Entries.AddExtraCol(StringTable.StringTable.GetString2(12598), Translator.Term(StringTable.StringTable.GetString2(180100)), StringTable.StringTable.GetString2(437974), StringTable.StringTable.GetString2(83526));

            this.Entries.AddNumber(StringTable.StringTable.GetString2(12492), Translator.Term(StringTable.StringTable.GetString2(12478)), true, 125, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(255172), StringTable.StringTable.GetString2(176080), StringTable.StringTable.GetString2(255210));
            this.Entries.AddNumber(StringTable.StringTable.GetString2(12530), Translator.Term(StringTable.StringTable.GetString2(12514)), true, 125, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(255252), StringTable.StringTable.GetString2(176104), StringTable.StringTable.GetString2(255286));

            // Account search column (SearchControlType.Accounts); its key is the one CheckContra
            // and AddAccountMenus use.
            this.Entries.AddSearchColumn(StringTable.StringTable.GetString2(83526), Translator.Term(StringTable.StringTable.GetString2(12554)), StringTable.StringTable.GetString2(183438), StringTable.StringTable.GetString2(183454), StringTable.StringTable.GetString2(180144), true, StringTable.StringTable.GetString2(6330), (Control)null, 200, SearchControlType.Accounts);
            this.Entries.AddText(StringTable.StringTable.GetString2(12624));
            // Currency search column linked to the SCurrency control; editing it triggers a rate
            // refresh in Entries_AfterCommitEdit.
            this.Entries.AddSearchColumn(StringTable.StringTable.GetString2(11784), Translator.Term(StringTable.StringTable.GetString2(30860)), StringTable.StringTable.GetString2(180188), StringTable.StringTable.GetString2(12672), StringTable.StringTable.GetString2(12672), true, StringTable.StringTable.GetString2(6330), SCurrency, (string)null, 150, SearchControlType.Currencies);
            // Read-only rate column tied to SAmoutCurr; UpdateRowAmounts multiplies by it and
            // Entries_KeyDown divides by it.
            this.Entries.AddNumberViewOnly(StringTable.StringTable.GetString2(31012), Translator.Term(StringTable.StringTable.GetString2(31012)), 125, DatabaseProperties.RateFormat, StringTable.StringTable.GetString2(255330), StringTable.StringTable.GetString2(255400), StringTable.StringTable.GetString2(34266), StringTable.StringTable.GetString2(255428), SAmoutCurr, false);
            this.Entries.AddNumber(StringTable.StringTable.GetString2(12478), Translator.Term(StringTable.StringTable.GetString2(176228)), true, 125, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(255462), StringTable.StringTable.GetString2(176252), StringTable.StringTable.GetString2(237716));
            this.Entries.AddNumber(StringTable.StringTable.GetString2(12514), Translator.Term(StringTable.StringTable.GetString2(176284)), true, 125, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(255428), StringTable.StringTable.GetString2(176310), StringTable.StringTable.GetString2(237716));
            this.Entries.AddSearchColumn(StringTable.StringTable.GetString2(30210), Translator.Term(StringTable.StringTable.GetString2(32698)), StringTable.StringTable.GetString2(180244), StringTable.StringTable.GetString2(180260), StringTable.StringTable.GetString2(180260), false, StringTable.StringTable.GetString2(6330), (Control)null, 150, SearchControlType.CostCenters);
            this.Entries.AddSearchColumn(StringTable.StringTable.GetString2(169074), Translator.Term(StringTable.StringTable.GetString2(65976)), StringTable.StringTable.GetString2(183438), StringTable.StringTable.GetString2(183454), StringTable.StringTable.GetString2(180144), false, StringTable.StringTable.GetString2(6330), (Control)null, 200, SearchControlType.Accounts);
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(JournalEntry_BeforeDataInsert);
            // The same handler also serves BeforeDataUpdate, so inserts and updates share one
            // balance and contra check.
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(JournalEntry_BeforeDataInsert);
            // Registers the two grid totals with the base form's calculation list.
            this.AddCalc(DebitFC);
            this.AddCalc(Credit);
            this.Entries.LoadStyle();
        }

        /// <summary>
        /// Refreshes totals first so the check sees current grid values. Rounding to two places
        /// tolerates float noise: 0.004 rounds to 0 and passes, while 0.006 rounds to 0.01 and
        /// cancels with a tip on Debit. CheckContra runs only when the balance check has not
        /// already cancelled.
        /// </summary>
        void JournalEntry_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RecalcAll();
            if (Math.Round(this.Debit.Number, 2) != 0)
            {
                ShowTip(this.Debit, Translator.Term(StringTable.StringTable.GetString2(650936)));
                e.Cancel = true;
            }
            if (!e.Cancel)
                e.Cancel = !CheckContra();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Hides CopyEntry, then reads the record for CurrentGuide and follows the first non-empty
        /// link field (66076 key, else 651118 key) to a second row. A positive id there shows
        /// CopyEntry, labelled with a term, the linked document's name and the formatted id, and
        /// disables the form buttons.
        /// </summary>
        private void UpdatePrintInfo()
        {
            this.CopyEntry.Visible = false;
            int FJOID = 0;
            try
            {
                // Rows[0] throws when no row matches; the catch below turns that, or any other
                // failure, into a message.
                DataRow FJOG = Functions.GetTable(StringTable.StringTable.GetString2(651038) + EscapeSql(CurrentGuide) + StringTable.StringTable.GetString2(1378), DataAccessingType.Sequential).Rows[0];
                string FJOGN = Functions.CString(FJOG[StringTable.StringTable.GetString2(66076)]);
                DataRow FJO;
                if (FJOGN.Length > 0)
                {
                    FJO = Functions.GetTable(StringTable.StringTable.GetString2(29684) + EscapeSql(FJOGN) + StringTable.StringTable.GetString2(1378), DataAccessingType.Sequential).Rows[0];
                    FJOID = (int)Functions.CNumber(FJO[StringTable.StringTable.GetString2(25270)]);
                    this.CopyEntry.Visible = (FJOID > 0);
                    this.CopyEntry.Text = Translator.Term(StringTable.StringTable.GetString2(113786)) + StringTable.StringTable.GetString2(8186) + DatabaseValues.BillName(Functions.CString(FJO[StringTable.StringTable.GetString2(13880)])) + StringTable.StringTable.GetString2(8186) + FJOID.ToString(StringTable.StringTable.GetString2(10162));
                    // Disables the form buttons while the record is linked; this runs only when
                    // the link field was non-empty and the lookup row was found.
                    SetButtonsEnabled(false);
                }
                else
                {
                    // Falls back to the second link field only when the first is empty; names then
                    // come from EntryName instead of BillName.
                    FJOGN = Functions.CString(FJOG[StringTable.StringTable.GetString2(651118)]);
                    if (FJOGN.Length > 0)
                    {
                        FJO = Functions.GetTable(StringTable.StringTable.GetString2(651140) + EscapeSql(FJOGN) + StringTable.StringTable.GetString2(1378), DataAccessingType.Sequential).Rows[0];
                        FJOID = (int)Functions.CNumber(FJO[StringTable.StringTable.GetString2(242868)]);
                        this.CopyEntry.Visible = (FJOID > 0);
                        this.CopyEntry.Text = Translator.Term(StringTable.StringTable.GetString2(113786)) + StringTable.StringTable.GetString2(8186) + DatabaseValues.EntryName(Functions.CString(FJO[StringTable.StringTable.GetString2(13880)])) + StringTable.StringTable.GetString2(8186) + FJOID.ToString(StringTable.StringTable.GetString2(10162));
                        SetButtonsEnabled(false);
                    }
                }
            }
            catch
            {
                Functions.MsgBox(StringTable.StringTable.GetString2(651220));
            }
            // Runs on both success and failure, after the catch.
            IsChanging = false;
        }

        /// <summary>
        /// Repeats UpdatePrintInfo's lookup, checking the same two link fields in the same order,
        /// so the command acts on the record the button's label was built from. Each branch fetches
        /// a value through a cached query and passes it with the link value to RunCommand.
        /// </summary>
        private void CopyEntry_Click(object sender, EventArgs e)
        {
            DataRow FJOG = Functions.GetTable(StringTable.StringTable.GetString2(651038) + EscapeSql(CurrentGuide) + StringTable.StringTable.GetString2(1378), DataAccessingType.Sequential).Rows[0];
            string FJOGN = Functions.CString(FJOG[StringTable.StringTable.GetString2(66076)]);
            string d;
            if (FJOGN.Length > 0)
            {
                d = Functions.GetString(StringTable.StringTable.GetString2(167504) + EscapeSql(FJOGN) + StringTable.StringTable.GetString2(1378), DataAccessingType.Cached);
                DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(234884), 0, d, FJOGN);
            }
            else
            {
                FJOGN = Functions.CString(FJOG[StringTable.StringTable.GetString2(651118)]);
                if (FJOGN.Length > 0)
                {
                    d = Functions.GetString(StringTable.StringTable.GetString2(235006) + EscapeSql(FJOGN) + StringTable.StringTable.GetString2(1378), DataAccessingType.Cached);
                    DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(27440), 0, d, FJOGN);
                }
            }
        }

        /// <summary>
        /// Fires for every record shown, so CopyEntry visibility and button state follow the
        /// current record.
        /// </summary>
        private void JournalEntry_DataRecordShown(object sender, EventArgs e)
        {
            this.UpdatePrintInfo();
        }

        /// <summary>
        /// A new record starts with the form buttons disabled.
        /// </summary>
        private void JournalEntry_DataRecordNew(object sender, CancelEventArgs e)
        {
            SetButtonsEnabled(false);
        }

        /// <summary>
        /// Ctrl+plus on the current row fills it with the amount that balances the other rows.
        /// Example: the other rows sum to 300 in the 12478 column and 100 in the 12514 column, so
        /// difference is 200, the row gets 200 in 12514 and 0 in 12478, and at rate 4 the 12530
        /// column becomes 50.
        /// </summary>
        private void Entries_KeyDown(object sender, KeyEventArgs e)
        {
            ReCalcForm();
            if (e.Control && e.KeyCode == Keys.Oemplus && this.Entries.CurRow != null)
            {
                int row = this.Entries.CurRow.Index;
                double rate = Convert.ToDouble(this.Entries[StringTable.StringTable.GetString2(31012), row]);
                // A row without its own currency takes the header currency (defaulting it from
                // BillDefaultCurrency when empty) and the header rate.
                if (Functions.NoText(this.Entries[StringTable.StringTable.GetString2(11784), row]))
                {
                    if (this.SCurrency.Value.Length == 0)
                        this.SCurrency.Value = DatabaseValues.BillDefaultCurrency(this.Name);
                    this.Entries[StringTable.StringTable.GetString2(11784), row] = this.SCurrency.Value;
                    rate = this.SAmoutCurr.Number;
                }
                if (rate == 0)
                {
                    rate = DatabaseValues.CurrencyRate(Functions.CString(this.Entries[StringTable.StringTable.GetString2(11784), row]));
                    this.Entries[StringTable.StringTable.GetString2(31012), row] = rate.ToString(DatabaseProperties.ValuesFormat);
                }
                // Subtracting the row's own cells from the totals leaves only the other rows, so
                // existing values in this row do not skew the result.
                double difference = this.Credit.Number - EnCoding.Val(this.Entries[StringTable.StringTable.GetString2(12478), row]) - (this.DebitFC.Number - EnCoding.Val(this.Entries[StringTable.StringTable.GetString2(12514), row]));
                if (difference > 0)
                {
                    this.Entries[StringTable.StringTable.GetString2(12514), row] = difference.ToString(DatabaseProperties.ValuesFormat);
                    this.Entries[StringTable.StringTable.GetString2(12478), row] = 0.ToString(DatabaseProperties.ValuesFormat);
                }
                else
                {
                    this.Entries[StringTable.StringTable.GetString2(12478), row] = (-difference).ToString(DatabaseProperties.ValuesFormat);
                    this.Entries[StringTable.StringTable.GetString2(12514), row] = 0.ToString(DatabaseProperties.ValuesFormat);
                }
                // Skipped when the rate is still zero or negative, so no division by zero occurs.
                if (rate > 0)
                {
                    this.Entries[StringTable.StringTable.GetString2(12492), row] = (EnCoding.Val(this.Entries[StringTable.StringTable.GetString2(12478), row]) / rate).ToString(DatabaseProperties.ValuesFormat);
                    this.Entries[StringTable.StringTable.GetString2(12530), row] = (EnCoding.Val(this.Entries[StringTable.StringTable.GetString2(12514), row]) / rate).ToString(DatabaseProperties.ValuesFormat);
                }
            }
            RecalcAll();
        }

        /// <summary>
        /// Inverse of the Ctrl+plus conversion: 12478 = 12492 × rate and 12514 = 12530 × rate, e.g.
        /// 50 at rate 3 gives 150. With refreshRate, the rate is reloaded first, but only when the
        /// row has a currency.
        /// </summary>
        private void UpdateRowAmounts(int row, bool refreshRate)
        {
            if (refreshRate)
            {
                string currency = Functions.CString(this.Entries[StringTable.StringTable.GetString2(11784), row]);
                if (currency.Length > 0)
                    this.Entries[StringTable.StringTable.GetString2(31012), row] = DatabaseValues.CurrencyRate(currency).ToString(DatabaseProperties.RateFormat);
            }
            int current = row;
            double rate = Convert.ToDouble(this.Entries[StringTable.StringTable.GetString2(31012), current]);
            this.Entries[StringTable.StringTable.GetString2(12478), current] = (EnCoding.Val(this.Entries[StringTable.StringTable.GetString2(12492), current]) * rate).ToString(DatabaseProperties.ValuesFormat);
            this.Entries[StringTable.StringTable.GetString2(12514), current] = (EnCoding.Val(this.Entries[StringTable.StringTable.GetString2(12530), current]) * rate).ToString(DatabaseProperties.ValuesFormat);
            RecalcAll();
        }

        /// <summary>
        /// Dispatches on the edited column key: currency triggers a rate refresh and amount
        /// recompute; the other amount keys recalc the matching total view. RecalcAll runs last on
        /// every edit, including columns with a null key.
        /// </summary>
        private void Entries_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            string key = this.Entries.Cols[e.ColIndex].Key;
            if (key != null)
            {
                if (key == StringTable.StringTable.GetString2(11784))
                    UpdateRowAmounts(e.RowIndex, true);
                else if (key == StringTable.StringTable.GetString2(12492) || key == StringTable.StringTable.GetString2(12478))
                    this.Credit.ReCalc();
                else if (key == StringTable.StringTable.GetString2(12514) || key == StringTable.StringTable.GetString2(12530))
                    this.DebitFC.ReCalc();
            }
            RecalcAll();
        }

        /// <summary>
        /// Collects the rows whose account cell has text. More than two returns true at once; with
        /// exactly two naming the same account, the user's answer to a confirmation decides; zero,
        /// one or two different accounts pass.
        /// </summary>
        private bool CheckContra()
        {
            List<int> li = new List<int>();
            for (int i = 0; i < this.Entries.Rows.Count; i++)
            {
                if (!Functions.NoText(this.Entries[StringTable.StringTable.GetString2(83526), i]))
                {
                    li.Add(i);
                    if (li.Count > 2)
                        return true;
                }

            }
            if (li.Count == 2)
            {
                if (Functions.CString(this.Entries[StringTable.StringTable.GetString2(83526), li[0]]) == Functions.CString(this.Entries[StringTable.StringTable.GetString2(83526), li[1]]))
                    return Functions.BooleanMessege(StringTable.StringTable.GetString2(651260));
            }

            return true;
        }

        /// <summary>
        /// Same balance and contra check as JournalEntry_BeforeDataInsert, wired to
        /// BeforeDataUpdate in InitializeComponent.
        /// </summary>
        private void JournalEntry_BeforeDataUpdate(object sender, CancelEventArgs e)
        {
            RecalcAll();
            double NFJ = Math.Round(this.Debit.Number, 2);
            if (NFJ != 0)
            {
                ShowTip(this.Debit, Translator.Term(StringTable.StringTable.GetString2(650936)));
                e.Cancel = true;
            }
            if (!e.Cancel)
                e.Cancel = !CheckContra();
        }

        /// <summary>
        /// Order matters: both grid totals must be written before Debit.ReCalc, because Debit reads
        /// Credit and DebitFC.
        /// </summary>
        private void RecalcAll()
        {
            this.DebitFC.Number = this.Entries.Total(StringTable.StringTable.GetString2(12514));
            this.Credit.Number = this.Entries.Total(StringTable.StringTable.GetString2(12478));
            this.Debit.ReCalc();
        }

        void Entries_NeedToRecalc(object sender, EventArgs e)
        {
            RecalcAll();
        }

        /// <summary>
        /// Columns are added here rather than in the constructor; the title then comes from
        /// EntryName using the form's Name.
        /// </summary>
        private void JournalEntry_FormLoaded(object sender, EventArgs e)
        {
            PrepareGrid();
            this.Text = Dalratra.Classes.DatabaseValues.EntryName(this.Name);
        }

        private void NoNeedPart_CheckedChanged(object sender, EventArgs e)
        {
            this.IsSecuredCard = this.NoNeedPart.Checked;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the controls and binds them. Credit and DebitFC read from Entries and
        /// SAmoutCurr and rate into Debit; SCurrency, SAmoutCurr and enterDateData1 are bound as
        /// the card's currency, rate and date; enterImageData1 browses through PrintButton. Also
        /// subscribes the grid and form event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TenTec.Windows.iGridLib.iGRowPattern rowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern rowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern rowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern rowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern rowPattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern cellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cellPattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cellPattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cellPattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.enterNumberData1 = new Dalratra.Controls.EnterData.EnterNumberData();
            this.InDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.enterTextData4 = new Dalratra.Controls.EnterData.EnterTextData();
            this.Entries = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.SCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
            this.SAmoutCurr = new Dalratra.Controls.EnterData.EnterNumberData();
            this.enterDateData1 = new Dalratra.Controls.EnterData.EnterDateData();
            this.Credit = new Dalratra.Controls.EnterData.NumberView();
            this.Debit = new Dalratra.Controls.EnterData.NumberView();
            this.DebitFC = new Dalratra.Controls.EnterData.NumberView();
            this.groupLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.groupLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.CopyEntry = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.PrintButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.enterImageData1 = new Dalratra.Controls.EnterData.EnterImageData();
            this.SCostCenters = new Dalratra.Controls.EnterData.EnterBySearch();
            this.NoNeedPart = new Dalratra.Controls.EnterData.EnterCheckButton();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Entries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).BeginInit();
            this.SuspendLayout();
            // 
            // MySec
            // 
            this.MySec.Location = new System.Drawing.Point(13, 7);
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.NoNeedPart);
            this.obdavoPanel1.Controls.Add(this.SCostCenters);
            this.obdavoPanel1.Controls.Add(this.PrintButton);
            this.obdavoPanel1.Controls.Add(this.enterImageData1);
            this.obdavoPanel1.Controls.Add(this.CopyEntry);
            this.obdavoPanel1.Controls.Add(this.obdavoLabel3);
            this.obdavoPanel1.Controls.Add(this.Debit);
            this.obdavoPanel1.Controls.Add(this.groupLabel2);
            this.obdavoPanel1.Controls.Add(this.DebitFC);
            this.obdavoPanel1.Controls.Add(this.groupLabel1);
            this.obdavoPanel1.Controls.Add(this.Credit);
            this.obdavoPanel1.Controls.Add(this.enterDateData1);
            this.obdavoPanel1.Controls.Add(this.SAmoutCurr);
            this.obdavoPanel1.Controls.Add(this.SCurrency);
            this.obdavoPanel1.Controls.Add(this.Entries);
            this.obdavoPanel1.Controls.Add(this.enterTextData4);
            this.obdavoPanel1.Controls.Add(this.InDate);
            this.obdavoPanel1.Controls.Add(this.enterNumberData1);
            this.obdavoPanel1.Size = new System.Drawing.Size(760, 511);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterNumberData1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.InDate, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterTextData4, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Entries, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SCurrency, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SAmoutCurr, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterDateData1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Credit, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.groupLabel1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.DebitFC, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.groupLabel2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Debit, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.obdavoLabel3, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.CopyEntry, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterImageData1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.PrintButton, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SCostCenters, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NoNeedPart, 0);
            // 
            // enterNumberData1
            // 
            this.enterNumberData1.AllowPart = true;
            this.enterNumberData1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.enterNumberData1.AutoNumber = true;
            this.enterNumberData1.CaptionLenght = 18;
            this.enterNumberData1.CaptionWidth = 125;
            this.enterNumberData1.ClearOnNew = false;
            this.enterNumberData1.Formatetype = IFormatetype.Custom;
            this.enterNumberData1.Header = StringTable.StringTable.GetString2(651366);
            this.enterNumberData1.IsNeeded = false;
            this.enterNumberData1.IsUnique = false;
            this.enterNumberData1.LinkGroup = StringTable.StringTable.GetString2(171806);
            this.enterNumberData1.Location = new System.Drawing.Point(13, 35);
            this.enterNumberData1.MaximumSize = new System.Drawing.Size(264, 21);
            this.enterNumberData1.MinimumSize = new System.Drawing.Size(100, 21);
            this.enterNumberData1.Name = StringTable.StringTable.GetString2(233662);
            this.enterNumberData1.Number = 0;
            this.enterNumberData1.NumberCustomFormat = StringTable.StringTable.GetString2(10162);
            this.enterNumberData1.PassChar = '\0';
            this.enterNumberData1.RelatedLabel = null;
            this.enterNumberData1.ReserveWord = "";
            this.enterNumberData1.SaveInField = StringTable.StringTable.GetString2(284362);
            this.enterNumberData1.Size = new System.Drawing.Size(264, 21);
            this.enterNumberData1.TabIndex = 8;
            this.enterNumberData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.enterNumberData1.WidthLenght = 147;
            this.enterNumberData1.Value = "";
            this.enterNumberData1.Word = StringTable.StringTable.GetString2(252842);
            // 
            // InDate
            // 
            this.InDate.ClearOnNew = false;
            this.InDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            this.InDate.DateValue = 40614D;
            this.InDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 59, 55, 235);
            this.InDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            this.InDate.Header = StringTable.StringTable.GetString2(651442);
            this.InDate.LinkGroup = StringTable.StringTable.GetString2(171806);
            this.InDate.Location = new System.Drawing.Point(13, 64);
            this.InDate.Name = StringTable.StringTable.GetString2(31618);
            this.InDate.ReadOnly = false;
            this.InDate.SaveInField = StringTable.StringTable.GetString2(12650);
            this.InDate.SaveLoadTime = false;
            this.InDate.Size = new System.Drawing.Size(246, 21);
            this.InDate.TabIndex = 9;
            this.InDate.WidthLenght = 116;
            this.InDate.UseDefaultDate = false;
            this.InDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.InDate.Word = StringTable.StringTable.GetString2(253476);
            // 
            // enterTextData4
            // 
            this.enterTextData4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.enterTextData4.CaptionLenght = 18;
            this.enterTextData4.CaptionWidth = 125;
            this.enterTextData4.Header = StringTable.StringTable.GetString2(651518);
            this.enterTextData4.IsNeeded = false;
            this.enterTextData4.IsUnique = false;
            this.enterTextData4.LinkGroup = StringTable.StringTable.GetString2(171806);
            this.enterTextData4.Location = new System.Drawing.Point(13, 94);
            this.enterTextData4.MinimumSize = new System.Drawing.Size(100, 21);
            this.enterTextData4.Name = StringTable.StringTable.GetString2(215796);
            this.enterTextData4.PassChar = '\0';
            this.enterTextData4.RelatedLabel = null;
            this.enterTextData4.SaveInField = StringTable.StringTable.GetString2(13206);
            this.enterTextData4.Size = new System.Drawing.Size(735, 21);
            this.enterTextData4.TabIndex = 11;
            this.enterTextData4.Text = StringTable.StringTable.GetString2(215796);
            this.enterTextData4.WidthLenght = 643;
            this.enterTextData4.Value = StringTable.StringTable.GetString2(215796);
            this.enterTextData4.Word = StringTable.StringTable.GetString2(13206);
            // 
            // Entries
            // 
            this.Entries.AllowAddRows = true;
            this.Entries.AllowDeleteRow = true;
            this.Entries.AllowPasteData = true;
            this.Entries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Entries.AutoFillColumnSize = false;
            this.Entries.AutoLoadFormData = true;
            this.Entries.AutoRecalc = false;
            this.Entries.AutoSaveWithForm = true;
            this.Entries.CurrentID = "";
            this.Entries.EntersColumns = new string[] {
        StringTable.StringTable.GetString2(651594),
        StringTable.StringTable.GetString2(83526),
        StringTable.StringTable.GetString2(12624)};
            this.Entries.FieldsToFill = "";
            this.Entries.FieldToReturn = "";
            this.Entries.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
            this.Entries.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Entries.Header.Height = 20;
            this.Entries.IDField = StringTable.StringTable.GetString2(5704);
            this.Entries.IsNeeded = true;
            this.Entries.KeyField = "";
            this.Entries.LoadFromSource = "";
            this.Entries.Location = new System.Drawing.Point(13, 121);
            this.Entries.MainField = StringTable.StringTable.GetString2(13880);
            this.Entries.Name = StringTable.StringTable.GetString2(261168);
            this.Entries.OrderByColumn = "";
            this.Entries.ReadOnly = false;
            this.Entries.RecalcCol1 = false;
            this.Entries.ReCalcMyForm = true;
            this.Entries.RowHieght = 16;
            this.Entries.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            rowPattern1,
            rowPattern2,
            rowPattern3,
            rowPattern4,
            rowPattern5}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            cellPattern1,
            cellPattern2,
            cellPattern3,
            cellPattern4,
            cellPattern5});
            this.Entries.RowsCount = 9999;
            this.Entries.SaveInTable = StringTable.StringTable.GetString2(651638);
            this.Entries.ShowAccountsInfo = false;
            this.Entries.Size = new System.Drawing.Size(735, 293);
            this.Entries.StaySorted = true;
            this.Entries.TabIndex = 12;
            this.Entries.TreeCol = null;
            this.Entries.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.Entries.UseProgramStyle = true;
            this.Entries.UseUltraColors = true;
            this.Entries.Word = "";
            this.Entries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Entries_KeyDown);
            this.Entries.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.Entries_AfterCommitEdit);
            this.Entries.NeedToRecalc += new System.EventHandler(this.Entries_NeedToRecalc);
            // 
            // SCurrency
            // 
            this.SCurrency.AlwaysSearch = false;
            this.SCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SCurrency.AutoSave = true;
            this.SCurrency.ClearOnNew = true;
            this.SCurrency.DefaultKey = "";
            this.SCurrency.Header = StringTable.StringTable.GetString2(651654);
            this.SCurrency.IsNeeded = true;
            this.SCurrency.LinkGroup = StringTable.StringTable.GetString2(32290);
            this.SCurrency.Location = new System.Drawing.Point(264, 64);
            this.SCurrency.Name = StringTable.StringTable.GetString2(30880);
            this.SCurrency.OrderByColumn = "";
            this.SCurrency.RelatedLabel = null;
            this.SCurrency.ReturnFields = StringTable.StringTable.GetString2(12672);
            this.SCurrency.SaveInField = StringTable.StringTable.GetString2(11784);
            this.SCurrency.SearchFor = SearchControlType.Currencies;
            this.SCurrency.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.SCurrency.SearchinFields = StringTable.StringTable.GetString2(12672);
            this.SCurrency.SearchSource = StringTable.StringTable.GetString2(180188);
            this.SCurrency.Size = new System.Drawing.Size(230, 21);
            this.SCurrency.TabIndex = 13;
            this.SCurrency.WidthLenght = 161;
            this.SCurrency.Value = "";
            this.SCurrency.Word = StringTable.StringTable.GetString2(30860);
            // 
            // SAmoutCurr
            // 
            this.SAmoutCurr.AllowPart = true;
            this.SAmoutCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SAmoutCurr.AutoNumber = false;
            this.SAmoutCurr.CaptionLenght = 18;
            this.SAmoutCurr.CaptionWidth = 125;
            this.SAmoutCurr.ClearOnNew = false;
            this.SAmoutCurr.Formatetype = IFormatetype.Rate;
            this.SAmoutCurr.Header = StringTable.StringTable.GetString2(651730);
            this.SAmoutCurr.IsNeeded = true;
            this.SAmoutCurr.IsUnique = false;
            this.SAmoutCurr.LinkGroup = StringTable.StringTable.GetString2(32290);
            this.SAmoutCurr.Location = new System.Drawing.Point(542, 64);
            this.SAmoutCurr.MaximumSize = new System.Drawing.Size(206, 21);
            this.SAmoutCurr.MinimumSize = new System.Drawing.Size(100, 21);
            this.SAmoutCurr.Name = StringTable.StringTable.GetString2(31024);
            this.SAmoutCurr.Number = 0;
            this.SAmoutCurr.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.SAmoutCurr.PassChar = '\0';
            this.SAmoutCurr.RelatedLabel = null;
            this.SAmoutCurr.ReserveWord = "";
            this.SAmoutCurr.SaveInField = StringTable.StringTable.GetString2(31012);
            this.SAmoutCurr.Size = new System.Drawing.Size(206, 21);
            this.SAmoutCurr.TabIndex = 14;
            this.SAmoutCurr.Text = StringTable.StringTable.GetString2(644330);
            this.SAmoutCurr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SAmoutCurr.WidthLenght = 89;
            this.SAmoutCurr.Value = StringTable.StringTable.GetString2(644330);
            this.SAmoutCurr.Word = StringTable.StringTable.GetString2(31012);
            // 
            // enterDateData1
            // 
            this.enterDateData1.ClearOnNew = false;
            this.enterDateData1.CustomFormat = StringTable.StringTable.GetString2(252870);
            this.enterDateData1.DateValue = 40614D;
            this.enterDateData1.DefaultDate = new System.DateTime(2011, 11, 15, 23, 59, 55, 327);
            this.enterDateData1.Editable = false;
            this.enterDateData1.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            this.enterDateData1.Header = StringTable.StringTable.GetString2(651806);
            this.enterDateData1.LinkGroup = StringTable.StringTable.GetString2(171806);
            this.enterDateData1.Location = new System.Drawing.Point(283, 7);
            this.enterDateData1.Name = StringTable.StringTable.GetString2(252966);
            this.enterDateData1.ReadOnly = false;
            this.enterDateData1.SaveInField = StringTable.StringTable.GetString2(13190);
            this.enterDateData1.SaveLoadTime = false;
            this.enterDateData1.Size = new System.Drawing.Size(211, 21);
            this.enterDateData1.TabIndex = 15;
            this.enterDateData1.WidthLenght = 81;
            this.enterDateData1.UseDefaultDate = false;
            this.enterDateData1.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.enterDateData1.Word = StringTable.StringTable.GetString2(31268);
            // 
            // Credit
            // 
            this.Credit.AllowPart = true;
            this.Credit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Credit.Formatetype = IFormatetype.Ammount;
            this.Credit.Header = StringTable.StringTable.GetString2(651882);
            this.Credit.Location = new System.Drawing.Point(13, 438);
            this.Credit.MaximumSize = new System.Drawing.Size(165, 21);
            this.Credit.MinimumSize = new System.Drawing.Size(165, 21);
            this.Credit.MyControl1 = this.Entries;
            this.Credit.MyControl2 = this.SAmoutCurr;
            this.Credit.MyField = StringTable.StringTable.GetString2(12478);
            this.Credit.Name = StringTable.StringTable.GetString2(651958);
            this.Credit.Number = 0;
            this.Credit.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.Credit.RatedControl = this.Debit;
            this.Credit.RecalcAmmount = true;
            this.Credit.RelatedLabel = null;
            this.Credit.ReserveWord = "";
            this.Credit.Size = new System.Drawing.Size(165, 21);
            this.Credit.TabIndex = 16;
            this.Credit.Text = StringTable.StringTable.GetString2(30906);
            this.Credit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Credit.WidthLenght = 159;
            // 
            // Debit
            // 
            this.Debit.AllowPart = true;
            this.Debit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Debit.Formatetype = IFormatetype.Ammount;
            this.Debit.Header = StringTable.StringTable.GetString2(651978);
            this.Debit.Location = new System.Drawing.Point(13, 483);
            this.Debit.MaximumSize = new System.Drawing.Size(165, 21);
            this.Debit.MinimumSize = new System.Drawing.Size(165, 21);
            this.Debit.MyControl1 = this.Credit;
            this.Debit.MyControl2 = this.DebitFC;
            this.Debit.MyField = "";
            this.Debit.Name = StringTable.StringTable.GetString2(652054);
            this.Debit.Number = 0;
            this.Debit.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.Debit.RatedControl = null;
            this.Debit.RecalcAmmount = true;
            this.Debit.RelatedLabel = null;
            this.Debit.ReserveWord = "";
            this.Debit.Size = new System.Drawing.Size(165, 21);
            this.Debit.TabIndex = 20;
            this.Debit.Text = StringTable.StringTable.GetString2(30906);
            this.Debit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Debit.WidthLenght = 159;
            // 
            // DebitFC
            // 
            this.DebitFC.AllowPart = true;
            this.DebitFC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DebitFC.Formatetype = IFormatetype.Ammount;
            this.DebitFC.Header = StringTable.StringTable.GetString2(652084);
            this.DebitFC.Location = new System.Drawing.Point(193, 438);
            this.DebitFC.MaximumSize = new System.Drawing.Size(165, 21);
            this.DebitFC.MinimumSize = new System.Drawing.Size(165, 21);
            this.DebitFC.MyControl1 = this.Entries;
            this.DebitFC.MyControl2 = this.SAmoutCurr;
            this.DebitFC.MyField = StringTable.StringTable.GetString2(12514);
            this.DebitFC.Name = StringTable.StringTable.GetString2(652160);
            this.DebitFC.Number = 0;
            this.DebitFC.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.DebitFC.RatedControl = this.Debit;
            this.DebitFC.RecalcAmmount = true;
            this.DebitFC.RelatedLabel = null;
            this.DebitFC.ReserveWord = "";
            this.DebitFC.Size = new System.Drawing.Size(165, 21);
            this.DebitFC.TabIndex = 18;
            this.DebitFC.Text = StringTable.StringTable.GetString2(30906);
            this.DebitFC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DebitFC.WidthLenght = 159;
            // 
            // groupLabel1
            // 
            this.groupLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupLabel1.Header = StringTable.StringTable.GetString2(652182);
            this.groupLabel1.Location = new System.Drawing.Point(13, 418);
            this.groupLabel1.Name = StringTable.StringTable.GetString2(3590);
            this.groupLabel1.Size = new System.Drawing.Size(165, 17);
            this.groupLabel1.TabIndex = 17;
            this.groupLabel1.Text = StringTable.StringTable.GetString2(12478);
            this.groupLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupLabel1.Word = StringTable.StringTable.GetString2(12478);
            // 
            // groupLabel2
            // 
            this.groupLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupLabel2.Header = StringTable.StringTable.GetString2(652258);
            this.groupLabel2.Location = new System.Drawing.Point(193, 418);
            this.groupLabel2.Name = StringTable.StringTable.GetString2(44392);
            this.groupLabel2.Size = new System.Drawing.Size(165, 17);
            this.groupLabel2.TabIndex = 19;
            this.groupLabel2.Text = StringTable.StringTable.GetString2(12514);
            this.groupLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupLabel2.Word = StringTable.StringTable.GetString2(12514);
            // 
            // obdavoLabel3
            // 
            this.obdavoLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.obdavoLabel3.Header = StringTable.StringTable.GetString2(652334);
            this.obdavoLabel3.Location = new System.Drawing.Point(13, 463);
            this.obdavoLabel3.Name = StringTable.StringTable.GetString2(54748);
            this.obdavoLabel3.Size = new System.Drawing.Size(165, 17);
            this.obdavoLabel3.TabIndex = 21;
            this.obdavoLabel3.Text = StringTable.StringTable.GetString2(90186);
            this.obdavoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel3.Word = StringTable.StringTable.GetString2(90186);
            // 
            // CopyEntry
            // 
            this.CopyEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyEntry.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.CopyEntry.Header = StringTable.StringTable.GetString2(652410);
            this.CopyEntry.Location = new System.Drawing.Point(578, 421);
            this.CopyEntry.MaximumSize = new System.Drawing.Size(170, 22);
            this.CopyEntry.MyCommand = "";
            this.CopyEntry.Name = StringTable.StringTable.GetString2(165374);
            this.CopyEntry.Size = new System.Drawing.Size(170, 22);
            this.CopyEntry.StartLocation = new System.Drawing.Point(0, 0);
            this.CopyEntry.TabIndex = 39;
            this.CopyEntry.Text = StringTable.StringTable.GetString2(165392);
            this.CopyEntry.Visible = false;
            this.CopyEntry.Word = StringTable.StringTable.GetString2(165392);
            this.CopyEntry.Click += new System.EventHandler(this.CopyEntry_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.PrintButton.Header = StringTable.StringTable.GetString2(652486);
            this.PrintButton.Location = new System.Drawing.Point(409, 421);
            this.PrintButton.MyCommand = "";
            this.PrintButton.Name = StringTable.StringTable.GetString2(47468);
            this.PrintButton.Size = new System.Drawing.Size(152, 33);
            this.PrintButton.StartLocation = new System.Drawing.Point(0, 0);
            this.PrintButton.TabIndex = 42;
            this.PrintButton.Text = StringTable.StringTable.GetString2(47488);
            this.PrintButton.Word = StringTable.StringTable.GetString2(47488);
            // 
            // enterImageData1
            // 
            this.enterImageData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.enterImageData1.BackColor = System.Drawing.SystemColors.Window;
            this.enterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enterImageData1.BrowseButton = this.PrintButton;
            this.enterImageData1.Location = new System.Drawing.Point(364, 421);
            this.enterImageData1.Name = StringTable.StringTable.GetString2(47520);
            this.enterImageData1.SaveInField = StringTable.StringTable.GetString2(7304);
            this.enterImageData1.Size = new System.Drawing.Size(37, 33);
            this.enterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.enterImageData1.TabIndex = 41;
            this.enterImageData1.TabStop = false;
            this.enterImageData1.Word = StringTable.StringTable.GetString2(47488);
            // 
            // SCostCenters
            // 
            this.SCostCenters.AlwaysSearch = false;
            this.SCostCenters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SCostCenters.AutoSave = true;
            this.SCostCenters.ClearOnNew = false;
            this.SCostCenters.DefaultKey = "";
            this.SCostCenters.Header = StringTable.StringTable.GetString2(652562);
            this.SCostCenters.IsNeeded = false;
            this.SCostCenters.LinkGroup = "";
            this.SCostCenters.Location = new System.Drawing.Point(291, 35);
            this.SCostCenters.MaximumSize = new System.Drawing.Size(232, 21);
            this.SCostCenters.Name = StringTable.StringTable.GetString2(236400);
            this.SCostCenters.OrderByColumn = "";
            this.SCostCenters.RelatedLabel = null;
            this.SCostCenters.ReturnFields = StringTable.StringTable.GetString2(180260);
            this.SCostCenters.SaveInField = StringTable.StringTable.GetString2(30210);
            this.SCostCenters.SearchFor = SearchControlType.CostCenters;
            this.SCostCenters.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.SCostCenters.SearchinFields = StringTable.StringTable.GetString2(180260);
            this.SCostCenters.SearchSource = StringTable.StringTable.GetString2(182182);
            this.SCostCenters.Size = new System.Drawing.Size(232, 21);
            this.SCostCenters.TabIndex = 43;
            this.SCostCenters.WidthLenght = 226;
            this.SCostCenters.Value = "";
            this.SCostCenters.Word = StringTable.StringTable.GetString2(32698);
            // 
            // NoNeedPart
            // 
            this.NoNeedPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NoNeedPart.DefaultValue = true;
            this.NoNeedPart.Header = StringTable.StringTable.GetString2(652638);
            this.NoNeedPart.Location = new System.Drawing.Point(578, 448);
            this.NoNeedPart.MaximumSize = new System.Drawing.Size(170, 22);
            this.NoNeedPart.MyGroupBox = null;
            this.NoNeedPart.Name = StringTable.StringTable.GetString2(254066);
            this.NoNeedPart.SaveInField = StringTable.StringTable.GetString2(36914);
            this.NoNeedPart.Size = new System.Drawing.Size(170, 22);
            this.NoNeedPart.TabIndex = 63;
            this.NoNeedPart.Text = StringTable.StringTable.GetString2(36914);
            this.NoNeedPart.Word = StringTable.StringTable.GetString2(36914);
            this.NoNeedPart.CheckedChanged += new System.EventHandler(this.NoNeedPart_CheckedChanged);
            // 
            // JournalEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Card_SecurityType = CardSecurityType.Entry;
            this.CardCurrency = this.SCurrency;
            this.CardCurrencyRate = this.SAmoutCurr;
            this.CardDate = this.enterDateData1;
            this.ClientSize = new System.Drawing.Size(760, 511);
            this.IDField = StringTable.StringTable.GetString2(284362);
            this.MyDataSource = StringTable.StringTable.GetString2(652714);
            this.MySecurityType = SecurityType.ByLevel;
            this.Name = StringTable.StringTable.GetString2(235102);
            this.Text = StringTable.StringTable.GetString2(235102);
            this.Load += new System.EventHandler(this.JournalEntry_DataLoaded);
            this.RecordShown += new System.EventHandler(this.JournalEntry_DataRecordShown);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.JournalEntry_DataUpdatedSuccessfuly);
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.JournalEntry_BeforeDataUpdate);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.JournalEntry_DataRecordNew);
            this.FormLoaded += new System.EventHandler(this.JournalEntry_FormLoaded);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Entries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
