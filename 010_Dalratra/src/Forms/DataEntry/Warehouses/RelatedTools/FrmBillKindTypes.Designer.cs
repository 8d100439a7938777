using Dalratra.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class FrmBillKindTypes : FrmAutoSaveGrid
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.DataGrid.DefaultRow.Height = 19;
            this.DataGrid.RecordGuideField = "IDD";
            this.DataGrid.SaveinTable = Localization.StringTable.GetString2(19074);
            this.DataGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 344);
            this.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.GuideField = "IDD";
            this.Name = Localization.StringTable.GetString2(19090);
            this.SaveInTable = Localization.StringTable.GetString2(19074);
            this.Text = Localization.StringTable.GetString2(19126);
            this.Word = Localization.StringTable.GetString2(19126);
            this.FormWillBeLoad += new System.EventHandler(this.FormWillBeLoad_P);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.BtAccept);
            this.Controls.Add(this.DataGrid);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
        #region Constructor
        public FrmBillKindTypes()
        {
            Localization.StringTable.InitializeStrings();
            this.components = null;
            InitializeComponent();
        }
        #region LoadingCode
        private void FormWillBeLoad_P(object sender, System.EventArgs e)
        {
            this.DataGrid.AddNumber(Localization.StringTable.GetString2(19160), Dalratra.Classes.ProgramLanguage.Term("ID"), true, "", "", Localization.StringTable.GetString2(10162));
            this.DataGrid.AddTextColumn("Title", Dalratra.Classes.ProgramLanguage.Term("باز شماری"), 125, true);
            this.DataGrid.AddTextColumn("FormatedNumber", Dalratra.Classes.ProgramLanguage.Term("شماره فاکتور"), 125, false);
        }
        #endregion
        #endregion
    }
}
