namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmBorrowBillXtr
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.XtrDataDate1 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.EnterCheckBoxData1 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // XtrDataDate1
            // 
            this.XtrDataDate1.AllowNullValues = true;
            this.XtrDataDate1.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.XtrDataDate1.DateType = IDateType.Miladi;
            this.XtrDataDate1.DateValue = 42324D;
            this.XtrDataDate1.DefaultValue = new System.DateTime(((long)(0)));
            CommandHolder.Apply(this.XtrDataDate1, "Fld1392100", CommandHolder.Id);
            this.XtrDataDate1.ItemTag = "Fld32290";
            CommandHolder.Apply(this.XtrDataDate1, "Fld463654", CommandHolder.LabelText);
            this.XtrDataDate1.Location = new System.Drawing.Point(10, 117);
            this.XtrDataDate1.MinimumSize = new System.Drawing.Size(50, 21);
            this.XtrDataDate1.Name = "XtrDataDate1";
            this.XtrDataDate1.OnlyDate = false;
            this.XtrDataDate1.SaveInField = "Fld438420";
            this.XtrDataDate1.Size = new System.Drawing.Size(181, 21);
            this.XtrDataDate1.TabIndex = 45;
            this.XtrDataDate1.Text = "Fld1392176";
            GammaFourStateHolder.Apply(this.XtrDataDate1, 76, GammaFourStateHolder.TextEditorWidth);
            this.XtrDataDate1.Value = new System.DateTime(2015, 11, 18, 0, 0, 0, 0);
            this.XtrDataDate1.ValueEquation = "";
            this.XtrDataDate1.Word = "Fld463654";
            // 
            // EnterCheckBoxData1
            // 
            this.EnterCheckBoxData1.CommandKey = "";
            this.EnterCheckBoxData1.DefaultValue = false;
            CommandHolder.Apply(this.EnterCheckBoxData1, "Fld166188", CommandHolder.Id);
            this.EnterCheckBoxData1.Location = new System.Drawing.Point(192, 117);
            this.EnterCheckBoxData1.Name = "EnterCheckBoxData1";
            this.EnterCheckBoxData1.SaveInField = "Fld440068";
            this.EnterCheckBoxData1.Size = new System.Drawing.Size(98, 21);
            this.EnterCheckBoxData1.TabIndex = 46;
            this.EnterCheckBoxData1.Text = "Fld440068";
            this.EnterCheckBoxData1.Value = 0;
            this.EnterCheckBoxData1.Word = "Fld440068";
            // 
            // FrmBorrowBillXtr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 528);
            this.Controls.Add(this.EnterCheckBoxData1);
            this.Controls.Add(this.XtrDataDate1);
            this.Name = "FrmBorrowBillXtr";
            this.Text = "FrmBorrowBillXtr";
            this.Controls.SetChildIndex(this.InDate, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.CmbPayMethod, 0);
            this.Controls.SetChildIndex(this.SrhAgAccount, 0);
            this.Controls.SetChildIndex(this.SrhProductAc, 0);
            this.Controls.SetChildIndex(this.XtrDataDate1, 0);
            this.Controls.SetChildIndex(this.EnterCheckBoxData1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Dalratra.Controls.EnterDataXtra.XtrDataDate XtrDataDate1;
        private Dalratra.Controls.EnterData.EnterCheckBoxData EnterCheckBoxData1;
    }
}
