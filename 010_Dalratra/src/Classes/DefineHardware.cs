/*
 * Reads device rows from the Devices table into DeviceInfo objects and classifies their numeric
 * type codes through a fixed code table. GetDevices(DeviceType) calls GetDevices() and keeps the
 * matches, so every filtered call rereads the table. Both static lists are built on first access
 * and shared afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using System.Data;




using System.Management;
using TALNEVAN.EmployeeController;

namespace Dalratra.Classes
{




    public static class DefineHardware
    {

        public static List<StringAndInt> UserDevices
        {
            get
            {
                if (_UserDevices == null) _UserDevices = new List<StringAndInt>();

                return _UserDevices;
            }
        }
        static List<StringAndInt> _UserDevices;



        /// <summary>
        /// Searches Items by code and returns the first match's text; an unknown code such as 20
        /// gives an empty string.
        /// </summary>
        public static string GetDeviceTypeName(int Tp)
        {
            foreach (StringAndInt I in Items)
            {
                if (I.Value == Tp) return I.Txt;
            }

            return "";
        }

        /// <summary>
        /// Only code 11 is remapped, to FingerPrint; every other value, including 12 to 15 and
        /// negatives, is cast to DeviceType unchanged.
        /// </summary>
        private static DeviceType GetDeviceType(int c)
        {
            if (c > 11) return (DeviceType)c;
            else if (c > 10) return DeviceType.FingerPrint;
            else return (DeviceType)c;
        }


        /// <summary>
        /// Pairs each display name with a stored type code from 11 to 15; the list is built once,
        /// then shared by every caller.
        /// </summary>
        public static List<StringAndInt> Items
        {
            get
            {
                if (_Items == null)
                {
                    _Items = new List<StringAndInt>();

                    _Items.Add(new StringAndInt("Attendance Device", 15));

                    _Items.Add(new StringAndInt("Zk Bio 160", 11));
                    _Items.Add(new StringAndInt("Suprema Mini", 12));
                    _Items.Add(new StringAndInt("Card Wipe Device", 13));
                    _Items.Add(new StringAndInt("Finger Print Wipe Device", 14));
                }

                return _Items;
            }
        }
        private static List<StringAndInt> _Items;


        public static TowStringsAndInt GetItem(string ItmID)
        {
            return new TowStringsAndInt();
        }

        public static DeviceType GetDeviceType(object Dvc)
        {
            if (Functions.NoText(Dvc)) return DeviceType.None;
            return GetDeviceType(Functions.CInt(Dvc));
        }

        public static List<DeviceInfo> GetDevices(DeviceType Tp)
        {
            List<DeviceInfo> Out = new List<DeviceInfo>();

            foreach (DeviceInfo Nfo in GetDevices())
            {
                if (Nfo.DeviceType == Tp) Out.Add(Nfo);
            }

            return Out;
        }

        public static List<DeviceInfo> GetDevices()
        {
            List<DeviceInfo> Out = new List<DeviceInfo>();

            TBReader R = Functions.GetTBReader("*", DataAccessingType.Devices);

            while (R.Read())
            {
                DeviceInfo Inf = new DeviceInfo();
                Inf.DeviceGuide = R.GetString("ID");
                Inf.DeviceTypeID = R.GetInt("DeviceType");
                Inf.DeviceType = GetDeviceType(Inf.DeviceTypeID);
                Inf.ConnectionType = (YXConnectionType)R.GetInt("ConnectionType");


                // A positive connection type takes its target from the registry entry keyed by the
                // device's ID; zero or negative reads ConnectionInfo from the row.
                if (R.GetInt("ConnectionType") > 0) Inf.ConnectionTo =
                        Functions.CString(ProgramProperties.GetFromRegestry(Texts.RegDevices)[Inf.DeviceGuide]);
                else
                {
                    // ConnectionInfo is split on colons: "abc:4370" gives ConnectionTo "abc" and
                    // Port from EnCoding.Val("4370"); text with no colon leaves both fields unset.
                    string[] Sps = R.GetString("ConnectionInfo").Split(new char[] { ':' });

                    if (Sps.Length > 1)
                    {
                        Inf.ConnectionTo = Sps[0];
                        Inf.Port = (int)EnCoding.Val(Sps[1]);
                    }
                }


                Inf.DeviceTypeName =
                    Functions.IsEmpty(R.GetString("DeviceTypeName"), GetDeviceTypeName(Inf.DeviceTypeID));

                Inf.Info01 = R.GetString("Info01");
                Inf.Info02 = R.GetString("Info02");

                // DeviceTools receives the DeviceInfo only after all other fields have been filled
                // in.
                Inf.Tools = new DeviceTools(Inf);
                Out.Add(Inf);
            }

            return Out;
        }
    }








}
