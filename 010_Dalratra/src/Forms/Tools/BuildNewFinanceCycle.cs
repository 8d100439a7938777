// The new-finance-cycle dialog in its plainest working form. It asks for the new database's name and folder, the end date of
// the closed cycle, what to carry over (transactions, inventory value, profit account, bills and price type) and shows the
// progress bars the factory moves; Start raises StartBuild, which the factory handles. Its other options the factory asks
// for by name (this[name]).
using System;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.Tools
{
    public class BuildNewFinanceCycle : XtrForm
    {
        private System.ComponentModel.IContainer components = null;
        public EnterComboData CmbDBName;
        public EnterTextData TxLoc;
        public EnterTextData TxFileName;
        public EnterDateData eDDate;
        public XtrCheckBox ChkCopyTrans;
        public XtrCheckBox ChkDeleteAfterCopy;
        public EnterNumberData NmbInv;
        public XtrSearchData SrhInvAccount;
        public XtrSearchData SrhProfitAccount;
        public EnterComboData CmbBills;
        public EnterComboData CmbPrice;
        public ObdavoProgressBar TGS;
        public ObdavoProgressBar PGS;
        public ObdavoProgressBar ItemProgress;
        public ObdavoProgressBar TotalProgress;
        private ObdavoButton BtnStart;

        /// <summary>The currencies of the new cycle, one per column: row 0 the currency, row 1 its number (FindCurrencyNumber reads them so).</summary>
        public object[,] GvCr = new object[2, 0];

        /// <summary>Raised by Start; the factory's handler builds the new cycle while the dialog stays open.</summary>
        public event EventHandler StartBuild;

        /// <summary>
        /// Whether the option of that name is chosen: the check box so named on the dialog is checked (the factory asks for its
        /// options by name, financeCycle["btnCopyDataTables"]); false for an option the dialog does not show.
        /// </summary>
        public bool this[string Name]
        {
            get
            {
                foreach (System.Windows.Forms.Control c in Controls.Find(Name ?? "", true))
                {
                    Elegant.Ui.CheckBox b = c as Elegant.Ui.CheckBox;
                    if (b != null) return b.Checked;
                }
                return false;
            }
        }

        public BuildNewFinanceCycle()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            CmbDBName = new EnterComboData();
            TxLoc = new EnterTextData();
            TxFileName = new EnterTextData();
            eDDate = new EnterDateData();
            ChkCopyTrans = new XtrCheckBox();
            ChkDeleteAfterCopy = new XtrCheckBox();
            NmbInv = new EnterNumberData();
            SrhInvAccount = new XtrSearchData();
            SrhProfitAccount = new XtrSearchData();
            CmbBills = new EnterComboData();
            CmbPrice = new EnterComboData();
            TGS = new ObdavoProgressBar();
            PGS = new ObdavoProgressBar();
            ItemProgress = new ObdavoProgressBar();
            TotalProgress = new ObdavoProgressBar();
            BtnStart = new ObdavoButton();
            SuspendLayout();
            CmbDBName.Location = new System.Drawing.Point(12, 12);
            CmbDBName.Name = "CmbDBName";
            CmbDBName.Size = new System.Drawing.Size(360, 24);
            CmbDBName.TabIndex = 0;
            TxLoc.Location = new System.Drawing.Point(12, 42);
            TxLoc.Name = "TxLoc";
            TxLoc.Size = new System.Drawing.Size(360, 24);
            TxLoc.TabIndex = 1;
            TxFileName.Location = new System.Drawing.Point(12, 72);
            TxFileName.Name = "TxFileName";
            TxFileName.Size = new System.Drawing.Size(360, 24);
            TxFileName.TabIndex = 2;
            eDDate.Location = new System.Drawing.Point(12, 102);
            eDDate.Name = "eDDate";
            eDDate.Size = new System.Drawing.Size(180, 24);
            eDDate.TabIndex = 3;
            ChkCopyTrans.Location = new System.Drawing.Point(12, 132);
            ChkCopyTrans.Name = "ChkCopyTrans";
            ChkCopyTrans.Size = new System.Drawing.Size(180, 24);
            ChkCopyTrans.TabIndex = 4;
            ChkCopyTrans.Text = "ChkCopyTrans";
            ChkDeleteAfterCopy.Location = new System.Drawing.Point(192, 132);
            ChkDeleteAfterCopy.Name = "ChkDeleteAfterCopy";
            ChkDeleteAfterCopy.Size = new System.Drawing.Size(180, 24);
            ChkDeleteAfterCopy.TabIndex = 5;
            ChkDeleteAfterCopy.Text = "ChkDeleteAfterCopy";
            NmbInv.Location = new System.Drawing.Point(12, 162);
            NmbInv.Name = "NmbInv";
            NmbInv.Size = new System.Drawing.Size(180, 24);
            NmbInv.TabIndex = 6;
            SrhInvAccount.Location = new System.Drawing.Point(12, 192);
            SrhInvAccount.Name = "SrhInvAccount";
            SrhInvAccount.Size = new System.Drawing.Size(360, 24);
            SrhInvAccount.TabIndex = 7;
            SrhProfitAccount.Location = new System.Drawing.Point(12, 222);
            SrhProfitAccount.Name = "SrhProfitAccount";
            SrhProfitAccount.Size = new System.Drawing.Size(360, 24);
            SrhProfitAccount.TabIndex = 8;
            CmbBills.Location = new System.Drawing.Point(12, 252);
            CmbBills.Name = "CmbBills";
            CmbBills.Size = new System.Drawing.Size(180, 24);
            CmbBills.TabIndex = 9;
            CmbPrice.Location = new System.Drawing.Point(192, 252);
            CmbPrice.Name = "CmbPrice";
            CmbPrice.Size = new System.Drawing.Size(180, 24);
            CmbPrice.TabIndex = 10;
            TGS.Location = new System.Drawing.Point(12, 286);
            TGS.Name = "TGS";
            TGS.Size = new System.Drawing.Size(360, 16);
            TGS.TabIndex = 11;
            PGS.Location = new System.Drawing.Point(12, 306);
            PGS.Name = "PGS";
            PGS.Size = new System.Drawing.Size(360, 16);
            PGS.TabIndex = 12;
            ItemProgress.Location = new System.Drawing.Point(12, 326);
            ItemProgress.Name = "ItemProgress";
            ItemProgress.Size = new System.Drawing.Size(360, 16);
            ItemProgress.TabIndex = 13;
            TotalProgress.Location = new System.Drawing.Point(12, 346);
            TotalProgress.Name = "TotalProgress";
            TotalProgress.Size = new System.Drawing.Size(360, 16);
            TotalProgress.TabIndex = 14;
            TotalProgress.Visible = false;
            BtnStart.Location = new System.Drawing.Point(272, 372);
            BtnStart.Name = "BtnStart";
            BtnStart.Size = new System.Drawing.Size(100, 28);
            BtnStart.TabIndex = 15;
            BtnStart.Text = "BtnStart";
            BtnStart.Click += new EventHandler(BtnStart_Click);
            ClientSize = new System.Drawing.Size(384, 412);
            Controls.Add(CmbDBName);
            Controls.Add(TxLoc);
            Controls.Add(TxFileName);
            Controls.Add(eDDate);
            Controls.Add(ChkCopyTrans);
            Controls.Add(ChkDeleteAfterCopy);
            Controls.Add(NmbInv);
            Controls.Add(SrhInvAccount);
            Controls.Add(SrhProfitAccount);
            Controls.Add(CmbBills);
            Controls.Add(CmbPrice);
            Controls.Add(TGS);
            Controls.Add(PGS);
            Controls.Add(ItemProgress);
            Controls.Add(TotalProgress);
            Controls.Add(BtnStart);
            Name = "BuildNewFinanceCycle";
            ResumeLayout(false);
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            if (StartBuild != null) StartBuild.Invoke(this, EventArgs.Empty);
        }
    }
}
