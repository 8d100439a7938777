using System.Windows.Forms;
using Elegant.Ui;
using System.ComponentModel;
using System.Drawing;
using System;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using TenTec.Windows.iGridLib;
using MSWord = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using ComponentFactory.Krypton.Toolkit;
using Random = System.Random;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class FrmPOS6 : FrmPOS2
    {

        // Required by the Form Designer

        private IContainer components = null;

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmPOS6));
            POSButtonsPanel.SuspendLayout();
            ((ISupportInitialize)(this.EGDetails)).BeginInit();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // EGDetails
            // 
            this.EGDetails.ExpandedMinSize = 20;
            this.EGDetails.CustomSettings.NormalBackColor = System.Drawing.Color.Transparent;
            // 
            // BtAddQty
            // 
            this.BtAddQty.SmallImages.Images.AddRange(new ControlImage[] { new ControlImage("EGDetailsImageBigCollectionKey", ((Image)(resources.GetObject("BtAddQty.Image"))))});
            // 
            // BtDeleteQty
            // 
            this.BtDeleteQty.LargeImages.Images.AddRange(new ControlImage[] { new ControlImage("EGDetailsImageBigCollectionKey", ((Image)(resources.GetObject("BtDeleteQty.Image"))))});
            this.BtDeleteQty.SmallImages.Images.AddRange(new ControlImage[] { new ControlImage("EGDetailsImageBigCollectionKey", ((Image)(resources.GetObject("BtDeleteQty.SmallImage"))))});
            // 
            // BtReturn
            // 
            this.BtReturn.SmallImages.Images.AddRange(new ControlImage[] { new ControlImage("EGDetailsImageBigCollectionKey", ((Image)(resources.GetObject("BtReturn.Image"))))});
            // 
            // FrmPOS6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 728);
            this.Name = "FrmPOS6";
            this.Text = "FrmPOS6";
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
            this.Controls.SetChildIndex(this.xtrDataDate1, 0);
            this.Controls.SetChildIndex(this.TxNote3, 0);
            this.Controls.SetChildIndex(this.NmbRound, 0);
            this.Controls.SetChildIndex(this.BtReturn, 0);
            this.POSButtonsPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.EGDetails)).EndInit();
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }




        public FrmPOS6()
        {
            InitializeComponent();
            SetControlsProperties();
        }


        private void SetControlsProperties()
        {
            var detailsHeight = EGDetails.Height;
            GrGroups.Height = detailsHeight;
            KeypadButtons.Height = detailsHeight;
            GrItems.Top = NmbOrderNumber.Bottom;
            GrItems.Height = 265;

            GrGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            KeypadButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            GrItems.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            GrGroups.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
        }



    }
}
