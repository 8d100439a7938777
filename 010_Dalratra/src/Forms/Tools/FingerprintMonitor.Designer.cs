using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Controls.ForProgram;

namespace Dalratra.Forms.Tools
{
    partial class FingerprintMonitor
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.egrd1 = new EGrid();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            ((ISupportInitialize)(this.egrd1)).BeginInit();
            this.SuspendLayout();
            // 
            // egrd1
            // 
            this.egrd1.AutoFillColumnSize = false;
            this.egrd1.BackColor = Color.White;
            this.egrd1.BorderStyle = iGBorderStyle.Sunken;
            this.egrd1.Dock = DockStyle.Fill;
            this.egrd1.FieldsToFill = "";
            this.egrd1.Font = new Font("Tahoma", 8.5f);
            this.egrd1.ForeColor = Color.Black;
            this.egrd1.GridLines.Mode = iGGridLinesMode.None;
            this.egrd1.Header.Appearance = iGControlPaintAppearance.StyleFlat;
            this.egrd1.Header.AutoHeightFlags = iGHdrAutoHeightFlags.Never;
            this.egrd1.Header.BackColor = Color.White;
            this.egrd1.Header.Height = 3;
            this.egrd1.Header.ForeColor = Color.White;
            this.egrd1.Header.UseXPStyles = false;
            this.egrd1.Location = new Point(0, 0);
            this.egrd1.Name = "egrd1";
            this.egrd1.ReadOnly = true;
            this.egrd1.RecalcCol1 = false;
            this.egrd1.RowHeader.Appearance = iGControlPaintAppearance.StyleFlat;
            this.egrd1.RowHeader.BackColor = Color.White;
            this.egrd1.RowHeader.UseXPStyles = false;
            this.egrd1.RowHeader.Visible = true;
            this.egrd1.RowHieght = 16;
            this.egrd1.ScrollBarSettings.Appearance = iGControlPaintAppearance.StyleFlat;
            this.egrd1.ScrollBarSettings.Opacity = 0.8;
            this.egrd1.ScrollBarSettings.UseXPStyles = false;
            this.egrd1.Size = new Size(252, 182);
            this.egrd1.StaySorted = true;
            this.egrd1.TabIndex = 2;
            this.egrd1.Tag = null;
            this.egrd1.TreeLines.Color = Color.Black;
            this.egrd1.UseProgramStyle = false;
            this.egrd1.UseUltraColors = true;
            this.egrd1.UseXPStyles = false;
            this.egrd1.Word = "";
            // 
            // FingerprintMonitor
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(252, 182);
            this.Controls.Add(this.egrd1);
            this.Name = "FingerprintMonitor";
            this.Text = "نمایشگر اثر انگشت";
            this.Word = "نمایشگر اثر انگشت";
            this.FormWillBeLoad += new EventHandler(this.FingerprintMonitor_FormWillBeLoad);
            this.FormLoaded += new EventHandler(this.FingerprintMonitor_FormLoaded);
            ((ISupportInitialize)(this.Errp)).EndInit();
            ((ISupportInitialize)(this.egrd1)).EndInit();
            this.ResumeLayout(false);
        }

        private EGrid egrd1;
    }
}
