namespace Help
{
    partial class MainForm
    {
        private Help.SpControls.SpMenuStrip MainStrip;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem1;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem2;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem3;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem4;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem5;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem6;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem7;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem8;
        private Help.SpControls.SpToolStripMenuItem spToolStripMenuItem9;
        public System.Windows.Forms.ToolStripStatusLabel LpNotes;
        public System.Windows.Forms.StatusStrip Stts;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainStrip = new Help.SpControls.SpMenuStrip();
            this.spToolStripMenuItem8 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem9 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem1 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem2 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem3 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem4 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem5 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem6 = new Help.SpControls.SpToolStripMenuItem();
            this.spToolStripMenuItem7 = new Help.SpControls.SpToolStripMenuItem();
            this.Stts = new System.Windows.Forms.StatusStrip();
            this.LpNotes = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainStrip.SuspendLayout();
            this.Stts.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainStrip
            // 
            this.MainStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spToolStripMenuItem8,
            this.spToolStripMenuItem1});
            this.MainStrip.Location = new System.Drawing.Point(0, 0);
            this.MainStrip.Name = "MainStrip";
            this.MainStrip.Size = new System.Drawing.Size(670, 24);
            this.MainStrip.TabIndex = 1;
            // 
            // spToolStripMenuItem8
            // 
            this.spToolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spToolStripMenuItem9});
            this.spToolStripMenuItem8.MyCommand = 0;
            this.spToolStripMenuItem8.MyCommand_Para1 = "";
            this.spToolStripMenuItem8.Name = "spToolStripMenuItem8";
            this.spToolStripMenuItem8.Size = new System.Drawing.Size(44, 20);
            this.spToolStripMenuItem8.Text = "Help";
            this.spToolStripMenuItem8.Word = "Help";
            // 
            // spToolStripMenuItem9
            // 
            this.spToolStripMenuItem9.MyCommand = 2;
            this.spToolStripMenuItem9.MyCommand_Para1 = "FrmIndex";
            this.spToolStripMenuItem9.Name = "spToolStripMenuItem9";
            this.spToolStripMenuItem9.Size = new System.Drawing.Size(102, 22);
            this.spToolStripMenuItem9.Text = "Index";
            this.spToolStripMenuItem9.Word = "Index";
            // 
            // spToolStripMenuItem1
            // 
            this.spToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spToolStripMenuItem2});
            this.spToolStripMenuItem1.MyCommand = 0;
            this.spToolStripMenuItem1.MyCommand_Para1 = "";
            this.spToolStripMenuItem1.Name = "spToolStripMenuItem1";
            this.spToolStripMenuItem1.Size = new System.Drawing.Size(47, 20);
            this.spToolStripMenuItem1.Text = "Tools";
            this.spToolStripMenuItem1.Word = "Tools";
            // 
            // spToolStripMenuItem2
            // 
            this.spToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spToolStripMenuItem3,
            this.spToolStripMenuItem4,
            this.spToolStripMenuItem5,
            this.spToolStripMenuItem6,
            this.spToolStripMenuItem7});
            this.spToolStripMenuItem2.MyCommand = 0;
            this.spToolStripMenuItem2.MyCommand_Para1 = "";
            this.spToolStripMenuItem2.Name = "spToolStripMenuItem2";
            this.spToolStripMenuItem2.Size = new System.Drawing.Size(126, 22);
            this.spToolStripMenuItem2.Text = "Language";
            this.spToolStripMenuItem2.Word = "Language";
            // 
            // spToolStripMenuItem3
            // 
            this.spToolStripMenuItem3.MyCommand = 1;
            this.spToolStripMenuItem3.MyCommand_Para1 = "0";
            this.spToolStripMenuItem3.Name = "spToolStripMenuItem3";
            this.spToolStripMenuItem3.Size = new System.Drawing.Size(123, 22);
            this.spToolStripMenuItem3.Text = "English";
            this.spToolStripMenuItem3.Word = "English";
            // 
            // spToolStripMenuItem4
            // 
            this.spToolStripMenuItem4.MyCommand = 1;
            this.spToolStripMenuItem4.MyCommand_Para1 = "1";
            this.spToolStripMenuItem4.Name = "spToolStripMenuItem4";
            this.spToolStripMenuItem4.Size = new System.Drawing.Size(123, 22);
            this.spToolStripMenuItem4.Text = "عربي";
            this.spToolStripMenuItem4.Word = "عربي";
            // 
            // spToolStripMenuItem5
            // 
            this.spToolStripMenuItem5.MyCommand = 1;
            this.spToolStripMenuItem5.MyCommand_Para1 = "2";
            this.spToolStripMenuItem5.Name = "spToolStripMenuItem5";
            this.spToolStripMenuItem5.Size = new System.Drawing.Size(123, 22);
            this.spToolStripMenuItem5.Text = "Türk";
            this.spToolStripMenuItem5.Word = "Türk";
            // 
            // spToolStripMenuItem6
            // 
            this.spToolStripMenuItem6.MyCommand = 1;
            this.spToolStripMenuItem6.MyCommand_Para1 = "3";
            this.spToolStripMenuItem6.Name = "spToolStripMenuItem6";
            this.spToolStripMenuItem6.Size = new System.Drawing.Size(123, 22);
            this.spToolStripMenuItem6.Text = "中文";
            this.spToolStripMenuItem6.Word = "中文";
            // 
            // spToolStripMenuItem7
            // 
            this.spToolStripMenuItem7.MyCommand = 1;
            this.spToolStripMenuItem7.MyCommand_Para1 = "4";
            this.spToolStripMenuItem7.Name = "spToolStripMenuItem7";
            this.spToolStripMenuItem7.Size = new System.Drawing.Size(123, 22);
            this.spToolStripMenuItem7.Text = "Française";
            this.spToolStripMenuItem7.Word = "Française";
            // 
            // Stts
            // 
            this.Stts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LpNotes});
            this.Stts.Location = new System.Drawing.Point(0, 344);
            this.Stts.Name = "Stts";
            this.Stts.Size = new System.Drawing.Size(670, 22);
            this.Stts.TabIndex = 3;
            this.Stts.Text = "statusStrip1";
            // 
            // LpNotes
            // 
            this.LpNotes.Name = "LpNotes";
            this.LpNotes.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 366);
            this.Controls.Add(this.Stts);
            this.Controls.Add(this.MainStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainStrip;
            this.Name = "MainForm";
            this.ShowInTaskbar = true;
            this.Text = "Help Center";
            this.Word = "Help Center";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.MainStrip.ResumeLayout(false);
            this.MainStrip.PerformLayout();
            this.Stts.ResumeLayout(false);
            this.Stts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
