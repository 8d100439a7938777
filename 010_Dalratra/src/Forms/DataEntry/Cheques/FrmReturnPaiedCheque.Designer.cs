using Dalratra.Controls.EnterData;
using Elegant.Ui;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Cheques
{
    public class FrmReturnPaiedCheque : FrmCheque
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Required designer variable.
        /// </summary>
        EnterBySearch SrhPaiedCheque;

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
            this.SrhPaiedCheque = new EnterBySearch();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.SrhPaiedCheque);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhCntrAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.TxBnkName, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhPaiedCheque, 0);
            // 
            // SrhPaiedCheque
            // 
            this.SrhPaiedCheque.AlwaysSearch = false;
            this.SrhPaiedCheque.AutoSave = true;
            this.SrhPaiedCheque.ClearOnNew = true;
            this.SrhPaiedCheque.DefaultKey = "";
            this.SrhPaiedCheque.FieldName = "";
            this.SrhPaiedCheque.IsNeeded = false;
            this.SrhPaiedCheque.KeyWord = "";
            this.SrhPaiedCheque.Location = new System.Drawing.Point(25, 157);
            this.SrhPaiedCheque.Name = "SrhPaiedCheque";
            this.SrhPaiedCheque.OrderByColumn = "";
            this.SrhPaiedCheque.RelatedLabel = null;
            this.SrhPaiedCheque.ReturnFields = "Number";
            this.SrhPaiedCheque.SaveInField = "PaiedChequeNumber";
            this.SrhPaiedCheque.SearchFor = SearchControlType.EntriesPosted;
            this.SrhPaiedCheque.SearchIDField = "ID";
            this.SrhPaiedCheque.SearchinFields = "Number,RelatedNumber";
            this.SrhPaiedCheque.SearchSource = "tblCheques";
            this.SrhPaiedCheque.Size = new System.Drawing.Size(260, 21);
            this.SrhPaiedCheque.SplitterDistance = 69;
            this.SrhPaiedCheque.TabIndex = 155;
            this.SrhPaiedCheque.Value = "";
            this.SrhPaiedCheque.Word = "Cheque";
            this.SrhPaiedCheque.ValueChanged += new System.EventHandler(this.SrhPaiedCheque_ValueChanged);
            // 
            // FrmReturnPaiedCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 394);
            this.MyDataSource = "tblCheques";
            this.Name = "FrmReturnPaiedCheque";
            this.Text = "FrmReturnPaiedCheque";
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public FrmReturnPaiedCheque()
        {
            InitializeComponent();
            FormKey = "FrmReturnPaiedCheque";
            this.Name = FormKey;
            DisableSearches();
            Notes.Click += new System.EventHandler(this.Notes_Click);
        }

        private void Notes_Click(object c, System.EventArgs e)
        {
            FillNotes(Notes);
        }

        private void FillNotes(Elegant.Ui.TextBox c)
        {
            if ((c.Text == ""))
            {
                string vals = "";
                if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
                {
                    vals = ("تسليم شيك " + (numericControl3.Number + ("\r\nالمبلغ " + (NmbValue.Number + ("\r\nتخصم من حساب " + (Dalratra.Classes.DatabaseValues.AccountName(SrhAccount.Value) + ("\r\nلحساب" + Dalratra.Classes.DatabaseValues.AccountName(SrhCntrAccount.Value))))))));
                }
                else
                {
                    vals = ("Return Cheque " + (numericControl3.Number + ("\r\nAmount " + (NmbValue.Number + ("\r\nFrom Account " + (Dalratra.Classes.DatabaseValues.AccountName(SrhAccount.Value) + ("\r\nFor Account " + Dalratra.Classes.DatabaseValues.AccountName(SrhCntrAccount.Value))))))));
                }
                c.Text = vals;
            }
        }

        private void SrhPaiedCheque_ValueChanged(object c, System.EventArgs e)
        {
            if (InShowRecord)
            {
                return;
            }
            if ((string.Compare(SrhPaiedCheque.Value, "") > 0))
            {
                if ((Dalratra.Classes.Functions.GetNumber(("Select ID from tblChequeBrother where [Number]='" + (SrhPaiedCheque.Value.Replace("'", "''") + "'")), DataAccessingType.WithParameters) > 0D))
                {
                    Dalratra.Classes.Functions.MsgBox("لا يوجد شيكات دفع البديلة من هذا الشيك");
                    return;
                }
            }
            this.ShowCheque(SrhPaiedCheque.Value, "تسوية شيك مدفوع");
        }
    }
}
