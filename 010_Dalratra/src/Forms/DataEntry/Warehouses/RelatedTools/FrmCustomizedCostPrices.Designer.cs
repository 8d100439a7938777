using System;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrRibbon;
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    partial class FrmCustomizedCostPrices
    {
        #region "Windows Form Designer generated code "

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtNewPrice;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtEditPrice;
        private void InitializeComponent()
        {
            this.BtNewPrice = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtEditPrice = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)this.DataGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Errp).BeginInit();
            this.SuspendLayout();
            //
            //DataGrid
            //
            this.DataGrid.DefaultRow.Height = 19;
            this.DataGrid.RecordGuideField = global::StringTable.StringTable.GetString2(5704);
            this.DataGrid.Size = new System.Drawing.Size(559, 293);
            this.DataGrid.CurrentCellChanged += new System.EventHandler(this.DataGrid_CurrentCellChanged);
            //
            //BtAccept
            //
            this.BtAccept.Location = new System.Drawing.Point(454, 306);
            //
            //BtClose
            //
            this.BtClose.Location = new System.Drawing.Point(338, 306);
            //
            //BtNewPrice
            //
            this.BtNewPrice.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.BtNewPrice.AutoEllipsis = true;
            this.BtNewPrice.Location = new System.Drawing.Point(17, 306);
            this.BtNewPrice.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtNewPrice.Name = "BtNewPrice";
            this.BtNewPrice.Size = new System.Drawing.Size(136, 29);
            this.BtNewPrice.TabIndex = 8;
            this.BtNewPrice.Text = "Add New Price";
            this.BtNewPrice.Word = "Add New Price";
            this.BtNewPrice.Click += new System.EventHandler(this.BtNewPrice_Click);
            //
            //BtEditPrice
            //
            this.BtEditPrice.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.BtEditPrice.AutoEllipsis = true;
            this.BtEditPrice.Enabled = false;
            this.BtEditPrice.Location = new System.Drawing.Point(193, 306);
            this.BtEditPrice.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtEditPrice.Name = "BtEditPrice";
            this.BtEditPrice.Size = new System.Drawing.Size(136, 29);
            this.BtEditPrice.TabIndex = 8;
            this.BtEditPrice.Text = "Edit Current Price";
            this.BtEditPrice.Word = "Edit Current Price";
            this.BtEditPrice.Click += new System.EventHandler(this.BtEditPrice_Click);
            //
            //FrmCustomizedCostPrices
            //
            this.AutoLoadOnStart = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(569, 344);
            this.Controls.Add(this.BtNewPrice);
            this.Controls.Add(this.BtEditPrice);
            this.Name = "FrmCustomizedCostPrices";
            this.GuideField = global::StringTable.StringTable.GetString2(5704);
            this.ManualDataActions = true;
            this.Text = "Customized Cost Prices";
            this.Word = "Customized Cost Prices";
            this.FormWillBeLoad += new System.EventHandler(this.FrmCustomizedCostPrices_LoadNew);
            this.FormLoaded += new System.EventHandler(this.FrmCustomizedCostPrices_LoadFormDetail);
            this.Controls.SetChildIndex(this.BtEditPrice, 0);
            this.Controls.SetChildIndex(this.BtNewPrice, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.BtAccept, 0);
            this.Controls.SetChildIndex(this.DataGrid, 0);
            ((System.ComponentModel.ISupportInitialize)this.Errp).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.DataGrid).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
