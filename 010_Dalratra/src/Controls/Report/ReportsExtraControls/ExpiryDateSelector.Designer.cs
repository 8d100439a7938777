using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace Dalratra.Controls.Report.ReportsExtraControls
{
    public class ExpiryDateSelector : System.Windows.Forms.UserControl
    {

        private System.ComponentModel.IContainer components = null;

        public ExpiryDateSelector()
        {
            InitializeComponent();
        }

       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

       
        private void InitializeComponent()
        {

            this.eDTDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.eDFDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
         
            this.SuspendLayout();
          
            this.eDTDate.AllowNullValues = true;
            this.eDTDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.eDTDate.DateType = IDateType.Miladi;
            this.eDTDate.DateValue = 41265D;
            this.eDTDate.DefaultValue = new System.DateTime(((long)(0)));
            this.eDTDate.Description = "ت";
            this.eDTDate.ValidationField = "";
            this.eDTDate.HintField = "tt";
            this.eDTDate.Location = new System.Drawing.Point(8, 37);
            this.eDTDate.Name = "eDTDate";
            this.eDTDate.SaveInField = "";
            this.eDTDate.Size = new System.Drawing.Size(231, 21);
            this.eDTDate.TabIndex = 1;
            this.eDTDate.Text = "xtrDataDate1";
            this.eDTDate.TabGroupField = 162;
            this.eDTDate.Value = new System.DateTime(2012, 12, 24, 0, 0, 0, 0);
            this.eDTDate.Word = "tt";
          
            this.eDFDate.AllowNullValues = true;
            this.eDFDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.eDFDate.DateType = IDateType.Miladi;
            this.eDFDate.DateValue = 41265D;
            this.eDFDate.DefaultValue = new System.DateTime(((long)(0)));
            this.eDFDate.Description = "ح";
            this.eDFDate.ValidationField = "";
            this.eDFDate.HintField = "fd";
            this.eDFDate.Location = new System.Drawing.Point(8, 9);
            this.eDFDate.Name = "eDFDate";
            this.eDFDate.SaveInField = "";
            this.eDFDate.Size = new System.Drawing.Size(231, 21);
            this.eDFDate.TabIndex = 0;
            this.eDFDate.Text = "xtrDataDate1";
            this.eDFDate.TabGroupField = 162;
            this.eDFDate.Value = new System.DateTime(2012, 12, 24, 0, 0, 0, 0);
            this.eDFDate.Word = "fd";
           
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.eDTDate);
            this.Controls.Add(this.eDFDate);
            this.MaximumSize = new System.Drawing.Size(248, 68);
            this.MinimumSize = new System.Drawing.Size(248, 68);
            this.Name = "ExpiryDateSelector";
            this.Size = new System.Drawing.Size(248, 68);
            this.TabStop = false;
            this.ResumeLayout(false);
        }

        public Dalratra.Controls.EnterDataXtra.XtrDataDate eDFDate;
        public Dalratra.Controls.EnterDataXtra.XtrDataDate eDTDate;
    
    }
}
