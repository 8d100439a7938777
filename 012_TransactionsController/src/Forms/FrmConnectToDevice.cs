using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceManager.Classes;
using TransactionsController.Classes;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    /// <summary>
    /// Adds or edits one device of this PC (a file in Devices\, DevicesStatics.SaveToXML), which
    /// the console's dvc_ commands then reach by its name.
    /// </summary>
    public class FrmConnectToDevice : FrmOKCancel
    {
        private SbTextBox TxName;
        private SbComboBox CmbType;
        private SbTextBox TxAddress;
        private SpNumberBox TxPort;
        private SbTextBox TxNotes;

        public FrmConnectToDevice()
        {
            TxName = new SbTextBox();
            CmbType = new SbComboBox();
            TxAddress = new SbTextBox();
            TxPort = new SpNumberBox();
            TxNotes = new SbTextBox();
            SuspendLayout();
            AddField("Device Name", TxName, 12);
            AddField("Device Type", CmbType, 42);
            AddField("IP Address", TxAddress, 72);
            AddField("Port", TxPort, 102);
            AddField("Notes", TxNotes, 132);
            TxNotes.IsNeeded = false;
            CmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbType.IsNeeded = true;
            foreach (DeviceType Dt in Enum.GetValues(typeof(DeviceType)))
                if (Dt != DeviceType.None) CmbType.AddItem(Dt, Dt.ToString());
            ClientSize = new Size(330, 200);
            BtOK.Location = new Point(236, 168);
            BtCancel.Location = new Point(144, 168);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FrmConnectToDevice";
            Word = "Connect To Device";
            OKEvent += new CancelEventHandler(FrmConnectToDevice_OKEvent);
            ResumeLayout(false);
        }

        private void AddField(string Wrd, Control Tx, int Y)
        {
            SbLabel L = new SbLabel();
            L.Location = new Point(10, Y + 3);
            L.Size = new Size(95, 20);
            L.Word = Wrd;
            Tx.Location = new Point(110, Y);
            Tx.Size = new Size(210, 20);
            Controls.Add(L);
            Controls.Add(Tx);
        }

        public void ShowMe(string DeviceName)
        {
            if (!TransactionsController.Classes.Functions.NoValue(DeviceName))
            {
                TxName.Text = DeviceName;
                foreach (DeviceInfo Dv in DevicesStatics.GetSavedDevices(DeviceName.ToLowerInvariant().EndsWith(".xml") ? DeviceName : DeviceName + ".xml"))
                {
                    CmbType.Value = Dv.DeviceType;
                    TxAddress.Text = Dv.Details1;
                    TxPort.Value = Dv.Port;
                    TxNotes.Text = Dv.Description;
                }
            }
            else if (CmbType.Items.Count > 0)
                CmbType.SelectedIndex = 0;
            ShowMe(true);
        }

        private void FrmConnectToDevice_OKEvent(object sender, CancelEventArgs e)
        {
            DeviceInfo Dv = new DeviceInfo((DeviceType)CmbType.Value, ConnectType.Network, TxAddress.Text.Trim(), (int)TxPort.Value);
            Dv.Description = TxNotes.Text;
            DevicesStatics.SaveToXML(TxName.Text.Trim(), Dv);
        }
    }
}
