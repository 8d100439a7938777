/*
 * Dialog for choosing a SQL Server instance and an authentication mode, testing that connection
 * and saving the choice to ProgramProperties.ConnectionDetails. On load it prefills the controls
 * from the stored details. Accept validates the server name and then stores the entered values.
 * Test builds a connection string from the controls and runs a query against the server. The
 * closing flag, shared by the button handlers and the FormClosing handler, decides whether a close
 * request goes through.
 */
using Dalratra.Controls.Forms;
using Dalratra.Controls.VSControls;
using Elegant.Ui;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Settings
{
  public class FrmConnection : XtrForm
  {
    /// <summary>
    /// True lets the next close proceed; the Test handler clears it so FormClosing vetoes one
    /// close.
    /// </summary>
    private bool closing;
    private System.ComponentModel.IContainer components;
    private XtrComboBox cbxServer;
    private XtrButton btnAccept;
    private XtrButton btnCancel;
    private XtrRadioButton rbWinAth;
    private ObdavoGroupBox groupBox1;
    private XtrRadioButton rbSqlAth;
    private XtrDataText txtPassword;
    private XtrDataText txtUser;
    private ObdavoButton btnOpenSql;
    private XtrButton btnOpenCheckConnection;
    public FrmConnection()
    {
      closing = true;
      components = null;
      InitializeComponent();
      InitializeEvents();
      Translator.TranslateButton(btnCancel, ProgramResource.BtCancel);
      Translator.TranslateButton(btnAccept, ProgramResource.BtAccept);
      // Hides the inherited export and copy-HTML menu items; the chained assignment sets both
      // Visible to false.
      ObdavoToolStripItem temp = ExportMenuItem;
      bool temp2;
      CopyHtmlMenuItem.Visible = temp2 = false;
      temp.Visible = temp2;
    }
    private void InitializeEvents()
    {
      // One handler is enough because the two radio buttons toggle together, so any change of
      // rbSqlAth is also a change of rbWinAth.
      rbSqlAth.CheckedChanged += new EventHandler(onWinAthChanged);
    }
    private void onWinAthChanged(object c, EventArgs e)
    {
      // Login fields are editable only under SQL authentication; the group starts disabled because
      // rbWinAth starts checked.
      groupBox1.Enabled = rbSqlAth.Checked;
    }
    private void btnOpenSql_Click(object c, EventArgs e)
    {
      try
      {
        // The list is rebuilt from scratch; if discovery throws, the catch leaves it empty or
        // partly filled.
        cbxServer.Items.Clear(); string s;

        string[] Servers = SqlLocator.GetServers();
        for (int i = 0; i < Servers.Length; i++) { s = Servers[i]; cbxServer.Items.Add(s); }
        if (cbxServer.Items.Count > 0) cbxServer.SelectedIndex = 0;
      }
      catch { }
    }
    private void btnAccept_Click(object c, EventArgs e)
    {
      if (checkControles()) doAccept();
    }
    private void doAccept()
    {
      ProgramProperties.ConnectionDetails = new ConnectionDetails()
      {
        Password = txtPassword.Text,
        UserName = txtUser.Text,
        WinAth = rbWinAth.Checked,
        ServerName = cbxServer.Text.Trim()
      };
      closing = true;
      this.Close();
    }
    private bool checkControles()
    {
      // Only the server name is required; a blank or whitespace-only name shows an error and
      // blocks Accept.
      if (cbxServer.Text.Trim().Length == 0)
      {
        ShowError((Elegant.Ui.ControlBase)cbxServer);
        return false;
      }
      return true;
    }
    private void onCheckConnection(object c, EventArgs e)
    {
      ConnectionDetails c_ = ProgramProperties.ConnectionDetails;
      cbxServer.Text = c_.ServerName;
      if (c_.WinAth) rbWinAth.Checked = true;
      else
      {
        rbSqlAth.Checked = true;
        txtUser.Text = c_.UserName;
        txtPassword.Text = c_.Password;
      }
    }
    private void btnCancel_Click(object c, EventArgs e)
    {
      closing = true;
      this.Close();
    }
    private void btnOpenCheckConnection_Click(object sender, EventArgs e)
    {
      // This button carries DialogResult.Cancel, so in a modal dialog clicking it would also close
      // the form.
      closing = false;
      string conStr = "";

      if (rbSqlAth.Checked)
      {
        string Usuario = txtUser.Text.Trim();
        string Clave = txtPassword.Text.Trim();
        conStr = "password=\"" + Clave + "\";" + "user id=\"" + Usuario + "\";" + "server=" + cbxServer.Text.Trim();
      }
      else
      {
        conStr = "Trusted_Connection=True;" + "Data Source=" + cbxServer.Text.Trim();
      }
      // Caps the wait for an unreachable server at 5 seconds.
      conStr = conStr + ";Connect Timeout=5";

      System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(conStr);
      try
      {
        conn.Open();
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT @@Version", conn);
        cmd.CommandType = System.Data.CommandType.Text;
        string stringConexion = Functions.CString(cmd.ExecuteScalar());
        Functions.MsgBox(Translator.Term("Connection stablished") + "\n" + stringConexion.Substring(0, stringConexion.IndexOf("r")));
        conn.Close();
      }
      catch
      {
        // Every failure, from opening to the query, ends here with the same message.
        Functions.MsgBox("Connection not stablished\n");
      }
    }
    private void FrmConnection_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Vetoes the close only while closing is false, then resets it so the next request closes
      // normally.
      e.Cancel = !closing;
      if (!closing) closing = true;
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout; it also hooks Load to onCheckConnection, which prefills the controls from
    /// the stored connection details.
    /// </summary>
    private void InitializeComponent()
    {
      this.cbxServer = new XtrComboBox();
      this.rbWinAth = new XtrRadioButton();
      this.rbSqlAth = new XtrRadioButton();
      this.groupBox1 = new ObdavoGroupBox();
      this.txtPassword = new XtrDataText();
      this.txtUser = new XtrDataText();
      this.btnOpenSql = new ObdavoButton();
      this.btnAccept = new XtrButton();
      this.btnCancel = new XtrButton();
      this.btnOpenCheckConnection = new XtrButton();
      ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      this.cbxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.cbxServer.BackColor = System.Drawing.SystemColors.Window;
      this.cbxServer.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.cbxServer.EnableFilter = false;
      this.cbxServer.Font = null;
      this.cbxServer.FormatString = "";
      this.cbxServer.FormattingEnabled = false;
      this.cbxServer.Guid = "00000000-0000-0000-0000-000000000001";
      this.cbxServer.LabelStyle = "Default";
      this.cbxServer.LabelText = "Server";
      this.cbxServer.Location = new System.Drawing.Point(10, 26);
      this.cbxServer.MinimumSize = new System.Drawing.Size(150, 21);
      this.cbxServer.Name = "cbxServer";
      this.cbxServer.Size = new System.Drawing.Size(302, 21);
      this.cbxServer.Sorted = false;
      this.cbxServer.TabIndex = 0;
      this.cbxServer.Word = "Server";
      this.rbWinAth.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.rbWinAth.Checked = true;
      this.rbWinAth.Guid = "00000000-0000-0000-0000-000000000002";
      this.rbWinAth.Location = new System.Drawing.Point(10, 81);
      this.rbWinAth.Name = "rbWinAth";
      this.rbWinAth.Size = new System.Drawing.Size(344, 23);
      this.rbWinAth.TabIndex = 1;
      this.rbWinAth.Text = "Windows Authentication Mode (Windows NT)";
      this.rbWinAth.Word = "Windows Authentication Mode (Windows NT)";
      this.rbSqlAth.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.rbSqlAth.Guid = "00000000-0000-0000-0000-000000000003";
      this.rbSqlAth.Location = new System.Drawing.Point(10, 123);
      this.rbSqlAth.Name = "rbSqlAth";
      this.rbSqlAth.Size = new System.Drawing.Size(344, 23);
      this.rbSqlAth.TabIndex = 2;
      this.rbSqlAth.Text = "SQL Server Auth";
      this.rbSqlAth.Word = "SQL Server Auth";
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
      this.groupBox1.Controls.Add(this.txtPassword);
      this.groupBox1.Controls.Add(this.txtUser);
      this.groupBox1.Enabled = false;
      this.groupBox1.Location = new System.Drawing.Point(24, 169);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.RelatedControl = null;
      this.groupBox1.ReplasmentLabel = "";
      this.groupBox1.Size = new System.Drawing.Size(366, 91);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Login Details";
      this.groupBox1.Word = "Login Details";
      this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.txtPassword.ClearOnNew = true;
      this.txtPassword.Guid = "00000000-0000-0000-0000-000000000004";
      this.txtPassword.IsNeeded = false;
      this.txtPassword.IsUnique = false;
      this.txtPassword.LabelStyle = "Default";
      this.txtPassword.LabelText = "Password";
      this.txtPassword.Location = new System.Drawing.Point(15, 56);
      this.txtPassword.MaxLength = 256;
      this.txtPassword.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.PasswordChar = '*';
      this.txtPassword.RelatedLabel = null;
      this.txtPassword.ReserveWord = "";
      this.txtPassword.SaveInField = "";
      this.txtPassword.Size = new System.Drawing.Size(335, 21);
      this.txtPassword.TabIndex = 1;
      this.txtPassword.TextWidth = 260;
      this.txtPassword.ValueEquation = "";
      this.txtPassword.Word = "Password";
      this.txtUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.txtUser.ClearOnNew = true;
      this.txtUser.Guid = "00000000-0000-0000-0000-000000000005";
      this.txtUser.IsNeeded = false;
      this.txtUser.IsUnique = false;
      this.txtUser.LabelStyle = "Default";
      this.txtUser.LabelText = "User";
      this.txtUser.Location = new System.Drawing.Point(15, 23);
      this.txtUser.MaxLength = 256;
      this.txtUser.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtUser.Name = "txtUser";
      this.txtUser.RelatedLabel = null;
      this.txtUser.ReserveWord = "";
      this.txtUser.SaveInField = "";
      this.txtUser.Size = new System.Drawing.Size(260, 21);
      this.txtUser.TabIndex = 0;
      this.txtUser.Text = "xtrtextbox1";
      this.txtUser.TextWidth = 185;
      this.txtUser.ValueEquation = "";
      this.txtUser.Word = "User";
      this.btnOpenSql.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
      this.btnOpenSql.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
      this.btnOpenSql.Guid = "00000000-0000-0000-0000-000000000006";
      this.btnOpenSql.Location = new System.Drawing.Point(316, 25);
      this.btnOpenSql.MyCommand = "";
      this.btnOpenSql.Name = "btnOpenSql";
      this.btnOpenSql.Size = new System.Drawing.Size(87, 23);
      this.btnOpenSql.StartLocation = new System.Drawing.Point(0, 0);
      this.btnOpenSql.TabIndex = 6;
      this.btnOpenSql.Text = "Load";
      this.btnOpenSql.Word = "Load";
      this.btnOpenSql.Click += new System.EventHandler(btnOpenSql_Click);
      this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
      this.btnAccept.Guid = "00000000-0000-0000-0000-000000000007";
      this.btnAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAccept.Location = new System.Drawing.Point(291, 272);
      this.btnAccept.MyCommand = FormCommand.None;
      this.btnAccept.Name = "btnAccept";
      this.btnAccept.Size = new System.Drawing.Size(107, 30);
      this.btnAccept.TabIndex = 7;
      this.btnAccept.Text = "Accept";
      this.btnAccept.Word = "Accept";
      this.btnAccept.Click += new System.EventHandler(btnAccept_Click);
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Guid = "00000000-0000-0000-0000-000000000008";
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(175, 272);
      this.btnCancel.MyCommand = FormCommand.None;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(107, 30);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Word = "Cancel";
      this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
      this.btnOpenCheckConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
      this.btnOpenCheckConnection.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnOpenCheckConnection.Guid = "00000000-0000-0000-0000-000000000009";
      this.btnOpenCheckConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOpenCheckConnection.Location = new System.Drawing.Point(10, 272);
      this.btnOpenCheckConnection.MyCommand = FormCommand.None;
      this.btnOpenCheckConnection.Name = "btnOpenCheckConnection";
      this.btnOpenCheckConnection.Size = new System.Drawing.Size(107, 30);
      this.btnOpenCheckConnection.TabIndex = 8;
      this.btnOpenCheckConnection.Text = "Test";
      this.btnOpenCheckConnection.Word = "Test";
      this.btnOpenCheckConnection.Click += new System.EventHandler(this.btnOpenCheckConnection_Click);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(407, 311);
      this.Controls.Add(this.btnAccept);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOpenCheckConnection);
      this.Controls.Add(this.btnOpenSql);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.rbSqlAth);
      this.Controls.Add(this.rbWinAth);
      this.Controls.Add(this.cbxServer);
      this.Name = "FrmConnection";
      this.Text = "Connection Setting";
      this.Word = "Connection Setting";
      this.Load += new System.EventHandler(onCheckConnection);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmConnection_Closing);
      ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
