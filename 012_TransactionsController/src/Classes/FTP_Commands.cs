/*
 * Runs a small set of FTP operations named by text commands, and builds help text for their
 * arguments. A command string is split by Rp_Commands.GetCommandsArgs, its first element is
 * matched by CommandFromText against GetCommandsList, and RunFTPCommand passes the remaining
 * elements to one helper per operation. Each helper turns backslashes into slashes and makes a
 * single FtpWebRequest or WebClient call with the given user name and password. Only the file
 * listing produces a table, which ExcuteFTPCommand wraps in a DataReader. GetFileName and
 * CharCount supply the slash-count checks and file-name extraction the helpers share.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Collections.Generic;

namespace TransactionsController.Classes
{
    public static class FTP_Commands
    {
        /// <summary>
        /// Returns each command's enum name in GetCommandsList order, such as "FTP_BuildDirectory";
        /// these are the texts that CommandFromText accepts in any letter case.
        /// </summary>
        public static List<String> GetCommands()
        {
            List<String> Comm = new List<string>();
            foreach (FTPCommand C in GetCommandsList())
                Comm.Add(C.ToString());
            return Comm;
        }

        /// <summary>
        /// Builds a translated help text: a title line, then one "AID n" line per argument, joined
        /// with " \n". Carets are removed before matching, so "^FTP_UploadFile" gets the same tip
        /// as "ftp_uploadfile". FTP_FilesList and unknown commands fall through to an empty string.
        /// </summary>
        public static String GetCommandTip(String Cmd)
        {
            Cmd = Cmd.Replace("^", "").Trim().ToLowerInvariant();
            switch (CommandFromText(Cmd))
            {
                // AID numbers count the arguments after the command word, so AID 1 is Args[1] in
                // RunFTPCommand.
                case FTPCommand.FTP_BuildDirectory: return Translator.Term("Build New Folder On FTP Host") + " \n"
                    + Translator.Term("AID") + " 1: " + Translator.Term("Full Path Of New Folder") + " \n"
                    + Translator.Term("AID") + " 2: " + Translator.Term("Username For Host Authentication") + " \n"
                    + Translator.Term("AID") + " 3: " + Translator.Term("Password For Host Authentication");
                case FTPCommand.FTP_DeleteDirectory: return Translator.Term("Delete Folder From FTP Host") + " \n"
                    + Translator.Term("AID") + " 1: " + Translator.Term("Full Path Of Folder") + " \n"
                    + Translator.Term("AID") + " 2: " + Translator.Term("Username For Host Authentication") + " \n"
                    + Translator.Term("AID") + " 3: " + Translator.Term("Password For Host Authentication");
                case FTPCommand.FTP_UploadFile: return Translator.Term("Uploading File To FTP Host") + " \n"
                    + Translator.Term("AID") + " 1: " + Translator.Term("Full Path Of Local File To Upload") + " \n"
                    + Translator.Term("AID") + " 2: " + Translator.Term("Full Path Of Host Destination File") + " \n"
                    + Translator.Term("AID") + " 3: " + Translator.Term("Username For Host Authentication") + " \n"
                    + Translator.Term("AID") + " 4: " + Translator.Term("Password For Host Authentication");
                case FTPCommand.FTP_DownloadFile: return Translator.Term("Downloading File From FTP Host") + " \n"
                    + Translator.Term("AID") + " 1: " + Translator.Term("Full Path Of Hosted File To Download") + " \n"
                    + Translator.Term("AID") + " 2: " + Translator.Term("Full Path Of Local Destination File") + " \n"
                    + Translator.Term("AID") + " 3: " + Translator.Term("Username For Host Authentication") + " \n"
                    + Translator.Term("AID") + " 4: " + Translator.Term("Password For Host Authentication");
                case FTPCommand.FTP_DeleteFile: return Translator.Term("Delete File From FTP Host") + " \n"
                    + Translator.Term("AID") + " 1: " + Translator.Term("Full Path Of File") + " \n"
                    + Translator.Term("AID") + " 2: " + Translator.Term("Username For Host Authentication") + " \n"
                    + Translator.Term("AID") + " 3: " + Translator.Term("Password For Host Authentication");
            }
            return "";
        }

        /// <summary>
        /// FTP_None is left out of this list, so a lookup can only produce it as CommandFromText's
        /// fallback.
        /// </summary>
        public static List<FTPCommand> GetCommandsList()
        {
            return new List<FTPCommand> { FTPCommand.FTP_BuildDirectory,
                FTPCommand.FTP_DeleteDirectory, FTPCommand.FTP_UploadFile,
                FTPCommand.FTP_DownloadFile, FTPCommand.FTP_DeleteFile, 
                FTPCommand.FTP_FilesList };
        }

        /// <summary>
        /// Clears QuickCommand, splits the text and runs the operation named by the first element.
        /// It returns null when the text yields no elements, when the command is unknown or a
        /// required argument is empty, and for every operation except FTP_FilesList, even after
        /// success. Exceptions from the transfer and delete helpers are not caught here.
        /// </summary>
        public static DataReader ExcuteFTPCommand(String Cmd, SpConnection Cnn)
        {
            FTP_Commands.QuickCommand = "";
            DataReader DR = null;
            List<string> ls = Rp_Commands.GetCommandsArgs(Cmd);
            if (ls.Count > 0)
            {
                DataTable DT = RunFTPCommand(FTP_Commands.CommandFromText(ls[0]), ls, Cnn);
                if (DT != null)
                    return new DataReader(DT);
            }
            return DR;
        }

        /// <summary>
        /// Dispatches one operation and returns a table only for FTP_FilesList; FTP_None leaves DT
        /// null. A required path that fails NoValue returns null before any request is made to the
        /// host.
        /// </summary>
        public static DataTable RunFTPCommand(FTPCommand Cmd, List<String> Args, SpConnection Cnn)
        {
            DataTable DT = null;
            String _src = "";
            String _lc = "";
            String _to = "";
            String _us = "";
            String _ps = "";
            // Args[0] is the command word itself, so the locals are shifted: _lc holds AID 1, _to
            // AID 2, _us AID 3 and _ps AID 4, whatever their names suggest. Missing trailing
            // arguments stay empty strings.
            if (Args.Count > 0) _src = Args[0];
            if (Args.Count > 1) _lc = Args[1];
            if (Args.Count > 2) _to = Args[2];
            if (Args.Count > 3) _us = Args[3];
            if (Args.Count > 4) _ps = Args[4];
            switch (Cmd)
            {
                // For folder commands the three arguments are path, user and password, in the
                // helpers' parameter order.
                case FTPCommand.FTP_BuildDirectory:
                    if (_lc.NoValue()) return null;
                    BuildFolder(_lc, _to, _us);
                    break;
                case FTPCommand.FTP_DeleteDirectory:
                    if (_lc.NoValue()) return null;
                    DeleteFolder(_lc, _to, _us);
                    break;
                // AID 1 is the source and AID 2 the destination: a local file then an FTP path for
                // upload, the reverse for download.
                case FTPCommand.FTP_UploadFile:
                    if (_lc.NoValue() || _to.NoValue()) return null;
                    UploadFile(_lc, _to, _us, _ps);
                    break;
                case FTPCommand.FTP_DownloadFile:
                    if (_lc.NoValue() || _to.NoValue()) return null;
                    DownloadFile(_lc, _to, _us, _ps);
                    break;
                case FTPCommand.FTP_DeleteFile:
                    if (_lc.NoValue()) return null;
                    DeleteFile(_lc, _to, _us);
                    break;
                case FTPCommand.FTP_FilesList:
                    if (_lc.NoValue()) return null;
                    List<string> ar = GetFilesName(_lc, _to, _us);
                    DT = new DataTable();
                    DT.Columns.Add("Location");
                    DT.Columns.Add("FileName");
                    if (!_lc.EndsWith("/"))
                        _lc += "/"; 
                    foreach (String l in ar)
                        DT.Rows.Add(new object[] { _lc + l, l });
                    break;
            }
            return DT;
        }

        /// <summary>
        /// Text not starting with "ftp_" after trimming is rejected before any parsing. The first
        /// parsed element is then compared, as GetCommandsArgs returns it, with each lowercase
        /// command name, so it matches only when that element is already lowercase.
        /// </summary>
        public static bool IsFTPCommand(String Cmd)
        {
            string s = Cmd.Trim().ToLowerInvariant();
            if (!s.StartsWith("ftp_")) return false;
            List<string> ls = Rp_Commands.GetCommandsArgs(Cmd);
            if (ls.Count < 1) return false;
            string C = ls[0];
            foreach (FTPCommand cmd in GetCommandsList())
                if (cmd.ToString().ToLowerInvariant() == C)
                    return true;
            return false;
        }

        /// <summary>
        /// Case-insensitive lookup by enum name; anything not in GetCommandsList, including the
        /// empty string, yields FTP_None.
        /// </summary>
        public static FTPCommand CommandFromText(String Cmd)
        {
            Cmd = Cmd.Trim().ToLowerInvariant();
            foreach (FTPCommand cmd in GetCommandsList())
                if (cmd.ToString().ToLowerInvariant() == Cmd)
                    return cmd;
            return FTPCommand.FTP_None;
        }

        public static bool BuildFolder(String _lc, String _us, String _ps)
        {
            _lc = _lc.Replace("\\", "/");
            if (CharCount(_lc, '/') < 3) return false;
            if (DirectoryExist(_lc, _us, _ps)) return true;
            bool b = true;
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(_lc);
                request.Method = "MKD";
                request.Credentials = new NetworkCredential(_us, _ps);
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    // The status goes only to the console; the caller sees just the bool.
                    Console.WriteLine(response.StatusCode);
                }
            }
            catch (Exception)
            { b = false; }
            return b;
        }

        /// <summary>
        /// A successful NLST listing counts as proof that the folder exists. Any WebException,
        /// including the host's file-unavailable reply, yields false; exceptions of other types
        /// propagate.
        /// </summary>
        public static bool DirectoryExist(String _lc, String _us, String _ps)
        {
            bool ret = false;
            _lc = _lc.Replace("\\", "/");
            if (CharCount(_lc, '/') < 3) return false;
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(_lc);
                request.Credentials = new NetworkCredential(_us, _ps);
                request.Method = "NLST";
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    ret = true;
                    response.Close();
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    FtpWebResponse response = (FtpWebResponse)ex.Response;
                    if (response.StatusCode ==
                        FtpStatusCode.ActionNotTakenFileUnavailable)
                        return false;
                }
            }
            return ret;
        }

        public static void UploadFile(String _src, String _lc, String _us, String _ps)
        {
            _lc = _lc.Replace("\\", "/");
            String s = GetFileName(_lc, true);
            // A local file in a drive root such as "C:\a.txt" has one slash, so GetFileName
            // returns "" and nothing is appended.
            if(s.Length == 0)
            {
                s = GetFileName(_src, false);
                if (!_lc.EndsWith("/")) _lc += "/";
                _lc += s;
            }
            using (WebClient client = new WebClient())
            {
                client.Credentials = new NetworkCredential(_us, _ps);
                client.UploadFile(_lc, "STOR", _src);
            }
        }

        public static void DownloadFile(String _lc, String _to, String _us, String _ps)
        {
            _lc = _lc.Replace("\\", "/");
            String s = GetFileName(_to, false);
            if (s.Length == 0)
            {
                s = GetFileName(_lc, true);
                if (!_to.EndsWith("\\")) _to += "\\";
                _to += s;
            }
            using (WebClient client = new WebClient())
            {
                client.Credentials = new NetworkCredential(_us, _ps);
                client.DownloadFile(_lc, _to);
            }
        }

        /// <summary>
        /// Keeps only the text after the last slash of each NLST line, so hosts that reply with
        /// full paths and hosts that reply with bare names give the same list. Reading stops at the
        /// first empty line or at the end of the stream. Exceptions are rethrown.
        /// </summary>
        public static List<String> GetFilesName(String _lc, String _us, String _ps)
        {
            _lc = _lc.Replace("\\", "/");
            List<string> ls = new List<string>();
            try
            {
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(_lc);
                ftpRequest.Credentials = new NetworkCredential(_us, _ps);
                ftpRequest.Method = "NLST";
                FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                string line = sr.ReadLine();
                while(!String.IsNullOrEmpty(line))
                {
                    string[] ar = line.Split('/');
                    line =  ar[ar.Length - 1];
                    ls.Add(line);
                    line = sr.ReadLine();
                }
                sr.Close();
            }
            catch (Exception Ex)
            { throw Ex; }
            return ls;
        }

        /// <summary>
        /// Paths with fewer than three slashes return without sending RMD. A refusal from the host
        /// surfaces as an exception from GetResponse.
        /// </summary>
        public static void DeleteFolder(String _lc, String _us, String _ps)
        {
            _lc = _lc.Replace("\\", "/");
            if (CharCount(_lc, '/') < 3) return;
            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(_lc);
            ftpRequest.Method = "RMD";
            ftpRequest.Credentials = new NetworkCredential(_us, _ps);
            WebResponse response = ftpRequest.GetResponse();
            response.Close();
        }

        /// <summary>
        /// Unlike DeleteFolder there is no slash-count check, so DELE is sent for any path and
        /// failures throw.
        /// </summary>
        public static void DeleteFile(String _lc, String _us, String _ps)
        {
            _lc = _lc.Replace("\\", "/");
            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(_lc);
            ftpRequest.Method = "DELE";
            ftpRequest.Credentials = new NetworkCredential(_us, _ps);
            WebResponse response = ftpRequest.GetResponse();
            response.Close();
        }

        private static int CharCount(String t, char c)
        {
            int cou = 0;
            foreach (char C in t)
                if (C == c) cou++;
            return cou;
        }

        /// <summary>
        /// Returns the text after the last slash, or "" when the path has too few slashes to hold a
        /// name: fewer than three for FTP paths (ftpsrc true), fewer than two otherwise. Example:
        /// "C:/data/a.txt" moves i to 2, then 7, and returns "a.txt"; a trailing slash yields "".
        /// </summary>
        public static String GetFileName(String lc, bool ftpsrc)
        {
            lc = lc.Replace("\\", "/");
            if (ftpsrc && CharCount(lc, '/') < 3) return "";
            if (CharCount(lc, '/') < 2) return "";
            int i = 0;
            // The search starts at i + 1, so each pass moves i to the next slash; when none
            // remains, i marks the last slash.
            for (; i < lc.Length;)
            {
                int k = lc.IndexOf("/", i + 1);
                if (k < 0) break;
                i = k;
            }
            // i is a position inside lc, so Substring(i + 1) gives "" when the last slash is the
            // final character.
            if (i < lc.Length)
                return lc.Substring(i + 1);
            return "";
        }

        /// <summary>
        /// Process-wide value shared by all callers; ExcuteFTPCommand resets it to "" on each call.
        /// </summary>
        public static string QuickCommand = "";
    }
}
