/*
 * Shows a dialog where the user picks either a SQL Server database or an entry from a shared list,
 * and returns the choice as a TowStringsIntBoolean. ShowMe fills the server list and, if asked,
 * the shared list, then shows the form. Picking a server calls SetServerID, which loads that
 * server's databases into CmbDB. The OK handler checks the inputs, may run a save procedure, and
 * writes the result into Rt. Srvs and CmbServer items are added in the same order, so a combo
 * index also selects that server's credentials.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using TransactionsController.Classes;
namespace TransactionsController.Forms {
    public class FrmShareData : Controls.FrmOKCancel {
        Controls.SbLabel sbLabel1;
        System.Windows.Forms.ComboBox CmbServer;
        TransactionsController.Controls.SbLabel sbLabel4;
        System.Windows.Forms.ComboBox CmbDB;
        private Controls.SbTextBox TxCName;
        private Controls.SbLabel LpName;
        /// <summary>
        /// Holds the CardGuide values in the same order as the names in CmbSharedData, so a
        /// selected index maps to its guide.
        /// </summary>
        List<string> ShrdData;
        List<TowStringsAndInt> Srvs;
        /// <summary>
        /// Starts empty with Boolean false; if the dialog is cancelled it is returned unchanged, so
        /// false means nothing was chosen.
        /// </summary>
        TowStringsIntBoolean Rt = new TowStringsIntBoolean("", "", false, 0);
        string pcID = "";
        private Controls.SbTextBox TxNotes;
        private Controls.SbLabel sbLabel3;
        private Controls.SbGroupBox Gr0;
        private Controls.SbLabel sbLabel5;
        private System.Windows.Forms.ComboBox CmbShareType;
        private Controls.SbGroupBox Gr1;
        private Controls.SbLabel sbLabel6;
        private System.Windows.Forms.ComboBox CmbSharedData;
        /// <summary>
        /// When true, OK also stores the connection through Prc005.
        /// </summary>
        bool DirectSave = true;
        private System.ComponentModel.IContainer components = null;

        public FrmShareData() {
            InitializeComponent();
            ShrdData = new List<string>();
        }

        public TowStringsIntBoolean ShowMe(string pID) {
            return ShowMe(pID, false);
        }
        public TowStringsIntBoolean ShowMe(string pID, bool WithDBSource) {
            return ShowMe(pID, WithDBSource,true);
        }
        public TowStringsIntBoolean ShowMe(string pID, bool WithDBSource,bool WithNameField) {

            // DirectSave is true only when no source choice is offered and the data service is
            // ready; the name field shows only in that case and only if WithNameField is set.
            DirectSave = (!WithDBSource )&&  ServiceTools.IsServiceIsReady(SelectedService.DataAccessing);
            TxCName.Visible = LpName.Visible = (!DirectSave)? false: WithNameField;
            pcID = pID;

            Srvs = new List<TowStringsAndInt>();
            foreach (string Srv in TransactionsController.Classes.SQLServersTools .GetServersNames ()) {
                // Forward slashes become backslashes, so "HOST/INST" becomes the instance name
                // "HOST\INST".
                string SN = Srv.Replace("/", "\\");                
                TowStringsAndInt T = ServiceTools.GetServerInfo (SN ) ;

                Srvs.Add(T);
                CmbServer.Items.Add(SN);
            }

            CmbShareType.Items.Add(Translator.Term("Local Database"));
            CmbShareType.Items.Add(Translator.Term("Service Database"));
            CmbShareType.SelectedIndex = 0;
            CmbShareType.Enabled = WithDBSource;

            // From here on, every server selection reconnects and reloads CmbDB.
            CmbServer.SelectedIndexChanged += new EventHandler(CmbDB_SelectedIndexChanged);

            if (WithDBSource) {
                DataReader Ds = PublicTools.GetTable("Select * From Qry002");
                if (Ds != null) {
                    while (Ds.Read ()) {
                        CmbSharedData.Items.Add(Ds.GetString ("CardName"));
                        ShrdData.Add(Ds.GetString ("CardGuide"));
                    }
                }
            }
            // Rt is read after the base ShowMe(true) call, so it holds whatever the OK handler
            // wrote.
            ShowMe(true);
            return Rt;
        }

        private void CmbDB_SelectedIndexChanged(object sender, EventArgs e) {
           SetServerID(CmbServer.SelectedIndex);
        }
        /// <summary>
        /// Connects to master with the credentials stored at Srvs[Ix]. If the query returns three
        /// rows or fewer, CmbDB stays empty and "Connection Failed" is shown.
        /// </summary>
        private void SetServerID(int Ix){
            CmbDB.Items.Clear();
            SpConnection  C = new SpConnection();
            C.SetConnection(ConnectionType.SQL, CmbServer.Text, "master", Srvs[Ix].Value1, Srvs[Ix].Value2);
            
            DataReader dr = C.GetResult("Select name From sysdatabases Order By name");
            if (dr.Count > 3) {
                while (dr.Read()) {
                    CmbDB.Items.Add(dr[0]);
                }
                if(CmbDB.Items.Count >0)CmbDB.SelectedIndex = 0; 
            } else
                TransactionsController.Classes.Functions.MsgBox("Connection Failed");

            
        }

        /// <summary>
        /// A missing share name only sets e.Cancel here; case 0 returns once its own checks have
        /// run.
        /// </summary>
        private void FrmShareData_OKEvent(object sender, CancelEventArgs e) {
            int s = CmbServer.SelectedIndex;
            if (DirectSave && TxCName.Visible && TxCName.Text.Length<1){
                ShowError(TxCName);
                e.Cancel = true ;
            }
            try
            {
                switch (CmbShareType.SelectedIndex)
                {
                    case 0:
                        if (CmbServer.Text.Length < 1)
                        {
                            ShowError(CmbServer);
                            e.Cancel = true;
                        }
                        if (CmbDB.Text.Length < 1)
                        {
                            ShowError(CmbDB);
                            e.Cancel = true;
                        }
                        if (e.Cancel)
                            return;
                        SpConnection C = new SpConnection();
                        C.SetConnection(ConnectionType.SQL, CmbServer.Text, CmbDB.Text, Srvs[s].Value1, Srvs[s].Value2);
                        // Single quotes in each text argument are doubled, so O'Brien is sent as
                        // N'O''Brien'; the server Number goes in unquoted.
                        if (DirectSave && TxCName.Visible ) PublicTools.ExcuteThis("exec dbo.Prc005 " + Srvs[s].Number + ",N'" + TxCName.Text.Trim().Replace("'", "''") + "',N'" + (pcID ?? "").Replace("'", "''") + "',N'" + C.ConnectionString.Replace("'", "''") + "',N'" + TxNotes.Text.Trim().Replace("'", "''") + "'");
                        Rt.Value1 = CmbDB.Text;
                        Rt.Value2 = C.ConnectionString ;
                        // The caller gets the connection type as an int next to the database name
                        // and connection string.
                        Rt.INT = (int)C.MyType;
                        break;
                    case 1:
                        if (CmbSharedData.SelectedIndex < 0)
                        {
                            e.Cancel = true;
                            ShowError(CmbSharedData);
                            return;
                        }
                        // Returns the CardGuide paired with the chosen name instead of the
                        // displayed text.
                        Rt.Value1 = ShrdData[CmbSharedData.SelectedIndex];
                        break;
                }                 
                // Reached only when no check returned early and nothing threw; any exception
                // cancels the close instead.
                Rt.Boolean = true;
            }
            catch (Exception) { e.Cancel = true; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Gr0 and Gr1 share one position and size, and Gr1 starts hidden, so the type combo
        /// decides which panel shows.
        /// </summary>
        private void InitializeComponent() {
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.CmbServer = new System.Windows.Forms.ComboBox();
            this.sbLabel4 = new TransactionsController.Controls.SbLabel();
            this.CmbDB = new System.Windows.Forms.ComboBox();
            this.TxCName = new TransactionsController.Controls.SbTextBox();
            this.LpName = new TransactionsController.Controls.SbLabel();
            this.TxNotes = new TransactionsController.Controls.SbTextBox();
            this.sbLabel3 = new TransactionsController.Controls.SbLabel();
            this.Gr0 = new TransactionsController.Controls.SbGroupBox();
            this.sbLabel5 = new TransactionsController.Controls.SbLabel();
            this.CmbShareType = new System.Windows.Forms.ComboBox();
            this.Gr1 = new TransactionsController.Controls.SbGroupBox();
            this.sbLabel6 = new TransactionsController.Controls.SbLabel();
            this.CmbSharedData = new System.Windows.Forms.ComboBox();
            this.Gr0.SuspendLayout();
            this.Gr1.SuspendLayout();
            this.SuspendLayout();
            this.BtOK.Location = new System.Drawing.Point(356, 258);
            this.BtOK.Text = "Save";
            this.BtOK.Word = "Save";
            this.BtCancel.Location = new System.Drawing.Point(264, 258);
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.Location = new System.Drawing.Point(11, 59);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(69, 13);
            this.sbLabel1.TabIndex = 0;
            this.sbLabel1.Text = "Server Name";
            this.sbLabel1.Word = "Server Name";
            this.CmbServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbServer.FormattingEnabled = true;
            this.CmbServer.Location = new System.Drawing.Point(99, 56);
            this.CmbServer.Name = "CmbServer";
            this.CmbServer.Size = new System.Drawing.Size(297, 21);
            this.CmbServer.TabIndex = 1;
            this.sbLabel4.AutoSize = true;
            this.sbLabel4.Location = new System.Drawing.Point(11, 96);
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Size = new System.Drawing.Size(83, 13);
            this.sbLabel4.TabIndex = 0;
            this.sbLabel4.Text = "Database Name";
            this.sbLabel4.Word = "Database Name";
            this.CmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDB.FormattingEnabled = true;
            this.CmbDB.Location = new System.Drawing.Point(118, 93);
            this.CmbDB.Name = "CmbDB";
            this.CmbDB.Size = new System.Drawing.Size(278, 21);
            this.CmbDB.TabIndex = 1;
            this.TxCName.IsNeeded = false;
            this.TxCName.Location = new System.Drawing.Point(99, 19);
            this.TxCName.Name = "TxCName";
            this.TxCName.Size = new System.Drawing.Size(227, 20);
            this.TxCName.TabIndex = 2;
            this.LpName.AutoSize = true;
            this.LpName.Location = new System.Drawing.Point(11, 22);
            this.LpName.Name = "LpName";
            this.LpName.Size = new System.Drawing.Size(65, 13);
            this.LpName.TabIndex = 3;
            this.LpName.Text = "Share Name";
            this.LpName.Word = "Share Name";
            this.TxNotes.IsNeeded = false;
            this.TxNotes.Location = new System.Drawing.Point(99, 129);
            this.TxNotes.Multiline = true;
            this.TxNotes.Name = "TxNotes";
            this.TxNotes.Size = new System.Drawing.Size(319, 76);
            this.TxNotes.TabIndex = 2;
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.Location = new System.Drawing.Point(11, 132);
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Size = new System.Drawing.Size(35, 13);
            this.sbLabel3.TabIndex = 3;
            this.sbLabel3.Text = "Notes";
            this.sbLabel3.Word = "Notes";
            this.Gr0.Controls.Add(this.TxCName);
            this.Gr0.Controls.Add(this.TxNotes);
            this.Gr0.Controls.Add(this.LpName);
            this.Gr0.Controls.Add(this.sbLabel4);
            this.Gr0.Controls.Add(this.CmbServer);
            this.Gr0.Controls.Add(this.sbLabel1);
            this.Gr0.Controls.Add(this.CmbDB);
            this.Gr0.Controls.Add(this.sbLabel3);
            this.Gr0.Location = new System.Drawing.Point(12, 37);
            this.Gr0.Name = "Gr0";
            this.Gr0.Size = new System.Drawing.Size(429, 215);
            this.Gr0.TabIndex = 4;
            this.Gr0.TabStop = false;
            this.Gr0.Text = "Local Database";
            this.Gr0.Word = "Local Database";
            this.sbLabel5.AutoSize = true;
            this.sbLabel5.Location = new System.Drawing.Point(11, 10);
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Size = new System.Drawing.Size(89, 13);
            this.sbLabel5.TabIndex = 0;
            this.sbLabel5.Text = "Database Source";
            this.sbLabel5.Word = "Database Source";
            this.CmbShareType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbShareType.FormattingEnabled = true;
            this.CmbShareType.Location = new System.Drawing.Point(111, 7);
            this.CmbShareType.Name = "CmbShareType";
            this.CmbShareType.Size = new System.Drawing.Size(250, 21);
            this.CmbShareType.TabIndex = 1;
            this.CmbShareType.SelectedIndexChanged += new System.EventHandler(this.CmbShareType_SelectedIndexChanged);
            this.Gr1.Controls.Add(this.sbLabel6);
            this.Gr1.Controls.Add(this.CmbSharedData);
            this.Gr1.Location = new System.Drawing.Point(12, 37);
            this.Gr1.Name = "Gr1";
            this.Gr1.Size = new System.Drawing.Size(429, 215);
            this.Gr1.TabIndex = 5;
            this.Gr1.TabStop = false;
            this.Gr1.Text = "Local Database";
            this.Gr1.Visible = false;
            this.Gr1.Word = "Local Database";
            this.sbLabel6.AutoSize = true;
            this.sbLabel6.Location = new System.Drawing.Point(27, 25);
            this.sbLabel6.Name = "sbLabel6";
            this.sbLabel6.Size = new System.Drawing.Size(85, 13);
            this.sbLabel6.TabIndex = 2;
            this.sbLabel6.Text = "Select Database";
            this.sbLabel6.Word = "Select Database";
            this.CmbSharedData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSharedData.FormattingEnabled = true;
            this.CmbSharedData.Location = new System.Drawing.Point(118, 22);
            this.CmbSharedData.Name = "CmbSharedData";
            this.CmbSharedData.Size = new System.Drawing.Size(250, 21);
            this.CmbSharedData.TabIndex = 3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 290);
            this.Controls.Add(this.sbLabel5);
            this.Controls.Add(this.CmbShareType);
            this.Controls.Add(this.Gr1);
            this.Controls.Add(this.Gr0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmShareData";
            this.Text = "Connecting To SQL Server";
            this.Word = "Connecting To SQL Server";
            this.OKEvent += new System.ComponentModel.CancelEventHandler(this.FrmShareData_OKEvent);
            this.Controls.SetChildIndex(this.Gr0, 0);
            this.Controls.SetChildIndex(this.Gr1, 0);
            this.Controls.SetChildIndex(this.CmbShareType, 0);
            this.Controls.SetChildIndex(this.sbLabel5, 0);
            this.Controls.SetChildIndex(this.BtOK, 0);
            this.Controls.SetChildIndex(this.BtCancel, 0);
            this.Gr0.ResumeLayout(false);
            this.Gr0.PerformLayout();
            this.Gr1.ResumeLayout(false);
            this.Gr1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Hides both panels first, so only the one for the selected type stays visible.
        /// </summary>
        private void CmbShareType_SelectedIndexChanged(object sender, EventArgs e) {
            Gr0.Visible = Gr1.Visible = false;
            switch (CmbShareType.SelectedIndex) { 
                case 0:
                    Gr0.Visible = true; 
                    break;
                case 1:
                    Gr1.Visible = true;
                    break; 
            }
        }
    }
}
