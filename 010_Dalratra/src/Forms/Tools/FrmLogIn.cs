// The sign-in dialog: OpendByUser(database, user name) gives back the user's name once the database's own check
// (dbo.Fun002(name, password): the user's guide, more than three characters) takes the name and password, as its callers
// read it (OpenDatabase's user, DatabaseUserGroup), or "" when the user cancels. A wrong password clears the password box
// and asks again.
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    public class FrmLogIn : Form
    {
        private Label LbUserName;
        public TextBox TxUserName;
        private Label LbPassword;
        public TextBox TxPassword;
        private Button BtOK;
        private Button BtCancel;

        public FrmLogIn()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LbUserName = new Label();
            TxUserName = new TextBox();
            LbPassword = new Label();
            TxPassword = new TextBox();
            BtOK = new Button();
            BtCancel = new Button();
            SuspendLayout();
            // LbUserName
            LbUserName.Location = new Point(12, 15);
            LbUserName.Name = "LbUserName";
            LbUserName.Size = new Size(90, 20);
            LbUserName.TabIndex = 0;
            LbUserName.Text = "User name";
            // TxUserName
            TxUserName.Location = new Point(108, 12);
            TxUserName.Name = "TxUserName";
            TxUserName.Size = new Size(200, 20);
            TxUserName.TabIndex = 1;
            // LbPassword
            LbPassword.Location = new Point(12, 41);
            LbPassword.Name = "LbPassword";
            LbPassword.Size = new Size(90, 20);
            LbPassword.TabIndex = 2;
            LbPassword.Text = "Password";
            // TxPassword
            TxPassword.Location = new Point(108, 38);
            TxPassword.Name = "TxPassword";
            TxPassword.Size = new Size(200, 20);
            TxPassword.TabIndex = 3;
            TxPassword.UseSystemPasswordChar = true;
            // BtOK
            BtOK.Location = new Point(152, 70);
            BtOK.Name = "BtOK";
            BtOK.Size = new Size(75, 25);
            BtOK.TabIndex = 4;
            BtOK.Text = "OK";
            BtOK.DialogResult = DialogResult.OK;
            // BtCancel
            BtCancel.Location = new Point(233, 70);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new Size(75, 25);
            BtCancel.TabIndex = 5;
            BtCancel.Text = "Cancel";
            BtCancel.DialogResult = DialogResult.Cancel;
            // FrmLogIn
            AcceptButton = BtOK;
            CancelButton = BtCancel;
            ClientSize = new Size(320, 107);
            Controls.Add(LbUserName);
            Controls.Add(TxUserName);
            Controls.Add(LbPassword);
            Controls.Add(TxPassword);
            Controls.Add(BtOK);
            Controls.Add(BtCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLogIn";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmLogIn";
            ResumeLayout(false);
            PerformLayout();
        }

        public string OpendByUser(string DBName, string UserName)
        {
            string connectionString = Functions.GetConnectionString(DBName);
            TxUserName.Text = UserName;
            TxPassword.Text = "";
            while (ShowDialog() == DialogResult.OK)
            {
                if (CheckLogIn(connectionString, TxUserName.Text, TxPassword.Text).Length > 3) return TxUserName.Text;
                TxPassword.Text = "";
            }
            return "";
        }

        // BillsTools.PricePermissions passes the open database's connection: its database.
        public string OpendByUser(SqlConnection Connection, string UserName)
        {
            return OpendByUser(Connection.Database, UserName);
        }

        private static string CheckLogIn(string ConnectionString, string UserName, string Password)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                using (SqlCommand cmd = new SqlCommand("SELECT dbo.Fun002(@Name, @Pass)", cn))
                {
                    cmd.Parameters.AddWithValue("@Name", UserName ?? "");
                    cmd.Parameters.AddWithValue("@Pass", Password ?? "");
                    cn.Open();
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
