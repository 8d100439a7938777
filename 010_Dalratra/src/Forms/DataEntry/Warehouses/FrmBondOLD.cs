/*
 * A data-entry form for vouchers whose grid lines carry an account, an amount in the row's
 * currency (Debit1/Credit1), a currency rate, and the equivalent amount (Debit/Credit = amount ×
 * rate). When the form loads, PrepareGrid reads the BillsGuide row keyed by the form's Name to
 * build the grid columns, hide the ones not listed, and set default header values and captions. A
 * save is cancelled while both equivalent totals are zero. After an insert, an update or showing a
 * record, the form reads that record's lock value to enable or disable the unlock button.
 * Ctrl+Plus in the grid balances the current row, and deleting a record also removes its
 * BillsDetails rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class FrmBondOLD : Dalratra.Forms.Inherits.FormDataEntry
    {
        #region Fields

        /// <summary>
        /// Set to null in the constructor, replaced with a new container by InitializeComponent,
        /// and disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components;
        private Dalratra.Controls.Ribbon.ObdavoLabel NoteLab;
        /// <summary>
        /// Wired to EWk1 and EWk2 through MyControl1/MyControl2, and set as the RatedControl of
        /// both.
        /// </summary>
        private Dalratra.Controls.EnterData.NumberView eipLab;
        /// <summary>
        /// Read-only total bound to the grid's "Debit" field; EntryGrid_KeyDown uses it as the
        /// current debit total.
        /// </summary>
        private Dalratra.Controls.EnterData.NumberView EWk1;
        /// <summary>
        /// Header rate saved in CurrencyRate; EntryGrid_KeyDown uses it for rows that have no
        /// currency of their own.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterNumberData RateNumber;
        /// <summary>
        /// Read-only total bound to the grid's "Credit" field; EntryGrid_KeyDown uses it as the
        /// current credit total.
        /// </summary>
        private Dalratra.Controls.EnterData.NumberView EWk2;
        private Dalratra.Controls.Ribbon.ObdavoLabel ObdavoLabel1;
        private Dalratra.Controls.Ribbon.ObdavoLabel BtnIN;
        private Dalratra.Controls.EnterData.EnterDateData eipCyc;
        /// <summary>
        /// Header currency; its DefaultKey comes from BillsGuide, and its value fills rows that
        /// have no currency when they are balanced.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch CurrencySearch;
        private Dalratra.Controls.EnterData.EnterTextData ObdavoTxt;
        private Dalratra.Controls.EnterData.EnterNumberData eipCySearch;
        /// <summary>
        /// Header account whose DefaultKey is taken from BillsGuide.DefaultAccount in PrepareGrid.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch advanceAcc;
        /// <summary>
        /// Hidden search box set to the form's Name on load, so that Name is saved into the Notes
        /// field.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch btsSec;
        /// <summary>
        /// Unlock button; UpfrontLocked enables it only when the record's LockVal is above zero.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoButton btsComb;
        public Dalratra.Controls.EnterData.EnterDateData InDate;
        private Dalratra.Controls.Ribbon.ObdavoButton editBill;
        private Dalratra.Controls.EnterData.EnterImageData ObdavoPic;
        /// <summary>
        /// Its checked state is copied into IsSecuredCard whenever it changes.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterCheckButton eipChkBlock;
        private Dalratra.Controls.EnterData.EnterBySearch CostCenterSearch;
        public Dalratra.Controls.EnterData.EnterDataGrid EntryGrid;
        private Dalratra.Controls.EnterData.EnterTextData ObdavoMat;
        private Dalratra.Controls.EnterData.EnterTextData ObdavoCus;
        private Dalratra.Controls.EnterData.EnterTextData ObdavoVeh;
        private Dalratra.Controls.EnterData.EnterTextData ObdavoCen;

        #endregion Fields 

        #region Constructors (1) 

       
        /// <summary>
        /// The container field is cleared before InitializeComponent, which assigns a new one. The
        /// grid then gets account menus keyed on AccountGuid, and the inherited addButton is
        /// restyled with an image and placed at a fixed position.
        /// </summary>
        public FrmBondOLD()
        {
            components = (System.ComponentModel.IContainer)null;
            InitializeComponent();
            this.EntryGrid.AddAccountMenus("AccountGuid");

            this.addButton.Image = Dalratra.Classes.ProgramResource.BTPrint1;
            this.addButton.TextAlign = ContentAlignment.TopCenter;
            this.addButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.addButton.Size = new Size(150,37);
            this.addButton.Visible = true;
            this.addButton.Location = new Point(190, 470);
        }
        
        #endregion Constructors 
        
        #region Methods

        // Private Methods

        void Card_Load(object sender, EventArgs e)
        {

        }
        #region -[Prepare Grid]-

        /// <summary>
        /// There must be a BillsGuide row whose ccGuid equals the form's Name, because Rows[0]
        /// throws when the query returns no rows. Columns are added first; visibility, defaults,
        /// captions and the style are applied only after every column exists.
        /// </summary>
        public void PrepareGrid()
        {

            // QuoteValue doubles any apostrophes so the Name can sit inside the single-quoted SQL
            // literal.
            DataRow dr1 = Dalratra.Classes.Functions.GetTable("SELECT * FROM BillsGuide WHERE ccGuid='" + QuoteValue(this.Name) + "'",
                                                         Dalratra.Classes.DataAccessingType.SqlClient).Rows[0];
            //basic selections columns
            this.EntryGrid.AddExtraCol("Customer", Translator.Term("Customers"), "0", "AccountGuid");
            this.EntryGrid.AddExtraCol("Supplier", Translator.Term("Suppliers"), "1", "AccountGuid");
            // Debit1/Credit1 hold the amount in the row currency, while Debit/Credit hold the
            // equivalent that RowCalculating derives as amount × rate.
            this.EntryGrid.AddNumber("Debit1", Translator.Term("Debit"), false, 125, DatabaseProperties.ValuesFormat, "0.00", "1", "0");
            this.EntryGrid.AddNumber("Credit1", Translator.Term("Credit"), false, 125, DatabaseProperties.ValuesFormat, "0.00", "1", "0");
            this.EntryGrid.AddSearchColumn("AccountGuid", Translator.Term("Account"), "customers", 
                dr1["AccountField"].ToString(),
                "customerName", true, "IDField", null, 200, SearchControlType.Accounts);
            this.EntryGrid.AddText("Note");
            this.EntryGrid.AddSearchColumn("CurrencyGuid", Translator.Term("Currency"), "currencies", "CurrencyName",
                "CurrencyName", true, "IDField", this.CurrencySearch, null, 150, SearchControlType.Currencies);
            this.EntryGrid.AddNumberViewOnly("CurrencyRate", Translator.Term("CurrencyRate"), 125, DatabaseProperties.RateFormat, "0.00", "1", "0", "0.00", this.RateNumber, false);
            this.EntryGrid.AddNumber("Debit", Translator.Term("DebitEquivalent"), false, 125, DatabaseProperties.ValuesFormat, "0.00", "1", "0");
            this.EntryGrid.AddNumber("Credit", Translator.Term("CreditEquivalent"), false, 125, DatabaseProperties.ValuesFormat, "0.00", "1", "0");
            this.EntryGrid.AddSearchColumn("CostCenterGuid", Translator.Term("CostCenter"), "CostCenters", "CostCenterName", "CostCenterName", false, "IDField", null, 150, SearchControlType.CostCenters);

            // VisibleColumns is a comma-separated list of column keys. With
            // "Debit1,Credit1,AccountGuid", only those columns stay visible, together with column
            // 0 and Note, which the loop below never changes.
            string[] cdNoFields = dr1["VisibleColumns"].ToString().Split(new char[] { ',' });
            foreach (TenTec.Windows.iGridLib.iGCol MyCol in this.EntryGrid.Cols) if (MyCol.Index > 0 && MyCol.Key !=  "Note") MyCol.Visible=Dalratra.Classes.Functions.InRange(MyCol.Key, cdNoFields);
            ////after all columns create now we set last condition
            this.advanceAcc.DefaultKey = dr1["DefaultAccount"].ToString();
            this.CurrencySearch.DefaultKey = dr1["DefaultCurrency"].ToString();
            // A caption replaces the default column text only when BillsGuide supplies a non-empty
            // value.
            if (!Dalratra.Classes.Functions.NoText(dr1["DebitCaption"]))
            {
                this.EntryGrid.Cols["Debit1"].Text = dr1["DebitCaption"].ToString();
            }
            if (!Dalratra.Classes.Functions.NoText(dr1["CreditCaption"]))
            {
                this.EntryGrid.Cols["Credit1"].Text = dr1["CreditCaption"].ToString();
            }
            // Registers the debit and credit totals with the form's calculation.
            this.AddCalc(this.EWk2);
            this.AddCalc(this.EWk1);
            // Runs after all columns are added so the saved style can apply to them.
            this.EntryGrid.LoadStyle();
        }
        #endregion

        #region [Condation Saving]
        /// <summary>
        /// After a successful insert, CheckBondEntry runs on the saved record's guid.
        /// </summary>
        private void Card_DataInsertSuccessfuly(object sender, EventArgs e)
        {
            Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
        }
        #endregion

        #region [Condation Updating]
        /// <summary>
        /// The update path also refreshes the lock state, because the saved record may now carry a
        /// different LockVal.
        /// </summary>
        private void Card_DataUpdatedSuccessfuly(object sender, EventArgs e)
        {
            Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
            UpfrontLocked();
        }
        #endregion

        #region [On Brows]
        private void Card_DataWillBeInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void Card_DataWillBeUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        #endregion

        #region Before Saving
        /// <summary>
        /// The same zero-total rule as for updates, applied before an insert.
        /// </summary>
        private void Card_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ////check any cd in this bill operation
            ChecCdOperation(e);
        }
        #endregion

        #region before adding
        /// <summary>
        /// Cancels the save when the equivalent Debit and Credit totals are both zero. For example,
        /// a line with Debit1 = 100 but rate 0 gets Debit = 100 × 0 = 0 from RowCalculating, so the
        /// save is still blocked and a tip is shown on the grid.
        /// </summary>
        private void ChecCdOperation(System.ComponentModel.CancelEventArgs e)
        {
            if (EntryGrid.Total("Debit") == 0 && EntryGrid.Total("Credit") == 0) {
                this.ShowTip(EntryGrid, Translator.Term("NothingToSave"));
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// The same zero-total rule as for inserts, applied before an update.
        /// </summary>
        private void Card_BeforeDataUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ////check any cd in this bill operation
            ChecCdOperation(e);
        }

        /// <summary>
        /// Reads LockVal for the current record over ODBC, and the cast to int drops any fraction
        /// (2.7 becomes 2). With 3, the button is enabled and reads "Unlock : 3.00"; with 0 or
        /// less, it is disabled and shows only "Unlock". IsChanging is reset to false afterwards.
        /// </summary>
        void UpfrontLocked()
        {
            int i = (int)Dalratra.Classes.Functions.GetNumber(
                  "SELECT LockVal FROM BillsGuide WHERE ccGuid='" + QuoteValue(CurrentGuide) + "'",
                  Dalratra.Classes.DataAccessingType.ODBC);
            this.btsComb.Enabled = i > 0;
            if (i > 0) { this.btsComb.Text = Dalratra.Translator.Term("Unlock") +
                " : " + i.ToString("0.00"); }
            else this.btsComb.Text = Dalratra.Translator.Term("Unlock");
            this.IsChanging = false;
        }

        #region [Unlock]

        /// <summary>
        /// Runs the stored LockCommand for the current record, but only when the stored text is
        /// non-empty.
        /// </summary>
        private void UnLock_Click(object sender, System.EventArgs e)
        {
            string command = Dalratra.Classes.Functions.GetString(
                "SELECT LockCommand FROM BillsGuide WHERE ccGuid='" + QuoteValue(CurrentGuide) + "'",
                Dalratra.Classes.DataAccessingType.ODBC);
            if (command.Length > 0) Dalratra.Classes.DatabaseVoids.RunCommand("UnlockBond", 0, command, "");
        }

        #endregion

        /// <summary>
        /// Refreshes the unlock button each time a record is displayed.
        /// </summary>
        private void Card_RecordShown(object sender, EventArgs e)
        {
            UpfrontLocked();
        }

        /// <summary>
        /// ReCalcForm runs both before and after the Ctrl+Plus step, so EWk1/EWk2 hold current
        /// totals when the balancing amount is computed and again once the row has changed.
        /// </summary>
        private void EntryGrid_KeyDown(object sender, KeyEventArgs e)
        {
            ReCalcForm();
            if (e.Control && e.KeyCode == Keys.Oemplus && this.EntryGrid.CurRow != null)
            {
                int row = this.EntryGrid.CurRow.Index;
                // The row's own rate is used first. A row with no currency takes the header
                // currency (or the bill's default currency if the header is empty) and the header
                // rate instead.
                double rate = Convert.ToDouble(this.EntryGrid["CurrencyRate", row]);
                ////if the row has no currency take the bill currency
                if (Dalratra.Classes.Functions.NoText(this.EntryGrid["CurrencyGuid", row]))
                {
                    if (this.CurrencySearch.Value.Length == 0)
                    {
                        this.CurrencySearch.Value = Dalratra.Classes.DatabaseValues.BillDefaultCurrency(this.Name);
                    }
                    this.EntryGrid["CurrencyGuid", row] = this.CurrencySearch.Value;
                    rate = this.RateNumber.Number;
                }
                // A zero rate is looked up from the row currency and written back into the row.
                if (rate == 0)
                {
                    rate = Dalratra.Classes.DatabaseValues.CurrencyRate(Dalratra.Classes.Functions.CString(this.EntryGrid["CurrencyGuid", row]));
                    this.EntryGrid["CurrencyRate", row] = rate.ToString(DatabaseProperties.ValuesFormat);
                }
                ////put the difference of debit and credit in this row
                double Tc = this.EWk1.Number - Dalratra.Classes.EnCoding.Val(this.EntryGrid["Debit", row]) - (this.EWk2.Number - Dalratra.Classes.EnCoding.Val(this.EntryGrid["Credit", row]));
                // Tc is what the other rows leave unbalanced. With totals Debit 500 and Credit 300
                // and an empty row, Tc = 500 − 0 − (300 − 0) = 200, so the row gets Credit 200 and
                // both totals become 500. A negative Tc goes to Debit instead.
                if (Tc > 0)
                {
                    this.EntryGrid["Credit", row] = Tc.ToString(DatabaseProperties.ValuesFormat);
                    this.EntryGrid["Debit", row] = 0.ToString(DatabaseProperties.ValuesFormat);
                }
                else
                {
                    this.EntryGrid["Debit", row] = (-Tc).ToString(DatabaseProperties.ValuesFormat);
                    this.EntryGrid["Credit", row] = 0.ToString(DatabaseProperties.ValuesFormat);
                }
                // Back-converts the equivalents into row-currency amounts, so with rate 4 a Credit
                // of 200 gives Credit1 = 50. When the rate is not positive, Debit1/Credit1 are
                // left unchanged.
                if (rate > 0)
                {
                    this.EntryGrid["Debit1", row] = (Dalratra.Classes.EnCoding.Val(this.EntryGrid["Debit", row]) / rate).ToString(DatabaseProperties.ValuesFormat);
                    this.EntryGrid["Credit1", row] = (Dalratra.Classes.EnCoding.Val(this.EntryGrid["Credit", row]) / rate).ToString(DatabaseProperties.ValuesFormat);
                }
            }
            ReCalcForm();
        }

        /// <summary>
        /// When AccountIsChanged is true and the row has a currency, the rate is first refreshed
        /// from that currency. The equivalents are then recomputed from the row rate, so Debit1 =
        /// 50 at rate 4 gives Debit = 200.
        /// </summary>
        void RowCalculating(int RowIndex, bool AccountIsChanged)
        {
            #region [Rate Calculation]
            string strCurrency;
            double dblRt;
            ////refresh the rate of the chosen currency
            if (AccountIsChanged)
            {
                strCurrency = Dalratra.Classes.Functions.CString(this.EntryGrid["CurrencyGuid", RowIndex]);
                if (strCurrency.Length > 0)
                {
                    dblRt = Dalratra.Classes.DatabaseValues.CurrencyRate(strCurrency);
                    this.EntryGrid["CurrencyRate", RowIndex] = dblRt.ToString(Dalratra.DatabaseProperties.RateFormat);
                }
            }
            dblRt = Convert.ToDouble(this.EntryGrid["CurrencyRate", RowIndex]);
            this.EntryGrid["Debit", RowIndex] = (Dalratra.Classes.EnCoding.Val(this.EntryGrid["Debit1", RowIndex]) * dblRt).ToString(Dalratra.DatabaseProperties.ValuesFormat);
            this.EntryGrid["Credit", RowIndex] = (Dalratra.Classes.EnCoding.Val(this.EntryGrid["Credit1", RowIndex]) * dblRt).ToString(Dalratra.DatabaseProperties.ValuesFormat); 
            #endregion
        }

        /// <summary>
        /// حساب سعر الصرف للعملة عند الاختيار.
        /// </summary>

        private void EntryGrid_AfterCommitEdit(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            // Only a committed edit of the CurrencyGuid column recomputes the row here; edits to
            // any other column, including Debit1/Credit1, return early.
            string myCol = EntryGrid.Cols[e.ColIndex].Key;
            if (myCol == null) return;
            if (myCol != "CurrencyGuid") return;
            ////case change or add currency
            RowCalculating(e.RowIndex, true);
        }
        
        /// <summary>
        /// PrepareGrid must run before anything else because the grid columns do not exist until
        /// then. The title comes from the entry name, and the hidden btsSec is set to the form's
        /// Name.
        /// </summary>
        private void Card_FormLoaded(object sender, EventArgs e)
        {
            PrepareGrid();
            this.Text = Dalratra.Classes.DatabaseValues.EntryName(this.Name);
            this.btsSec.DefaultKey = this.Name;
            this.btsSec.Value = this.Name;
        }

        private void eipChkBlock_CheckedChanged(object sender, EventArgs e)
        {
            this.IsSecuredCard = this.eipChkBlock.Checked;
        }

        /// <summary>
        /// After the record is deleted, its detail lines in BillsDetails are removed using the same
        /// current guid.
        /// </summary>
        private void Card_DataDeleted(object sender, EventArgs e)
        {
            Dalratra.Classes.Functions.ExcuteThis(
                "DELETE FROM BillsDetails WHERE BillGuid='" + QuoteValue(CurrentGuide) + "'");
        }

        /// <summary>
        /// Doubles each apostrophe for use inside a single-quoted SQL literal, so a'b becomes a''b;
        /// a null input returns null.
        /// </summary>
        private static string QuoteValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern6 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern7 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern8 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern6 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern7 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern8 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.NoteLab = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.eipLab = new Dalratra.Controls.EnterData.NumberView();
            this.EWk1 = new Dalratra.Controls.EnterData.NumberView();
            this.EntryGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.RateNumber = new Dalratra.Controls.EnterData.EnterNumberData();
            this.EWk2 = new Dalratra.Controls.EnterData.NumberView();
            this.ObdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BtnIN = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.eipCyc = new Dalratra.Controls.EnterData.EnterDateData();
            this.CurrencySearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.ObdavoTxt = new Dalratra.Controls.EnterData.EnterTextData();
            this.InDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.eipCySearch = new Dalratra.Controls.EnterData.EnterNumberData();
            this.advanceAcc = new Dalratra.Controls.EnterData.EnterBySearch();
            this.btsSec = new Dalratra.Controls.EnterData.EnterBySearch();
            this.btsComb = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.editBill = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ObdavoPic = new Dalratra.Controls.EnterData.EnterImageData();
            this.eipChkBlock = new Dalratra.Controls.EnterData.EnterCheckButton();
            this.CostCenterSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.ObdavoMat = new Dalratra.Controls.EnterData.EnterTextData();
            this.ObdavoCen = new Dalratra.Controls.EnterData.EnterTextData();
            this.ObdavoCus = new Dalratra.Controls.EnterData.EnterTextData();
            this.ObdavoVeh = new Dalratra.Controls.EnterData.EnterTextData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoPic)).BeginInit();
            this.SuspendLayout();
            // 
            // MySec
            // 
            this.MySec.Tag = "Header";
            this.MySec.Location = new System.Drawing.Point(278, 10);
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.ObdavoCus);
            this.obdavoPanel1.Controls.Add(this.ObdavoVeh);
            this.obdavoPanel1.Controls.Add(this.ObdavoCen);
            this.obdavoPanel1.Controls.Add(this.ObdavoMat);
            this.obdavoPanel1.Controls.Add(this.CostCenterSearch);
            this.obdavoPanel1.Controls.Add(this.eipChkBlock);
            this.obdavoPanel1.Controls.Add(this.editBill);
            this.obdavoPanel1.Controls.Add(this.ObdavoPic);
            this.obdavoPanel1.Controls.Add(this.btsComb);
            this.obdavoPanel1.Controls.Add(this.btsSec);
            this.obdavoPanel1.Controls.Add(this.NoteLab);
            this.obdavoPanel1.Controls.Add(this.eipLab);
            this.obdavoPanel1.Controls.Add(this.ObdavoLabel1);
            this.obdavoPanel1.Controls.Add(this.EWk2);
            this.obdavoPanel1.Controls.Add(this.BtnIN);
            this.obdavoPanel1.Controls.Add(this.EWk1);
            this.obdavoPanel1.Controls.Add(this.eipCyc);
            this.obdavoPanel1.Controls.Add(this.RateNumber);
            this.obdavoPanel1.Controls.Add(this.CurrencySearch);
            this.obdavoPanel1.Controls.Add(this.EntryGrid);
            this.obdavoPanel1.Controls.Add(this.ObdavoTxt);
            this.obdavoPanel1.Controls.Add(this.InDate);
            this.obdavoPanel1.Controls.Add(this.eipCySearch);
            this.obdavoPanel1.Controls.Add(this.advanceAcc);
            this.obdavoPanel1.Size = new System.Drawing.Size(775, 513);
            this.obdavoPanel1.Controls.SetChildIndex(this.advanceAcc, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.eipCySearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.InDate, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ObdavoTxt, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EntryGrid, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.CurrencySearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.RateNumber, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.eipCyc, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EWk1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BtnIN, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EWk2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ObdavoLabel1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.eipLab, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NoteLab, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.btsSec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.btsComb, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ObdavoPic, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.editBill, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.eipChkBlock, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.CostCenterSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ObdavoMat, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ObdavoCen, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ObdavoVeh, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ObdavoCus, 0);
            // 
            // NoteLab
            // 
            this.NoteLab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NoteLab.Id = "bond-notelab";
            this.NoteLab.Location = new System.Drawing.Point(11, 462);
            this.NoteLab.Name = "NoteLab";
            this.NoteLab.Size = new System.Drawing.Size(165, 17);
            this.NoteLab.TabIndex = 34;
            this.NoteLab.Text = "Balance";
            this.NoteLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NoteLab.Word = "Balance";
            // 
            // eipLab
            // 
            this.eipLab.AllowPart = true;
            this.eipLab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.eipLab.Formatetype = IFormatetype.Ammount;
            this.eipLab.Id = "bond-eiplab";
            this.eipLab.Location = new System.Drawing.Point(11, 482);
            this.eipLab.MaximumSize = new System.Drawing.Size(165, 21);
            this.eipLab.MinimumSize = new System.Drawing.Size(165, 21);
            this.eipLab.MyControl1 = this.EWk1;
            this.eipLab.MyControl2 = this.EWk2;
            this.eipLab.MyField = "";
            this.eipLab.Name = "eipLab";
            this.eipLab.Number = 0D;
            this.eipLab.NumberCustomFormat = "#,##0.00";
            this.eipLab.RatedControl = null;
            this.eipLab.ReadOnly = true;
            this.eipLab.RelatedLabel = null;
            this.eipLab.ReserveWord = "";
            this.eipLab.Size = new System.Drawing.Size(165, 21);
            this.eipLab.TabIndex = 33;
            this.eipLab.Text = "0.00";
            this.eipLab.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.eipLab.TextEditorWidth = 159;
            // 
            // EWk1
            // 
            this.EWk1.AllowPart = true;
            this.EWk1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EWk1.Formatetype = IFormatetype.Ammount;
            this.EWk1.Id = "bond-ewk1";
            this.EWk1.Location = new System.Drawing.Point(11, 437);
            this.EWk1.MaximumSize = new System.Drawing.Size(165, 21);
            this.EWk1.MinimumSize = new System.Drawing.Size(165, 21);
            this.EWk1.MyControl1 = this.EntryGrid;
            this.EWk1.MyControl2 = this.RateNumber;
            this.EWk1.MyField = "Debit";
            this.EWk1.Name = "EWk1";
            this.EWk1.Number = 0D;
            this.EWk1.NumberCustomFormat = "#,##0.00";
            this.EWk1.RatedControl = this.eipLab;
            this.EWk1.ReadOnly = true;
            this.EWk1.RelatedLabel = null;
            this.EWk1.ReserveWord = "";
            this.EWk1.Size = new System.Drawing.Size(165, 21);
            this.EWk1.TabIndex = 29;
            this.EWk1.Text = "0.00";
            this.EWk1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.EWk1.TextEditorWidth = 159;
            // 
            // EntryGrid
            // 
            this.EntryGrid.AllowAddRows = true;
            this.EntryGrid.AllowDeleteRow = true;
            this.EntryGrid.AllowPasteData = true;
            this.EntryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EntryGrid.AutoFillColumnSize = false;
            this.EntryGrid.AutoLoadFormData = true;
            this.EntryGrid.AutoRecalc = true;
            this.EntryGrid.AutoSaveWithForm = true;
            this.EntryGrid.CurrentID = "";
            this.EntryGrid.EntersColumns = new string[] {
        "Account",
        "AccountGuid",
        "Note"};
            this.EntryGrid.FieldsToFill = "";
            this.EntryGrid.FieldToReturn = "";
            this.EntryGrid.Font = new System.Drawing.Font("Arial", 8.5F);
            this.EntryGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EntryGrid.Header.Height = 20;
            this.EntryGrid.IDField = "ccGUID";
            this.EntryGrid.IsNeeded = true;
            this.EntryGrid.KeyField = "";
            this.EntryGrid.LoadFromSource = "";
            this.EntryGrid.Location = new System.Drawing.Point(11, 186);
            this.EntryGrid.MainField = "Notes";
            this.EntryGrid.Name = "EGrd";
            this.EntryGrid.OrderByColumn = "";
            this.EntryGrid.ReadOnly = false;
            this.EntryGrid.RecalcCol1 = false;
            this.EntryGrid.ReCalcMyForm = true;
            this.EntryGrid.RowHieght = 16;
            this.EntryGrid.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5,
            iGRowPattern6,
            iGRowPattern7,
            iGRowPattern8}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2,
            iGCellPattern3,
            iGCellPattern4,
            iGCellPattern5,
            iGCellPattern6,
            iGCellPattern7,
            iGCellPattern8});
            this.EntryGrid.RowsCount = 9999;
            this.EntryGrid.SaveInTable = "billsmaster";
            this.EntryGrid.ShowControlsInAllCells = false;
            this.EntryGrid.Size = new System.Drawing.Size(753, 227);
            this.EntryGrid.StaySorted = true;
            this.EntryGrid.TabIndex = 25;
            this.EntryGrid.TreeCol = null;
            this.EntryGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.EntryGrid.UseProgramStyle = true;
            this.EntryGrid.UseUltraColors = true;
            this.EntryGrid.Word = "";
            this.EntryGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EntryGrid_KeyDown);
            this.EntryGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.EntryGrid_AfterCommitEdit);
            // 
            // RateNumber
            // 
            this.RateNumber.AllowPart = true;
            this.RateNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RateNumber.AutoNumber = false;
            this.RateNumber.CaptionLenght = 18;
            this.RateNumber.CaptionWidth = 125;
            this.RateNumber.ClearOnNew = false;
            this.RateNumber.Formatetype = IFormatetype.Rate;
            this.RateNumber.Id = "bond-ratenumber";
            this.RateNumber.IsNeeded = true;
            this.RateNumber.IsUnique = false;
            this.RateNumber.Tag = "Rate";
            this.RateNumber.Location = new System.Drawing.Point(528, 98);
            this.RateNumber.MaximumSize = new System.Drawing.Size(206, 21);
            this.RateNumber.MinimumSize = new System.Drawing.Size(100, 21);
            this.RateNumber.Name = "RateNumber";
            this.RateNumber.Number = 0D;
            this.RateNumber.NumberCustomFormat = "#,##0.00";
            this.RateNumber.PassChar = '\0';
            this.RateNumber.RelatedLabel = null;
            this.RateNumber.ReserveWord = "";
            this.RateNumber.SaveInField = "CurrencyRate";
            this.RateNumber.Size = new System.Drawing.Size(206, 21);
            this.RateNumber.TabIndex = 27;
            this.RateNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RateNumber.TextEditorWidth = 89;
            this.RateNumber.Value = "";
            this.RateNumber.Word = "CurrencyRate";
            // 
            // EWk2
            // 
            this.EWk2.AllowPart = true;
            this.EWk2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EWk2.Formatetype = IFormatetype.Ammount;
            this.EWk2.Id = "bond-ewk2";
            this.EWk2.Location = new System.Drawing.Point(191, 437);
            this.EWk2.MaximumSize = new System.Drawing.Size(165, 21);
            this.EWk2.MinimumSize = new System.Drawing.Size(165, 21);
            this.EWk2.MyControl1 = this.EntryGrid;
            this.EWk2.MyControl2 = this.RateNumber;
            this.EWk2.MyField = "Credit";
            this.EWk2.Name = "EWk2";
            this.EWk2.Number = 0D;
            this.EWk2.NumberCustomFormat = "#,##0.00";
            this.EWk2.RatedControl = this.eipLab;
            this.EWk2.ReadOnly = true;
            this.EWk2.RelatedLabel = null;
            this.EWk2.ReserveWord = "";
            this.EWk2.Size = new System.Drawing.Size(165, 21);
            this.EWk2.TabIndex = 31;
            this.EWk2.Text = "0.00";
            this.EWk2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.EWk2.TextEditorWidth = 159;
            // 
            // ObdavoLabel1
            // 
            this.ObdavoLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ObdavoLabel1.Id = "bond-esylabel1";
            this.ObdavoLabel1.Location = new System.Drawing.Point(191, 417);
            this.ObdavoLabel1.Name = "ObdavoLabel1";
            this.ObdavoLabel1.Size = new System.Drawing.Size(165, 17);
            this.ObdavoLabel1.TabIndex = 32;
            this.ObdavoLabel1.Text = "Credit";
            this.ObdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ObdavoLabel1.Word = "Credit";
            // 
            // BtnIN
            // 
            this.BtnIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnIN.Id = "bond-btnin";
            this.BtnIN.Location = new System.Drawing.Point(11, 417);
            this.BtnIN.Name = "BtnIN";
            this.BtnIN.Size = new System.Drawing.Size(165, 17);
            this.BtnIN.TabIndex = 30;
            this.BtnIN.Text = "Debit";
            this.BtnIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnIN.Word = "Debit";
            // 
            // eipCyc
            // 
            this.eipCyc.ClearOnNew = false;
            this.eipCyc.CustomFormat = "dd/MM/yyyy";
            this.eipCyc.DateValue = 40614D;
            this.eipCyc.DefaultDate = new System.DateTime(2011, 11, 15, 23, 7, 3, 71);
            this.eipCyc.Enabled = false;
            this.eipCyc.Format = Elegant.Ui.DateTimePickerFormat.Time;
            this.eipCyc.Id = "bond-eipcyc";
            this.eipCyc.Tag = "Hidden";
            this.eipCyc.Location = new System.Drawing.Point(289, 69);
            this.eipCyc.Name = "eipCyc";
            this.eipCyc.ReadOnly = false;
            this.eipCyc.SaveInField = "BillNotes";
            this.eipCyc.SaveLoadTime = false;
            this.eipCyc.Size = new System.Drawing.Size(211, 21);
            this.eipCyc.TabIndex = 28;
            this.eipCyc.TextEditorWidth = 81;
            this.eipCyc.UseDefaultDate = false;
            this.eipCyc.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.eipCyc.Word = "Date";
            // 
            // CurrencySearch
            // 
            this.CurrencySearch.AlwaysSearch = false;
            this.CurrencySearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrencySearch.AutoSave = true;
            this.CurrencySearch.ClearOnNew = true;
            this.CurrencySearch.DefaultKey = "";
            this.CurrencySearch.Id = "bond-currencysearch";
            this.CurrencySearch.IsNeeded = true;
            this.CurrencySearch.Tag = "CurrencyField";
            this.CurrencySearch.Location = new System.Drawing.Point(522, 69);
            this.CurrencySearch.Name = "CurrencySearch";
            this.CurrencySearch.OrderByColumn = "";
            this.CurrencySearch.RelatedLabel = null;
            this.CurrencySearch.ReturnFields = "CurrencyName";
            this.CurrencySearch.SaveInField = "CurrencyGuid";
            this.CurrencySearch.SearchFor = SearchControlType.Currencies;
            this.CurrencySearch.SearchIDField = "IDField";
            this.CurrencySearch.SearchinFields = "CurrencyName";
            this.CurrencySearch.SearchSource = "currencies";
            this.CurrencySearch.Size = new System.Drawing.Size(212, 21);
            this.CurrencySearch.TabIndex = 26;
            this.CurrencySearch.TextEditorWidth = 137;
            this.CurrencySearch.Value = "";
            this.CurrencySearch.Word = "Currency";
            // 
            // ObdavoTxt
            // 
            this.ObdavoTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ObdavoTxt.CaptionLenght = 18;
            this.ObdavoTxt.CaptionWidth = 125;
            this.ObdavoTxt.Id = "bond-esytxt";
            this.ObdavoTxt.IsNeeded = false;
            this.ObdavoTxt.IsUnique = false;
            this.ObdavoTxt.Tag = "Header";
            this.ObdavoTxt.Location = new System.Drawing.Point(11, 98);
            this.ObdavoTxt.MinimumSize = new System.Drawing.Size(100, 21);
            this.ObdavoTxt.Name = "ObdavoTxt";
            this.ObdavoTxt.PassChar = '\0';
            this.ObdavoTxt.RelatedLabel = null;
            this.ObdavoTxt.SaveInField = "Note";
            this.ObdavoTxt.Size = new System.Drawing.Size(505, 21);
            this.ObdavoTxt.TabIndex = 24;
            this.ObdavoTxt.TextEditorWidth = 400;
            this.ObdavoTxt.Value = "";
            this.ObdavoTxt.Word = "Note";
            // 
            // InDate
            // 
            this.InDate.ClearOnNew = false;
            this.InDate.CustomFormat = "dd/MM/yyyy";
            this.InDate.DateValue = 40614D;
            this.InDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 7, 3, 252);
            this.InDate.Format = Elegant.Ui.DateTimePickerFormat.Time;
            this.InDate.Id = "bond-indate";
            this.InDate.Tag = "Header";
            this.InDate.Location = new System.Drawing.Point(11, 69);
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = false;
            this.InDate.SaveInField = "BillDate";
            this.InDate.SaveLoadTime = false;
            this.InDate.Size = new System.Drawing.Size(247, 21);
            this.InDate.TabIndex = 23;
            this.InDate.TextEditorWidth = 129;
            this.InDate.UseDefaultDate = false;
            this.InDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.InDate.Word = "";
            // 
            // eipCySearch
            // 
            this.eipCySearch.AllowPart = true;
            this.eipCySearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eipCySearch.AutoNumber = true;
            this.eipCySearch.CaptionLenght = 13;
            this.eipCySearch.CaptionWidth = 100;
            this.eipCySearch.ClearOnNew = false;
            this.eipCySearch.Formatetype = IFormatetype.Custom;
            this.eipCySearch.Id = "bond-eipcysearch";
            this.eipCySearch.IsNeeded = false;
            this.eipCySearch.IsUnique = false;
            this.eipCySearch.Tag = "Header";
            this.eipCySearch.Location = new System.Drawing.Point(11, 10);
            this.eipCySearch.MaximumSize = new System.Drawing.Size(220, 21);
            this.eipCySearch.MinimumSize = new System.Drawing.Size(100, 21);
            this.eipCySearch.Name = "eipCySearch";
            this.eipCySearch.Number = 0D;
            this.eipCySearch.NumberCustomFormat = "0.00";
            this.eipCySearch.PassChar = '\0';
            this.eipCySearch.RelatedLabel = null;
            this.eipCySearch.ReserveWord = "";
            this.eipCySearch.SaveInField = "BillGuid";
            this.eipCySearch.Size = new System.Drawing.Size(220, 21);
            this.eipCySearch.TabIndex = 22;
            this.eipCySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.eipCySearch.TextEditorWidth = 133;
            this.eipCySearch.Value = "";
            this.eipCySearch.Word = "BillNumber";
            // 
            // advanceAcc
            // 
            this.advanceAcc.AlwaysSearch = false;
            this.advanceAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advanceAcc.AutoSave = true;
            this.advanceAcc.ClearOnNew = true;
            this.advanceAcc.DefaultKey = "";
            this.advanceAcc.Id = "bond-advanceacc";
            this.advanceAcc.IsNeeded = true;
            this.advanceAcc.Tag = "Header";
            this.advanceAcc.Location = new System.Drawing.Point(11, 39);
            this.advanceAcc.Name = "advanceAcc";
            this.advanceAcc.OrderByColumn = "";
            this.advanceAcc.RelatedLabel = null;
            this.advanceAcc.ReturnFields = "customerName";
            this.advanceAcc.SaveInField = "AccountGuid";
            this.advanceAcc.SearchFor = SearchControlType.Accounts;
            this.advanceAcc.SearchIDField = "IDField";
            this.advanceAcc.SearchinFields = "customerName";
            this.advanceAcc.SearchSource = "customers";
            this.advanceAcc.Size = new System.Drawing.Size(338, 21);
            this.advanceAcc.TabIndex = 35;
            this.advanceAcc.TextEditorWidth = 233;
            this.advanceAcc.Value = "";
            this.advanceAcc.Word = "Account";
            // 
            // btsSec
            // 
            this.btsSec.AlwaysSearch = false;
            this.btsSec.AutoSave = true;
            this.btsSec.ClearOnNew = false;
            this.btsSec.DefaultKey = "";
            this.btsSec.Id = "bond-btssec";
            this.btsSec.IsNeeded = true;
            this.btsSec.Tag = "Hidden";
            this.btsSec.Location = new System.Drawing.Point(522, 9);
            this.btsSec.Name = "btsSec";
            this.btsSec.OrderByColumn = "";
            this.btsSec.RelatedLabel = null;
            this.btsSec.ReturnFields = "ValInTotal";
            this.btsSec.SaveInField = "Notes";
            this.btsSec.SearchFor = SearchControlType.None;
            this.btsSec.SearchIDField = "IDField";
            this.btsSec.SearchinFields = "ValInTotal";
            this.btsSec.SearchSource = "accounts";
            this.btsSec.Size = new System.Drawing.Size(204, 21);
            this.btsSec.TabIndex = 29;
            this.btsSec.TextEditorWidth = 87;
            this.btsSec.Value = "";
            this.btsSec.Visible = false;
            this.btsSec.Word = "";
            // 
            // btsComb
            // 
            this.btsComb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsComb.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btsComb.Enabled = false;
            this.btsComb.Id = "bond-btscomb";
            this.btsComb.Location = new System.Drawing.Point(589, 425);
            this.btsComb.MyCommand = "";
            this.btsComb.Name = "btsComb";
            this.btsComb.Size = new System.Drawing.Size(175, 24);
            this.btsComb.StartLocation = new System.Drawing.Point(0, 0);
            this.btsComb.TabIndex = 38;
            this.btsComb.Text = "Unlock";
            this.btsComb.Word = "Unlock";
            this.btsComb.Click += new System.EventHandler(this.UnLock_Click);
            // 
            // editBill
            // 
            this.editBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editBill.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.editBill.Id = "bond-editbill";
            this.editBill.Location = new System.Drawing.Point(408, 425);
            this.editBill.MyCommand = "";
            this.editBill.Name = "editBill";
            this.editBill.Size = new System.Drawing.Size(168, 54);
            this.editBill.StartLocation = new System.Drawing.Point(0, 0);
            this.editBill.TabIndex = 40;
            this.editBill.Text = "EditBond";
            this.editBill.Word = "EditBond";
            // 
            // ObdavoPic
            // 
            this.ObdavoPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ObdavoPic.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ObdavoPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ObdavoPic.BrowseButton = this.editBill;
            this.ObdavoPic.Location = new System.Drawing.Point(363, 425);
            this.ObdavoPic.Name = "ObdavoPic";
            this.ObdavoPic.SaveInField = "BillImage";
            this.ObdavoPic.Size = new System.Drawing.Size(37, 33);
            this.ObdavoPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ObdavoPic.TabIndex = 39;
            this.ObdavoPic.TabStop = false;
            this.ObdavoPic.Word = "EditBond";
            // 
            // eipChkBlock
            // 
            this.eipChkBlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eipChkBlock.DefaultValue = true;
            this.eipChkBlock.Id = "bond-eipchkblock";
            this.eipChkBlock.Location = new System.Drawing.Point(589, 454);
            this.eipChkBlock.MaximumSize = new System.Drawing.Size(175, 24);
            this.eipChkBlock.MyGroupBox = null;
            this.eipChkBlock.Name = "eipChkBlock";
            this.eipChkBlock.SaveInField = "NotifyToUnlock";
            this.eipChkBlock.Size = new System.Drawing.Size(175, 24);
            this.eipChkBlock.TabIndex = 64;
            this.eipChkBlock.Text = "NotifyToUnlock";
            this.eipChkBlock.Word = "NotifyToUnlock";
            this.eipChkBlock.CheckedChanged += new System.EventHandler(this.eipChkBlock_CheckedChanged);
            // 
            // CostCenterSearch
            // 
            this.CostCenterSearch.AlwaysSearch = false;
            this.CostCenterSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CostCenterSearch.AutoSave = true;
            this.CostCenterSearch.ClearOnNew = true;
            this.CostCenterSearch.DefaultKey = "";
            this.CostCenterSearch.Id = "bond-costcentersearch";
            this.CostCenterSearch.IsNeeded = false;
            this.CostCenterSearch.Tag = "";
            this.CostCenterSearch.Location = new System.Drawing.Point(460, 39);
            this.CostCenterSearch.MaximumSize = new System.Drawing.Size(232, 21);
            this.CostCenterSearch.Name = "CostCenterSearch";
            this.CostCenterSearch.OrderByColumn = "";
            this.CostCenterSearch.RelatedLabel = null;
            this.CostCenterSearch.ReturnFields = "CostCenterName";
            this.CostCenterSearch.SaveInField = "CostCenterGuid";
            this.CostCenterSearch.SearchFor = SearchControlType.CostCenters;
            this.CostCenterSearch.SearchIDField = "IDField";
            this.CostCenterSearch.SearchinFields = "CostCenterName";
            this.CostCenterSearch.SearchSource = "costcenter";
            this.CostCenterSearch.Size = new System.Drawing.Size(232, 21);
            this.CostCenterSearch.TabIndex = 65;
            this.CostCenterSearch.TextEditorWidth = 226;
            this.CostCenterSearch.Value = "";
            this.CostCenterSearch.Word = "CostCenter";
            // 
            // ObdavoMat
            // 
            this.ObdavoMat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ObdavoMat.CaptionLenght = 18;
            this.ObdavoMat.CaptionWidth = 125;
            this.ObdavoMat.Id = "bond-esymat";
            this.ObdavoMat.IsNeeded = false;
            this.ObdavoMat.IsUnique = false;
            this.ObdavoMat.Tag = "Header";
            this.ObdavoMat.Location = new System.Drawing.Point(10, 129);
            this.ObdavoMat.MaximumSize = new System.Drawing.Size(370, 21);
            this.ObdavoMat.MinimumSize = new System.Drawing.Size(100, 21);
            this.ObdavoMat.Name = "ObdavoMat";
            this.ObdavoMat.PassChar = '\0';
            this.ObdavoMat.RelatedLabel = null;
            this.ObdavoMat.SaveInField = "Material";
            this.ObdavoMat.Size = new System.Drawing.Size(370, 21);
            this.ObdavoMat.TabIndex = 66;
            this.ObdavoMat.TextEditorWidth = 265;
            this.ObdavoMat.Value = "";
            this.ObdavoMat.Word = "Mat";
            // 
            // ObdavoCen
            // 
            this.ObdavoCen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ObdavoCen.CaptionLenght = 18;
            this.ObdavoCen.CaptionWidth = 125;
            this.ObdavoCen.Id = "bond-esycen";
            this.ObdavoCen.IsNeeded = false;
            this.ObdavoCen.IsUnique = false;
            this.ObdavoCen.Tag = "Header";
            this.ObdavoCen.Location = new System.Drawing.Point(10, 158);
            this.ObdavoCen.MaximumSize = new System.Drawing.Size(370, 21);
            this.ObdavoCen.MinimumSize = new System.Drawing.Size(100, 21);
            this.ObdavoCen.Name = "ObdavoCen";
            this.ObdavoCen.PassChar = '\0';
            this.ObdavoCen.RelatedLabel = null;
            this.ObdavoCen.SaveInField = "VoucherTypeNo";
            this.ObdavoCen.Size = new System.Drawing.Size(370, 21);
            this.ObdavoCen.TabIndex = 67;
            this.ObdavoCen.TextEditorWidth = 265;
            this.ObdavoCen.Value = "";
            this.ObdavoCen.Word = "VoucherType";
            // 
            // ObdavoCus
            // 
            this.ObdavoCus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ObdavoCus.CaptionLenght = 18;
            this.ObdavoCus.CaptionWidth = 125;
            this.ObdavoCus.Id = "bond-esycus";
            this.ObdavoCus.IsNeeded = false;
            this.ObdavoCus.IsUnique = false;
            this.ObdavoCus.Tag = "Header";
            this.ObdavoCus.Location = new System.Drawing.Point(395, 158);
            this.ObdavoCus.MaximumSize = new System.Drawing.Size(370, 21);
            this.ObdavoCus.MinimumSize = new System.Drawing.Size(100, 21);
            this.ObdavoCus.Name = "ObdavoCus";
            this.ObdavoCus.PassChar = '\0';
            this.ObdavoCus.RelatedLabel = null;
            this.ObdavoCus.SaveInField = "VoucherBillNo";
            this.ObdavoCus.Size = new System.Drawing.Size(370, 21);
            this.ObdavoCus.TabIndex = 69;
            this.ObdavoCus.TextEditorWidth = 265;
            this.ObdavoCus.Value = "";
            this.ObdavoCus.Word = "VoucherBill";
            // 
            // ObdavoVeh
            // 
            this.ObdavoVeh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ObdavoVeh.CaptionLenght = 18;
            this.ObdavoVeh.CaptionWidth = 125;
            this.ObdavoVeh.Id = "bond-esyveh";
            this.ObdavoVeh.IsNeeded = false;
            this.ObdavoVeh.IsUnique = false;
            this.ObdavoVeh.Tag = "Header";
            this.ObdavoVeh.Location = new System.Drawing.Point(395, 129);
            this.ObdavoVeh.MaximumSize = new System.Drawing.Size(370, 21);
            this.ObdavoVeh.MinimumSize = new System.Drawing.Size(100, 21);
            this.ObdavoVeh.Name = "ObdavoVeh";
            this.ObdavoVeh.PassChar = '\0';
            this.ObdavoVeh.RelatedLabel = null;
            this.ObdavoVeh.SaveInField = "Vehicle";
            this.ObdavoVeh.Size = new System.Drawing.Size(370, 21);
            this.ObdavoVeh.TabIndex = 68;
            this.ObdavoVeh.TextEditorWidth = 265;
            this.ObdavoVeh.Value = "";
            this.ObdavoVeh.Word = "VehicleNo";
            // 
            // Card
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Card_SecurityType = CardSecurityType.Bond;
            this.CardCurrency = this.CurrencySearch;
            this.CardCurrencyRate = this.RateNumber;
            this.CardDate = this.eipCyc;
            this.ClientSize = new System.Drawing.Size(775, 513);
            this.MyDataSource = "[dataAccessingData.sourceType]";
            this.MySecurityType = SecurityType.ByLevel;
            this.Name = " Bond";
            this.Text = " Bond";
            this.TypeField = "Notes";
            this.Load += new System.EventHandler(this.Card_Load);
            this.DataInsertSuccessfuly += new System.EventHandler(this.Card_DataInsertSuccessfuly);
            this.DataWillBeUpdate += new System.ComponentModel.CancelEventHandler(this.Card_DataWillBeUpdate);
            this.RecordShown += new System.EventHandler(this.Card_RecordShown);
            this.DataDeleted += new System.EventHandler(this.Card_DataDeleted);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.Card_DataUpdatedSuccessfuly);
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.Card_BeforeDataUpdate);
            this.DataWillBeInsert += new System.ComponentModel.CancelEventHandler(this.Card_DataWillBeInsert);
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.Card_BeforeDataInsert);
            this.FormLoaded += new System.EventHandler(this.Card_FormLoaded);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoPic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
      
    }
}
