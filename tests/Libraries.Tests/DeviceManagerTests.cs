using System;
using System.IO;
using DbCommanderClass;
using DbCommanderClass.Tools;
using DeviceManager.Classes;
using Xunit;

namespace Libraries.Tests
{
    // 002 with the zkemkeeper stand-in (no terminal answers) and, for its tables, the SQL Server stand-in.
    public class DeviceManagerTests
    {
        [Fact]
        public void ConnectToDevice_ZKT_ParsesDetailsAndFailsCleanlyWithNoDevice()
        {
            DeviceManager.DeviceManager Mgr = new DeviceManager.DeviceManager();
            GeneralDeviceClass Dv = Mgr.ConnectToDevice(DeviceType.ZKTFingerPrint, "Door1", ConnectType.Network, "127.0.0.1:4370", 0);
            Assert.Equal(DeviceType.ZKTFingerPrint, Dv.DeviceType);
            Assert.Equal("127.0.0.1", Dv.IP);
            Assert.Equal(4370, Dv.Port);
            Assert.False(Dv.DeviceReady);
            Assert.False(Dv.DeviceIsReady);
            Assert.Equal("", Dv.Err.ErrorMessage);

            Exception Ex = Assert.Throws<Exception>(() => Mgr.ConnectToDevice(DeviceType.ZKTFingerPrint, ConnectType.Network, "", 4370));
            Assert.Equal("IP Not Set", Ex.Message);
            GeneralDeviceClass NoPort = Mgr.GetDeviceClass(DeviceType.ZKTFingerPrint, "Door2", ConnectType.Network, "127.0.0.1", 0);
            NoPort.HandleAllErrors = false;
            NoPort.OpenDevice();
            Assert.Equal((int)ErrorType.PortNotSet, NoPort.Err.ErrorNumber);
            Assert.Null(Mgr.ConnectToDevice(DeviceType.None, ConnectType.Network, "127.0.0.1:4370", 0));
        }

        [Fact]
        public void FindsDevicesByNameAndType()
        {
            DeviceManager.DeviceManager Mgr = new DeviceManager.DeviceManager();
            GeneralDeviceClass A = Mgr.GetDeviceClass(DeviceType.ZKTFingerPrint, "Door A", ConnectType.Network, "127.0.0.1:4370", 0);
            GeneralDeviceClass B = Mgr.GetDeviceClass(DeviceType.ZKTFingerPrint, "Door B", ConnectType.Network, "127.0.0.1:4371", 0);
            Assert.Same(B, Mgr["door b"]);
            Assert.Null(Mgr["Door C"]);
            Assert.Same(A, Mgr[DeviceType.ZKTFingerPrint]);
            Assert.Null(Mgr[DeviceType.None]);
            Assert.Equal(2, Mgr.GetByDeviceType(DeviceType.ZKTFingerPrint).Count);
            Assert.Same(A, Mgr.GetDeviceClass(DeviceType.ZKTFingerPrint, "", ConnectType.NotSet, "", 0));
            Assert.NotSame(A, Mgr.GetDeviceClass(DeviceType.ZKTFingerPrint));
        }

        [Fact]
        public void CheckAndRunCommand_RetriesThenGivesNullOrThrows()
        {
            DeviceManager.DeviceManager Mgr = new DeviceManager.DeviceManager();
            GeneralDeviceClass Dv = Mgr.GetDeviceClass(DeviceType.ZKTFingerPrint, "Door1", ConnectType.Network, "127.0.0.1:4370", 0);
            Assert.Equal(1, Dv.GetCommandInfo(1).Value.IntNumber);
            Assert.Null(Dv.CheckAndRunCommand(1, new ObjectValueCollection()));
            Assert.Equal("", Dv.Err.ErrorMessage);

            Dv.AllowExternalCall = false;
            Assert.Null(Dv.CheckAndRunCommand(1, new ObjectValueCollection()));
            Assert.Equal("Log Not Read", Dv.Err.ErrorMessage);
            Dv.HandelExecption = true;
            Exception Ex = Assert.Throws<Exception>(() => Dv.CheckAndRunCommand(1, new ObjectValueCollection()));
            Assert.Equal("Log Not Read", Ex.Message);
        }

        [Fact]
        public void SetSourceSQLData_CreatesTheDeviceTables()
        {
            string Db = DbCommanderTests.NewDb();
            GeneralDeviceClass Dv = new DeviceManager.DeviceManager().GetDeviceClass(DeviceType.ZKTFingerPrint);
            Dv.SetSourceSQLData(DbCommanderTests.Server, Db, "sa", "x");
            DbCommander Cmd = new DbCommander(yConnectionType.SQL, DbCommanderTests.Server, Db, "sa", "x");
            Assert.Equal(1d, Cmd.GetNumber("Select Count(*) From sysobjects Where Name=N'ZKTAttLog'"));
            Assert.Equal(5d, Cmd.GetNumber("Select Count(*) From syscolumns Where id=(Select id From sysobjects Where name='ZKTAttLog')"));
        }

        // RunApp polls and kills by process name, so each job runs as a program under a name of its own.
        static string OwnCopy(string Program)
        {
            string Nm = "lt" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string Fl = Path.Combine(Path.GetTempPath(), Nm);
            File.Copy(Program, Fl);
            return Fl;
        }

        [Fact]
        public void RunApp_StartsTheJobOnce_AndKillsItAtTheTimeOut()
        {
            string Sh = OwnCopy("/bin/sh"), Out = Path.GetTempFileName();
            GeneralTools.RunApp(Path.GetFileName(Sh), Sh, "-c \"echo run >> " + Out + "\"", 5000);
            System.Threading.Thread.Sleep(500);
            Assert.Equal(new[] { "run" }, File.ReadAllLines(Out));
            // A job that writes more than a pipe holds ends in time.
            string Long = OwnCopy("/bin/sh");
            GeneralTools.RunApp(Path.GetFileName(Long), Long, "-c \"seq 100000\"", 5000);

            string Sleep = OwnCopy("/bin/sleep");
            Exception Ex = Assert.Throws<Exception>(() => GeneralTools.RunApp(Path.GetFileName(Sleep), Sleep, "30", 1000));
            Assert.Equal("Device Command Time Out", Ex.Message);
            Assert.Empty(System.Diagnostics.Process.GetProcessesByName(Path.GetFileName(Sleep)));
            File.Delete(Sh); File.Delete(Out); File.Delete(Sleep); File.Delete(Long);
        }

        [Fact]
        public void GetProperty_OSArchitecture()
        {
            string Arch = Convert.ToString(GeneralTools.GetProperty(PropertyType.OSArchitecture));
            Assert.Equal(Environment.Is64BitOperatingSystem, Arch.Contains("64"));
            Assert.Equal(Environment.Is64BitOperatingSystem, GeneralTools.Is64Platform);
            Assert.Null(GeneralTools.GetProperty("NoSuchProperty"));
        }
    }
}
