namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class FrmTaxMethods
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.DataGrid.Header.Height = 19;
            this.DataGrid.SaveinTable = global::Dalratra.TableNames.AAxEcRG28l8gwvMo5yN;
            this.DataGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            // 
            // FrmTaxMethods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 344);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.GuideField = "Id11";
            this.SaveInTable = global::Dalratra.TableNames.AAxEcRG28l8gwvMo5yN;
            this.Text = "طرق دفع الضرائب";
            this.Word = "طرق دفع الضرائب";
            this.FormWillBeLoad += new System.EventHandler(this.FrmTaxMethods_FormWillBeLoad);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.BtAccept, 0);
            this.Controls.SetChildIndex(this.DataGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
