// FrmAddNotificationValue: SpFrmMainPageSetUp's add-group and edit-node commands ask it for a menu
// node's name (GetValue(properties)); it gives back an iCardInfo whose BoolValue says OK, Name the name typed, Properties
// the node's collection. Its own design is not in the tree, so it stands in its plainest working form: one name box and
// OK / Cancel. The node text comes in under the key the edit command puts it in (StringPool 195810).
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.NotificationTools
{
    public class FrmAddNotificationValue : Form
    {
        private TextBox TxName;
        private Button BtnOk;
        private Button BtnCancel;

        public FrmAddNotificationValue()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TxName = new TextBox();
            this.BtnOk = new Button();
            this.BtnCancel = new Button();
            this.SuspendLayout();
            // 
            // TxName
            // 
            this.TxName.Location = new System.Drawing.Point(12, 12);
            this.TxName.Name = "TxName";
            this.TxName.Size = new System.Drawing.Size(260, 20);
            this.TxName.TabIndex = 0;
            // 
            // BtnOk
            // 
            this.BtnOk.DialogResult = DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(116, 44);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "OK";
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(197, 44);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            // 
            // FrmAddNotificationValue
            // 
            this.AcceptButton = this.BtnOk;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(284, 79);
            this.Controls.Add(this.TxName);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddNotificationValue";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmAddNotificationValue";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Shows the dialog with the node's name (from p, if given); BoolValue is true when OK was pressed.</summary>
        public iCardInfo GetValue(StringAndObjectCollection p)
        {
            iCardInfo ic = new iCardInfo("", ICardType.None);
            ic.Properties = p;
            if (p != null) TxName.Text = p.GetString(StringLookup.StringPool.GetString2(195810));
            ic.BoolValue = ShowDialog() == DialogResult.OK;
            ic.Name = TxName.Text;
            return ic;
        }
    }
}
