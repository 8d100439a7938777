/*
 * Keeps serial-port settings per device ID. GetDevice first looks in an in-memory cache, matching
 * names after trimming and ignoring case; on a miss it calls Load, which reads values stored under
 * a path built from the device ID and the current database name. Load maps known keys onto
 * SerialInfo fields and passes every other key to AddToDevice as an extra option. SaveDevice
 * writes the same keys back under that path and then empties the cache, so the next GetDevice
 * reloads from storage.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Dalratra.Classes.Devices
{
    public static class DevicesLibraries
    {
        /// <summary>
        /// Shared by all callers and emptied only by Clear, so two lookups of one device return the
        /// same SerialInfo object until then.
        /// </summary>
        private static List<SerialInfo> CachedDevices = new List<SerialInfo>();
        public static void Clear()
        {
            CachedDevices.Clear();
        }
        #region Adding Other Options
        /// <summary>
        /// Merges an option into the device's list, matching names after trimming and upper-casing;
        /// a new name is appended.
        /// </summary>
        public static void AddToDevice(SerialInfo Sf, ValueItem Im)
        {
            if (Sf.ExtraOptions == null)
                Sf.ExtraOptions = new List<ValueItem>();

            for (int i = 0; i < Sf.ExtraOptions.Count; i++)
            {
                ValueItem ExTem = Sf.ExtraOptions[i];
                if (ExTem.Name.TrimStart().TrimEnd().ToUpper() == Im.Name.TrimStart().TrimEnd().ToUpper())
                {
                    // A matching entry is replaced only when the new caption sorts after the old
                    // one, e.g. "Mode" then "Mode A", and the replacement keeps the existing
                    // Value.
                    if (ExTem.Caption.CompareTo(Im.Caption) < 0)
                        Sf.ExtraOptions[i] = new ValueItem(Im.Name, Im.Caption, Sf.ExtraOptions[i].Value, Im.ItemType);
                    return;
                }
            }

            Sf.ExtraOptions.Add(Im);
        }
        #endregion
        public static SerialInfo GetDevice(string DvID)
        {
            string DevName = DvID.TrimStart().TrimEnd();
            foreach (SerialInfo SF in CachedDevices)
            {
                if (SF.Name.TrimStart().TrimEnd().ToUpper() == DevName.ToUpper())
                {
                    return SF;
                }
            }

            // Loaded and cached even when nothing is stored, so a cache miss caches defaults; Load
            // gets the untrimmed DvID, so the stored Name and path keep any surrounding spaces.
            SerialInfo SF2 = Load(DvID);
            CachedDevices.Add(SF2);
            return SF2;
        }
        public static SerialInfo GetInfo(SerialInfo OldInfo)
        {
            Dalratra.Forms.Tools.RelatedForms.FrmPortInfo Ufrm = new Dalratra.Forms.Tools.RelatedForms.FrmPortInfo();
            return Ufrm.GetPort(OldInfo);
        }
        public static void SaveDevice(string DvID, SerialInfo Inf)
        {
            string DatabaseName = Dalratra.DatabaseProperties.DatabaseName;
            // Returns before Clear, so without a database name the cache is kept as is.
            if (Functions.NoText(DatabaseName)) return;

            ValuesCollection vl = new ValuesCollection();

            // With no settings or no port name nothing is written, but the cache is still cleared
            // below.
            if (Inf != null && Functions.NoText(Inf.PortName) == false)
            {
                vl.AddItem("BaudRate", Inf.BaudRate);
                vl.AddItem("DataBits", Inf.DataBits);
                vl.AddItem("PortName", Inf.PortName);
                vl.AddItem("TimeoutForReadAndWrite", Inf.TimeoutForReadAndWrite);
                // Enums are stored as ints, which Load casts back to Parity and StopBits.
                vl.AddItem("Parity", (int)Inf.Parity);
                vl.AddItem("StopBits", (int)Inf.StopBits);

                if (Inf.ExtraOptions != null)
                {
                    // Numeric extra values are stored as ints, so Load sees them as numbers again.
                    foreach (ValueItem VV in Inf.ExtraOptions)
                        if (Functions.IsNumber(VV.Value))
                            vl.AddItem(VV.Name, (int)EnCoding.Val(VV.Value));
                        else
                            vl.AddItem(VV.Name, VV.Value);
                }
                ProgramProperties.SetToRegestry(@"Other\CommunicationPorts\" + DvID + @"\SerialInfo\" + DatabaseName, vl, true);
            }
            Clear();   
        }

        private static SerialInfo Load(string DvID)
        {
            SerialInfo SF;
            SF = new SerialInfo();
            SF.Name = DvID;
            string DatabaseName = Dalratra.DatabaseProperties.DatabaseName;
            // Without a database name the device keeps its default settings.
            if (Functions.NoText(DatabaseName)) return SF;

            ValuesCollection vl = ProgramProperties.GetFromRegestry(@"Other\CommunicationPorts\" + DvID + @"\SerialInfo\" + DatabaseName);

            foreach (StringAndObject VV in vl.Items)
            {
                string ItmN = VV.Name.TrimStart().TrimEnd();

                // Matching here is case-sensitive after trimming, so a key differing only in case
                // falls to default and becomes an extra option.
                switch (ItmN)
                {
                    case "BaudRate":
                        {
                            SF.BaudRate = (int)Functions.CNumber(VV.Value);
                        }
                        break;
                    case "DataBits":
                        {
                            SF.DataBits = (int)Functions.CNumber(VV.Value);
                        }
                        break;
                    case "Parity":
                        {
                            SF.Parity = (Parity)Functions.CNumber(VV.Value);
                        }
                        break;
                    case "StopBits":
                        {
                            SF.StopBits = (StopBits)Functions.CNumber(VV.Value);
                        }
                        break;
                    case "PortName":
                        {
                            SF.PortName = Functions.CString(VV.Value);
                        }
                        break;
                    case "TimeoutForReadAndWrite":
                        {
                            SF.TimeoutForReadAndWrite = (int)Functions.CNumber(VV.Value);
                        }
                        break;
                    default:
                        {    
                            // The stored key serves as both name and caption; the type depends on
                            // whether the value parses as a number.
                            AddToDevice(SF, new ValueItem(VV.Name, VV.Name, VV.Value, (Functions.IsNumber(VV.Value) ? ValueType.Number : ValueType.Text)));
                        }
                        break;
                }
            }

            return SF;
        }

    }
    public class SerialInfo
    {
        public string Name = "";
        public bool AcceptChanges = false;

        public int BaudRate = 0;
        public int DataBits = 0;
        public string PortName = "";
        public int TimeoutForReadAndWrite = 0;
        public Parity Parity = Parity.None;
        public StopBits StopBits = StopBits.None;

        /// <summary>
        /// Stays null until AddToDevice first creates the list.
        /// </summary>
        public List<ValueItem> ExtraOptions = null;
    }
}
