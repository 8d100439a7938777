/*
 * Turns text commands that start with "dvc_" into calls on locally saved devices and returns the
 * results as tables. The command string is lowered and passed through Rp_Commands.GetCommandsArgs,
 * whose first item names the command. That name is matched to a Dvc_Command and handed to a single
 * LocalDeviceManager, created on first use and shared by every call. The manager keeps an
 * in-memory list of devices built from XML files in a Devices folder under the program location; a
 * name missing from the list triggers one reload from disk before the lookup gives up.
 * DevicesStatics writes and reads those XML files, and CollectionToDataRow flattens a device's
 * command list into table rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DeviceManager.Classes;

namespace TransactionsController.Classes
{
    public static class Dvc_Commands
    {
        /// <summary>
        /// Only these two commands are recognised. CommandFromText and GetCommands are both built
        /// from this list, so a new command must be added here as well as handled in the switch
        /// statements below.
        /// </summary>
        public static List<Dvc_Command> GetCommandsList()
        {
            return new List<Dvc_Command>() { Dvc_Command.Dvc_Help, Dvc_Command.Dvc_RunCommand };
        }
        /// <summary>
        /// Returns the enum names as written, e.g. "Dvc_Help", not lowered.
        /// </summary>
        public static string[] GetCommands()
        {
            List<string> Ts = new List<string>();
            foreach (Dvc_Command F in Dvc_Commands.GetCommandsList())
                Ts.Add(F.ToString());
            return Ts.ToArray();
        }
        /// <summary>
        /// Matches after trimming and lowering, so " DVC_HELP " yields Dvc_Help. Text that matches
        /// no listed command yields Dvc_None, which every switch below treats as nothing to do.
        /// </summary>
        private static Dvc_Command CommandFromText( string Stmnt)
        {
            Stmnt = Stmnt.ToLowerInvariant().Trim();
            foreach (Dvc_Command Rc in GetCommandsList())
            {
                if (Rc.ToString().ToLowerInvariant() == Stmnt)
                    return Rc;
            }
            return Dvc_Command.Dvc_None;
        }
        /// <summary>
        /// True only when the text starts with "dvc_" and the argument split yields at least one
        /// item. The command name itself is not checked against the known list.
        /// </summary>
        public static bool IsDvcCommand(string Cmd)
        {
            Cmd = Cmd.ToLowerInvariant().Trim();
            if (Cmd.StartsWith("dvc_"))
            {
                List<string> Sr = Rp_Commands.GetCommandsArgs(Cmd);
                return (Sr.Count > 0);
            }
            else
                return false;
        }
        public static string GetCommandTip(string Cmd)
        {
            // Every "^" is removed before matching, so "^Dvc_Help" gives the same tip as
            // "Dvc_Help"; an unknown command gives an empty string.
            Cmd = Cmd.Replace("^", "").Trim().ToLowerInvariant();
            switch (CommandFromText(Cmd))
            {
                case Dvc_Command.Dvc_RunCommand:
                    // Each "AID n" line gives an argument position after the command name,
                    // matching the Args indexes used by RunCommand: 1 is the device name, 2 the
                    // command index, and 3 and 4 the parameters.
                    return Translator.Term("Run Command On Device") + " " +
                        "\n" + Translator
                           .Term("AID") + " 1: " +
                        Translator.Term("Device Name") +
                        " \n" + Translator
                           .Term("AID") + " 2: " +
                        Translator.Term("Command Index") +
                        " \n" + Translator
                           .Term("AID") + " 3: " +
                        Translator.Term("Param 1") +
                        " \n" + Translator
                           .Term("AID") + " 4: " +
                        Translator.Term("Param 2");
                case Dvc_Command.Dvc_Help:
                    return Translator.Term("Show Device Commands") + " " +
                        "\n" + Translator
                           .Term("AID") + " 1: " +
                        Translator.Term("Device Name");
                default:
                    return "";
            }
        }
        /// <summary>
        /// Created on first use and then shared by every call, so devices loaded by one command
        /// stay cached for later ones until a lookup miss forces a reload.
        /// </summary>
        private static LocalDeviceManager MyDeviceManager
        {
            get
            {
                if (_myMngr == null)
                    _myMngr = new LocalDeviceManager();
                return _myMngr;
            }
        }
        private static LocalDeviceManager _myMngr = null;

        public static DataReader RunDvcCommand(string Cmd, SpConnection Cnn)
        {
            // Because the whole string is lowered here, the device name and every parameter also
            // reach the device in lower case.
            Cmd = Cmd.ToLowerInvariant().Trim();
            if (Cmd.StartsWith("dvc_"))
            {
                List<string> Sr = Rp_Commands.GetCommandsArgs(Cmd);
                if (Sr.Count > 0)
                {
                    // Sr[0] is read as the command name. The full list, command included, is
                    // passed on so that argument positions stay as described in the tip text.
                    DataTable Dd = RunDvcCommand(CommandFromText(Sr[0]), Sr, Cnn);
                    // A null table (from an unknown command, too few arguments, or a device result
                    // that is not a DataTable) becomes a null reader rather than an empty one.
                    if (Dd != null)
                        return new DataReader(Dd);
                }
            }
            return null;
        }
        public static DataTable RunDvcCommand(Dvc_Command Cmd, List<string> Args, SpConnection Cnn)
        {
            object O = null;
            switch (Cmd)
            {
                case Dvc_Command.Dvc_Help:
                    // Args[1] is the device name; without it nothing is returned.
                    if (Args.Count > 1)
                        return MyDeviceManager.GetInfo(Args[1]);
                    break;
                case Dvc_Command.Dvc_RunCommand:
                    // Needs at least the device name and the command index; RunCommand repeats
                    // this check.
                    if (Args.Count > 2)
                    {
                        O = MyDeviceManager.RunCommand(Args, Cnn);
                        // Results of any other type, null included, are dropped and the method
                        // returns null.
                        if (O is DataTable)
                            return (DataTable)O;
                    }
                    break;
            }
            return null;
        }

    }
    /// <summary>
    /// A list of loaded devices that fills lazily. It starts empty and is populated by ReLoad the
    /// first time a name lookup misses.
    /// </summary>
    public class LocalDeviceManager : List<DeviceToLoad>
    {
        DeviceManager.DeviceManager LocalManager;


        /// <summary>
        /// Args layout: 0 is the command name, 1 the device name, 2 the command index, and 3 onward
        /// the parameters. Each parameter is wrapped as an ObjectValue with an empty name, in the
        /// order given.
        /// </summary>
        public object RunCommand(List<string> Args, SpConnection Cnn)
        {
            if (Args.Count < 3)
                return null;
            else
            {
                string Nm = Args[1];
                DeviceToLoad? Dv = this[Nm];
                if (Dv != null)
                {
                    int Cmd = ((int)Functions.Val(Args[2]));
                    ObjectValueCollection Vlus = new ObjectValueCollection();
                    for (int F = 3; F < Args.Count; F++)
                        Vlus.Add(new ObjectValue("", Args[F]));
                    // When the connection is open, the device gets the same connection string
                    // pointed at the current database: with DatabaseName "Sales", "...=master;..."
                    // becomes "...=Sales;...". A closed connection leaves the device's own
                    // settings as they are.
                    if (Cnn.State == ConnectionState.Open)
                        Dv.Value.Device.SetQuickConectionString((int)Cnn.MyType, Cnn.ConnectionString.Replace("=master;", "=" + Cnn.DatabaseName + ";"));
                    return Dv.Value.Device.CheckAndRunCommand(Cmd, Vlus);
                }
                else
                    return null;
            }
        }
        public LocalDeviceManager()
        {
            LocalManager = new DeviceManager.DeviceManager();
        }
        /// <summary>
        /// Replaces the whole list with one entry per saved device file. When the Devices folder
        /// does not exist, the list is left empty.
        /// </summary>
        public void ReLoad()
        {
            this.Clear();
            DeviceManager.Classes.GeneralDeviceClass dg;
            List<DeviceInfo> SavedDvs = DevicesStatics.GetSavedDevices();
            if (SavedDvs == null)
                return;
            foreach (DeviceInfo Dv in SavedDvs)
            {
                // Device objects come from the DeviceManager instance created in the constructor,
                // one for each saved description.
                dg = LocalManager.GetDeviceClass(Dv.DeviceType,
                    Dv.Description,
                    Dv.ConnectionType,
                    Dv.Details1,
                    Dv.Port);
                this.Add(new DeviceToLoad(Dv, dg));
            }
        }
        /// <summary>
        /// Looks up devices by the device object's Name, ignoring case. A miss reloads from disk
        /// once and searches again, so a device saved after the last load can still be found. A
        /// second miss returns null, and every miss costs a full reload of the folder.
        /// </summary>
        public DeviceToLoad? this[string DvName]
        {
            get
            {
                bool FirstTime = true;
                while (true)
                {
                    DvName = DvName.ToLowerInvariant();
                    foreach (DeviceToLoad D in this)
                    {
                        if (D.Name.ToLowerInvariant() == DvName)
                            return D;
                    }
                    if (!FirstTime)
                        break;
                    ReLoad();
                    FirstTime = false;
                }
                return null;
            }
        }

        public DataTable GetInfo(string DvT)
        {
            DeviceToLoad? Dv = this[DvT];
            if (Dv != null)
                return CollectionToDataRow(Dv.Value.Device.CommandsList);
            else
                return null;
        }
        /// <summary>
        /// Builds one row per command with Name, Value and Return_Data. It adds Param_1 to Param_n
        /// columns, where n is the largest RelatedItems count in the collection.
        /// </summary>
        public DataTable CollectionToDataRow(ObjectValueCollection Vls)
        {
            DataTable Rt = new DataTable();
            Rt.Columns.Add("Name");
            Rt.Columns.Add("Value");
            Rt.Columns.Add("Return_Data");

            string SS = "";
            // The first pass only creates columns, so every row has a place for its parameters.
            // For example, items with 2 and 3 related items give Param_1 to Param_3, and the
            // shorter row leaves Param_3 empty.
            foreach (ObjectValue Ob in Vls)
            {
                if (Ob.RelatedItems != null)
                    for (int F = 0; F < Ob.RelatedItems.Count; F++)
                    {
                        SS = "Param_" + (F + 1).ToString();
                        if (!Rt.Columns.Contains(SS))
                            Rt.Columns.Add(SS);
                    }
            }
            DataRow Dr; ;
            foreach (ObjectValue Ob in Vls)
            {

                Dr = Rt.NewRow();
                Dr["Name"] = Ob.Name;
                Dr["Value"] = Ob.Value;
                Dr["Return_Data"] = Ob.Return;
                if (Ob.RelatedItems != null)
                    for (int F = 0; F < Ob.RelatedItems.Count; F++)
                    {
                        SS = "Param_" + (F + 1).ToString();
                        // Only the related item's Name is stored, not its value.
                        Dr[SS] = Ob.RelatedItems[F].Name;
                    }
                Rt.Rows.Add(Dr);
            }
            return Rt;
        }
    }
    public struct DeviceToLoad
    {
        public DeviceInfo Info;
        public DeviceManager.Classes.GeneralDeviceClass Device;
        /// <summary>
        /// Comes from the device object, not from Info.Name, which holds the file name.
        /// </summary>
        public string Name
        {
            get { return Device.Name; }
        }
        public DeviceToLoad(DeviceInfo _info, DeviceManager.Classes.GeneralDeviceClass _device)
        {
            Info = _info;
            Device = _device;
        }
    }
    public struct DeviceInfo
    {
        public DeviceManager.Classes.DeviceType DeviceType;
        public string Name;
        public DeviceManager.Classes.ConnectType ConnectionType;
        public string Description;
        public string Details1;
        public int Port;
        /// <summary>
        /// Name and Description start empty here. LoadFromXML uses the default constructor instead,
        /// so fields missing from a file stay null or zero.
        /// </summary>
        public DeviceInfo(DeviceManager.Classes.DeviceType _DeviceType,
                              DeviceManager.Classes.ConnectType _ConnectionType,
                              string _Details1,
                              int _Port2)
        {
            this.DeviceType = _DeviceType;
            this.ConnectionType = _ConnectionType;
            this.Details1 = _Details1;
            this.Port = _Port2;
            this.Description = "";
            this.Name = "";
        }
    }
    public static class DevicesStatics
    {
        static List<DeviceInfo> Ims = null;
        static void ReloadDevices()
        {
            if (Ims == null)
                Ims = new List<DeviceInfo>();
        }
        public static List<DeviceInfo> Devices
        {
            get
            {
                ReloadDevices();
                return Ims;
            }
        }
        /// <summary>
        /// Program location plus "Devices\", adding the separator only when it is missing: "Data"
        /// and "Data\" both give "Data\Devices\".
        /// </summary>
        static string DevicesLocation
        {
            get
            {
                string Lc = TransactionsController.Classes.ProgramProperties.Location;
                if (!Lc.EndsWith("\\"))
                    Lc += "\\";
                Lc += "Devices\\";
                return Lc;
            }
        }
        /// <summary>
        /// Adds ".xml" unless the name already ends with it in any case, creates the folder if
        /// needed, and overwrites any file with the same name.
        /// </summary>
        public static bool SaveToXML(string FileName, DeviceInfo Dv)
        {
            string DvcsLoc = DevicesLocation;
            if (!FileName.ToLowerInvariant().EndsWith(".xml"))
                FileName += ".xml";
            if (!System.IO.Directory.Exists(DvcsLoc))
                System.IO.Directory.CreateDirectory(DvcsLoc);
            return SaveToXML(Dv, DvcsLoc + FileName);
        }
        static bool SaveToXML(DeviceInfo Dv, string Lc)
        {
            System.Xml.XmlWriter rp = System.Xml.XmlWriter.Create(Lc);
            rp.WriteStartElement("Device_Informations");
            bool Rt = SaveToXML(rp, Dv);
            rp.WriteEndElement();
            rp.Close();
            return Rt;
        }
        /// <summary>
        /// Writes one Properties element. The enum names in DeviceName and ConnectionType are not
        /// read back: LoadFromXML reads only the numeric IDs, Description, ConnectionDetails and
        /// Port. Description is left out when it has no value.
        /// </summary>
        static bool SaveToXML(System.Xml.XmlWriter Xr, DeviceInfo Dv)
        {
            Xr.WriteStartElement("Properties");
            Xr.WriteElementString("DeviceID", ((int)Dv.DeviceType).ToString());
            Xr.WriteElementString("DeviceName", Dv.DeviceType.ToString());
            if (!Functions.NoValue(Dv.Description))
                Xr.WriteElementString("Description",Dv.Description);
            Xr.WriteElementString("ConnectionTypeID", ((int)Dv.ConnectionType).ToString());
            Xr.WriteElementString("ConnectionType", Dv.ConnectionType.ToString());
            Xr.WriteElementString("ConnectionDetails", Dv.Details1);
            Xr.WriteElementString("Port", Dv.Port.ToString());
            Xr.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Filters saved devices by file name, compared ignoring case and including the extension,
        /// e.g. "press.xml". Returns an empty list, not null, when the folder is missing.
        /// </summary>
        public static List<DeviceInfo> GetSavedDevices(string Dvc)
        {
            List<DeviceInfo> DVs = new List<DeviceInfo>();
            Dvc = Dvc.ToLowerInvariant();
            List<DeviceInfo> SavedDvs = GetSavedDevices();
            if (SavedDvs == null)
                return DVs;
            foreach (DeviceInfo Dv in SavedDvs)
            {
                if (Dv.Name.ToLowerInvariant() == Dvc)
                    DVs.Add(Dv);
            }
            return DVs;
        }
        /// <summary>
        /// Returns null when the Devices folder is missing, which callers check for; otherwise
        /// returns a list that may be empty.
        /// </summary>
        public static List<DeviceInfo> GetSavedDevices()
        {
                string DvcsLoc = DevicesLocation;
                if (!System.IO.Directory.Exists(DvcsLoc))
                    return null;
                else
                {
                    List<DeviceInfo> Ms = new List<DeviceInfo>();
                    foreach (string FlNm in System.IO.Directory.GetFiles(DvcsLoc))
                    {
                        try
                        {
                            System.Xml.XmlDocument XMDOC = new System.Xml.XmlDocument();
                            // With no resolver set, external DTDs and entities referenced by a
                            // device file are not fetched.
                            XMDOC.XmlResolver = null;
                            XMDOC.Load(FlNm);
                            System.Xml.XmlNodeList Nds = XMDOC.SelectNodes("Device_Informations");
                            // The first child of the root is read as the Properties element. A
                            // file that fails to load, lacks this root or has no child throws and
                            // is skipped by the empty catch, so one bad file does not stop the
                            // rest.
                            System.Xml.XmlNode Nd = Nds[0];
                            DeviceInfo DvNfo = LoadFromXML(Nd.FirstChild);
                            System.IO.FileInfo FIfo = new System.IO.FileInfo(FlNm);
                            // Name becomes the file name with its extension, as written by
                            // SaveToXML.
                            DvNfo.Name = FIfo.Name;
                            Ms.Add(DvNfo);
                        }
                        catch { }
                    }
                    return Ms;
                }
            }
        static DeviceInfo LoadFromXML(System.Xml.XmlNode Nd)
        {
            DeviceInfo Rt = new DeviceInfo();
            foreach (System.Xml.XmlNode Pr in Nd.ChildNodes)
            {
                // Element names match ignoring case. Unlisted elements such as DeviceName are
                // ignored, and missing ones keep their default values.
                switch(Pr.Name.ToLowerInvariant())
                {
                    case "deviceid":
                        // The numeric ID is narrowed through byte, which in the default unchecked
                        // context keeps only the low eight bits: 300 becomes 44.
                        Rt.DeviceType = (DeviceManager.Classes.DeviceType)((byte)(int)Functions.Val(Pr.InnerText));
                        break;
                    case "description":
                        Rt.Description = Pr.InnerText;
                        break;
                    case "connectiontypeid":
                        Rt.ConnectionType = (DeviceManager.Classes.ConnectType)((byte)(int)Functions.Val(Pr.InnerText));
                        break;
                    case "connectiondetails":
                        Rt.Details1 = Pr.InnerText;
                        break;
                    case "port":
                        Rt.Port = (int)Functions.Val(Pr.InnerText);
                        break;
                }

            }
            return Rt;
        }
    }

}
