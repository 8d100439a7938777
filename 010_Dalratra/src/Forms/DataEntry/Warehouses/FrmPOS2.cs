/*
 * Builds a point-of-sale entry screen on top of the POS base form by rearranging the inherited
 * controls into a fixed 1008 by 728 layout and adding an on-screen numeric keypad. The constructor
 * runs InitializeComponent first and then repositions controls, mostly relative to SrhAgent,
 * ReceiverSearch and TxNotes, so later placements depend on earlier ones. Event handlers are
 * attached only in FrmPOS2_FormLoaded. After that, keypad clicks recalculate totals, and a change
 * of payment method moves and resizes the keypad relative to BtnPayments or TxNotes.
 */
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class FrmPOS2 : POS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Numeric keypad created and added in the constructor rather than in InitializeComponent;
        /// its position and height change with the selected payment method.
        /// </summary>
        internal Dalratra.Controls.EnterDataXtra.NumberButtons KeypadButtons;


        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            CommandHolder.Apply(TxBlnce, Localization.StringTable.GetString2(30994), CommandHolder.KeyTip);
            this.TxBlnce.Size = new System.Drawing.Size(177, 21);
            this.TxBlnce.TabIndex = 126;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 728);
            CommandHolder.Apply(this, Localization.StringTable.GetString2(315200), CommandHolder.Name);
            CommandHolder.Apply(this, Localization.StringTable.GetString2(315218), CommandHolder.Text);
            SlotHolderV.Apply(POSButtonsPanel, false, SlotHolderV.ResumeLayout);

            ControlActions.Apply(EGDetails, ControlActions.EndInit);
            ControlActions.Apply(Errp, ControlActions.EndInit);

            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
            ControlActions.Apply(this, ControlActions.PerformLayout);
        }
        #endregion


        //*********************************************************************
        public FrmPOS2()
        {
            // Strings are initialized before InitializeComponent because InitializeComponent
            // already reads localized text through GetString2.
            Localization.StringTable.InitializeStrings();
            components = null;
            // User styles are loaded later, in FrmPOS2_FormLoaded through LoadUserStyles.
            LoadStyleOnShow = false;
            InitializeComponent();

            // SrhAgent takes over ReceiverSearch's old position and anchoring, and ReceiverSearch
            // then drops one 27-pixel row below it. That second row is used by ExtraNumber,
            // TgPrint and the two extra searches.
            SrhAgent.Location = ReceiverSearch.Location;
            System.Windows.Forms.AnchorStyles anchor = ReceiverSearch.Anchor;
            SrhAgent.Anchor = anchor;
            CmbPayMethod.Anchor = anchor;
            SrhAgAccount.Anchor = anchor;
            SrhCostCenter.Anchor = anchor;
            ReceiverSearch.Top = SrhAgent.Top + 27;
            // The same tip text, read from xtrDataNumber1, is applied to both SrhAgent and
            // ReceiverSearch.
            string text = InstanceHolder20.Get(xtrDataNumber1, InstanceHolder20.Slot09);
            CommandHolder.Apply(SrhAgent, text, CommandHolder.KeyTip);
            CommandHolder.Apply(ReceiverSearch, text, CommandHolder.KeyTip);
            ExtraNumber.Location = new System.Drawing.Point(220, ReceiverSearch.Top);
            ExtraNumber.Width = 150;
            CmbPayMethod.Location = new System.Drawing.Point(310, SrhAgent.Top);
            TgPrint.Location = new System.Drawing.Point(860, ReceiverSearch.Top);
            System.Drawing.Size toggleSize = new System.Drawing.Size(140, 21);
            CardTypeToggle.Size = toggleSize;
            TgPrint.Size = toggleSize;
            SrhAgAccount.Location = new System.Drawing.Point(482, SrhAgent.Top);
            CmbPayMethod.Width = 158;
            CommandHolder.Apply(SrhAgAccount, Localization.StringTable.GetString2(315242), CommandHolder.KeyTip);
            CommandHolder.Apply(SrhCostCenter, Localization.StringTable.GetString2(315260), CommandHolder.KeyTip);
            SrhCostCenter.Width = 214;
            SrhAgAccount.Width = 246;
            // Top row from left to right: SrhAgent, then CmbPayMethod at x 310 (158 wide, ending
            // at 468), SrhAgAccount at 482 (246 wide, ending at 728) and SrhCostCenter at 760 (214
            // wide, ending at 974).
            SrhCostCenter.Location = new System.Drawing.Point(760, SrhAgent.Top);

            //
            // KeypadButtons
            //
            this.KeypadButtons = new Dalratra.Controls.EnterDataXtra.NumberButtons();
            CommandHolder.Apply(this.KeypadButtons, Localization.StringTable.GetString2(43636), CommandHolder.Name);
            this.Controls.Add(this.KeypadButtons);


            //
            // TxNotes
            //
            TxNotes.Location = new System.Drawing.Point(SrhAgent.Left, ReceiverSearch.Top + 27);
            // TxNotes opens a third row 27 pixels below ReceiverSearch; CardTypeToggle, TxNote2
            // and TxNote3 align to its top.
            CommandHolder.Apply(TxNotes, InstanceHolder20.Get(SrhAgent, InstanceHolder20.Slot09), CommandHolder.KeyTip);
            TxNotes.Width = 360;

            //
            // CardTypeToggle
            //
            CardTypeToggle.Location = new System.Drawing.Point(860, TxNotes.Top);

            //
            // GrGroups
            //
            KeypadButtons.Location = new System.Drawing.Point(7, TxNotes.Top + 27);
            // The keypad starts 27 pixels below TxNotes. The non-payment branch of
            // CmbPayMethod_ValueChanged restores this position but uses GrGroups.Height + 5 for
            // the height, which is 246.
            KeypadButtons.Size = new System.Drawing.Size(240, 245);
            this.Controls.Add(GrGroups);
            // GrGroups sits one pixel right of the keypad: 7 + 240 + 1 = 248.
            GrGroups.Location = new System.Drawing.Point(KeypadButtons.Left + KeypadButtons.Width + 1, KeypadButtons.Top);
            GrGroups.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrGroups.Size = new System.Drawing.Size(250, 241);

            //
            // POSButtonsPanel
            //
            TransformHolder.AddChild(this.Controls, POSButtonsPanel, TransformHolder.Add); 

            //
            // GrItems
            //
            this.Controls.Add(GrItems);
            // Docking is cleared so that the explicit Location, Size and Anchor values below take
            // effect.
            GrItems.Dock = System.Windows.Forms.DockStyle.None;
            GrGroups.Dock = System.Windows.Forms.DockStyle.None;
            GrItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // GrItems begins one pixel below the keypad's initial bottom edge (top + 245 + 1).
            // Later keypad moves do not shift GrItems.
            GrItems.Location = new System.Drawing.Point(10, KeypadButtons.Height + KeypadButtons.Top + 1);
            GrItems.Size = new System.Drawing.Size(488, 300);

            //
            // EGDetails
            //
            EGDetails.Location = new System.Drawing.Point(502, GrGroups.Top);
            EGDetails.Width = 500;

            // ExtraSearchOne and ExtraSearchTwo share the second row with ExtraNumber (x 220 to
            // 370), at x 380 and 620, each 210 wide.
            this.Controls.Add(ExtraSearchOne);
            this.Controls.Add(ExtraSearchTwo);

            ExtraSearchOne.Location = new System.Drawing.Point(380, ExtraNumber.Top);
            ExtraSearchTwo.Location = new System.Drawing.Point(620, ExtraNumber.Top);
            ExtraSearchOne.Word = Localization.StringTable.GetString2(36484);
            ExtraSearchTwo.Word = Localization.StringTable.GetString2(36596);
            text = Localization.StringTable.GetString2(315282);
            CommandHolder.Apply(ExtraSearchOne, text, CommandHolder.KeyTip);
            CommandHolder.Apply(ExtraSearchTwo, text, CommandHolder.KeyTip);
            System.Drawing.Size searchSize = new System.Drawing.Size(210, 21);
            ExtraSearchTwo.Size = searchSize;
            ExtraSearchOne.Size = searchSize;
            NmbOrderNumber.Location = new System.Drawing.Point(502, 400);
            TxNote2.Location = new System.Drawing.Point(ExtraSearchOne.Left, TxNotes.Top);
            TxNote2.Width = 236;
            TxNote3.Location = new System.Drawing.Point(ExtraSearchTwo.Left, TxNotes.Top);
            TxNote3.Width = 236;
            // Order matters here because each value is read before its source control is moved.
            // NmbLcTax and NmbTotal take NmbEx's old top, and LpNetTotal and NmbEx take NmbDs's
            // old top before NmbDs is set to 486.
            int top = NmbEx.Top;
            NmbLcTax.Top = top;
            NmbTotal.Top = top;
            top = NmbDs.Top;
            LpNetTotal.Top = top;
            NmbEx.Top = top;
            NmbDs.Top = 486;
            LpDiscRatio.Top = 510;
            LpDisc.Top = 510;
            // NmbDownPayment.Top is read before it is set to 553, so NbDiscRatio and NmbDisc
            // follow its inherited position.
            top = NmbDownPayment.Top - 25;
            NbDiscRatio.Top = top;
            NmbDisc.Top = top;
            NmbRent.Top = 553;
            NmbDownPayment.Top = 553;
            NmbNetTotal.Top = 525;
            // BtOpenCash sits 4 pixels right of NmbOrderNumber and 5 pixels higher. BtReturn,
            // BtAddQty and BtDeleteQty line up with its top in 36-pixel steps at x 899, 935 and
            // 971.
            BtOpenCash.Location = new System.Drawing.Point(NmbOrderNumber.Left + NmbOrderNumber.Width + 4, NmbOrderNumber.Top - 5);
            xtrToggleButton1.Size = new System.Drawing.Size(185, 23);
            BtOpenCash.Size = new System.Drawing.Size(180, 31);
            BtDeleteQty.Location = new System.Drawing.Point(971, BtOpenCash.Top);

            BtAddQty.Location = new System.Drawing.Point(935, BtOpenCash.Top);

            BtReturn.Location = new System.Drawing.Point(899, BtOpenCash.Top);
            xtrToggleButton1.Location = new System.Drawing.Point(10, 670);
            xtrToggleButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            TxNote3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            TxNote2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            TxNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            TemplateEngine.SetSize(NmbOrderNumber, SlotHolder55.Get(NmbOrderNumber, SlotHolder55.Slot3), TemplateEngine.MinimumSize);
            EGDetails.Height = 275;
            // BtnPayments and SrhCreditCard overlay the keypad's starting position. The
            // payment-method handler moves the keypad below BtnPayments when those controls are
            // needed.
            System.Drawing.Point paymentsLocation = KeypadButtons.Location;
            BtnPayments.Location = paymentsLocation;
            SrhCreditCard.Location = paymentsLocation;
            BtnPayments.Size = new System.Drawing.Size(KeypadButtons.Width, 22);
            BtnPayments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            SrhCreditCard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            SrhCreditCard.Size = new System.Drawing.Size(KeypadButtons.Width - 30, 22);
            NmbTotal.Left = 502;
            NmbDs.Left = 502;
            NmbEx.Left = 502;
            LpDisc.Left = 502;
            NmbDisc.Left = 502;
            NmbDownPayment.Left = 502;
            GrPrints.Left = 502;
            CmbTables.Left = 502;
            // CmbTables takes GrPrints' old top first, then GrPrints moves 30 pixels below it.
            // Swapping these two lines would leave both controls at the same top.
            CmbTables.Top = GrPrints.Top;
            GrPrints.Top = CmbTables.Top + 30;
            NmbTotal.Width = 270;
            NmbDs.Width = 270;
            NmbEx.Width = 270;
            NmbDownPayment.Width = 270;
            GrPrints.Width = 270;
            CmbTables.Width = 270;
            GrPrints.Height = 110;
            LpDisc.Width = 180;
            NmbDisc.Width = 180;
            NbDiscRatio.Left = 683;
            LpDiscRatio.Left = 683;

            // These offsets build on the positions set above, so they must stay after them. For
            // example, NmbDisc ends at NmbDownPayment's inherited top - 25 + 27.
            NmbNetTotal.Font = new System.Drawing.Font(NmbNetTotal.Font.FontFamily, 20F);
            LpNetTotal.Top += 20;
            NmbDisc.Top += 27;
            NbDiscRatio.Top += 27;
            NmbEx.Top += 27;
            NmbTotal.Top += 27;
            NmbLcTax.Top += 27;
            NmbNetTotal.Top -= 10;
            NmbRent.Top += 5;

            // The keypad and payment-method handlers are attached only when FormLoaded fires.
            this.FormLoaded += new System.EventHandler(this.FrmPOS2_FormLoaded);
        }

        /// <summary>
        /// Any keypad button triggers CalculateTotals; neither the clicked button nor the event
        /// data is used.
        /// </summary>
        private void KeypadButtons_ButtonClicked(Dalratra.Controls.EnterDataXtra.NumberSingleButton sender, Dalratra.Controls.EnterDataXtra.ButtonEventArgs e)
        {
            CalculateTotals();
        }


        private void FrmPOS2_FormLoaded(object sender, System.EventArgs e)
        {
            // Because these handlers are attached only after load, keypad clicks and
            // payment-method changes made during construction do not run them.
            KeypadButtons.ButtonClicked += new Dalratra.Controls.EnterDataXtra.ButtonEventHandler(this.KeypadButtons_ButtonClicked);
            CmbPayMethod.ValueChanged += new System.EventHandler(this.CmbPayMethod_ValueChanged);
            LoadUserStyles();
        }

        /// <summary>
        /// Only two payment methods switch the keypad into its lower, shorter layout, matched by
        /// exact comparison with two localized strings.
        /// </summary>
        private void CmbPayMethod_ValueChanged(object sender, System.EventArgs e)
        {
            string payMethod = CmbPayMethod.Value;
            if (payMethod == Localization.StringTable.GetString2(74660) || payMethod == Localization.StringTable.GetString2(74550))
            {
                // Placed 25 pixels below BtnPayments' top; since BtnPayments is 22 high, that
                // leaves a 3-pixel gap. The height shrinks to GrGroups.Height - 20, e.g. 241 - 20
                // = 221, so the keypad's bottom stays close to where it was.
                KeypadButtons.Location = new System.Drawing.Point(7, BtnPayments.Top + 25);
                KeypadButtons.Size = new System.Drawing.Size(240, GrGroups.Height - 20);
            }
            else
            {
                // For any other value, including an empty one, the keypad returns under TxNotes at
                // height GrGroups.Height + 5.
                KeypadButtons.Location = new System.Drawing.Point(7, TxNotes.Top + 27);
                KeypadButtons.Size = new System.Drawing.Size(240, GrGroups.Height + 5);
            }
        }
    }
}
