/*
 * Lays out a point-of-sale entry screen on top of POS. It swaps the base button panel for a row of
 * pay-method buttons, an item search box, a number pad and touch-style number entry for discounts,
 * down payment and grid cells. Items reach the grid through a 400 ms Windows Forms timer rather
 * than directly. The item search, the barcode lookup in BeforeStartSearch and FindExtraTools each
 * store data in FoundValues and raise pendingItem. The next tick then calls AddItem with quantity
 * 1 and copies price, pack, unit and note values onto the added row. The constructor arranges
 * controls, and Load and FormLoaded attach the remaining handlers and start the timer.
 */
using Elegant.Ui;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.SpControls;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class FrmPOS9 : POS
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Touch number pad placed below the agent search by ArrangeControls.
        /// </summary>
        private NumberButtons numberButtons;
        /// <summary>
        /// Credit-card search shown only while the pay-method button with tag "4" is selected.
        /// </summary>
        private SpSearchData creditCardSearch;
        /// <summary>
        /// Item search box created in code; its ValueChanged and BeforeStartSearch events feed the
        /// timer-driven add path.
        /// </summary>
        private XtrSearchData itemSearch;
        /// <summary>
        /// Created in Load over itemSearch; its ValueFound event hands a complete ValuesCollection
        /// to FoundValues.
        /// </summary>
        private FindExtraTools findExtraTools;
        /// <summary>
        /// One button per pay method from CmbPayMethod; kept in step with the combo in both
        /// directions.
        /// </summary>
        private POS3Components.ButtonsList payMethodButtons;
        /// <summary>
        /// Re-entry guard so a barcode lookup is not started again while one is running.
        /// </summary>
        private bool inBarcodeLookup = false;
        /// <summary>
        /// Gate checked by the FoundValues setter; FindExtraTools_ValueFound clears it and
        /// ItemSearch_ValueChanged sets it again.
        /// </summary>
        private bool canSetFoundValues = true;
        /// <summary>
        /// Grid row returned by the last AddItem call; the tick writes found values into this row.
        /// -1 means no row has been added yet.
        /// </summary>
        private int lastAddedRow = -1;
        /// <summary>
        /// Created lazily by StartAddItemTimer and disposed in Dispose.
        /// </summary>
        private System.Windows.Forms.Timer addItemTimer = null;
        /// <summary>
        /// Values for the next item to add, keyed by column name; read and cleared by
        /// AddItem_Timer_Tick.
        /// </summary>
        private ValuesCollection foundValues = null;
        /// <summary>
        /// Set by every item source and cleared by the tick after AddItem, so each found item is
        /// added once.
        /// </summary>
        private bool pendingItem = false;
        /// <summary>
        /// Keeps a tick from running while an earlier one is still busy, for example while AddItem
        /// shows UI.
        /// </summary>
        private bool inTimerTick = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            // The timer is created in code rather than in components, so it must be disposed here
            // on its own.
            if (disposing && addItemTimer != null)
                addItemTimer.Dispose();
            base.Dispose(disposing);
        }
        #region Designer

        /// <summary>
        /// Designer layout. ArrangeControls, called right after this in the constructor, moves many
        /// of these controls again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmPOS9));
            POSButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();

            //
            // POSButtonsPanel
            //
            this.POSButtonsPanel.Size = new System.Drawing.Size(558, 576);
            this.POSButtonsPanel.Width = 458;
            //
            // CmbTables
            //
            this.CmbTables.Location = new System.Drawing.Point(574, 204);
            //
            // EGDetails
            //
            this.EGDetails.DefaultRow.Height = 20;
            this.EGDetails.Size = new System.Drawing.Size(428, 139);
            this.EGDetails.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            //
            // BtnPayments
            //
            this.BtnPayments.Location = new System.Drawing.Point(882, 237);
            //
            // TxNote3
            //
            this.TxNote3.Location = new System.Drawing.Point(572, 525);
            //
            // TxNote2
            //
            this.TxNote2.Location = new System.Drawing.Point(779, 473);
            //
            // TxNotes
            //
            this.TxNotes.Location = new System.Drawing.Point(574, 320);
            //
            // SrhAgAccount
            //
            this.SrhAgAccount.Location = new System.Drawing.Point(574, 292);
            //
            // SrhCreditCard
            //
            this.SrhCreditCard.Location = new System.Drawing.Point(784, 264);
            //
            // SrhCostCenter
            //
            this.SrhCostCenter.Location = new System.Drawing.Point(723, 175);
            //
            // CmbPayMethod
            //
            this.CmbPayMethod.Location = new System.Drawing.Point(574, 264);
            //
            // NmbOrderNumber
            //
            this.NmbOrderNumber.Location = new System.Drawing.Point(574, 175);
            //
            // xtrToggleButton1
            //
            this.xtrToggleButton1.Location = new System.Drawing.Point(845, 204);
            //
            // SrhAgent
            //
            this.SrhAgent.Location = new System.Drawing.Point(574, 237);
            //
            // BtAddQty
            //
            this.BtAddQty.Location = new System.Drawing.Point(971, 209);
            this.BtAddQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_33652")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_37000")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_37060")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_37120"))))});
            //
            // BtDeleteQty
            //
            this.BtDeleteQty.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_33786")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_39028")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_39094")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_39160"))))});
            this.BtDeleteQty.Location = new System.Drawing.Point(971, 243);
            this.BtDeleteQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_33876")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_41254")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_41320")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_41386"))))});
            //
            // LpNetTotal
            //
            this.LpNetTotal.Location = new System.Drawing.Point(778, 380);
            //
            // NmbNetTotal
            //
            this.NmbNetTotal.Location = new System.Drawing.Point(778, 417);
            //
            // LpDiscRatio
            //
            this.LpDiscRatio.Location = new System.Drawing.Point(687, 427);
            //
            // NbDiscRatio
            //
            this.NbDiscRatio.Location = new System.Drawing.Point(687, 445);
            //
            // LpDisc
            //
            this.LpDisc.Location = new System.Drawing.Point(574, 427);
            //
            // NmbDisc
            //
            this.NmbDisc.Location = new System.Drawing.Point(574, 445);
            //
            // NmbDs
            //
            this.NmbDs.Location = new System.Drawing.Point(574, 405);
            //
            // NmbTotal
            //
            this.NmbTotal.Location = new System.Drawing.Point(574, 349);
            //
            // NmbLcTax
            //
            this.NmbLcTax.Location = new System.Drawing.Point(784, 349);
            //
            // NmbEx
            //
            this.NmbEx.Location = new System.Drawing.Point(574, 377);
            //
            // NmbRent
            //
            this.NmbRent.Location = new System.Drawing.Point(779, 499);
            //
            // BtOpenCash
            //
            this.BtOpenCash.Location = new System.Drawing.Point(882, 292);
            //
            // NmbDownPayment
            //
            this.NmbDownPayment.Location = new System.Drawing.Point(574, 499);
            //
            // TxBlnce
            //
            this.TxBlnce.Location = new System.Drawing.Point(10, 645);
            //
            // NmbRound
            //
            this.NmbRound.Location = new System.Drawing.Point(574, 473);
            //
            // BtReturn
            //
            this.BtReturn.Location = new System.Drawing.Point(971, 175);
            this.BtReturn.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_43480")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_43538")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_314928")))),
            new Elegant.Ui.ControlImage("Button", ((System.Drawing.Image) (resources.GetObject("resource_314988"))))});
            //
            // BtnClose
            //
            this.BtnClose.Location = new System.Drawing.Point(898, 643);
            //
            // BtnDelete
            //
            this.BtnDelete.Location = new System.Drawing.Point(912, 615);
            //
            // BtnUpdate
            //
            this.BtnUpdate.Location = new System.Drawing.Point(784, 615);
            //
            // BtnNew
            //
            this.BtnNew.Location = new System.Drawing.Point(784, 643);
            //
            // BtnInsert
            //
            this.BtnInsert.Location = new System.Drawing.Point(784, 527);
            //
            // BtnPrint
            //
            this.BtnPrint.Location = new System.Drawing.Point(845, 615);
            //
            // FrmPOS9
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 701);
            this.Name = "FrmPOS9";
            this.Text = "FrmPOS9";
            this.Load += new System.EventHandler(this.FrmPOS9_Load);
            this.FormLoaded += new System.EventHandler(this.FrmPOS9_FormLoaded);
            this.Controls.SetChildIndex(this.EGDetails, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber1, 0);
            this.Controls.SetChildIndex(this.InDate, 0);
            this.Controls.SetChildIndex(this.SrhStore, 0);
            this.Controls.SetChildIndex(this.CmbPayMethod, 0);
            this.Controls.SetChildIndex(this.CmbTables, 0);
            this.Controls.SetChildIndex(this.SrhCostCenter, 0);
            this.Controls.SetChildIndex(this.SrhCreditCard, 0);
            this.Controls.SetChildIndex(this.SrhAgAccount, 0);
            this.Controls.SetChildIndex(this.TxNotes, 0);
            this.Controls.SetChildIndex(this.TxNote2, 0);
            this.Controls.SetChildIndex(this.BtnPayments, 0);
            this.Controls.SetChildIndex(this.BtOpenCash, 0);
            this.Controls.SetChildIndex(this.NmbOrderNumber, 0);
            this.Controls.SetChildIndex(this.TxBlnce, 0);
            this.Controls.SetChildIndex(this.xtrToggleButton1, 0);
            this.Controls.SetChildIndex(this.SrhAgent, 0);
            this.Controls.SetChildIndex(this.BtAddQty, 0);
            this.Controls.SetChildIndex(this.BtDeleteQty, 0);
            this.Controls.SetChildIndex(this.NmbNetTotal, 0);
            this.Controls.SetChildIndex(this.LpNetTotal, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.NmbEx, 0);
            this.Controls.SetChildIndex(this.NmbTotal, 0);
            this.Controls.SetChildIndex(this.NmbRent, 0);
            this.Controls.SetChildIndex(this.NmbDs, 0);
            this.Controls.SetChildIndex(this.NmbDisc, 0);
            this.Controls.SetChildIndex(this.LpDisc, 0);
            this.Controls.SetChildIndex(this.NbDiscRatio, 0);
            this.Controls.SetChildIndex(this.LpDiscRatio, 0);
            this.Controls.SetChildIndex(this.NmbLcTax, 0);
            this.Controls.SetChildIndex(this.NmbDownPayment, 0);
            this.Controls.SetChildIndex(this.POSButtonsPanel, 0);
            this.Controls.SetChildIndex(this.xtrDataDate1, 0);
            this.Controls.SetChildIndex(this.TxNote3, 0);
            this.Controls.SetChildIndex(this.NmbRound, 0);
            this.Controls.SetChildIndex(this.BtReturn, 0);
            this.POSButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public FrmPOS9()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the base POS setup is already in place before
            // payment rights are turned off.
            HasPaymentRights = false;

            // Narrows the extra-commands button by 25 pixels and lines the payments button up with
            // its left edge.
            BtnExtraCommands.Width -= 25;
            BtPayments.Left = BtnExtraCommands.Left;

            // Must follow InitializeComponent, because ArrangeControls reads the designer
            // positions of ReceiverSearch, SrhStore and POSButtonsPanel.
            ArrangeControls();
        }

        #region Events
        private void FrmPOS9_FormLoaded(object c, System.EventArgs e)
        {
            // Runs on FormLoaded rather than in the constructor, so CmbPayMethod already holds its
            // items when the buttons are built.
            ShowPayMethodButtons();
            // This second ValueChanged handler runs after ItemSearch_ValueChanged and restarts the
            // 400 ms countdown on each change.
            itemSearch.ValueChanged += new System.EventHandler(ItemSearch_RestartTimer);
        }
        private void ItemSearch_RestartTimer(object c, System.EventArgs e)
        {
            StartAddItemTimer();
        }
        private void ArrangeControls()
        {
            itemSearch = new XtrSearchData();
            this.Controls.Add(itemSearch);
            // Takes ReceiverSearch's designer position before ReceiverSearch itself is moved below
            // the grid further down.
            itemSearch.Location = ReceiverSearch.Location;
            itemSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            itemSearch.Size = new Size(300, 20);
            itemSearch.Name = "ItemSearch";
            itemSearch.Word = DataBase.CardTypeName(ICardType.Items);
            itemSearch.ValueChanged += new System.EventHandler(ItemSearch_ValueChanged);
            itemSearch.SearchAutoType = ICardType.Items;
            itemSearch.BeforeStartSearch += new System.ComponentModel.CancelEventHandler(ItemSearch_BeforeStartSearch);

            NmbDownPayment.BottomLabelVisible = true;
            NmbDownPayment.MouseUp += new System.Windows.Forms.MouseEventHandler(NmbDownPayment_MouseUp);
            NmbRent.Font = NmbDownPayment.Font = new System.Drawing.Font(NmbDownPayment.Font.Name, 13,
                System.Drawing.FontStyle.Bold);

            // Stacks the down-payment and rent fields 10 pixels below the discount field.
            NmbDownPayment.Top = NmbRent.Top = NmbDisc.Top + NmbDisc.Height + 10;

            NmbDisc.BottomLabelVisible = NbDiscRatio.BottomLabelVisible = true;
            NmbDisc.MouseUp += new System.Windows.Forms.MouseEventHandler(NmbDisc_MouseUp);
            NbDiscRatio.MouseUp += new System.Windows.Forms.MouseEventHandler(NbDiscRatio_MouseUp);
            TxNotes.Location = new System.Drawing.Point(
                itemSearch.Left + itemSearch.Width + 40, itemSearch.Top);
            TxNotes.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            // Places the grid 10 pixels under the item search. Its width comes from the designer
            // width of POSButtonsPanel (458), and that panel is removed later in
            // ShowPayMethodButtons.
            EGDetails.Location = new System.Drawing.Point(itemSearch.Left,
                itemSearch.Top + itemSearch.Height + 10);

            EGDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            EGDetails.Size = new Size(POSButtonsPanel.Width, 570);

            // Hidden controls get tab index 0 so they sit at the start of the tab order, out of
            // the way.
            SrhAgAccount.TabIndex = DtPrintDate.TabIndex = xtrToggleButton1.TabIndex = CmbForVat.TabIndex = 0;
            SrhAgAccount.Visible = DtPrintDate.Visible = xtrToggleButton1.Visible = CmbForVat.Visible = false;
            EGDetails.DisplayImagesInStrip = true;
            EGDetails.CellMouseDown += new TenTec.Windows.iGridLib.iGCellMouseDownEventHandler(EGDetails_CellMouseDown);

            payMethodButtons = new Dalratra.Forms.DataEntry.Warehouses.POS3Components.ButtonsList();
            payMethodButtons.Name = "PayMethodButtons";
            this.Controls.Add(payMethodButtons);
            // Pay-method buttons sit 10 pixels right of the grid, and later controls chain their
            // positions from these buttons.
            payMethodButtons.Location = new Point(EGDetails.Left + EGDetails.Width + 10, EGDetails.Top);
            payMethodButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            payMethodButtons.Size = new Size(250, 35);

            creditCardSearch = new SpSearchData();
            creditCardSearch.SearchAutoType = ICardType.CreditCards;

            this.Controls.Add(creditCardSearch);
            creditCardSearch.Location = new Point(payMethodButtons.Left + payMethodButtons.Width, payMethodButtons.Top);
            creditCardSearch.Size = new Size(120, 30);
            creditCardSearch.ValueChanged += new System.EventHandler(CreditCardSearch_ValueChanged);
            creditCardSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            creditCardSearch.Visible = false;
            creditCardSearch.Text = DataBase.CardTypeName(ICardType.CreditCards);
            SrhAgent.Location = new Point(payMethodButtons.Left, payMethodButtons.Top + payMethodButtons.Height + 5);
            SrhAgent.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            // Copies SrhStore's designer position before SrhStore is moved next to ExtraNumber.
            NmbOrderNumber.Location = SrhStore.Location;
            NmbOrderNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TgPrint.Location = new Point(NmbOrderNumber.Left + NmbOrderNumber.Width + 5, NmbOrderNumber.Top);
            CardTypeToggle.Location = new Point(TgPrint.Left + TgPrint.Width + 5, TgPrint.Top);

            numberButtons = new NumberButtons();
            this.Controls.Add(numberButtons);
            numberButtons.Size = new Size(200, 165);
            numberButtons.Location = new Point(SrhAgent.Left, SrhAgent.Top + SrhAgent.Height + 10);

            CmbPayMethod.ValueChanged += new System.EventHandler(CmbPayMethod_ValueChanged);

            // Moves ReceiverSearch 40 pixels below the grid, into the spot the item search does
            // not use.
            ReceiverSearch.Location =
                new System.Drawing.Point(EGDetails.Left, EGDetails.Top + EGDetails.Height + 40);
            ExtraNumber.Location =
                new System.Drawing.Point(ReceiverSearch.Left + ReceiverSearch.Width + 50, ReceiverSearch.Top);
            SrhStore.Location =
                new System.Drawing.Point(ExtraNumber.Left + ExtraNumber.Width + 10, ExtraNumber.Top);
            // Replaces the Top|Right anchor set a few lines earlier, so NmbOrderNumber ends up
            // anchored Top|Left.
            NmbOrderNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            numberButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtOpenCash.Location = new Point(numberButtons.Left + numberButtons.Width + 10, numberButtons.Top);

            BtOpenCash.Height = 30;
            BtOpenCash.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            BtAddQty.Location = new Point(BtOpenCash.Left + BtOpenCash.Width + 5, BtOpenCash.Top);
            BtDeleteQty.Location = new Point(BtAddQty.Left + BtAddQty.Width + 5, BtAddQty.Top);
            BtAddQty.Anchor
                = BtDeleteQty.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ReceiverSearch.Anchor
                = ExtraNumber.Anchor
                = SrhStore.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            CmbPayMethod.TabIndex = 0;
            // The combo is kept but hidden; payMethodButtons now act as its visible face.
            CmbPayMethod.Visible = false;
            this.Controls.Remove(ExtraSearchOne);
            this.Controls.Remove(ExtraSearchTwo);
            this.Controls.Remove(SrhCostCenter);

            // Turns off layout design for this form so the arrangement set in code stays as it is.
            AllowDesign = false;
            EGDetails.BringToFront();
            CmbTables.Top += 100;
        }

        private void ItemSearch_BeforeStartSearch(object c, System.ComponentModel.CancelEventArgs e)
        {
            // The barcode lookup runs only in variable-unit mode, and only once at a time.
            if (!searchInVariableUnits || inBarcodeLookup) return;
            inBarcodeLookup = true;
            // Quotes in the typed text are doubled before the text goes into the SQL literal.
            // OrderByLimit1 keeps only the first matching row.
            Dalratra.Classes.TBReader r = Functions.GetTBReader("SELECT _AutoKey, _AutoVoucher, Note, FPrice From MA0490_1378 WHERE Barcode= '" +
                                                            itemSearch.Text.Trim().Replace("'", "''") + "'" + DataBase.OrderByLimit1, Dalratra.Classes.DataAccessingType.Executer);

            if (r.Read())
            {
                // A barcode hit cancels the normal search. The key, unit voucher, note and price
                // then go to FoundValues for the tick to apply.
                e.Cancel = true;
                itemSearch.Value = r.GetString("_AutoKey");
                FoundValues[DataBase.CardTypeName(ICardType.Items)] = r.GetString("_AutoKey");
                pendingItem = true;
                FoundValues["_AutoVoucher"] = (byte)r.GetInt("_AutoVoucher");
                FoundValues["Note"] = Functions.CString(r["Note"]);
                FoundValues["FPrice"] = r.GetDouble("FPrice");
            }
            // Clears the guard on both the hit path and the miss path.
            inBarcodeLookup = false;
        }

        private void NbDiscRatio_MouseUp(object c, System.Windows.Forms.MouseEventArgs e)
        {
            StringAndBool s = new Tools.RelatedForm.EnterNumber().ShowMe(NbDiscRatio.Text, '\0');
            if (s.BoolValue)
            {
                NbDiscRatio.Value = EnCoding.Val(s.StringValue);
                // Turns the ratio into an amount. For example, a total of 200 and a ratio of 15
                // gives a discount of 200 * 15 / 100 = 30.
                NmbDisc.Value = NmbTotal.Value * NbDiscRatio.Value / 100d;
            }
        }

        /// <summary>
        /// Sets the discount amount directly from the number dialog. The ratio field is left
        /// unchanged.
        /// </summary>
        private void NmbDisc_MouseUp(object c, System.Windows.Forms.MouseEventArgs e)
        {
            StringAndBool s = new Tools.RelatedForm.EnterNumber().ShowMe(NmbDisc.Text, '\0');
            if (s.BoolValue) NmbDisc.Value = EnCoding.Val(s.StringValue);
        }

        private void NmbDownPayment_MouseUp(object c, System.Windows.Forms.MouseEventArgs e)
        {
            StringAndBool s = new Tools.RelatedForm.EnterNumber().ShowMe(NmbDownPayment.Text, '\0');
            if (s.BoolValue) NmbDownPayment.Value = EnCoding.Val(s.StringValue);
        }

        private void EGDetails_CellMouseDown(object c, TenTec.Windows.iGridLib.iGCellMouseDownEventArgs e)
        {
            // Clicks on rows with no _AutoKey, such as the empty new row, are ignored.
            if (Functions.NoText(EGDetails["_AutoKey", e.RowIndex])) return;
            EGDetails.CurCell = EGDetails.Cells[e.RowIndex, e.ColIndex];
            if (EGDetails.Cols[e.ColIndex].Tag is XtrColInformations)
            {
                XtrColInformations colInfo = (XtrColInformations)EGDetails.Cols[e.ColIndex].Tag;

                // Only Number and NumberView columns open the number dialog. Other column types
                // keep their default click behaviour.
                switch (colInfo.ColType)
                {
                    case XtrColType.Number:
                    case XtrColType.NumberView:
                        StringAndBool n = new Tools.RelatedForm.EnterNumber().ShowMe(
                            Functions.CString(EGDetails[e.ColIndex, e.RowIndex]), '\0');
                        if (n.BoolValue)
                            EGDetails[e.ColIndex, e.RowIndex] = n.StringValue;
                        break;
                }
            }
        }

        private void ItemSearch_ValueChanged(object c, System.EventArgs e)
        {
            // Changes made while a record is loading or being reset, or that empty the box, must
            // not queue an item.
            if (InShowData || InSetNewRecord || itemSearch.IsEmpty) return;
            pendingItem = true;
            // Goes through the FoundValues setter, so this new collection is dropped while
            // canSetFoundValues is false.
            FoundValues = new ValuesCollection();
            FoundValues["Item"] = itemSearch.Value;
            canSetFoundValues = true;
        }

        private void CreditCardSearch_ValueChanged(object c, System.EventArgs e)
        {
        }

        private void CmbPayMethod_ValueChanged(object c, System.EventArgs e)
        {
            // Pushes a combo change back to the matching button, so the buttons and the combo stay
            // in step.
            payMethodButtons.SetPressedByTag(CmbPayMethod.Value, true);
        }
        #endregion

        #region Methods
        #region ShowData
        private void ShowPayMethodButtons()
        {
            // The base button panel is taken off the form, and the pay-method buttons take its
            // role.
            this.Controls.Remove(POSButtonsPanel);

            for (int i = 0; i < CmbPayMethod.Items.Count; i++)
            {
                Dalratra.Controls.EnterDataDalratra.XtrComboboxItem item =
                    (Dalratra.Controls.EnterDataDalratra.XtrComboboxItem)CmbPayMethod.Items[i];
                // The pay method with value 4 gets no button. Every other combo item becomes a
                // button tagged with its value.
                if (!Functions.IsEqualString(item.Value, 4))
                    payMethodButtons.AddButton("AddSaveTaskBarButton" + i.ToString(), item.Text, item.Value);
            }
        }
        #endregion

        #region CashButtons Funcs
        private void FrmPOS9_Load(object c, System.EventArgs e)
        {
            payMethodButtons.ValueChanged += new EventHandler(PayMethodButtons_ValueChanged);

            findExtraTools = new FindExtraTools(itemSearch);
            findExtraTools.ValueFound += new FindEventHandler(FindExtraTools_ValueFound);
            // The timer starts at load and is never stopped, so ticks come every 400 ms from here
            // on.
            StartAddItemTimer();
        }

        private void StartAddItemTimer()
        {
            if (addItemTimer == null)
            {
                addItemTimer = new System.Windows.Forms.Timer();
                addItemTimer.Interval = 400;
                addItemTimer.Tick += new System.EventHandler(AddItemTimer_Tick);
            }
            // Stop and then Start resets the countdown, so each new keystroke or value change
            // delays the next tick by a full 400 ms.
            addItemTimer.Stop();
            addItemTimer.Start();
        }

        private ValuesCollection FoundValues
        {
            get { return foundValues; }
            set
            {
                // While canSetFoundValues is false, every assignment is ignored, including the
                // clearing to null at the end of a tick.
                if (!canSetFoundValues) return;
                foundValues = value;
            }
        }

        private void FindExtraTools_ValueFound(ValuesCollection values)
        {
            FoundValues = values;
            pendingItem = true;
            // Locks FoundValues so the ValueChanged handlers that follow cannot replace this
            // richer set of values.
            canSetFoundValues = false;
        }

        private void AddItemTimer_Tick(object sender, System.EventArgs e)
        {
            // The tick does nothing while typing into TxNotes, so a half-entered note is not
            // interrupted by an item add.
            if (inTimerTick || TxNotes.IsFucused) return;
            inTimerTick = true;
            try
            {

            // Text without a resolved value triggers a search. This search may raise
            // BeforeStartSearch and the barcode lookup.
            if (itemSearch.IsEmpty && !Functions.NoText(itemSearch.Text))
            {
                itemSearch.StartSearch(false);
            }

            if (pendingItem)
            {
                if (itemSearch.IsEmpty) itemSearch.Value = Functions.CString(FoundValues[DataBase.CardTypeName(ICardType.Items)]);

                // A unit voucher above 0 turns off unit lookup and becomes the unit for AddItem.
                // When it is 0 or missing, the item's default unit from DatabaseValues is used.
                DisableUnitFind = Functions.CNumber(FoundValues["_AutoVoucher"]) > 0;
                int num = Convert.ToInt32(Functions.IsNull(FoundValues["_AutoVoucher"], 0));
                if (num == 0) num = DatabaseValues.ItemDefaultUint(itemSearch.Value);

                // Adds quantity 1 of the item and remembers its row, so the found values below go
                // onto that row.
                lastAddedRow = AddItem(itemSearch.Value, 1, true, -1, num);

                pendingItem = false;
                itemSearch.SetFocus();
            }

            // Clears the search on every tick, so the box is empty and ready for the next scan.
            itemSearch.Value = "";
            if (FoundValues != null)
            {
                if (lastAddedRow > -1)
                {
                    if (Functions.CNumber(FoundValues["_AutoVoucher"]) > 0)
                    {
                        EGDetails["_AutoVoucher", lastAddedRow] = FoundValues["_AutoVoucher"];
                    }

                    // A positive FPrice is written to both SPrice1 and FPrice. Each cell is
                    // recalculated right after it is written, so values that depend on it follow.
                    if (Functions.CNumber(FoundValues["FPrice"]) > 0)
                    {
                        EGDetails["SPrice1", lastAddedRow] = FoundValues["FPrice"];
                        XtrGridTools.RecalcCell(EGDetails, "SPrice1", lastAddedRow);
                    }

                    if (Functions.CNumber(FoundValues["Pack"]) > 0)
                    {
                        EGDetails["UnitFindFactor", lastAddedRow] = FoundValues["Pack"];
                        XtrGridTools.RecalcCell(EGDetails, "UnitFindFactor", lastAddedRow);
                    }

                    if (Functions.CNumber(FoundValues["FPrice"]) > 0)
                    {
                        EGDetails["FPrice", lastAddedRow] = FoundValues["FPrice"];
                        XtrGridTools.RecalcCell(EGDetails, "FPrice", lastAddedRow);
                    }

                    // A note also sets ChkNotes to 1 on the row.
                    if (!Functions.NoText(FoundValues["Note"]))
                    {
                        EGDetails["Note", lastAddedRow] = FoundValues["Note"];
                        EGDetails["ChkNotes", lastAddedRow] = 1;
                    }
                }

                // The values are used once. This assignment is ignored while canSetFoundValues is
                // false.
                FoundValues = null;
            }
            }
            finally
            {
            // Cleared in finally, so an exception inside the tick does not block every later tick.
            inTimerTick = false;
            }
        }

        private void PayMethodButtons_ValueChanged(object c, System.EventArgs e)
        {
            CmbPayMethod.SetValue(payMethodButtons.SelectedTag);
            // The credit-card search appears only while the selected button's tag is "4", and
            // hides for any other method.
            creditCardSearch.Visible = Functions.CString(payMethodButtons.SelectedTag) == "4";
        }
        #endregion
        #endregion
    }
}
