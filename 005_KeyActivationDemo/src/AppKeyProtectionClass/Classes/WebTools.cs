/*
 * Sends activation commands as GET requests to AppProperties.PHPLocation. Name/value pairs go in
 * the query string, and the command is added as the first pair, C=<command>. A proxy is used if
 * one is configured under the ProxyServer subkey. The response body comes back with '\n' replaced
 * by spaces. Any exception, including network or certificate failures, returns "".
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace AppKeyProtectionClass.Classes
{
    static class WebTools
    {
        public static string ReadFile() { return ReadFile(0); }
        public static string ReadFile(int CommandType)
        {
            List<TowStrings> Lst = new List<TowStrings>();
            Lst.Add(new TowStrings("C", CommandType.ToString()));
            return ReadFile(Lst);
        }
        /// <summary>
        /// Changes the caller's list by inserting the C pair first, so reusing one list adds
        /// another C pair on each call.
        /// </summary>
        public static string ReadFile(int CommandType, List<TowStrings> Lst)
        {
            Lst.Insert(0,new TowStrings("C", CommandType.ToString()));
            return ReadFile(Lst);
        }
        public static string ReadFile(List<TowStrings> ParamsLst)
        {
            try
            {
                // The callback is created once but set on ServicePointManager, so it applies to
                // every request in the process. It accepts a certificate only when there are no
                // policy errors.
                if (tls == null) tls = new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
                ServicePointManager.ServerCertificateValidationCallback = tls;
                string Params = "";
                if (ParamsLst.Count > 0)
                {
                    foreach (TowStrings Pr in ParamsLst)
                    {
                        // Pairs with an empty name or value are dropped, and '&' is removed from
                        // values without any other escaping. For example, C=2, Serial="AB&C",
                        // KeyInfo="" gives "?C=2&Serial=ABC".
                        if (!Functions.NoValue(Pr.Value1) && !Functions.NoValue(Pr.Value2))
                        {
                            if (Params.Length > 0) Params += "&"; else Params = "?";
                            Params += Pr.Value1 + "=" + Pr.Value2.Replace("&", "");
                        }
                    }
                }

                string PHP =  AppProperties.PHPLocation + Params;

                HttpWebRequest wreq = (HttpWebRequest)WebRequest.Create(PHP);
                wreq.Method = "GET";
                String Address = AppProperties.GetProperty("Address", "ProxyServer");
                String Port = AppProperties.GetProperty("Port", "ProxyServer");
                // The proxy is set only when both Address and Port are present, and Port is
                // truncated to an int.
                if (!Functions.NoValue(Address) && !Functions.NoValue(Port)) wreq.Proxy = new WebProxy(Address, (int)Functions.CDouble(Port));
                WebResponse wrep = wreq.GetResponse();
                Stream strm = wrep.GetResponseStream();
                StreamReader rd = new StreamReader(strm, Encoding.UTF8);
                String Txt = rd.ReadToEnd();
                Txt = Txt.Replace('\n', ' ');
                rd.Close();
                wrep.Close();
                return Txt;
            } catch (Exception ) { return "";}
        }
        static System.Net.Security.RemoteCertificateValidationCallback tls;
        private static bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error) {
            return error == SslPolicyErrors.None;
        }
    }
}
