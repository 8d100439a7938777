/*
 * Wraps one device behind a property bag, a command table and a set of events that handlers fill
 * in to open the device, report readiness and run commands. A caller sets properties or the
 * constructor's connection details, then calls CheckAndRunCommand or RunCommand; IsReady opens the
 * device on demand by raising PrepareAndOpen, and the command itself is carried out by whatever
 * handles NeedToRunCommand. Errors go into the shared Err object, which RunCommand checks after
 * each try to decide whether to return, throw or reconnect and retry. When RunOnlyOn32bit is set,
 * commands go instead to a separate helper program.
 */
using System;
using System.Text;
using System.ComponentModel;
using DbCommanderClass;
using DbCommanderClass.Tools;

namespace DeviceManager.Classes
{
    public class GeneralDeviceClass
    {
        /// <summary>
        /// Created on first read, so callers never see null.
        /// </summary>
        ListValueCollection _defaultValues = null;
        public ListValueCollection DefaultValues
        {
            get
            {
                if (_defaultValues == null)
                    _defaultValues = new ListValueCollection();

                return _defaultValues;
            }
        }

        ObjectValueCollection _commands = null;
        public ObjectValueCollection CommandsList
        {
            get
            {
                if (_commands == null)
                    _commands = new ObjectValueCollection();

                return _commands;
            }
        }
        /// <summary>
        /// Reads a property and, when it has no value, fills the returned item's Value from the
        /// matching DefaultValues entry, provided that entry has a Default.
        /// </summary>
        public ObjectValue this[string PName]
        {
            get
            {
                ObjectValue ind = Properties.GetItem(PName);
                if (Functions.NoValue(ind.Value))
                {
                    ListValue dfvl = DefaultValues[PName];
                    if (!Functions.NoValue(dfvl.Default)) ind.Value = dfvl.Default;
                }

                return ind;
            }
            set
            {
                Properties.SetValue(PName, value.Value);
            }
        }

        internal DbCommanderClass.Tools.yDataInfo MyData;
        private bool hndlErrors = true;
        internal bool DvRdy = false;
        internal bool _missionDone = false;
        internal bool RunOnlyOn32bit = false;

        internal event EventHandler DataNeedToPrepare;
        public event CommandEventHandler CommandRecived;
        internal event BooleanEventHandler NeedToKnowDeviceIsReady;
        internal event EventHandler ReConnectEvent;
        System.Nullable<DbCommanderClass.Tools.yConnectionInfo> QuickConnection = null;
        public bool AllowExternalCall = true;

        /// <summary>
        /// No-op handlers are attached so these events always have a subscriber and can be raised
        /// without a null check; ReConnectEvent and NeedToRunCommand get none here. _prps is
        /// created here, and the full constructor chains to this one so Properties exists before it
        /// is used.
        /// </summary>
        public GeneralDeviceClass()
        {
            DataNeedToPrepare += new EventHandler(GeneralDeviceClass_DataNeedToPrepare);
            CommandRecived += new CommandEventHandler(GeneralDeviceClass_CommandRecived);
            NeedToKnowDeviceIsReady += new BooleanEventHandler(GeneralDeviceClass_NeedToKnowDeviceIsReady);
            PrepareAndOpen += new CancelEventHandler(GeneralDeviceClass_PrepareAndOpen);
            _prps = new ObjectValueCollection();
        }

        /// <summary>
        /// Starts from false and lets NeedToKnowDeviceIsReady handlers set it by ref; with only the
        /// built-in handler it stays false. This is separate from DeviceReady, which reports the
        /// flag OpenDevice sets.
        /// </summary>
        public bool DeviceIsReady
        {
            get
            {
                bool ret = false;
                NeedToKnowDeviceIsReady(ref ret);
                return ret;
            }
        }

        private void GeneralDeviceClass_NeedToKnowDeviceIsReady(ref bool Value)
        {
        }

        /// <summary>
        /// Passes the call to every CommandRecived handler, and any of them may write the result
        /// into Value.
        /// </summary>
        public void ReciveCommand(ObjectValueCollection Params, ref object Value, int CommandID)
        {
            CommandRecived(Params, ref Value, CommandID);
        }

        private void GeneralDeviceClass_CommandRecived(ObjectValueCollection Params, ref object Value, int CommandID)
        {
        }

        private void GeneralDeviceClass_DataNeedToPrepare(object sender, EventArgs e)
        {
        }

        ErrorClass _err = null;
        /// <summary>
        /// Lazily created with code 0 and an empty message, so Clear and ErrorMessage can be used
        /// at any time.
        /// </summary>
        public ErrorClass Err 
        {
            get
            {
                if (_err == null) _err = new ErrorClass(0, "");
                return _err;
            }
        }
        public bool HandleAllErrors 
        {
            get 
            {
                return hndlErrors;
            }
            set
            {
                hndlErrors = value;
            }
        }

        
        /// <summary>
        /// Returns false only when a ReConnectEvent handler throws; with no subscribers it returns
        /// true.
        /// </summary>
        public bool ReConnect()
        {
            try
            {
                if (ReConnectEvent != null)
                    ReConnectEvent(this, null);
            }
            catch
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Copies name, value, Return and RelatedItems of each incoming item into Properties
        /// through SetValue.
        /// </summary>
        public void SetProperties(ObjectValueCollection _properties)
        {
            foreach (ObjectValue Vl in _properties)
            {
                Properties.SetValue(Vl.Name, Vl.Value, Vl.Return, Vl.RelatedItems);
            }
        }
        
        public void SetSourceSQLData(string SrvName, string DbName)
        {
            SetSourceSQLData(SrvName, DbName, "", "");
        }

        public void SetSourceSQLData(string SrvName, string DbName, string UsName, string UsPass)
        {
            SetSourceData(DbCommanderClass.Tools.yConnectionType.SQL, SrvName, DbName, UsName, UsPass);
        }

        /// <summary>
        /// Replaces MyData with a fresh connection, then raises DataNeedToPrepare before
        /// CheckAnBuildObjects so handlers can set up MyData before the objects are checked and
        /// built.
        /// </summary>
        public void SetSourceData(DbCommanderClass.Tools.yConnectionType _ConnectType, string Param1)
        {
            MyData = new yDataInfo();
            MyData.DataTools = new DbCommanderClass.DbCommander(_ConnectType, Param1);
            DataNeedToPrepare(this, null);
            MyData.CheckAnBuildObjects();
        }

        public void SetSourceData(DbCommanderClass.Tools.yConnectionType _ConnectType, string Param1, string Param2, string Param3, string Param4)
        {
            MyData = new yDataInfo();
            MyData.DataTools = new DbCommanderClass.DbCommander(_ConnectType, Param1, Param2, Param3, Param4);
            DataNeedToPrepare(this, null);
            MyData.CheckAnBuildObjects();
        }
        
        public ObjectValueCollection Properties
        {
            get
            {
                return _prps;
            }
        }

        ObjectValueCollection _prps;
        internal void SetError(ErrorType Tp)
        {
            Processes.SetError(Err, Tp);
        }

        internal event CancelEventHandler PrepareAndOpen;
        internal event CommandEventHandler NeedToRunCommand;
        public ObjectValue? GetCommandInfo(int CmdIndex)
        {
            foreach (ObjectValue MyCommand in CommandsList)
            {
                if (MyCommand.IntNumber == CmdIndex) return MyCommand;
            }
            return null;
        }
        /// <summary>
        /// Only the first two parameters are named. For example, if Params[0] has no name and the
        /// command's RelatedItems[0] is named "Weight", Params[0] becomes "Weight"; a parameter
        /// that already has a name is left as it is.
        /// </summary>
        internal ObjectValueCollection CheckParams(ObjectValueCollection Params, int CommandID)
        {
            ObjectValue? Command = GetCommandInfo(CommandID);
            if (Command != null)
            {
                if (Command.Value.RelatedItems != null)
                {
                    if (Params.Count > 0 && Functions.NoValue(Params[0].Name) && !Functions.NoValue(Command.Value.RelatedItems[0].Name)) Params.SetName(0, Command.Value.RelatedItems[0].Name);
                    if (Params.Count > 1 && Functions.NoValue(Params[1].Name) && !Functions.NoValue(Command.Value.RelatedItems[1].Name)) Params.SetName(1, Command.Value.RelatedItems[1].Name);
                }
            }
            return Params;
        }
        /// <summary>
        /// Read-once flag: reading returns the current value and resets it to false.
        /// </summary>
        private bool MissionDone
        {
            get
            {
                bool ret = _missionDone;
                _missionDone = false;
                return ret;
            }
        }
        public bool DeviceReady
        {
            get
            {
                return DvRdy;
            }
        }
        /// <summary>
        /// With AllowExternalCall off it reports ready without opening anything; otherwise it opens
        /// the device once if needed and reports the result.
        /// </summary>
        private bool IsReady
        {
            get
            {
                if (!AllowExternalCall) return true;
                if (DeviceReady) return true;
                OpenDevice();
                return DeviceReady;
            }
        }
        public object CheckAndRunCommand(int CommandID, ObjectValueCollection Params)
        {
            if (!IsReady) return null;
            return RunCommand(CommandID, Params);
        }

        public void ExportDataInfo()
        {
        }

        public void SetQuickConectionString(int Tp, string Param1)
        {
            QuickConnection = new DbCommanderClass.Tools.yConnectionInfo((DbCommanderClass.Tools.yConnectionType)Tp, Param1);
        }
        /// <summary>
        /// Builds a command line such as "RunCommand Scale 5 10 x" for device Scale, command 5 and
        /// parameter values 10 and x. Parameters without a value are skipped, so later values move
        /// forward. The quick connection, if set, is written to a file for the helper program, and
        /// the result is read back from the exported XML file in GeneralTools.Location.
        /// </summary>
        public object ExternalRunCommand(int CommandID, ObjectValueCollection Params)
        {
            string CmdStr = "RunCommand " + this.Name + " " + CommandID;
            foreach (ObjectValue Vl in Params)
            {
                if (!Functions.NoValue(Vl.Value)) CmdStr += " " + Vl.Value.ToString();
            }
            if (QuickConnection != null)
            {
                DbCommanderClass.Tools.DataStatics.ExportDataToFile(new String[] { ((int)QuickConnection.Value.ConnectionType).ToString(), QuickConnection.Value.Param1 }, GeneralTools.Location + "Dvc32QuickConnect.spcn");
            }
            GeneralTools.RunLocalApp("RunDVC32.exe", CmdStr);
            DataReader MyReader = DataStatics.ImportFromXml(GeneralTools.Location + "Dvc32ExportedData.xml");
            if (MyReader != null) return MyReader.MyData;
            return null;
        }
        /// <summary>
        /// Without errors, or with HandleAllErrors off, the first try's value is returned. With
        /// HandelExecption on, the first error throws. Otherwise MaxRetry 2 allows up to three
        /// tries: after the first and second errors it reconnects, and after the third it returns
        /// null.
        /// </summary>
        public object RunCommand(int CommandID, ObjectValueCollection Params)
        {
            if (AllowExternalCall && RunOnlyOn32bit)
            {
                return ExternalRunCommand(CommandID, Params);
            }
            int MaxRetry = 2;
            while(true)
            {
                Err.Clear();
                object ReturnValue = null;

                // With a quick connection set, the data source is rebuilt on every try, including
                // after each ReConnect.
                if (QuickConnection != null)
                {
                    SetSourceData(QuickConnection.Value.ConnectionType, QuickConnection.Value.Param1);
                }
                if (IsReady) NeedToRunCommand(Params, ref ReturnValue, CommandID);
                if (!HandleAllErrors || Functions.NoValue(this.Err.ErrorMessage))
                {
                    return ReturnValue;
                }
                if (HandelExecption) throw new Exception(this.Err.ErrorMessage);
                if (MaxRetry <= 0) return null;
                MaxRetry--;
                ReConnect();
            } 
        }

        private bool _handelExecption = false;
        public bool HandelExecption
        {
            get
            {
                return _handelExecption;
            }
            set
            {
                _handelExecption = value;
            }
        }

        /// <summary>
        /// Clears old errors and adds each detail built from the connection type and details to
        /// Properties. A PrepareAndOpen handler reports failure by setting Cancel; the device then
        /// stays not ready, and it throws only when HandleAllErrors is on and an error message was
        /// recorded.
        /// </summary>
        public void OpenDevice()
        {
            Err.Clear();
            CancelEventArgs e = new CancelEventArgs(false);
            ObjectValueCollection Dtls=Functions.GetDetails(this.ConnectionType, this.ConnectionDetails);
            foreach (ObjectValue pv in Dtls)
            {
                Properties.Add(pv);
            }
            PrepareAndOpen(this, e);
            if (e.Cancel)
            {
                DvRdy = false;
                if (HandleAllErrors && !Functions.NoValue(this.Err.ErrorMessage))
                    throw new Exception(this.Err.ErrorMessage);
            }
            else DvRdy = true;
        }

        DeviceType DvTp = DeviceType.None;
        ConnectType CntTp = ConnectType.NotSet;

        public DeviceType DeviceType
        {
            get {
                return DvTp;
            }
            
        }
        public ConnectType ConnectionType
        {
            get
            {
                return CntTp;
            }
        }
        public string ConnectionDetails
        {
            get
            {
                return Properties.GetString("ConnectDetails");
            }
        }
        public string DBConnection
        {
            get { return Properties.GetString("DBConnection"); }
            set { Properties["DBConnection"] = value; }
        }
        public string DBTable
        {
            get { return Properties.GetString("DBTable"); }
            set { Properties["DBTable"] = value; }
        }
        public string IP
        {
            get { return Properties.GetString("IP"); }
            set { Properties["IP"] = value; }
        }
        public string COMPort
        {
            get { return Properties.GetString("COMPort"); }
            set { Properties["COMPort"] = value; }
        }
        /// <summary>
        /// Reads the stored value through Functions.Val and casts it to int.
        /// </summary>
        public int Port
        {
            get { return (int)Functions.Val(Properties["Port"]); }
            set { Properties["Port"] = value; }
        }
        public string Name
        {
            get { return Properties.GetString("Name"); }
        }

        /// <summary>
        /// For Network connections the details are split on ':', so "host:4001" stores IP "host"
        /// and Port 4001, which replaces the port argument; without a usable part after the colon
        /// the argument is kept. For any other connection type the whole details string becomes
        /// COMPort, for example "COM3". Nothing is parsed when the details are empty.
        /// </summary>
        public GeneralDeviceClass(string DeviceName, DeviceType TypeOfDevice, ConnectType ConnectType, string ConnectDetails, int port) : this()
        {
            DvTp = TypeOfDevice;
            Properties["Name"] = DeviceName;
            Properties["ConnectDetails"] = ConnectDetails;
            Port = port;
            CntTp=ConnectType;
            if (!Functions.NoValue(this.ConnectionDetails))
            {
                switch (this.CntTp)
                {
                    case ConnectType.Network:
                        string[] sp = this.ConnectionDetails.Split(':');
                        Properties["IP"] = sp[0];
                        if (sp.Length > 1 && !Functions.NoValue(sp[1]))
                            Port = Functions.CInt(sp[1]);
                        break;
                    default:
                        COMPort = this.ConnectionDetails;
                        break;
                }
            }
        }

        private void GeneralDeviceClass_PrepareAndOpen(object sender, CancelEventArgs e)
        {
        }
        internal ObjectValueCollection ValueToCollection(string Nm, object Vlu)
        {
            return ValueToCollection(Nm, Vlu, "", null);
        }

        /// <summary>
        /// Builds a one- or two-item collection. The second pair is added only when Nm2 has a
        /// value, which is why the short form passes an empty name.
        /// </summary>
        internal ObjectValueCollection ValueToCollection(string Nm, object Vlu, string Nm2, object Vlu2)
        {
            ObjectValueCollection Vx = new ObjectValueCollection();
            Vx.SetValue(Nm, Vlu);
            if (!Functions.NoValue(Nm2)) Vx.SetValue(Nm2, Vlu2);
            return Vx;
        }
    }
}
