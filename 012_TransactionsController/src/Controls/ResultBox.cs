/*
 * A split panel with a script editor and Run/Stop buttons above, and Results and Messages tabs
 * below, that runs the typed text either on a local SQL Server connection or through a remote
 * server command. Setting LocalSource builds the local connection from registry settings and sends
 * RunCommand to LocalExecute; otherwise SetSourceIP must first have created Cmd, whose result and
 * end events fill the tabs. Both paths finish in Cmd_CommandEnded, which turns Start back on and
 * Stop off.
 */
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace TransactionsController.Controls
{
    public class ResultBox : SplitContainer
    {
        private SpConnection cnn;

        /// <summary>
        /// Local mode is chosen whenever LocalSource holds more than one character.
        /// </summary>
        private bool LocalConnection
        {
            get { return _src.Length > 1; }
        }

        /// <summary>
        /// Setting this replaces the connection. The server's registry entry is read with
        /// backslashes in the name turned into slashes for the key path. Windows authentication is
        /// used when its Win flag is set; otherwise the stored user and the password passed through
        /// ServiceTools.RePassCode are used. Master is always the initial catalog.
        /// </summary>
        public string LocalSource
        {
            get { return _src; }
            set
            { _src = value;
            cnn = new SpConnection();
            ValuesCollection v = ProgramProperties.GetFromRegestry(@"Servers\" + _src.Replace(@"\", "/"));
            string ConSrc = "";

            if (Functions.CBoolean(v["Win"]))
            {  ConSrc = new SqlConnectionStringBuilder { IntegratedSecurity = true, PersistSecurityInfo = false, InitialCatalog = "master", DataSource = _src }.ConnectionString;}
            else
            {
                string U = Functions.CString(v["User"]);
                string P = ServiceTools.RePassCode(_src, Functions.CString(v["Pass"]));
                ConSrc = new SqlConnectionStringBuilder { Password = P, PersistSecurityInfo = true, UserID = U, InitialCatalog = "master", DataSource = _src }.ConnectionString;
            }

            cnn.Reporting.MessageReceived += new MessageEventHandler(Reporting_MessageReceived);
             cnn.SetConnection(ConnectionType.SQL, ConSrc);
            }
        }

        private MainServerCommand Cmd;

        private ToolStrip Ts;
        private ToolStripButton BtStart;
        private ToolStripButton BtStop;

        private ResultTabs TbDet;
        private ResultGrid Gv;
        private ResultRichText Rv;
        private ScriptingText Tv;

        string _src = "";
        public string QuickResault = "";
        
        /// <summary>
        /// The top panel holds the toolbar and editor, and the fixed bottom panel holds the tabs.
        /// The Results tab is index 0 and Messages is index 1; other methods select them by those
        /// indexes.
        /// </summary>
        public ResultBox()
        {
            TbDet = new ResultTabs();
            Gv = new ResultGrid();
            Rv = new ResultRichText();
            Tv = new ScriptingText();
            Ts = new ToolStrip();
            BtStart = new ToolStripButton();
            BtStop = new ToolStripButton();
            
            BtStart.Click  += new    EventHandler(BtStart_Click);
            BtStop.Click  += new    EventHandler(BtStop_Click);
            
            Ts.Dock  = DockStyle.Top;
            BtStart.Image  = Properties.Resources.Pic003;
            BtStart.ToolTipText  = Translator.Term("Run");
            Ts.Items.Add(BtStart);
            BtStop.Image  = Properties.Resources.Pic005;
            BtStop.ToolTipText  = Translator.Term("Stop");
            BtStop.Enabled  = false;
            Ts.Items.Add(BtStop);
            Panel1.Controls.Add(Ts);


            MinimumSize = Size = new System.Drawing.Size(300, 300);
            Dock = System.Windows.Forms.DockStyle.Fill;
            Orientation = System.Windows.Forms.Orientation.Horizontal;
            FixedPanel = System.Windows.Forms.FixedPanel.Panel2;

            Tv.Dock = System.Windows.Forms.DockStyle.Fill;
            Tv.KeyDown += new KeyEventHandler(Tv_KeyDown);
            Panel1.Controls.Add(Tv);

            TabPage T0 = new TabPage();
            Gv.Dock = System.Windows.Forms.DockStyle.Fill;
            Gv.ReadOnly = true;
            Gv.AllowUserToAddRows = false;
            T0.Controls.Add(Gv);
            T0.Text = Translator.Term("Results");
            TbDet.TabPages.Add(T0);

            TabPage T1 = new TabPage();
            Rv.Dock = DockStyle.Fill;
            T1.Controls.Add(Rv);
            T1.Text = Translator.Term("Messages");
            TbDet.TabPages.Add(T1);

            TbDet.Dock  = System.Windows.Forms.DockStyle.Fill;
            Panel2.Controls.Add(TbDet);

            // Sending the toolbar to the back makes it dock first, so it sits above the filling
            // editor instead of under it.
            Ts.SendToBack();
            Tv.Select();
   
            // With a handler attached here, the event is never null when LocalExecute raises it.
            CommandExcuted += new MessageEventHandler(ResultBox_CommandExcuted);

        }

        void ResultBox_CommandExcuted(string mTitle, string Msg)
        {  }

        /// <summary>
        /// F5 starts a run only while Start is enabled, so a running command is not started twice.
        /// </summary>
        void Tv_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5 :
                    if (BtStart.Enabled) BtStart_Click(sender, null);
                         break;
            }
        }
        private void BtStop_Click(object sender, EventArgs e)
        {
            if (Cmd != null) Cmd.CancelRecive();
        }

        /// <summary>
        /// Connection messages replace the Messages text with their title.
        /// </summary>
        private void Reporting_MessageReceived(string mTitle, string Msg)
        {
            Rv.Text = mTitle;
        }
        /// <summary>
        /// A message with items becomes a single new grid row, and a column is added for each item
        /// name not yet shown; items Name and Size give two columns and one row. A message without
        /// items but with text is appended to Messages instead.
        /// </summary>
        void Cmd_ResaultReceved(MsgClass Msg)
        {
            int r = -1;
            if (Msg.Items.Count > 0)
            {
                foreach (TextToTree TX in Msg.Items)
                {
                    if (!Gv.Columns.Contains(TX.Name)) Gv.Columns.Add(TX.Name, TX.Name);
                    if (r < 0) r = Gv.Rows.Add();
                    Gv[TX.Name, r].Value = TX.Text;
                }

                TbDet.SelectedTab = TbDet.TabPages[0];
            }
            else if (Msg.Text.Length > 0)
            {
                Rv.Text += " \r\n " + Msg.Text;
                TbDet.SelectedTab = TbDet.TabPages[1];
            }

        }
        void Cmd_CommandEnded(bool CommandCanceled)
        {
            BtStop.Enabled = false;
            BtStart.Enabled = true;
            if (CommandCanceled)
            {
                Rv.Text += " \r\n " + Translator.Term("Command Canceled");
                TbDet.SelectedTab = TbDet.TabPages[1];
            }
          }
        void BtStart_Click(object sender, EventArgs e)
        {
            RunCommand(Tv.Text);
        }

        /// <summary>
        /// Creates the remote command for the given address and wires its events; RunCommand needs
        /// it whenever LocalSource is not set.
        /// </summary>
        public void SetSourceIP(string IpD)
        {
            string ChannelName = PublicTools.GetString("Select dbo.Fun005('" + IpD.Replace("'", "''") + "')");
            Cmd = new MainServerCommand(IpD);
            Cmd.CommandEnded += new CommandEventHandler(Cmd_CommandEnded);
            Cmd.ResaultReceved += new MsgEventHandler(Cmd_ResaultReceved);
            Tv.Select();
        }

        /// <summary>
        /// Clears the previous output and disables Start until Cmd_CommandEnded runs; local runs
        /// finish inside this call.
        /// </summary>
        private void RunCommand(string Qry)
        {
            BtStop.Enabled = true;
            BtStart.Enabled = false;

            Rv.Text = "";
            Gv.Rows.Clear();
            Gv.Columns.Clear();
            
            if (LocalConnection)
                LocalExecute();
            else
                Cmd.SendCommand(Qry);
            Tv.Select();
        }

        public event MessageEventHandler CommandExcuted;
        /// <summary>
        /// Sends the editor text to the first matching handler: report commands, then FTP, then
        /// device commands, otherwise plain SQL. Only the device path catches exceptions, and on
        /// failure its message stays in place of the default text. A returned reader fills Results;
        /// otherwise Messages is shown.
        /// </summary>
        private void LocalExecute()
        {
            QuickResault = "";
            DataReader D=null;
            bool Failed = false;
            if (Rp_Commands.IsCommand(Tv.Text))
            {
                D = Rp_Commands.ExcuteLocalCommand(Tv.Text, cnn);
                QuickResault = Rp_Commands.QuickCommand;
            }
            else if(FTP_Commands.IsFTPCommand(Tv.Text))
            {
                D = FTP_Commands.ExcuteFTPCommand(Tv.Text, cnn);
                QuickResault = FTP_Commands.QuickCommand;
            }
            else if(Dvc_Commands.IsDvcCommand (Tv.Text))
            {
                try
                {
                    D = Dvc_Commands.RunDvcCommand(Tv.Text, cnn);
                }
                catch (Exception ex) { Rv.Text = ex.Message; Failed = true; }
                 
            }
            else
                D = cnn.GetResult(Tv.Text);
            
           if (!Failed) Rv.Text = QuickResault.Length >0 ? QuickResault : "Command Executed";
            
            if (D != null)
            {
                FillData(D);
                TbDet.SelectedIndex = 0;
            }
            else
                TbDet.SelectedIndex = 1;
          CommandExcuted (cnn.DatabaseName, "");
            Cmd_CommandEnded(false);
        }
        /// <summary>
        /// Columns are created from the reader's column names in order, and each Read adds one row
        /// filled by column name.
        /// </summary>
        private void FillData(DataReader Rd)
        {
            List<string> ColNames = new List<string>();
            foreach (string x in Rd.Columns)
            {
                ColNames.Add(x);
                Gv.Columns.Add(x, x);
            }

            int r;
            while (Rd.Read())
            {
                r = Gv.Rows.Add();
                foreach (string x in ColNames)
                    Gv[x, r].Value  = Rd[x];
            }

        }
    }
}
