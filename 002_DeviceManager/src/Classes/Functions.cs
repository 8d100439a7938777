using System;
using System.Globalization;

namespace DeviceManager.Classes
{
    public static class Functions
    {
        public static bool NoValue(object Vl)
        {
            return DbCommanderClass.Tools.Functions.NoValue(Vl);
        }

        /// <summary>
        /// The number in a value; no value or text that is not a number gives 0.
        /// </summary>
        public static double Val(object Vl)
        {
            return DbCommanderClass.Tools.Functions.CDouble(Vl);
        }

        public static double CDouble(object Vl)
        {
            return Val(Vl);
        }

        public static int CInt(object Vl)
        {
            return (int)Val(Vl);
        }

        public static string CString(object Vl)
        {
            return DbCommanderClass.Tools.Functions.CString(Vl);
        }

        /// <summary>
        /// Network details are "IP:Port" and give IP and Port; any other type takes the whole text as COMPort.
        /// </summary>
        public static ObjectValueCollection GetDetails(ConnectType Tp, string Details)
        {
            ObjectValueCollection Dtls = new ObjectValueCollection();
            if (NoValue(Details))
                return Dtls;
            switch (Tp)
            {
                case ConnectType.Network:
                    string[] sp = Details.Split(':');
                    Dtls.SetValue("IP", sp[0]);
                    if (sp.Length > 1 && !NoValue(sp[1]))
                        Dtls.SetValue("Port", CInt(sp[1]));
                    break;
                default:
                    Dtls.SetValue("COMPort", Details);
                    break;
            }
            return Dtls;
        }
    }
}
