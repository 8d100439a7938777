/*
 * A point-of-sale form built on the inherited POS form, reshaped right after construction. The
 * constructor builds the designer controls, then SetEvents hides the controls this layout does not
 * use and repositions the header fields, grid, totals rows and command buttons relative to one
 * another. InitializeView runs whenever the base raises NeedToLoadView. On Load, seven input
 * controls are registered with a FormSelectionLoc and the tables combo is hidden.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public class FrmPOS5 : POS
	{
		private Dalratra.Controls.FormSelectionLoc formSelection;
		private System.ComponentModel.IContainer components = null;
		private ObdavoLabel LbRound;

		public FrmPOS5()
		{
			InitializeComponent();
			SrhAgent.XBeforeResult += (c, e) => { };
			// SetEvents must follow InitializeComponent because it reads the positions and sizes
			// the designer assigns.
			SetEvents();
			NeedToLoadView += (POS, x) => { InitializeView(); };
		}

		private void SetEvents()
		{
			ReceiverSearch.Visible = ExtraNumber.Visible = BtOpenCash.Visible = BtDeleteQty.Visible = BtAddQty.Visible =
				TxNote2.Visible = TxNote3.Visible = xtrToggleButton1.Visible = NmbEx.Visible = NmbDs.Visible =
				NmbTotal.Visible = NmbLcTax.Visible = false;

			SrhCostCenter.Width = SrhCostCenter.Width - 50;
			SrhCostCenter.Left = SrhCostCenter.Left + 50;
			NmbOrderNumber.Left = NmbOrderNumber.Left + 55;
			NmbOrderNumber.Width = NmbOrderNumber.Width - 5;

			// The right side is read before any assignment, so all three get the original
			// NmbEx.Top minus 300, e.g. 581 becomes 281.
			NmbEx.Top = NmbDs.Top = NmbTotal.Top = NmbEx.Top - 300;
			NmbLcTax.Top = NmbLcTax.Top - 300;
			// The grid takes SrhAgAccount's top before that control moves up on the next line (88
			// with designer values).
			EGDetails.Top = SrhAgAccount.Top;
			TxNotes.Top = SrhAgAccount.Top = SrhAgent.Top;
			TxNotes.Width = 450;
			SrhAgAccount.Width = 300;
			// With TxNotes at left 10 and width 450, this gives 465.
			SrhAgAccount.Left = TxNotes.Width + TxNotes.Left + 5;

			TgPrint.Width = CardTypeToggle.Width = 100;
			// With the values above this gives 795, and CardTypeToggle then lands at 900.
			TgPrint.Left = SrhAgAccount.Left + SrhAgAccount.Width + 30;
			CardTypeToggle.Left = TgPrint.Width + TgPrint.Left + 5;
			TgPrint.Top = CardTypeToggle.Top = SrhAgAccount.Top;
			BtnPayments.Top = CmbPayMethod.Top = SrhAgent.Top = SrhCostCenter.Top;

			NmbDownPayment.Font = NmbRent.Font = EGDetails.Font = new System.Drawing.Font(EGDetails.Font.FontFamily, 11f);
			// Pinning MinimumSize first stops the all-side-anchored grid from shrinking when the
			// form loses 50 px.
			EGDetails.MinimumSize = EGDetails.Size;
			Size = new System.Drawing.Size(Width, Height - 50);

			// Rows stack below the grid bottom with 5 px gaps: labels, then values, then down
			// payment, then rent.
			LpDisc.Top = LpDiscRatio.Top = LbRound.Top = EGDetails.Top + EGDetails.Height + 5;
			NmbDisc.Top = NbDiscRatio.Top = NmbRound.Top = LpDisc.Top + LpDisc.Height + 5;
			NmbDownPayment.Top = NmbDisc.Top + NmbDisc.Height + 5;
			NmbRent.Top = NmbDownPayment.Top + NmbDownPayment.Height + 5;
			NmbRent.Left = NmbDownPayment.Left;
			NmbRent.Width = NmbDownPayment.Width = 300;

			LpNetTotal.Top = LpDisc.Top;
			// The left edge moves 30 px left and the width grows by 30, so the right edge stays
			// put.
			NmbNetTotal.Left = LpNetTotal.Left = LpNetTotal.Left - 30;
			NmbNetTotal.Width = LpNetTotal.Width = LpNetTotal.Width + 30;
			NmbNetTotal.Top = LpNetTotal.Top + 37;
			NmbRound.Width = LbRound.Width = 85;

			GrPrints.Top = BtnInsert.Top = LpNetTotal.Top;
			BtnUpdate.Top = BtnPrint.Top = BtnDelete.Top = BtnInsert.Top + BtnInsert.Height + 5;
			BtnNew.Top = BtnClose.Top = BtnUpdate.Top + BtnUpdate.Height + 5;
			TxBlnce.Top = BtPayments.Top = BtnExtraCommands.Top = BtnContactUs.Top = NmbRent.Top + NmbRent.Height + 5;
		}

		public void InitializeView()
		{
			if (ShowPrintingButtons)
			{
				POSPrintButtons POSPrintButton = new POSPrintButtons(this);
			}
			else
			{
				GrPrints.Visible = false;
			}
		}

		private void NmbRound_VisibleChanged(object c, System.EventArgs e)
		{
			// Keeps the label shown only while the rounding field is shown.
			LbRound.Visible = NmbRound.Visible;
		}

		private void FrmPOS5_Load(object c, System.EventArgs e)
		{
			formSelection = new Dalratra.Controls.FormSelectionLoc(this);
			formSelection.AddControl(SrhAgent);
			formSelection.AddControl(SrhCostCenter);
			formSelection.AddControl(EGDetails);
			formSelection.AddControl(NmbDownPayment);
			formSelection.AddControl(NmbDisc);
			formSelection.AddControl(NbDiscRatio);
			formSelection.AddControl(TxNotes);
			CmbTables.Visible = false;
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
		/// Each SetChildIndex(…, 0) brings that control to the front, so later calls end up higher
		/// in the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPOS5));
			LbRound = new ObdavoLabel();
			POSButtonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(EGDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
			SuspendLayout();
			POSButtonsPanel.Location = new System.Drawing.Point(-6, 173);
			POSButtonsPanel.Size = new System.Drawing.Size(10, 54);
			POSButtonsPanel.TabIndex = 25;
			POSButtonsPanel.Visible = false;
			CmbTables.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			CmbTables.Location = new System.Drawing.Point(449, 112);
			EGDetails.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
			EGDetails.DefaultRow.Height = 20;
			EGDetails.Location = new System.Drawing.Point(6, 142);
			EGDetails.Size = new System.Drawing.Size(990, 433);
			EGDetails.TabIndex = 2;
			EGDetails.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			BtnPayments.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			BtnPayments.Location = new System.Drawing.Point(536, 61);
			TxNote3.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			TxNote3.Location = new System.Drawing.Point(238, 118);
			TxNote3.Visible = true;
			TxNote2.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			TxNote2.Location = new System.Drawing.Point(11, 118);
			TxNote2.Visible = true;
			TxNotes.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			TxNotes.Location = new System.Drawing.Point(10, 88);
			TxNotes.Size = new System.Drawing.Size(524, 21);
			TxNotes.ValueWidth = 455;
			SrhAgAccount.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			SrhAgAccount.Location = new System.Drawing.Point(536, 88);
			SrhAgAccount.Size = new System.Drawing.Size(305, 21);
			SrhAgAccount.ValueWidth = 236;
			SrhCreditCard.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			SrhCreditCard.Location = new System.Drawing.Point(632, 61);
			SrhCreditCard.Size = new System.Drawing.Size(209, 21);
			SrhCreditCard.ValueWidth = 140;
			SrhCostCenter.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			SrhCostCenter.Location = new System.Drawing.Point(723, 33);
			SrhCostCenter.TabIndex = 1;
			CmbPayMethod.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			CmbPayMethod.Location = new System.Drawing.Point(329, 61);
			NmbOrderNumber.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			NmbOrderNumber.Location = new System.Drawing.Point(574, 33);
			NmbOrderNumber.TabIndex = 100;
			xtrToggleButton1.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			xtrToggleButton1.Location = new System.Drawing.Point(718, 112);
			SrhAgent.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			SrhAgent.Location = new System.Drawing.Point(11, 61);
			SrhAgent.TabIndex = 0;
			BtAddQty.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			BtAddQty.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			BtAddQty.Location = new System.Drawing.Point(951, 112);
			BtAddQty.Size = new System.Drawing.Size(49, 27);
			BtAddQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(33652))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(37000))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(37060))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null)))});
			BtDeleteQty.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			BtDeleteQty.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(33786))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(39028))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(39094))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null)))});
			BtDeleteQty.Location = new System.Drawing.Point(901, 112);
			BtDeleteQty.Size = new System.Drawing.Size(49, 27);
			BtDeleteQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(33876))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(41254))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(41320))))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null))),
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(null)))});
			LpNetTotal.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			LpNetTotal.Location = new System.Drawing.Point(347, 607);
			NmbNetTotal.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbNetTotal.Location = new System.Drawing.Point(347, 644);
			LpDiscRatio.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			LpDiscRatio.Location = new System.Drawing.Point(123, 629);
			NbDiscRatio.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NbDiscRatio.Location = new System.Drawing.Point(123, 647);
			LpDisc.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			LpDisc.Location = new System.Drawing.Point(10, 629);
			NmbDisc.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbDisc.Location = new System.Drawing.Point(10, 647);
			NmbDs.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbDs.Location = new System.Drawing.Point(170, 581);
			NmbDs.Size = new System.Drawing.Size(173, 21);
			NmbDs.ValueWidth = 88;
			NmbTotal.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbTotal.Location = new System.Drawing.Point(347, 581);
			NmbTotal.Size = new System.Drawing.Size(221, 21);
			NmbTotal.ValueWidth = 170;
			NmbLcTax.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbLcTax.Location = new System.Drawing.Point(10, 606);
			NmbEx.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbEx.Location = new System.Drawing.Point(10, 581);
			NmbEx.Size = new System.Drawing.Size(158, 21);
			NmbEx.ValueWidth = 107;
			NmbRent.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbRent.Location = new System.Drawing.Point(214, 673);
			NmbRent.Size = new System.Drawing.Size(129, 21);
			NmbRent.ValueWidth = 78;
			BtOpenCash.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			BtOpenCash.Location = new System.Drawing.Point(888, 61);
			BtOpenCash.Size = new System.Drawing.Size(112, 48);
			NmbDownPayment.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbDownPayment.Location = new System.Drawing.Point(10, 673);
			NmbDownPayment.TabIndex = 3;
			xtrDataDate1.Location = new System.Drawing.Point(407, 177);
			NmbRound.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			NmbRound.DataField = "";
			NmbRound.Hint = "";
			NmbRound.Location = new System.Drawing.Point(214, 647);
			NmbRound.Size = new System.Drawing.Size(129, 21);
			NmbRound.ValueWidth = 123;
			NmbRound.Word = "";
			NmbRound.VisibleChanged += new System.EventHandler(NmbRound_VisibleChanged);
			BtReturn.Location = new System.Drawing.Point(851, 112);
			BtReturn.Size = new System.Drawing.Size(49, 27);
			BtReturn.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("616562087690588946", ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.GetString2(43480)))))});
			LbRound.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			LbRound.Hint = Localization.StringTable.GetString2(1583120);
			LbRound.Location = new System.Drawing.Point(214, 629);
			LbRound.Name = Localization.StringTable.GetString2(1063218);
			LbRound.Size = new System.Drawing.Size(129, 16);
			LbRound.TabIndex = 53;
			LbRound.Text = "";
			LbRound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			LbRound.Visible = false;
			LbRound.Word = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 728);
			this.Controls.Add(LbRound);
			this.Name = Localization.StringTable.GetString2(1583196);
			this.Text = "FrmPOS5";
			this.Load += new System.EventHandler(this.FrmPOS5_Load);
			this.Controls.SetChildIndex(BtReturn, 0);
			this.Controls.SetChildIndex(EGDetails, 0);
			this.Controls.SetChildIndex(LbRound, 0);
			this.Controls.SetChildIndex(xtrDataNumber1, 0);
			this.Controls.SetChildIndex(InDate, 0);
			this.Controls.SetChildIndex(SrhStore, 0);
			this.Controls.SetChildIndex(CmbPayMethod, 0);
			this.Controls.SetChildIndex(CmbTables, 0);
			this.Controls.SetChildIndex(SrhCostCenter, 0);
			this.Controls.SetChildIndex(SrhCreditCard, 0);
			this.Controls.SetChildIndex(SrhAgAccount, 0);
			this.Controls.SetChildIndex(TxNotes, 0);
			this.Controls.SetChildIndex(TxNote2, 0);
			this.Controls.SetChildIndex(BtnPayments, 0);
			this.Controls.SetChildIndex(BtOpenCash, 0);
			this.Controls.SetChildIndex(NmbOrderNumber, 0);
			this.Controls.SetChildIndex(TxBlnce, 0);
			this.Controls.SetChildIndex(xtrToggleButton1, 0);
			this.Controls.SetChildIndex(SrhAgent, 0);
			this.Controls.SetChildIndex(BtAddQty, 0);
			this.Controls.SetChildIndex(BtDeleteQty, 0);
			this.Controls.SetChildIndex(NmbNetTotal, 0);
			this.Controls.SetChildIndex(LpNetTotal, 0);
			this.Controls.SetChildIndex(BtnInsert, 0);
			this.Controls.SetChildIndex(BtnPrint, 0);
			this.Controls.SetChildIndex(BtnClose, 0);
			this.Controls.SetChildIndex(BtnDelete, 0);
			this.Controls.SetChildIndex(BtnUpdate, 0);
			this.Controls.SetChildIndex(BtnNew, 0);
			this.Controls.SetChildIndex(NmbEx, 0);
			this.Controls.SetChildIndex(NmbTotal, 0);
			this.Controls.SetChildIndex(NmbRent, 0);
			this.Controls.SetChildIndex(NmbDs, 0);
			this.Controls.SetChildIndex(NmbDisc, 0);
			this.Controls.SetChildIndex(LpDisc, 0);
			this.Controls.SetChildIndex(NbDiscRatio, 0);
			this.Controls.SetChildIndex(LpDiscRatio, 0);
			this.Controls.SetChildIndex(NmbLcTax, 0);
			this.Controls.SetChildIndex(NmbDownPayment, 0);
			this.Controls.SetChildIndex(POSButtonsPanel, 0);
			this.Controls.SetChildIndex(xtrDataDate1, 0);
			this.Controls.SetChildIndex(TxNote3, 0);
			this.Controls.SetChildIndex(NmbRound, 0);
			POSButtonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(EGDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
