/*
 * Gives callers one entry point to two things: machine identifiers and the activation web client.
 * The PcTools instance is created on first use and then reused, so its cached readings last as
 * long as this object. The web calls are passed straight to WebTools.
 */
using System.Collections.Generic;
using AppKeyProtectionClass.Classes;

namespace AppKeyProtectionClass
{
    public class AppKeyProtectionClass
    {
        PcTools tools = null;
        public PcTools GeneralTest { get { if (tools == null) tools = new PcTools(); return tools; } }
        public string GetInfoFromWeb(int InfoTp){ return WebTools.ReadFile(InfoTp);  }
        /// <summary>
        /// WebTools inserts the C pair at index 0 of the caller's own list, so the list passed in
        /// grows by one on each call.
        /// </summary>
        public string GetInfoFromWeb(int InfoTp, List<TowStrings> Lst) { return WebTools.ReadFile(InfoTp, Lst); }
	//Methods 
	public string HardSerialNumber() { return GeneralTest.HardSerialNumber; } 
	public string MotherBoardSerial() { return GeneralTest.MotherBoardSerial; } 
	public string MachineName() { return GeneralTest.MachineName; } 
	public string LoginName() { return GeneralTest.LoginName; } 
	public string OSVersion() { return GeneralTest.OSVersion; } 
    }
}
