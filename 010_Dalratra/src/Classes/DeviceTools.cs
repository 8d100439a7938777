/*
 * Drives three fingerprint hardware libraries from one class, picking among them by the device
 * type ID taken from the DeviceInfo given to the constructor: 11 is the ZK terminal, 12 the
 * ActiveX fingerprint engine control hosted on the main form, 13 the Suprema scanner manager.
 * OpenDevice creates or connects the chosen library object and must run before DeviceLibrary
 * returns anything but null. FingerGetAttLog calls OpenDevice itself for type 11, then copies the
 * terminal's attendance records into the attLogS table and into a returned TBReader.
 */
using System;
using zkemkeeper;
using System.Windows.Forms;
using Suprema;
using TALNEVAN.EmployeeController;

namespace Dalratra.Classes
{
    public class DeviceTools
    {
        private CZKEMClass _ZKDevice = null;
        /// <summary>
        /// Static, so the Suprema objects are shared by every DeviceTools instance and the manager
        /// is created once and then reused.
        /// </summary>
        private static Suprema.UFScanner _SPScanner = null;
        private static Suprema.UFScannerManager _SPDevice = null;
        private AxZKFPEngXControl.AxZKFPEngX _FgDevice = null;
        private DeviceInfo _DeviceInfo;

        private int m_NodeIndex = 0;
        private int m_OperationMode = 0;

        /// <summary>
        /// Starts true and is cleared only when the type 12 engine fails to initialise in
        /// OpenDevice.
        /// </summary>
        public bool DeviceReady = true;

        public object DeviceLibrary
        {
            get
            {
                // Any type ID other than 12 or 13 falls to the ZK object.
                switch (m_NodeIndex)
                {
                    case 13:
                        return _SPScanner;
                    case 12:
                        return _FgDevice;
                    default:
                        return _ZKDevice;
                }
            }
        }

        public DeviceTools(DeviceInfo TypeID)
        {
            #region Sub-calls
           
            _DeviceInfo = TypeID;

            m_NodeIndex = _DeviceInfo.DeviceTypeID;

            #endregion
        }

        public TBReader FingerGetAttLog()
        {
            // Clears earlier rows in attLogS by default.
            return FingerGetAttLog(true);
        }
        public TBReader FingerGetAttLog(bool DeleteOldData)
        {
            TBReader _AttLog = null;
            int _MachineNumber = -1;
            string _VINumber = "";
            int _VUserID = 0, _VInOutMode = 0, _VTimeYear = 0, _VTimeMonth = 0, _VTimeDay = 0, _VTimeHour = 0, _VTimeMin = 0, _VTimeSec = 0, _VTimeVerified = 0, _VTimeIO = 0, _VTimeWork = 0;
            int _VTime = 0;

            // Only type 11 is handled; for any other type the method returns null without touching
            // the database.
            switch (m_NodeIndex)
            {
                case 11: //ZKDevice
                    
                    _MachineNumber = OpenDevice();

                    // OpenDevice returns 1 after a successful network connection and -1 otherwise,
                    // so the machine number used below is 1.
                    if (_MachineNumber > -1)
                    {
                        _VINumber = "";
                        _VUserID = 0;
                        _VInOutMode = 0;
                        _VTimeYear = 0;
                        _VTimeMonth = 0;
                        _VTimeDay = 0;
                        _VTimeHour = 0;
                        _VTimeMin = 0;
                        _VTimeSec = 0;
                        _VTimeVerified = 0;
                        _VTimeIO = 0;
                        _VTimeWork = 0;
                        
                        // The terminal is disabled while its log is read and is re-enabled and
                        // disconnected afterwards, even when ReadGeneralLogData fails, in which
                        // case null is returned.
                        _ZKDevice.EnableDevice(_MachineNumber, false);
                        if (_ZKDevice.ReadGeneralLogData(_MachineNumber))
                        {
                            _AttLog = new TBReader();
                            _AttLog.Columns.Add("sOLD", typeof(string));
                            _AttLog.Columns.Add("TimeValue", typeof(DateTime));
                            _VTime = 0;

                            // Truncation happens only after the log read succeeded, so a failed
                            // read leaves attLogS as it was.
                            if (DeleteOldData)
                                Functions.ExcuteThis("Truncate Table attLogS");
                            while (_ZKDevice.SSR_GetGeneralLogData(_MachineNumber, out _VINumber, out _VTimeVerified, out _VInOutMode, out _VTimeYear, out _VTimeMonth, out _VTimeDay, out _VTimeHour, out _VTimeMin, out _VTimeSec, ref _VTimeWork))
                            {
                                _VTime = (int)EnCoding.Val(_VINumber);
                                // Records whose enrollment number does not give a positive integer
                                // are left out of both the table and the returned rows.
                                if (_VTime > 0)
                                {
                                    // Each record is passed as mode;number;date value, e.g. mode 0
                                    // and user 25 give "0;25;" followed by GetDateValue of the
                                    // record time.
                                    Functions.InsertValues(115, "attLogS", _VInOutMode.ToString() + ";" + _VTime.ToString() + ";" + Functions.GetDateValue(new DateTime(_VTimeYear, _VTimeMonth, _VTimeDay, _VTimeHour, _VTimeMin, _VTimeSec)).ToString());
                                    _AttLog.Rows.Add(_VTime, new DateTime(_VTimeYear, _VTimeMonth, _VTimeDay, _VTimeHour, _VTimeMin, _VTimeSec));
                                }
                            }
                        }
                        _ZKDevice.EnableDevice(_MachineNumber, true);
                        _ZKDevice.Disconnect();
                    }

                    break;
            }

            return _AttLog;
        }

        /// <summary>
        /// Open the device and return the handle of the device
        /// </summary>
        /// <returns>A int32 value that determine the handle of the device</returns>
        /// <remarks>The open handle value always begin from 1</remarks>
        public int OpenDevice()
        {
            // Result codes: -1 means nothing was opened (unknown type or failed ZK connection), 0
            // means the type 12 engine failed, 1 means ready.
            int _Return = -1;

            try
            {
                switch (m_NodeIndex)
                {
                    case 11: //ZKDevice

                        if (_ZKDevice == null)
                            _ZKDevice = new CZKEMClass();

                        // Only network connections are handled; any other connection type leaves
                        // the result at -1.
                        switch (_DeviceInfo.ConnectionType)
                        {
                            case YXConnectionType.Network:
                                // A machine number of zero or less skips SetDeviceNumber.
                                int _MachineNumber = (int)EnCoding.Val(Functions.CString(_DeviceInfo.Info02));
                                if (_MachineNumber > 0)
                                    _ZKDevice.SetDeviceNumber(_MachineNumber, true);
                                if (_ZKDevice.Connect_Net(_DeviceInfo.ConnectionTo, (int)_DeviceInfo.Port))
                                {
                                    _Return = 1;
                                }
                                break;
                        }
                        break;
                    case 13: //Suprema Device
                        // Returns 1 whether or not the manager already existed; no scanner is
                        // checked here.
                        if (_SPDevice == null)
                        {
                            _SPDevice = new UFScannerManager(Launcher.ProgramEntry.MainForm);
                            _Return = 1;
                        }
                        else
                            _Return = 1;

                        break;

                    case 12: //Anviz

                        System.ComponentModel.ComponentResourceManager _Rcs = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
                        // A new control is built and added to the main form on each call, with its
                        // state read from FrmMain's resources.
                        _FgDevice = new AxZKFPEngXControl.AxZKFPEngX();
                        _FgDevice.Enabled = true;
                        _FgDevice.Location = new System.Drawing.Point(9, 394);
                        _FgDevice.Name = "ZKFPEngX1";
                        _FgDevice.OcxState = (System.Windows.Forms.AxHost.State)_Rcs.GetObject("ZKFPEngX1.OcxState");

                        try
                        {
                            _FgDevice.BeginInit();
                            ((Control)Launcher.ProgramEntry.MainForm).Controls.Add(_FgDevice);
                            _FgDevice.EndInit();
                            _Return = _FgDevice.GetSensorCount();
                            // InitEngine returns 0 on success; any other value marks the device
                            // not ready and yields 0.
                            if (_FgDevice.InitEngine() != 0)
                            {
                                DeviceReady = false;
                                _Return = 0;
                            }
                            else
                                _Return = 1;
                        }
                        catch
                        {
                            _Return = 0;
                        }

                        break;
                }
                // The message appears only for -1, so an engine failure returning 0 shows nothing.
                if (_Return < 0)
                {
                    Functions.MsgBox("合适的机器没有找到");
                }
            }
            catch (Exception exp)
            {
            }

            // Exceptions outside the inner try are swallowed, so the caller gets whatever result
            // was set before the failure, -1 if none.
            return _Return;
        }

        private static void _SPDevice_OnScannerAttached(object sender, UFScannerManagerScannerEventArgs args)
        {
        }

    }
}
