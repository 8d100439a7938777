/*
 * Asks the ODBC driver manager, through the SQL Server driver, which SQL Server instances it can
 * see on the network and returns their names. GetServers allocates an ODBC 3 environment and a
 * connection handle, browses with only the driver named, and cuts the server list out of the
 * braces in the reply. The handles are freed in the finally block, and any exception is shown to
 * the user and gives no result.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Dalratra.Classes
{
	public class SqlLocator
	{
        [DllImport("odbc32.dll")]
        private static extern short SQLAllocHandle(short hType, IntPtr inputHandle, out IntPtr outputHandle);

        [DllImport("odbc32.dll")]
        private static extern short SQLSetEnvAttr(IntPtr environmentHandle,
        int attribute, IntPtr valuePtr, int stringLength);

        [DllImport("odbc32.dll")]
        private static extern short SQLFreeHandle(short hType, IntPtr inputHandle);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern short SQLBrowseConnect(
        IntPtr hConn,
        StringBuilder szConnStrIn, short cbConnStrIn,
        StringBuilder szConnStrOut, short cbConnStrOutMax,
        out short pcbConnStrOut);

        private SqlLocator() {}
        public static string[] GetServers()
        {
            // Stays null unless a server name is found, so callers get null rather than an empty
            // array.
            string[] theString = null ;
            string serverList = string.Empty;
            IntPtr henv = IntPtr.Zero;
            IntPtr hconn = IntPtr.Zero;
            StringBuilder inString = new StringBuilder("DRIVER=SQL Server;");
            StringBuilder outString = new StringBuilder(1024);
            short inStringlen = (short)inString.Length;
            short retStringlen = 0;

            try
            {
                // Handle type 1 is an environment handle and 0 is SQL_SUCCESS; any other result
                // skips to the end and returns null.
                if (0 == SQLAllocHandle(1, IntPtr.Zero, out henv))
                {
                    // Attribute 200 sets the ODBC version to 3, which must be set before a
                    // connection handle is allocated.
                    if (0 == SQLSetEnvAttr(henv, 200, new IntPtr(3), 0))
                    {
                        if (0 == SQLAllocHandle(2, henv, out hconn))
                        {
                            // 99 is SQL_NEED_DATA, the reply listing attributes still to supply,
                            // among them the servers; any other result leaves the list empty.
                            if (99 == SQLBrowseConnect(
                                hconn, inString, inStringlen,
                                outString, 1024, out retStringlen))
                            {
                                // If the reply is longer than 1024 characters, browse again with a
                                // buffer of that length.
                                if (1024 < retStringlen)
                                {
                                    outString.EnsureCapacity(retStringlen);
                                    if (99 != SQLBrowseConnect(
                                    hconn, inString, inStringlen,
                                    outString, retStringlen, out retStringlen))
                                    {
                                        throw new ApplicationException("Buffer size for browse request is too small."); 
                                    }
                                }

                                serverList = outString.ToString();
                                // E.g. "x={A,B}" gives start 3 and length 3, so "A,B"; with no
                                // opening brace, or with "{}", the list is empty.
                                int start = serverList.IndexOf("{") + 1;
                                int length = serverList.IndexOf("}") - start;

                                if (start > 0 && length > 0)
                                {
                                    serverList = serverList.Substring(start, length);
                                }
                                else
                                {
                                    serverList = string.Empty;
                                }  
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                Dalratra.Classes.techSupporter.ShowError(e.Message,"سرورهای موجود شبکه بدرستی شناسایی نشدند");
                serverList = string.Empty;
            }
            finally
            {
                // Free the connection before the environment it was allocated from.
                if (!IntPtr.Zero.Equals(hconn))
                {
                    SQLFreeHandle(2, hconn);
                }

                if (!IntPtr.Zero.Equals(henv))
                {
                    SQLFreeHandle(1, henv);
                }
            }

            if (serverList.Length >0)
            {
                theString =  serverList.Split(new char[] { ',' });
            }
            return theString;
        }
	}
}
