// SQL Server stand-in: a small TDS server on 127.0.0.1 for the parts' System.Data.SqlClient connections.
// It answers PRELOGIN (no encryption), LOGIN7, SQL batches and RPC (sp_executesql) and runs each statement
// on SQLite, one file per database (see Database.cs). Usage: dotnet SqlServerStandIn.dll [port] [data folder]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
            string dataDir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "..", "..", "data"));
            Directory.CreateDirectory(dataDir);
            SQLitePCL.Batteries_V2.Init();
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + port + ", data in " + dataDir);
            int spid = 50;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var session = new TdsSession(client, dataDir, Interlocked.Increment(ref spid));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages, answers them with token streams.</summary>
    public class TdsSession
    {
        const byte PktBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktTransMgr = 0x0E, PktLogin7 = 0x10, PktPrelogin = 0x12;
        readonly TcpClient client;
        readonly Stream net;
        readonly int spid;
        int packetSize = 4096;
        byte packetId;
        readonly Database db;

        public TdsSession(TcpClient client, string dataDir, int spid)
        {
            this.client = client;
            net = client.GetStream();
            this.spid = spid;
            db = new Database(dataDir, spid);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    var w = new TokenWriter();
                    if ((status & 0x08) != 0) { db.Reset(); w.EnvChange(18, new byte[0], new byte[0]); }
                    switch (type)
                    {
                        case PktPrelogin: Send(Prelogin()); continue;
                        case PktLogin7: Login(msg, w); break;
                        case PktBatch: new Executor(db, w, false).RunBatch(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg))); break;
                        case PktRpc: new Executor(db, w, true).RunRpc(new RpcReader(msg, SkipHeaders(msg))); break;
                        case PktAttention: w.Done(TokenWriter.DoneAttn, 0, 0); break;
                        default:
                            w.Error(40000, "The SQL Server stand-in does not serve request type " + type + " (transactions included).", 16);
                            w.Done(TokenWriter.DoneError, 0, 0);
                            break;
                    }
                    Send(w.ToArray());
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { db.Dispose(); client.Close(); }
        }

        static int SkipHeaders(byte[] msg) { return msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0; }

        byte[] ReadMessage(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            var head = new byte[8];
            type = 0; status = 0;
            bool first = true;
            while (true)
            {
                if (!ReadExactly(head, 8)) return null;
                if (first) { type = head[0]; status = head[1]; first = false; }
                int len = (head[2] << 8) | head[3];
                var body = new byte[len - 8];
                if (!ReadExactly(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((head[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        bool ReadExactly(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = net.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            int max = packetSize - 8, pos = 0;
            do
            {
                int n = Math.Min(max, payload.Length - pos);
                bool last = pos + n >= payload.Length;
                var pkt = new byte[n + 8];
                pkt[0] = PktReply; pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid; pkt[6] = ++packetId;
                Buffer.BlockCopy(payload, pos, pkt, 8, n);
                net.Write(pkt, 0, pkt.Length);
                pos += n;
            } while (pos < payload.Length);
            net.Flush();
        }

        static byte[] Prelogin()
        {
            // options: VERSION, ENCRYPTION (not supported), INSTOPT (ok), THREADID, MARS (off); then 0xFF
            byte[][] data = { new byte[] { 14, 0, 0x03, 0xE8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            byte[] tokens = { 0, 1, 2, 3, 4 };
            var ms = new MemoryStream();
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                ms.WriteByte(tokens[i]);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte(0); ms.WriteByte((byte)data[i].Length);
                offset += data[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var d in data) ms.Write(d, 0, d.Length);
            return ms.ToArray();
        }

        void Login(byte[] m, TokenWriter w)
        {
            int requested = BitConverter.ToInt32(m, 8);
            string dbName = ReadLoginString(m, 68);
            if (string.IsNullOrEmpty(dbName)) dbName = "master";
            string error = db.Open(dbName, true);
            if (error != null)
            {
                w.Error(4060, "Cannot open database \"" + dbName + "\" requested by the login. " + error, 11);
                w.Done(TokenWriter.DoneError, 0, 0);
                return;
            }
            w.EnvChange(1, dbName, "master");
            w.EnvChange(2, "us_english", "");
            w.EnvChange(7, TokenWriter.Collation, new byte[0]);
            w.LoginAck();
            string size = (requested >= 512 && requested <= 32767 ? requested : 4096).ToString();
            w.EnvChange(4, size, "4096");
            w.Done(0, 0, 0);
            packetSize = int.Parse(size);
        }

        static string ReadLoginString(byte[] m, int at)
        {
            int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
            return len == 0 ? "" : Encoding.Unicode.GetString(m, off, len * 2);
        }
    }
}
