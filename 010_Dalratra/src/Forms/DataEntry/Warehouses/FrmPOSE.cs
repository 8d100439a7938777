/*
 * A point-of-sale entry form built on the POS base form that hides several inherited controls and
 * regroups others. The constructor loads the string table, builds a hidden search group box
 * containing a hidden details panel, then moves inherited search and payment fields into the group
 * box and inherited amount and note fields into the panel.
 */
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Winform;

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// Represent the main class for point of sale entry
    /// </summary>
    public class FrmPOSE : Dalratra.Forms.DataEntry.Warehouses.POS
    {
        private System.ComponentModel.IContainer components = null;
        internal Dalratra.Controls.Winform.YXPanel DetailsPanel;
        public Dalratra.Controls.Ribbon.ObdavoGroupBox SearchGroup;

        /// <summary>
        /// Default constructor
        /// </summary>
        public FrmPOSE()
           
        {
            // Must run before InitializeComponent, which takes control names and the form title
            // from GetString2.
            Localization.StringTable.InitializeStrings();
            InitializeComponent();
            DtPrintDate.Visible = false;
            CmbForVat.Visible = false;
            TgPrint.Visible = CardTypeToggle.Visible = false;
            // Removing these from the form's collection takes them off the form, but the fields
            // still hold the controls.
            this.Controls.Remove(POSButtonsPanel);
            this.Controls.Remove(BtOpenCash);

            // constructs the Group Box controls
            //-------------------------------------------------------
            SearchGroup.Controls.Add(ReceiverSearch);
            // Adding an inherited control here takes it from its previous parent, so the locations
            // below are relative to the group box.
            SearchGroup.Controls.Add(ExtraNumber);
            SearchGroup.Controls.Add(NmbOrderNumber);
            SearchGroup.Controls.Add(SrhCostCenter);
            SearchGroup.Controls.Add(CmbPayMethod);
            SearchGroup.Controls.Add(SrhAgAccount);
            SearchGroup.Controls.Add(SrhStore);
            SearchGroup.Controls.Add(CmbTables);

            // Position configuration
            // ------------------------------------------------------
            ReceiverSearch.Location = new Point(5, 15);
            // Rows sit 25 pixels apart, starting at 15 below the group box top.
            ExtraNumber.Location = new Point(5, 40);
            NmbOrderNumber.Location = new Point(5, 65);
            SrhCostCenter.Location = new Point(5, 90);
            // SrhAgent is not added to SearchGroup, so this point is relative to its existing
            // parent.
            SrhAgent.Location = new Point(5, 365);
            CmbPayMethod.Location = new Point(5, 140);
            SrhAgAccount.Location = new Point(5, 165);
            SrhStore.Location = new Point(5, 190);
            CmbTables.Location = new Point(5, 215);

            // Constructs the details panel controls
            // ------------------------------------------------------
            DetailsPanel.Controls.Add(BtnPayments);
            // DetailsPanel sits inside SearchGroup, so these controls show only when both
            // containers are visible.
            DetailsPanel.Controls.Add(NmbLcTax);
            DetailsPanel.Controls.Add(NmbEx);
            DetailsPanel.Controls.Add(NmbRent);
            DetailsPanel.Controls.Add(NmbDs);
            DetailsPanel.Controls.Add(TxNotes);
            DetailsPanel.Controls.Add(LpDiscRatio); 
            DetailsPanel.Controls.Add(NbDiscRatio);
            DetailsPanel.Controls.Add(NmbDownPayment);
            DetailsPanel.Controls.Add(TxNote2);
            DetailsPanel.Controls.Add(TxNote3);
            DetailsPanel.Controls.Add(xtrDataDate1);
        }
        /// <summary>
        /// Dispose the class
        /// </summary>
        /// <param name="disposing"><c>True</c> to dispose</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SearchGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.DetailsPanel = new Dalratra.Controls.Winform.YXPanel();
            this.POSButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SearchGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchGroup
            // 
            this.SearchGroup.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            this.SearchGroup.Controls.Add(this.DetailsPanel);
            this.SearchGroup.Location = new System.Drawing.Point(326, 241);
            this.SearchGroup.Name = Localization.StringTable.GetString2(36946);
            this.SearchGroup.RelatedControl = null;
            this.SearchGroup.ReplasmentLabel = "";
            this.SearchGroup.Size = new System.Drawing.Size(356, 247);
            this.SearchGroup.TabIndex = 55;
            this.SearchGroup.TabStop = false;
            this.SearchGroup.Visible = false;
            this.SearchGroup.Word = "";
            // 
            // DetailsPanel
            // 
            this.DetailsPanel.BackColor = ColorResolver.LookupSetting(ColorResolver.PanelValue);
            this.DetailsPanel.Location = new System.Drawing.Point(8, 188);
            this.DetailsPanel.Name = Localization.StringTable.GetString2(36956);
            this.DetailsPanel.Size = new System.Drawing.Size(214, 52);
            this.DetailsPanel.TabIndex = 60;
            this.DetailsPanel.Visible = false;
            // 
            // FrmPOSE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 728);
            this.Controls.Add(this.SearchGroup);
            this.Name = Localization.StringTable.GetString2(36982);
            this.Text = Localization.StringTable.GetString2(36982);
            this.POSButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.SearchGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
