/*
 * Gym settings are read from and written to the shared DatabaseProperties store, and the gym's
 * fingerprint device is resolved and driven from there. RelatedDevice reads the configured device
 * guide. GetRelatedDevice looks that guide up in a DeviceManager kept in GeneralProperties and, if
 * the manager lacks it, builds a ZKTFingerPrint device from the matching entry in the fingerprint
 * device list. SendUserToDevice then sends a user number to that device as one of two commands,
 * chosen by suspension. The remaining properties are thin getters and setters over named option
 * keys.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;
using Microsoft.Win32;
using Dalratra.Classes;
using DeviceManager;
using DeviceManager.Classes;
using TALNEVAN.EmployeeController;
using Functions = Dalratra.Classes.Functions;
using DeviceType = Dalratra.Classes.DeviceType;

namespace Dalratra.Forms.DataEntry.Gym
{
    public static class GymProperties
    {
        #region Related Device

        /// <summary>
        /// Keeps one DeviceManager in GeneralProperties under "GymDeviceManager"; if that slot
        /// holds anything else or nothing, it is deleted and replaced with a new manager, so later
        /// reads get the same instance.
        /// </summary>
        static DeviceManager.DeviceManager DeviceManagerDevice {
            get {
                object obj = DatabaseProperties.GeneralProperties["GymDeviceManager"];
                if (obj is DeviceManager.DeviceManager)
                    return (DeviceManager.DeviceManager)obj;
                else {
                    DeviceManager.DeviceManager device = new DeviceManager.DeviceManager();
                    DatabaseProperties.GeneralProperties.DeleteProperty("GymDeviceManager");
                    DatabaseProperties.GeneralProperties.Items.Add(new PropertyValue("GymDeviceManager", "", OptionType.None, device));
                    return device;
                }
            }
        }
        /// <summary>
        /// Returns null when no guide is configured or when the manager lacks the guide and no
        /// fingerprint entry matches; otherwise returns the manager's device or a newly built one.
        /// </summary>
        public static GeneralDeviceClass GetRelatedDevice {
            get {
                string GymDeviceGuide = RelatedDevice();
                if (Functions.NoText(GymDeviceGuide))
                    return null;
                // The manager's indexer is looked up by guide, and a null result leads to building
                // the device from the fingerprint device list below.
                GeneralDeviceClass DisDevice = DeviceManagerDevice[GymDeviceGuide];
                if (DisDevice == null) {
                    DvicesCollection FpDevices = new Dalratra.Classes.DvicesCollection(DeviceType.FingerPrint);
                    ConnectType CnType;
                    foreach (DeviceInfo v in FpDevices.Items)
                        if (v.DeviceGuide.ToLower(CultureInfo.CurrentCulture) == GymDeviceGuide.ToLower(CultureInfo.CurrentCulture)) {
                            CnType = ConnectType.NotSet;
                            // Maps the list's connection type to the manager's: COM becomes Port
                            // and USB becomes Usb, while any other value leaves NotSet.
                            switch (v.ConnectionType) {
                                case YXConnectionType.COM:
                                    CnType = ConnectType.Port;
                                    break;
                                case YXConnectionType.USB:
                                    CnType = ConnectType.Usb;
                                    break;
                            }
                            // The device is created through the manager from the entry's
                            // connection target and port, so the manager builds it rather than
                            // this code.
                            DisDevice = DeviceManagerDevice.GetDeviceClass(DeviceManager.Classes.DeviceType.ZKTFingerPrint, GymDeviceGuide, CnType, v.ConnectionTo, v.Port);
                            // Slot 0 of the quick connection string gets the application's data
                            // connection, and external calls are turned off before the device is
                            // returned.
                            DisDevice.SetQuickConectionString(0, Dalratra.Classes.Statics.DataConnection.ConnectionString);
                            DisDevice.AllowExternalCall = false;
                            return DisDevice;
                        }

                    // No fingerprint entry matched the guide, so GymDefaultDevice is overwritten
                    // with False and null is returned below.
                    DatabaseProperties.GeneralProperties.DeleteProperty("GymDefaultDevice");
                    DatabaseProperties.GeneralProperties.Items.Add(new PropertyValue("GymDefaultDevice", "", OptionType.None, SpBoolean.False));
                }

                if (DisDevice == null)
                    return null;
                else
                    return DisDevice;

            }
        }
        /// <summary>
        /// Returns false only when no related device resolves; otherwise passes the number under
        /// "UserNmbr" with command 7 for a suspended user or 8 for an active one, and returns true
        /// whatever RunCommand does.
        /// </summary>
        public static bool SendUserToDevice(int Nmb, bool Suspended) {
            GeneralDeviceClass Device = GetRelatedDevice;
            if (Device==null)
                return false;
            ObjectValueCollection prms = new ObjectValueCollection();
            prms.SetValue("UserNmbr", Nmb);
            if (Suspended)
                Device.RunCommand(7, prms);
            else
                Device.RunCommand(8, prms);
            return true;
        }
        /// <summary>
        /// Produces the gym device guide and records in GymDefaultDevice whether a guide was found.
        /// </summary>
        static string RelatedDevice() {
            SpBoolean DefaultDevice = SpBoolean.NotSet;
            object Temp = DatabaseProperties.GeneralProperties["GymDefaultDevice"];
            // A missing or non-SpBoolean GymDefaultDevice value is replaced with NotSet, so the
            // property holds an SpBoolean after this step.
            if (!(Temp is SpBoolean)) {
                DefaultDevice = SpBoolean.NotSet;
                DatabaseProperties.GeneralProperties.DeleteProperty("GymDefaultDevice");
                DatabaseProperties.GeneralProperties.Items.Add(new PropertyValue("GymDefaultDevice", "", OptionType.None, DefaultDevice));
            } else
                DefaultDevice = (SpBoolean)Temp;

            string GymDeviceGuide = "";
            if (DefaultDevice == SpBoolean.NotSet || Functions.NoText(GymDeviceGuide)) {
                DatabaseProperties.GeneralProperties.DeleteProperty("GymDevice");
                GymDeviceGuide = DatabaseProperties.GeneralProperties.GetText("GymDevice");
                // Empty guide text stores False in GymDefaultDevice and any other text stores
                // True; the old entry is deleted before the new flag is added.
                if (Functions.NoText(GymDeviceGuide))
                    DefaultDevice = SpBoolean.False;
                else
                    DefaultDevice = SpBoolean.True;
                DatabaseProperties.GeneralProperties.DeleteProperty("GymDefaultDevice");
                DatabaseProperties.GeneralProperties.Items.Add(new PropertyValue("GymDefaultDevice", "", OptionType.None, DefaultDevice));
            }
            return GymDeviceGuide;
        }
        #endregion

        #region External Static Properties
        /// <summary>
        /// Options in this block read through GetXtrStrinOption with an empty-string default and
        /// write through SetValue, which takes the value before the key name.
        /// </summary>
        public static string CashAccount {
            get {
                return DatabaseProperties.GetXtrStrinOption("GymCashAcc", "");
            }
            set {
                DatabaseProperties.SetValue(value, "GymCashAcc");
            }
        }
        public static string GymDefaultSport {
            get {
                return DatabaseProperties.GetXtrStrinOption("GymDefaultSport", "");
            }
            set {
                DatabaseProperties.SetValue(value, "GymDefaultSport");
            }
        }
        public static string CoachesGroup {
            get {
                return DatabaseProperties.GetXtrStrinOption("CoacGroup", "");
            }
            set {
                DatabaseProperties.SetValue(value, "CoacGroup");
            }
        }
        public static string AttendaceBond {
            get {
                return DatabaseProperties.GetXtrStrinOption("AttenceBond", "");
            }
            set {
                DatabaseProperties.SetValue(value, "AttenceBond");
            }
        }
        public static string GymPlayersGroup {
            get {
                return DatabaseProperties.GetXtrStrinOption("GymPlayersGroup", "");
            }
            set {
                DatabaseProperties.SetValue(value, "GymPlayersGroup");
            }
        }
        public static string CardCategor1Cap {
            get {
                return DatabaseProperties.GetXtrStrinOption("CapForCardCategor1", "");
            }
            set {
                DatabaseProperties.SetValue(value, "CapForCardCategor1");
            }
        }
        public static string CardCategor1 {
            get {
                return DatabaseProperties.GetXtrStrinOption("CapForCardCategor1", "");
            }
            set {
                DatabaseProperties.SetValue(value, "CapForCardCategor1");
            }
        }
        public static string CardCategor2 {
            get {
                return DatabaseProperties.GetXtrStrinOption("CapForCardCategor2", "");
            }
            set {
                DatabaseProperties.SetValue(value, "CapForCardCategor2");
            }
        }
        public static string CardCategor3 {
            get {
                return DatabaseProperties.GetXtrStrinOption("CapForCardCategor3", "");
            }
            set {
                DatabaseProperties.SetValue(value, "CapForCardCategor3");
            }
        }
        /// <summary>
        /// This account, the next two and the subscriptions contract go through GetOptionValue and
        /// SetOptionValue under fixed keys, not through the XtrStrin options above.
        /// </summary>
        public static string PlayerMainAccount {
            get {
                return DatabaseProperties.GetOptionValue("64E84EB");
            }
            set {
                DatabaseProperties.SetOptionValue("64E84EB", value);
            }
        }

        public static string EmployeesPlayerMainAccount {
            get {
                return DatabaseProperties.GetOptionValue("yol_sr1");
            }
            set {
                DatabaseProperties.SetOptionValue("yol_sr1", value);
            }
        }
        public static string KidsPlayerMainAccount {
            get {
                return DatabaseProperties.GetOptionValue("kd_db3");
            }
            set {
                DatabaseProperties.SetOptionValue("kd_db3", value);
            }
        }

        public static string SubscriptionsContract {
            get {
                return DatabaseProperties.GetOptionValue("32CE15C3");
            }
            set {
                DatabaseProperties.SetOptionValue("32CE15C3", value);
            }
        }
        /// <summary>
        /// This and the next two settings are stored as text directly in GeneralProperties under
        /// the given key names.
        /// </summary>
        public static string AttendancesSubscriptionCategory {
            get {
                return DatabaseProperties.GeneralProperties.GetText("att7_bgd5");
            }
            set {
                DatabaseProperties.GeneralProperties.SetText("att7_bgd5", value);
            }
        }
        public static string GymRevenueAccount {
            get {
                return DatabaseProperties.GeneralProperties.GetText("gym_acc1");
            }
            set {
                DatabaseProperties.GeneralProperties.SetText("gym_acc1", value);
            }
        }
        public static string GymFeeAccount {
            get {
                return DatabaseProperties.GeneralProperties.GetText("gym_fc_acc1");
            }
            set {
                DatabaseProperties.GeneralProperties.SetText("gym_fc_acc1", value);
            }
        }
        #endregion
    }
}
