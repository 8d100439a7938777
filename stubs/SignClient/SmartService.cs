// Stand-in for the network licence dongle client (SignClient.SmartService). The dongle server refuses every
// client: no dongle id is found and no page is read.
namespace SignClient
{
    public class SmartService
    {
        public SmartService(int programType, string serverAddress) { ProgramType = programType; ServerAddress = serverAddress; }
        public int ProgramType { get; private set; }
        public string ServerAddress { get; private set; }
        /// <summary>The id of the dongle the server found for this program: always empty (refused).</summary>
        public string FondID { get { return ""; } }
        /// <summary>The licence page the server read: always empty (refused).</summary>
        public string GetPageInfo() { return ""; }
    }
}
