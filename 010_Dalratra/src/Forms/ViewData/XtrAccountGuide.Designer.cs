namespace Dalratra.Forms.ViewData
{
    public partial class XtrAccountGuide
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
        
        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // XtrAccountGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardType = ICardType.AllAccounts;
            this.ClientSize = new System.Drawing.Size(782, 469);
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "FrmAccount";
            this.Text = "Guide account";
            this.Word = "Guide account";
            this.FormWillBeLoad += new System.EventHandler(this.XtrAccountGuide_FormWillBeLoad);
            this.NewCodeNeeded += new IntAndStringEventHandler(this.XtrAccountGuide_NewCodeNeeded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
        
         #endregion
    }
}
