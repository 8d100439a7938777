/*
 * Cost-center guide form: the shared tree view set to cost centers, with grid layout and size only
 * and no event handlers of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
namespace Dalratra.Forms.ViewData
{
    public class FrmCostCentersGuide : DataTreeView
    {
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, if any, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();

            this.EGMain.DefaultCol.Width = 20;
            this.EGMain.TreeLines.Color = System.Drawing.SystemColors.WindowText;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 469);
            this.Name = "FrmCostCentersGuide";
            this.Text = "FrmCostCentersGuide";
            this.TreeType = TvType.CostCenters;
            this.Word = "xman";

            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }

        public FrmCostCentersGuide()
        {
            InitializeComponent();
        }
    }
}
