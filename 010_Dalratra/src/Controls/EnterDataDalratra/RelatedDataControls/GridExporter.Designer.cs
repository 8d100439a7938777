using Dalratra.Classes;
namespace Dalratra.Controls.EnterDataDalratra.RelatedDataControls
{
    partial class GridExporter
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Region

        private void InitializeComponent()
        {
            this.CloseFormButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ExportProgress = new Elegant.Ui.ProgressBar();
            this.StatusLabel = new Elegant.Ui.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseFormButton
            // 
            this.CloseFormButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseFormButton.Id = StringTable.StringTable.GetString2(17170);
            this.CloseFormButton.Location = new System.Drawing.Point(300, 82);
            this.CloseFormButton.MyCommand = FormCommand.CloseForm;
            this.CloseFormButton.Name = StringTable.StringTable.GetString2(5926);
            this.CloseFormButton.Size = new System.Drawing.Size(109, 30);
            this.CloseFormButton.TabIndex = 1;
            this.CloseFormButton.Text = StringTable.StringTable.GetString2(2820);
            this.CloseFormButton.Visible = true;
            this.CloseFormButton.Word = StringTable.StringTable.GetString2(2820);
            // 
            // ExportProgress
            // 
            this.ExportProgress.DesiredWidth = 399;
            this.ExportProgress.Id = StringTable.StringTable.GetString2(17246);
            this.ExportProgress.Location = new System.Drawing.Point(10, 40);
            this.ExportProgress.Name = StringTable.StringTable.GetString2(17322);
            this.ExportProgress.Size = new System.Drawing.Size(399, 35);
            this.ExportProgress.TabIndex = 2;
            this.ExportProgress.Text = StringTable.StringTable.GetString2(17332);
            this.ExportProgress.Visible = true;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Id = StringTable.StringTable.GetString2(17344);
            this.StatusLabel.Location = new System.Drawing.Point(10, 9);
            this.StatusLabel.Name = StringTable.StringTable.GetString2(17420);
            this.StatusLabel.Size = new System.Drawing.Size(399, 26);
            this.StatusLabel.TabIndex = 3;
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StatusLabel.Visible = true;
            // 
            // GridExporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseFormButton;
            this.ClientSize = new System.Drawing.Size(418, 118);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.ExportProgress);
            this.Controls.Add(this.CloseFormButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringTable.GetString2(1144258);
            this.Text = StringTable.StringTable.GetString2(1144286);
            this.TopMost = true;
            this.Word = StringTable.StringTable.GetString2(1144286);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GridExporter_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton CloseFormButton;
        private Elegant.Ui.ProgressBar ExportProgress;
        private Elegant.Ui.Label StatusLabel;
    }
}
