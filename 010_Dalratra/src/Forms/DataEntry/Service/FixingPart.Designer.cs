namespace Dalratra.Forms.DataEntry.Service
{

    partial class FixingPart
    {
#pragma warning disable 414
private System.ComponentModel.IContainer components = null;
#pragma warning restore 414

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EGrd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EGrd3)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // EGMain
            // 
            this.EGMain.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(144)))));
            this.EGMain.DefaultRowHeight = 20;
            this.EGMain.KeyField = "";
            this.EGMain.Size = new System.Drawing.Size(686, 145);
            this.EGMain.SaveInTable = "";
            this.EGMain.Requery += new System.EventHandler(this.FixingPart_Requery);
            // 
            // EGrd2
            // 
            this.EGrd2.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(144)))));
            this.EGrd2.DefaultRowHeight = 20;
            this.EGrd2.MainField = "";
            this.EGrd2.Size = new System.Drawing.Size(686, 140);
            this.EGrd2.SaveInTable = "";
            // 
            // EGrd3
            // 
            this.EGrd3.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(144)))));
            this.EGrd3.DefaultRowHeight = 20;
            this.EGrd3.MainField = "";
            this.EGrd3.Size = new System.Drawing.Size(686, 121);
            this.EGrd3.SaveInTable = "";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(13, 12);
            this.splitContainer1.Size = new System.Drawing.Size(686, 453);
            this.splitContainer1.SplitterDistance = 158;

            // 
            // FixingPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 477);
            this.Name = "FixingPart";
            this.Text = "";
            this.Word = "0";
            this.Load += new System.EventHandler(this.FixingPart_Load);
            this.Shown += new System.EventHandler(this.FixingPart_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EGrd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EGrd3)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
