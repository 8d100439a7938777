using System;
using System.ComponentModel;
using System.Data;
using DbCommanderClass.Tools;
using zkemkeeper;

namespace DeviceManager.Classes.Devices
{
    /// <summary>
    /// A ZKTeco fingerprint (attendance) terminal on the network, reached through the zkemkeeper SDK.
    /// Command 1 (GetAttLog) reads the terminal's attendance log and, when a data source is set, saves
    /// it to the device's table (DBTable, by default ZKTAttLog).
    /// </summary>
    public class ZKTFingerPrint : GeneralDeviceClass
    {
        private const int MachineNumber = 1;
        private CZKEMClass _ZKDevice = null;

        public ZKTFingerPrint(string DeviceName, ConnectType ConnectType, string ConnectDetails, int port)
            : base(DeviceName, DeviceType.ZKTFingerPrint, ConnectType, ConnectDetails, port)
        {
            CommandsList.SetValue("GetAttLog", 1);
            DefaultValues.SetValues("DBTable", null, "ZKTAttLog");
            PrepareAndOpen += new CancelEventHandler(ZKTFingerPrint_PrepareAndOpen);
            NeedToRunCommand += new CommandEventHandler(ZKTFingerPrint_NeedToRunCommand);
            NeedToKnowDeviceIsReady += new BooleanEventHandler(ZKTFingerPrint_NeedToKnowDeviceIsReady);
            DataNeedToPrepare += new EventHandler(ZKTFingerPrint_DataNeedToPrepare);
            ReConnectEvent += new EventHandler(ZKTFingerPrint_ReConnectEvent);
        }

        private string LogTable { get { return this["DBTable"].Text; } }

        /// <summary>
        /// Only the network connection is handled. An open with no terminal answering is cancelled
        /// without an error message.
        /// </summary>
        private void ZKTFingerPrint_PrepareAndOpen(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            if (ConnectionType != ConnectType.Network) return;
            if (Functions.NoValue(IP)) { SetError(ErrorType.IPNotSet); return; }
            if (Port <= 0) { SetError(ErrorType.PortNotSet); return; }
            if (_ZKDevice == null) _ZKDevice = new CZKEMClass();
            e.Cancel = !_ZKDevice.Connect_Net(IP, Port);
        }

        private void ZKTFingerPrint_NeedToKnowDeviceIsReady(ref bool Value)
        {
            Value = DeviceReady;
        }

        private void ZKTFingerPrint_ReConnectEvent(object sender, EventArgs e)
        {
            OpenDevice();
        }

        private void ZKTFingerPrint_DataNeedToPrepare(object sender, EventArgs e)
        {
            yTableInfo Tb = MyData.AddTable(LogTable, "Attendance Log");
            Tb.AddIntger("ID", 4, false, true, true);
            Tb.AddText("UserNo", 24, false, true);
            Tb.AddIntger("InOutMode", 4);
            Tb.AddIntger("VerifyMode", 4);
            Tb.AddText("LogTime", 19, false, false);
        }

        private void ZKTFingerPrint_NeedToRunCommand(ObjectValueCollection Params, ref object Value, int CommandID)
        {
            switch (CommandID)
            {
                case 1:
                    Value = GetAttLog();
                    break;
            }
        }

        /// <summary>
        /// The terminal is disabled while its log is read. A failed read leaves an error, so the
        /// command is retried.
        /// </summary>
        private DataTable GetAttLog()
        {
            if (_ZKDevice == null || !_ZKDevice.ReadGeneralLogData(MachineNumber))
            {
                Err.ErrorNumber = -1;
                Err.ErrorMessage = "Log Not Read";
                return null;
            }
            DataTable Dt = new DataTable(LogTable);
            Dt.Columns.Add("UserNo", typeof(string));
            Dt.Columns.Add("InOutMode", typeof(int));
            Dt.Columns.Add("VerifyMode", typeof(int));
            Dt.Columns.Add("LogTime", typeof(string));
            string UserNo;
            int Verify, InOut, Year, Month, Day, Hour, Minute, Second, WorkCode = 0;
            _ZKDevice.EnableDevice(MachineNumber, false);
            while (_ZKDevice.SSR_GetGeneralLogData(MachineNumber, out UserNo, out Verify, out InOut, out Year, out Month, out Day, out Hour, out Minute, out Second, ref WorkCode))
                Dt.Rows.Add(UserNo, InOut, Verify, new DateTime(Year, Month, Day, Hour, Minute, Second).ToString("yyyy-MM-dd HH:mm:ss"));
            _ZKDevice.EnableDevice(MachineNumber, true);
            if (MyData != null)
                MyData.SaveToTable(LogTable, Dt, "UserNo,LogTime");
            return Dt;
        }
    }
}
