/*
 * Hosts a single calculator control in a form and returns its number to the caller. GetNumber
 * calls ShowMeAsDialog, then reads the control's MyNum after that call returns. The constructor
 * builds the layout through InitializeComponent1, which sets up the control between BeginInit and
 * EndInit on the inherited Errp and between layout suspend and resume.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrCalculator;

namespace Dalratra.Forms.DataEntry.Tools
{
    public class FrmCalculator : Controls.Forms.XtrForm
    {
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.XtraControls.XtrCalculator.XtrCalc xtrCalc2;
        public double GetNumber()
        {
            ShowMeAsDialog();
            // Returns whatever value the calculator holds once ShowMeAsDialog returns.
            return xtrCalc2.MyNum;
        }
        public FrmCalculator()
        {
            // Left null, so Dispose skips the container unless something assigns it.
            components = null;
            InitializeComponent1();
        }
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent1()
        {
            this.xtrCalc2 = new Dalratra.Controls.XtraControls.XtrCalculator.XtrCalc();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // xtrCalc2
            // 
            this.xtrCalc2.Location = new System.Drawing.Point(0, 0);
            this.xtrCalc2.Name = "xtrCalc2";
            this.xtrCalc2.Size = new System.Drawing.Size(320, 330);
            this.xtrCalc2.TabIndex = 0;
            this.xtrCalc2.Text = "xtrCalc2";
            // 
            // FrmCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 331);
            this.Controls.Add(this.xtrCalc2);
            this.ResumeLayout(false);

            // Sets the outer window size after ClientSize, so this value replaces the 322 by 331
            // client size set above.
            this.Size = new System.Drawing.Size(338, 369);
            this.Name = "DataSearching";
            this.Text = "Calculatrice";
            this.Word = "Calculatrice";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
