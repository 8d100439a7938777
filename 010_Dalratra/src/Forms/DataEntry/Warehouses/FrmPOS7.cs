/*
 * Rearranges an inherited POS entry form: it adds a numeric keypad and a project search button,
 * moves and resizes base controls, and hides fields it does not use. The constructor builds the
 * layout and subscribes to NeedToLoadView and the pay-method change. FormLoaded then runs
 * ViewOtherData, which adds filters to the project search. When the ConfirmPaymentsBeforeInsert
 * order option is on, it also hooks insert and update so SetIsPaid can mark the record posted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Elegant.Ui;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	// *****************************************
	// /////////////////////////////////////////
	//            PURCHASING FORM

	public partial class FrmPOS7 : POS
	{
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Keypad created here and placed beside the totals. The remaining laid-out controls come
        /// from the POS base class.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.NumberButtons NmbButtons;
        /// <summary>
        /// Set to search projects. SetIsPaid reads its Value, and ViewOtherData fills its two
        /// filter conditions.
        /// </summary>
        public Dalratra.Controls.SpControls.SpSplitSearshButton ItemSearchButton;


        #region " Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose. base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        //Required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPOS7));
            this.NmbButtons = new Dalratra.Controls.EnterDataXtra.NumberButtons();
            this.ItemSearchButton = new Dalratra.Controls.SpControls.SpSplitSearshButton();
            this.POSButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // POSButtonsPanel
            // 
            this.POSButtonsPanel.Location = new System.Drawing.Point(10, 93);
            this.POSButtonsPanel.Size = new System.Drawing.Size(334, 432);
            this.POSButtonsPanel.SplitterDistance = 128;
            // 
            // CmbTables
            // 
            this.CmbTables.Location = new System.Drawing.Point(350, 20);
            // 
            // EGDetails
            // 
            this.EGDetails.Location = new System.Drawing.Point(350, 62);
            this.EGDetails.Size = new System.Drawing.Size(428, 119);
            this.EGDetails.Appearance.BackColorAlphaMode = Elegant.Ui.AlphaMode.Custom;
            // 
            // BtnPayments
            // 
            this.BtnPayments.Location = new System.Drawing.Point(636, 184);
            this.BtnPayments.Size = new System.Drawing.Size(72, 33);
            this.BtnPayments.Click += new System.EventHandler(this.BtnPaymentsClicked);
            // 
            // TxNote3
            // 
            this.TxNote3.Location = new System.Drawing.Point(348, 424);
            // 
            // TxNote2
            // 
            this.TxNote2.Location = new System.Drawing.Point(352, 320);
            //
            // TxNotes
            //
            this.TxNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.TxNotes.Location = new System.Drawing.Point(10, 62);
            this.TxNotes.Size = new System.Drawing.Size(333, 21);
            this.TxNotes.TextEditorWidth = 264;
            // 
            // SrhAgAccount
            // 
            this.SrhAgAccount.Location = new System.Drawing.Point(350, 215);
            this.SrhAgAccount.Size = new System.Drawing.Size(219, 21);
            this.SrhAgAccount.TextEditorWidth = 150;
            this.SrhAgAccount.Visible = false;
            // 
            // SrhCreditCard
            // 
            this.SrhCreditCard.Location = new System.Drawing.Point(564, 189);
            this.SrhCreditCard.Size = new System.Drawing.Size(115, 21);
            this.SrhCreditCard.TextEditorWidth = 46;
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.Location = new System.Drawing.Point(499, -73);
            // 
            // CmbPayMethod
            // 
            this.CmbPayMethod.Location = new System.Drawing.Point(356, 189);
            //
            // NmbOrderNumber
            //
            this.NmbOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.NmbOrderNumber.Location = new System.Drawing.Point(574, 0);
            this.NmbOrderNumber.Visible = false;
            // 
            // xtrToggleButton1
            // 
            this.xtrToggleButton1.Location = new System.Drawing.Point(621, 20);
            // 
            // SrhAgent
            // 
            this.SrhAgent.Location = new System.Drawing.Point(350, -7);
            // 
            // BtAddQty
            // 
            this.BtAddQty.Location = new System.Drawing.Point(747, 185);
            this.BtAddQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                                     new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images1"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images2"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images3"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images4"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images5"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images6"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images7"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images8"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images9"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images10"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images11"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images12"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images13"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images14"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images15"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images16"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images17"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images18"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images19"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtAddQty.SmallImages.Images20"))))
                });

            // 
            // BtDeleteQty
            // 
            this.BtDeleteQty.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                                     new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images1"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images2"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images3"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images4"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images5"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images6"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images7"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images8"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images9"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images10"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images11"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images12"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images13"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images14"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images15"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images16"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images17"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images18"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images19"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages.Images20"))))
                });
            this.BtDeleteQty.Location = new System.Drawing.Point(711, 185);

            this.BtDeleteQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                                     new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images1"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images2"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images3"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images4"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images5"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images6"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images7"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images8"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images9"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images10"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images11"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images12"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images13"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images14"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images15"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images16"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images17"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images18"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images19"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallImages.Images20"))))
                });
            // 
            // LpNetTotal
            // 
            this.LpNetTotal.Font = new System.Drawing.Font("Tahoma", 15F);
            this.LpNetTotal.Location = new System.Drawing.Point(562, 364);
            this.LpNetTotal.Size = new System.Drawing.Size(217, 24);
            // 
            // NmbNetTotal
            // 
            this.NmbNetTotal.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.NmbNetTotal.Location = new System.Drawing.Point(562, 393);
            this.NmbNetTotal.Size = new System.Drawing.Size(217, 43);
            this.NmbNetTotal.TextEditorWidth = 211;
            // 
            // LpDiscRatio
            // 
            this.LpDiscRatio.Location = new System.Drawing.Point(690, 270);
            // 
            // NbDiscRatio
            // 
            this.NbDiscRatio.Location = new System.Drawing.Point(690, 286);
            // 
            // LpDisc
            // 
            this.LpDisc.Location = new System.Drawing.Point(562, 270);
            this.LpDisc.Size = new System.Drawing.Size(125, 16);
            // 
            // NmbDisc
            // 
            this.NmbDisc.Location = new System.Drawing.Point(562, 286);
            this.NmbDisc.Size = new System.Drawing.Size(125, 21);
            this.NmbDisc.TextEditorWidth = 119;
            // 
            // NmbDs
            // 
            this.NmbDs.Location = new System.Drawing.Point(562, 139);
            this.NmbDs.Size = new System.Drawing.Size(217, 21);
            this.NmbDs.TextEditorWidth = 132;
            this.NmbDs.Visible = false;
            // 
            // NmbTotal
            // 
            this.NmbTotal.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.NmbTotal.Location = new System.Drawing.Point(562, 222);
            this.NmbTotal.Size = new System.Drawing.Size(217, 21);
            this.NmbTotal.TextEditorWidth = 166;
            // 
            // NmbLcTax
            // 
            this.NmbLcTax.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.NmbLcTax.Location = new System.Drawing.Point(562, 247);
            this.NmbLcTax.Size = new System.Drawing.Size(217, 21);
            this.NmbLcTax.TextEditorWidth = 166;
            // 
            // NmbEx
            // 
            this.NmbEx.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.NmbEx.Location = new System.Drawing.Point(342, 457);
            this.NmbEx.Size = new System.Drawing.Size(217, 21);
            this.NmbEx.TextEditorWidth = 166;
            this.NmbEx.Visible = false;
            // 
            // NmbRent
            // 
            this.NmbRent.Location = new System.Drawing.Point(562, 338);
            this.NmbRent.Size = new System.Drawing.Size(217, 21);
            this.NmbRent.TextEditorWidth = 166;
            // 
            // BtOpenCash
            // 
            this.BtOpenCash.Location = new System.Drawing.Point(564, 185);
            this.BtOpenCash.Size = new System.Drawing.Size(71, 32);
            // 
            // NmbDownPayment
            // 
            this.NmbDownPayment.Location = new System.Drawing.Point(562, 312);
            this.NmbDownPayment.Size = new System.Drawing.Size(217, 21);
            this.NmbDownPayment.TextEditorWidth = 166;
            // 
            // TxBlnce
            // 
            this.TxBlnce.Location = new System.Drawing.Point(10, 532);
            // 
            // NmbRound
            // 
            this.NmbRound.Location = new System.Drawing.Point(350, 372);
            // 
            // BtReturn
            // 
            this.BtReturn.Location = new System.Drawing.Point(747, 185);

            this.BtReturn.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                                     new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images1"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images2"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images3"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images4"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images5"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images6"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images7"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images8"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images9"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images10"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images11"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images12"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images13"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images14"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images15"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images16"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images17"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images18"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images19"))))
                                     ,    new ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtReturn.SmallImages.Images20"))))
                });
            // 
            // BtPayments
            // 
            this.BtPayments.Location = new System.Drawing.Point(207, 532);
            // 
            // BtnExtraCommands
            // 
            this.BtnExtraCommands.Location = new System.Drawing.Point(334, 531);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(674, 530);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(688, 502);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(560, 502);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(560, 530);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(560, 441);
            this.BtnInsert.Size = new System.Drawing.Size(216, 56);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(621, 502);
            // 
            // NmbButtons
            // 
            this.NmbButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NmbButtons.AutoSentKey = true;
            this.NmbButtons.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.NmbButtons.ForeColor = System.Drawing.SystemColors.ControlText;
            this.NmbButtons.Location = new System.Drawing.Point(350, 221);
            this.NmbButtons.Name = "Ninput";
            this.NmbButtons.Size = new System.Drawing.Size(204, 192);
            this.NmbButtons.StyleColor = Dalratra.Classes.Functions.AlmostWhiteColor();
            this.NmbButtons.StyleColor2 = Dalratra.Classes.Functions.AlmostWhiteColor2();
            this.NmbButtons.TabIndex = 58;
            // 
            // ItemSearchButton
            // 
            this.ItemSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemSearchButton.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ItemSearchButton.InSelectState = true;
            this.ItemSearchButton.Location = new System.Drawing.Point(498, 31);
            this.ItemSearchButton.MyLabel = null;
            this.ItemSearchButton.Name = "xtraSearch3";
            this.ItemSearchButton.SaveInField1 = "poOptions";
            this.ItemSearchButton.SaveInField2 = "poOptions";
            this.ItemSearchButton.SaveTypeField = "poSaveType";
            this.ItemSearchButton.SearchAutoType = ICardType.Projects;
            this.ItemSearchButton.Size = new System.Drawing.Size(280, 24);
            this.ItemSearchButton.TabIndex = 78;
            this.ItemSearchButton.Text = "xtraSearch1";
            this.ItemSearchButton.Value = "";
            this.ItemSearchButton.Word1 = "ptProject";
            this.ItemSearchButton.Word2 = "ptWithoutProject";
            this.ItemSearchButton.WordIsNotSelected = "No Selección";
            this.ItemSearchButton.WordWhenCase1 = "Proy: ";
            this.ItemSearchButton.WordWhenCase2 = "Sin Proy.";
            // 
            // FrmPOS7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.ItemSearchButton);
            this.Controls.Add(this.NmbButtons);
            this.Name = "FrmPOS7";
            this.Text = "FrmPOS7";
            this.FormLoaded += new System.EventHandler(this.POSLoaded);
            this.Controls.SetChildIndex(this.BtnExtraCommands, 0);
            this.Controls.SetChildIndex(this.BtPayments, 0);
            this.Controls.SetChildIndex(this.NmbLcTax, 0);
            this.Controls.SetChildIndex(this.NmbEx, 0);
            this.Controls.SetChildIndex(this.SrhCreditCard, 0);
            this.Controls.SetChildIndex(this.NmbButtons, 0);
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
            this.Controls.SetChildIndex(this.ItemSearchButton, 0);
            this.POSButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public FrmPOS7()
        {

            // Must run first, because CtrlSales moves and resizes controls created here.
            InitializeComponent();
            AllowDesign = false;
            InPeriod.AllowCheck = false;
            CtrlSales();
        }

        /// <summary>
        /// Sizes shrink relative to their current width, so running this a second time would shrink
        /// them again.
        /// </summary>
        private void CtrlSales()
        {

            // Sets button position
            this.POSButtonsPanel.Panel1.Controls.Add(this.GrGroups);
            // Each grid now belongs to one side of the split panel instead of the form.
            this.POSButtonsPanel.Panel2.Controls.Add(this.GrItems);
            CmbForVat.Location = SrhStore.Location;
            SrhAgent.Location = ReceiverSearch.Location;

            SrhAgent.Size = new Size(SrhAgent.Size.Width - 50, SrhAgent.Size.Height);
            SrhAgent.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            DtPrintDate.Size = new Size(DtPrintDate.Size.Width - 50, DtPrintDate.Size.Height);
            TgPrint.Size = new Size(TgPrint.Size.Width - 80, TgPrint.Size.Height);
            CardTypeToggle.Size = new Size(CardTypeToggle.Size.Width - 80, CardTypeToggle.Size.Height);

            // Sets Remember Description
            SrhCreditCard.Word = SrhCreditCard.Text = "";
            SrhCreditCard.SearchType = Dalratra.Controls.SearchType.Normal;

            // Load Values
            this.NeedToLoadView += new System.EventHandler(POSView);
            GrPrints.Location = new Point(350, 415);
            GrPrints.Size = new Size(GrPrints.Size.Width - 30, GrPrints.Size.Height);
            this.DtPrintDate.Visible = false;
            // This must come after CmbForVat is moved to SrhStore's place, since the order
            // number takes that same spot.
            NmbOrderNumber.Location = CmbForVat.Location;
            NmbOrderNumber.Visible = true;
            NmbOrderNumber.Size = new Size(NmbOrderNumber.Size.Width - 20, NmbOrderNumber.Size.Height);
            CmbForVat.Size = new Size(CmbForVat.Size.Width + 140, CmbForVat.Size.Height);
            // Keeps BtOpenCash in step with whichever pay method is chosen.
            CmbPayMethod.ValueChanged += new System.EventHandler(CmbPayMethodChanged);

        }

        /// <summary>
        /// The value goes through CInt. A value of 3 hides BtOpenCash and any other value, for
        /// example 1, shows it again.
        /// </summary>
        private void CmbPayMethodChanged(object sender, System.EventArgs e)
        {
            int val = Dalratra.Classes.Functions.CInt(CmbPayMethod.Value);

            if (val == 3)
            {
                BtOpenCash.Visible = false;
                return;
            }

            BtOpenCash.Visible = true;

        }

        /// <summary>
        /// Runs on NeedToLoadView. If ShowPrintingButtons is false, GrPrints is hidden. Otherwise a
        /// POSPrintButtons is built around this form.
        /// </summary>
        private void POSView(object sender, System.EventArgs e)
        {
            if (ShowPrintingButtons)
            {
                POSPrintButtons PrintButtons = new POSPrintButtons(this);
            } else
                GrPrints.Visible = false;

        }

        /// <summary>
        /// Fields are hidden before the option is checked. Without the option, inserts and updates
        /// leave IsPosted untouched.
        /// </summary>
        private void POSLoaded(object sender, System.EventArgs e)
        {
            ViewOtherData();
            if (MyOrder.GetBoolean("ConfirmPaymentsBeforeInsert"))
            {
                this.DataWillBeInserted += new BooleanEventHandler(IsPaid);
                this.DataWillBeUpdated += new System.EventHandler(IsPaidByUpdate);
            }

        }

        /// <summary>
        /// Both handlers only delegate to SetIsPaid. The insert handler does not read its
        /// BooleanEventArgs.
        /// </summary>
        private void IsPaidByUpdate(object sender, System.EventArgs e)
        {
            SetIsPaid();
        }

        private void IsPaid(object sender, BooleanEventArgs e)
        {
            SetIsPaid();
        }

        /// <summary>
        /// Example: IsPosted false, CmbTables index 0 and an empty project give true. Choosing a
        /// project leaves it false.
        /// </summary>
        private void SetIsPaid()
        {
            // An already posted record stays posted. Otherwise IsPosted becomes true only when no
            // table is chosen (index 0 or -1) and no project is chosen; any other case leaves it
            // false.
            IsPosted = (IsPosted || ((CmbTables.SelectedIndex <= 0) && (Dalratra.Classes.Functions.NoText(ItemSearchButton.Value))));

        }

        private void BtnPaymentsClicked(object sender, System.EventArgs e)
        {
            BtnPayments.Visible = false;
        }

        /// <summary>
        /// Hides the fields this form does not use and limits the project search
        /// </summary>
        /// <remarks></remarks>
        private void ViewOtherData()
        {

            // Removing these controls detaches them from the form, while the ones below stay
            // attached but hidden.
            Controls.Remove(SrhCostCenter);
            Controls.Remove(this.ExtraSearchTwo);

            xtrToggleButton1.Visible = false;
            CmbTables.Visible = false;
            ExtraNumber.Visible = false;
            ReceiverSearch.Visible = false;
            SrhStore.Visible = false;

            string guid;

            // A blank option adds no filter. Doubling single quotes keeps the GUID inside the SQL
            // literal, so each set condition excludes rows whose loGUID matches that GUID.
            guid = DatabaseProperties.GetGuidOption("SecureWarehouseToInvoice");
            if (!Dalratra.Classes.Functions.NoText(guid))
            {
                ItemSearchButton.Condition_2 = ("loGUID <> '" + guid.Replace("'", "''") + "'");
            }

            guid = DatabaseProperties.GetGuidOption("SecureWarehouseToLoadInvoice");
            if (!Dalratra.Classes.Functions.NoText(guid))
            {
                ItemSearchButton.Condition_1 = ("loGUID <> '" + guid.Replace("'", "''") + "'");

            }

        }

    }
}
