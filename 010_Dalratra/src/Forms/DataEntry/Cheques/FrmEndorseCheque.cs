/*
 * Endorses cheques on a form built on FrmCheque. A search box over posted account entries loads
 * the matching cheque when an entry is picked, unless that entry's status is above zero. Clicking
 * the notes box writes a sentence from the cheque number, amount and both account names. The
 * constructor builds the controls before it sets keys and disables searches.
 */
using System;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;


namespace Dalratra.Forms.DataEntry.Cheques {
    public class FrmEndorseCheque : FrmCheque {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Searches AccountEntries and saves the picked EntryID into the DocNo field.
        /// </summary>
        private EnterBySearch SearchEntryNo;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SearchEntryNo = new EnterBySearch();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.SearchEntryNo);
            this.obdavoPanel1.Controls.SetChildIndex(this.SearchEntryNo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            // 
            // SearchEntryNo
            // 
            this.SearchEntryNo.AlwaysSearch = false;
            this.SearchEntryNo.AutoSave = true;
            this.SearchEntryNo.ClearOnNew = true;
            this.SearchEntryNo.DefaultKey = "";
            this.SearchEntryNo.FilterString = "";
            this.SearchEntryNo.IsNeeded = false;
            this.SearchEntryNo.KeyField = "";
            this.SearchEntryNo.Location = new System.Drawing.Point(25, 160);
            this.SearchEntryNo.Name = "SearchEntryNo";
            this.SearchEntryNo.OrderByColumn = "";
            this.SearchEntryNo.ReturnFields = "EntryID,AccNumber,Description";
            this.SearchEntryNo.SaveInField = "DocNo";
            this.SearchEntryNo.SearchFor = SearchControlType.EntriesPosted;
            this.SearchEntryNo.SearchIDField = "EntryID";
            this.SearchEntryNo.SearchinFields = "AccNumber,Description";
            this.SearchEntryNo.SearchSource = "AccountEntries";
            this.SearchEntryNo.Size = new System.Drawing.Size(260, 21);
            this.SearchEntryNo.TabIndex = 66;
            this.SearchEntryNo.TitleWidth = 155;
            this.SearchEntryNo.Value = "";
            this.SearchEntryNo.Word = "336_38739";
            this.SearchEntryNo.ValueChanged += this.SearchEntryNo_ValueChanged;
            // 
            // FrmEndorseCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MyDataSource = "Cheques";
            this.Name = "FrmEndorseCheque";
            this.Text = "FrmEndorseCheque";
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.Errp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public FrmEndorseCheque()
        {
            this.components = null;

            InitializeComponent();

            this.SrhCntrAccount.Word = "495_8371";
            this.FormKey = "EndorseCheques";
            // Replaces the designer name with the form key.
            this.Name = this.FormKey;
            this.DisableSearches();
            this.Notes.Click += this.Notes_Click;
        }

        private void Notes_Click(object c, EventArgs e) {
            this.FillNotes(this.Notes);
        }

        private void FillNotes(TextBox c) {
            // Writes only when the box's Tag is an empty string, so other notes are kept.
            if (c.Tag.ToString().CompareTo("") == 0)
            {
                string s = "";
                if (ProgramLanguage.IsSecondLang)
                    s = "Mobalg bl " + numericControl3.Number + " llvfa lsndwq " + NmbValue.Number +
                        " alsd " + DatabaseValues.AccountName(this.SrhAccount.Value) + " al " +
                        DatabaseValues.AccountName(this.SrhCntrAccount.Value);
                else
                    s = "A check no. " + numericControl3.Number + " is wrttien for " + NmbValue.Number +
                        " in the name of the " + DatabaseValues.AccountName(this.SrhAccount.Value) +
                        " from the " + DatabaseValues.AccountName(this.SrhCntrAccount.Value);

                c.Text = s;
            }
        }

        private void SearchEntryNo_ValueChanged(object c, EventArgs e) {
            // Ignored while a record is being shown, so loading a cheque does not start another
            // load.
            if (this.InShowRecord) return;
            if (this.SearchEntryNo.Value.CompareTo("") > 0 && !this.InShowRecord)
            {
                long entryId;
                // A value that is not a number skips the status check and goes straight to
                // ShowCheque.
                if (long.TryParse(this.SearchEntryNo.Value, out entryId) &&
                    Functions.GetNumber("Select Status from AccountEntries where EntryID=" + entryId,
                        DataAccessingType.ExecuteScalar) > 0)
                {
                    Functions.MsgBox("SalekdltvthaVENTd");
                    return;
                }
            }

            // An empty value also reaches this call.
            this.ShowCheque(this.SearchEntryNo.Value, "ei");
        }
    }
}
