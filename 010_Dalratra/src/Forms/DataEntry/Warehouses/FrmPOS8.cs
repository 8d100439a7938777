/*
 * A point-of-sale entry form built on POS. It rearranges the inherited layout, replaces the
 * pay-method combo with a row of buttons, and adds a project search and an on-screen number pad.
 * The constructor runs InitializeComponent, then ArrangeLayout, then CreatePaymentControls. The
 * buttons are filled later in FormLoaded from the combo's items, while their ValueChanged handler
 * is attached in Load. The combo and the button row keep each other in step through their
 * ValueChanged handlers. When the order option MustSendAProjectWhenSaving is set, saving needs a
 * project, and inserts and updates recompute IsPosted.
 */
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    using System.Windows.Forms;
    using System.Drawing;
    using System;
    using Dalratra.Controls.EnterDataDalratra;
    using Dalratra.Controls.DalratraControls.XtrRibbon;
    using Dalratra.Classes;
    using Dalratra.Forms.InheritsDalratra.RelatedClasses;
    using EventArgs = System.EventArgs;
    using POS3Components;
    using Dalratra.Controls.SpControls;
    using System.ComponentModel;

    public class FrmPOS8 : POS
    {
        /// <summary>
        /// Extra credit-card search, shown only while the pay method with tag "5" is pressed; it
        /// copies its value into SrhCreditCard.
        /// </summary>
        private SpSearchData creditCardSearch;
        /// <summary>
        /// Button row that stands in for CmbPayMethod; each button's tag is a combo item value.
        /// </summary>
        private ButtonsList payMethodButtons;

        private System.ComponentModel.IContainer components = null;
        private NumberButtons numberButtons;
        /// <summary>
        /// Project search; an empty value blocks saving under MustSendAProjectWhenSaving and feeds
        /// UpdatePostedState.
        /// </summary>
        public SpSplitSearshButton splitSearch;

        public FrmPOS8()
        {
            InitializeComponent();
            // ArrangeLayout shifts controls by offsets, for example TgPrint.Left -= 80, from
            // positions that are already set, so it must follow InitializeComponent.
            AllowDesign = false; ArrangeLayout();
            BeforeDataSave += FrmPOS8_BeforeDataSave;
            isBillLoaded = false;
            CreatePaymentControls();
        }

        private void CreatePaymentControls()
        {
            payMethodButtons = new ButtonsList();
            this.CmbPayMethod.ValueChanged += CmbPayMethod_ValueChanged;
            this.Controls.Add(payMethodButtons);
            // The row sits over the combo, 5 px higher; the combo itself is hidden once the
            // buttons are filled.
            payMethodButtons.Location = new Point(
                CmbPayMethod.Location.X, CmbPayMethod.Location.Y - 5);
            payMethodButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            payMethodButtons.Size = new Size(250, 37);
            payMethodButtons.BringToFront();
            // This replaces the Top|Right anchor set above, so the row ends up anchored
            // bottom-right.
            payMethodButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            creditCardSearch = new SpSearchData
            {
                SearchAutoType = ICardType.CreditCards
            };
            this.Controls.Add(creditCardSearch);
            // The card search sits directly right of the 250 px button row, at the same height.
            creditCardSearch.Location = new Point(
                payMethodButtons.Location.X + payMethodButtons.Width, payMethodButtons.Location.Y);
            creditCardSearch.Size = new Size(100, 32);
            creditCardSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            creditCardSearch.Visible = false;
            creditCardSearch.Text = "ccid";
            creditCardSearch.ValueChanged += CreditCardSearch_ValueChanged;
            creditCardSearch.BringToFront();
        }

        private void CreditCardSearch_ValueChanged(object c, EventArgs e)
        {
            SrhCreditCard.Value = creditCardSearch.Value;
        }

        private void CmbPayMethod_ValueChanged(object c, EventArgs e)
        {
            payMethodButtons.SetPressedByTag(CmbPayMethod.Value, true);
        }

        private void PayMethodButtons_ValueChanged(object c, EventArgs e)
        {
            CmbPayMethod.SetValue(payMethodButtons.SelectedTag);
            // The tag goes through CString before the comparison, so only a tag that reads "5"
            // shows the card search; any other pay method hides it again.
            creditCardSearch.Visible = Dalratra.Classes.Functions.CString(payMethodButtons.SelectedTag) == "5";
        }

        private void FrmPOS8_BeforeDataSave(object c, CancelEventArgs e)
        {
            // The save is cancelled only when the option is on and the project search has no text.
            if (this.MyOrder.GetBoolean("MustSendAProjectWhenSaving"))
            {
                if (Functions.NoText(splitSearch.Value))
                {
                    e.Cancel = true;
                    ShowTip(splitSearch, "أرجو اختيار مشروع قبل الحفظ");
                }
            }
        }

        private void ArrangeLayout()
        {
            // Moves the group and item grids into the two halves of the split panel.
            this.POSButtonsPanel.Panel1.Controls.Add(GrGroups);
            this.POSButtonsPanel.Panel2.Controls.Add(GrItems);
            CmbForVat.Location = SrhStore.Location;
            SrhAgent.Location = ReceiverSearch.Location;
            SrhAgent.Size = new Size(SrhAgent.Width - 50, SrhAgent.Height);
            SrhAgent.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            DtPrintDate.Left -= 50;
            TgPrint.Left -= 80;
            CardTypeToggle.Left -= 80;
            // Clears the credit-card search's word, hint and hidden data.
            SrhCreditCard.Word = SrhCreditCard.Hint = "";
            SrhCreditCard.HiddenData = "";
            NeedToLoadView += FrmPOS8_NeedToLoadView;
            GrPrints.Location = new Point(350, 415);
            GrPrints.Width -= 30;
            DtPrintDate.Visible = false;
            // This takes the spot CmbForVat has just taken from SrhStore. CmbForVat then
            // moves 140 px right.
            NmbOrderNumber.Location = CmbForVat.Location;
            NmbOrderNumber.Visible = true;
            NmbOrderNumber.Width -= 20;
            CmbForVat.Left += 140;
            GrPrints.Visible = false;
        }

        private void FrmPOS8_NeedToLoadView(object c, EventArgs e)
        {
            if (ShowPrintingButtons)
            {
                // The POSPrintButtons instance is not kept; only the work its constructor does on
                // this form is used.
                new POSPrintButtons(this);
            }
            else GrPrints.Visible = false;
        }

        private void FrmPOS8_FormLoaded(object c, EventArgs e)
        {
            PrepareControls();
            // These handlers are attached only here, so IsPosted is recomputed on insert and
            // update only when the option is on at load.
            if (MyOrder.GetBoolean("MustSendAProjectWhenSaving"))
            {
                DataWillBeInserted += FrmPOS8_DataWillBeInserted;
                DataWillBeUpdated += FrmPOS8_DataWillBeUpdated;
            }
            FillPayMethodButtons();
        }

        private void FillPayMethodButtons()
        {
            for (int i = 0; i < CmbPayMethod.Items.Count; i++)
            {
                XtrComboboxItem item = (XtrComboboxItem)CmbPayMethod.Items[i];
                // Skips the item whose value equals 4. Button names use the combo index, so values
                // 1, 2, 4, 5 at indices 0–3 give the buttons 01_0, 01_1 and 01_3.
                if (!Functions.IsEqualString(item.Value, 4)) payMethodButtons.AddButton("01_" + i.ToString(), item.Text, item.Value);
            }
            CmbPayMethod.Visible = false;
        }

        private void FrmPOS8_DataWillBeUpdated(object c, EventArgs e)
        {
            UpdatePostedState();
        }

        private void FrmPOS8_DataWillBeInserted(object c, BooleanEventArgs e)
        {
            UpdatePostedState();
        }

        private void UpdatePostedState()
        {
            // An already posted record stays posted. Otherwise the result is true only when no
            // table is chosen (index 0 or -1) and no project is set.
            IsPosted = IsPosted || (CmbTables.SelectedIndex <= 0 && Functions.NoText(splitSearch.Value));
        }

        private void PrepareControls()
        {
            // Removes the cost-centre and extra search controls from the form and hides the table
            // combo, store and receiver searches and related inputs.
            this.Controls.Remove(SrhCostCenter); this.Controls.Remove(ExtraSearchTwo);
            xtrToggleButton1.Visible = CmbTables.Visible = ExtraNumber.Visible =
                ReceiverSearch.Visible = SrhStore.Visible = false;
            string guidOption = DatabaseProperties.GetGuidOption("Edara.CustomerCategoryID");
            // Single quotes in the option are doubled before it goes into the filter text; with no
            // option set, the condition is left unchanged.
            if (!Functions.NoText(guidOption)) splitSearch.Condition_2 = "CategoryID='" + guidOption.Replace("'", "''") + "'";
            guidOption = DatabaseProperties.GetGuidOption("Edara.BankCardCategoryID");
            if (!Functions.NoText(guidOption)) splitSearch.Condition_1 = "CategoryID='" + guidOption.Replace("'", "''") + "'";
        }

        private void BtnPayments_Click(object c, EventArgs e)
        {
            BtnPayments.Visible = false;
        }

        private void FrmPOS8_Load(object c, EventArgs e)
        {
            payMethodButtons.ValueChanged += PayMethodButtons_ValueChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets positions, sizes and fonts on the inherited controls and configures the number pad
        /// and project search. splitSearch saves to ProjectID and MustSaveProject. Each
        /// SetChildIndex(…, 0) moves that control to the front, so the last one, splitSearch, ends
        /// on top.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPOS8));
            this.numberButtons = new NumberButtons();
            splitSearch = new SpSplitSearshButton();
            this.POSButtonsPanel.SuspendLayout();
            ((ISupportInitialize)(this.EGDetails)).BeginInit();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // POSButtonsPanel
            this.POSButtonsPanel.Size = new Size(334, 463);
            this.POSButtonsPanel.SplitterDistance = 118;
            // CmbTables
            this.CmbTables.Location = new Point(350, 20);
            // EGDetails
            this.EGDetails.DefaultRow.Height = 20;
            this.EGDetails.Location = new Point(350, 62);
            this.EGDetails.Size = new Size(428, 119);
            this.EGDetails.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            // BtnPayments
            this.BtnPayments.Location = new Point(620, 186);
            this.BtnPayments.Size = new Size(86, 30);
            this.BtnPayments.Click += BtnPayments_Click;
            // TxNote3
            this.TxNote3.Location = new Point(348, 411);
            // TxNote2
            this.TxNote2.Location = new Point(352, 320);
            // TxNotes
            this.TxNotes.Location = new Point(350, 243);
            this.TxNotes.Size = new Size(219, 21);
            this.TxNotes.TabIndex = 150;
            this.TxNotes.Visible = false;
            // SrhAgAccount
            this.SrhAgAccount.Location = new Point(350, 215);
            this.SrhAgAccount.Size = new Size(219, 21);
            this.SrhAgAccount.TabIndex = 150;
            this.SrhAgAccount.Visible = false;
            // SrhCreditCard
            this.SrhCreditCard.Location = new Point(564, 189);
            this.SrhCreditCard.Size = new Size(115, 21);
            this.SrhCreditCard.TabIndex = 46;
            // SrhCostCenter
            this.SrhCostCenter.Location = new Point(499, -73);
            // CmbPayMethod
            this.CmbPayMethod.Location = new Point(356, 189);
            // NmbOrderNumber
            this.NmbOrderNumber.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
            this.NmbOrderNumber.Location = new Point(574, 0);
            this.NmbOrderNumber.Visible = false;
            // xtrToggleButton1
            this.xtrToggleButton1.Location = new Point(621, 20);
            // SrhAgent
            this.SrhAgent.Location = new Point(350, -7);
            // BtAddQty
            this.BtAddQty.Location = new Point(747, 185);
            this.BtAddQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.regularImage")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.regularImage1")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.regularImage2")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.regularImage3")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.regularImage4"))))});
            // BtDeleteQty
            this.BtDeleteQty.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.regularImage")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.regularImage1")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.regularImage2")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.regularImage3")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.regularImage4"))))});
            this.BtDeleteQty.Location = new Point(711, 185);
            this.BtDeleteQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.smallImage")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.smallImage1")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.smallImage2")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.smallImage3")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.smallImage4"))))});
            // LpNetTotal
            this.LpNetTotal.Font = new Font("Microsoft Sans Serif", 18F);
            this.LpNetTotal.Location = new Point(562, 340);
            this.LpNetTotal.Size = new Size(217, 29);
            // NmbNetTotal
            this.NmbNetTotal.Font = new Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.NmbNetTotal.Location = new Point(562, 377);
            this.NmbNetTotal.Size = new Size(217, 53);
            this.NmbNetTotal.TabIndex = 211;
            // LpDiscRatio
            this.LpDiscRatio.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LpDiscRatio.Location = new Point(690, 285);
            // NbDiscRatio
            this.NbDiscRatio.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NbDiscRatio.Location = new Point(690, 307);
            this.NbDiscRatio.Size = new Size(89, 24);
            // LpDisc
            this.LpDisc.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LpDisc.Location = new Point(562, 285);
            this.LpDisc.Size = new Size(125, 16);
            // NmbDisc
            this.NmbDisc.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NmbDisc.Location = new Point(562, 307);
            this.NmbDisc.Size = new Size(125, 24);
            this.NmbDisc.TabIndex = 119;
            // NmbDs
            this.NmbDs.Location = new Point(562, 139);
            this.NmbDs.Size = new Size(217, 21);
            this.NmbDs.TabIndex = 132;
            this.NmbDs.Visible = false;
            // NmbTotal
            this.NmbTotal.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NmbTotal.Location = new Point(562, 222);
            this.NmbTotal.Size = new Size(217, 24);
            this.NmbTotal.TabIndex = 159;
            // NmbLcTax
            this.NmbLcTax.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NmbLcTax.Location = new Point(562, 254);
            this.NmbLcTax.Size = new Size(217, 24);
            this.NmbLcTax.TabIndex = 159;
            // NmbEx
            this.NmbEx.Font = new Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold);
            this.NmbEx.Location = new Point(342, 457);
            this.NmbEx.Size = new Size(217, 21);
            this.NmbEx.TabIndex = 166;
            this.NmbEx.Visible = false;
            // NmbRent
            this.NmbRent.Font = new Font("Microsoft Sans Serif", 14F);
            this.NmbRent.HiddenData = "DatabaseField";
            this.NmbRent.Location = new Point(347, 491);
            this.NmbRent.Size = new Size(206, 31);
            this.NmbRent.TabIndex = 127;
            // BtOpenCash
            this.BtOpenCash.Location = new Point(658, -6);
            this.BtOpenCash.Visible = false;
            // NmbDownPayment
            this.NmbDownPayment.Font = new Font("Microsoft Sans Serif", 14F);
            this.NmbDownPayment.HiddenData = "DatabaseField";
            this.NmbDownPayment.Location = new Point(347, 449);
            this.NmbDownPayment.Size = new Size(206, 31);
            this.NmbDownPayment.TabIndex = 127;
            // TxBlnce
            this.TxBlnce.Location = new Point(10, 532);
            // NmbRound
            this.NmbRound.Location = new Point(350, 372);
            // BtReturn
            this.BtReturn.Location = new Point(747, 185);
            this.BtReturn.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage1")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage2")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage3")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage4")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage5")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage6")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage7")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage8")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage9")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage10")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage11")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.regularImage12")))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null))),
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(null)))});
            // BtPayments
            this.BtPayments.Location = new Point(207, 532);
            // BtnExtraCommands
            this.BtnExtraCommands.Location = new Point(335, 531);
            // BtnClose
            this.BtnClose.Location = new Point(674, 530);
            // BtnDelete
            this.BtnDelete.Location = new Point(688, 502);
            // BtnUpdate
            this.BtnUpdate.Location = new Point(560, 502);
            // BtnNew
            this.BtnNew.Location = new Point(560, 530);
            // BtnInsert
            this.BtnInsert.Location = new Point(560, 441);
            this.BtnInsert.Size = new Size(216, 56);
            // BtnPrint
            this.BtnPrint.Location = new Point(621, 502);
            // numberButtons
            this.numberButtons.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.numberButtons.AutoSentKey = true;
            this.numberButtons.Font = new Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.numberButtons.ForeColor = Color.White;
            this.numberButtons.Location = new Point(350, 221);
            this.numberButtons.Name = "btns";
            this.numberButtons.Size = new Size(204, 224);
            this.numberButtons.StyleColor = Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(97)))), ((int)(((byte)(81)))));
            this.numberButtons.StyleColor2 = Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(76)))), ((int)(((byte)(58)))));
            this.numberButtons.TabIndex = 58;
            // splitSearch
            this.splitSearch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.splitSearch.Font = new Font("Microsoft Sans Serif", 12F);
            this.splitSearch.InSelectState = true;
            this.splitSearch.Location = new Point(498, 31);
            this.splitSearch.MyLabel = null;
            this.splitSearch.Name = "spSearshButton";
            this.splitSearch.SaveInField1 = "ProjectID";
            this.splitSearch.SaveInField2 = "ProjectID";
            this.splitSearch.SaveTypeField = "MustSaveProject";
            this.splitSearch.SearchAutoType = ICardType.Projects;
            this.splitSearch.Size = new Size(280, 24);
            this.splitSearch.TabIndex = 78;
            this.splitSearch.Text = "ProjectID";
            this.splitSearch.Value = "";
            this.splitSearch.Word1 = "1";
            this.splitSearch.Word2 = "0";
            this.splitSearch.WordIsNotSelected = "0";
            this.splitSearch.WordWhenCase1 = "مطلوب";
            this.splitSearch.WordWhenCase2 = "غير مطلوب";
            // FrmPOS8
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.splitSearch); this.Controls.Add(this.numberButtons);
            this.Name = "FrmPOS8";
            this.Text = "FrmPOS8";
            this.Load += FrmPOS8_Load;
            this.FormLoaded += FrmPOS8_FormLoaded;
            this.Controls.SetChildIndex(this.BtPayments, 0);
            this.Controls.SetChildIndex(this.BtnExtraCommands, 0);
            this.Controls.SetChildIndex(this.NmbLcTax, 0);
            this.Controls.SetChildIndex(this.NmbEx, 0);
            this.Controls.SetChildIndex(this.SrhCreditCard, 0);
            this.Controls.SetChildIndex(this.numberButtons, 0);
            this.Controls.SetChildIndex(this.BtReturn, 0);
            this.Controls.SetChildIndex(this.EGDetails, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber1, 0);
            this.Controls.SetChildIndex(this.InDate, 0);
            this.Controls.SetChildIndex(this.SrhStore, 0);
            this.Controls.SetChildIndex(this.CmbPayMethod, 0);
            this.Controls.SetChildIndex(this.CmbTables, 0);
            this.Controls.SetChildIndex(this.SrhCostCenter, 0);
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
            this.Controls.SetChildIndex(this.NmbTotal, 0);
            this.Controls.SetChildIndex(this.NmbRent, 0);
            this.Controls.SetChildIndex(this.NmbDs, 0);
            this.Controls.SetChildIndex(this.NmbDisc, 0);
            this.Controls.SetChildIndex(this.LpDisc, 0);
            this.Controls.SetChildIndex(this.NbDiscRatio, 0);
            this.Controls.SetChildIndex(this.LpDiscRatio, 0);
            this.Controls.SetChildIndex(this.NmbDownPayment, 0);
            this.Controls.SetChildIndex(this.POSButtonsPanel, 0);
            this.Controls.SetChildIndex(this.xtrDataDate1, 0);
            this.Controls.SetChildIndex(this.TxNote3, 0);
            this.Controls.SetChildIndex(this.NmbRound, 0);
            this.Controls.SetChildIndex(this.splitSearch, 0);
            this.POSButtonsPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.EGDetails)).EndInit();
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
