// SQL Server stand-in: TDS tokens the client reads (TokenWriter) and RPC parameters it sends (RpcReader).
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The SQL Server type a result column is sent as.</summary>
    public enum SqlKind { Int, Bit, Decimal, Float, DateTime, NVarChar, VarBinary, Guid }

    public class ColumnInfo
    {
        public string Name;
        public SqlKind Kind;
        public int Size;          // bytes for Int/Float; max chars (-1 = max) for NVarChar; max bytes for VarBinary
        public byte Precision = 18, Scale;
    }

    public class TokenWriter
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General CI_AS
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        readonly MemoryStream ms = new MemoryStream();

        public byte[] ToArray() { return ms.ToArray(); }
        void B(byte b) { ms.WriteByte(b); }
        void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        void I32(int v) { Bytes(BitConverter.GetBytes(v)); }
        void I64(long v) { Bytes(BitConverter.GetBytes(v)); }
        void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            byte[] n = Encoding.Unicode.GetBytes(newValue), o = Encoding.Unicode.GetBytes(oldValue);
            B(0xE3); U16(3 + n.Length + o.Length); B(type);
            B((byte)newValue.Length); Bytes(n); B((byte)oldValue.Length); Bytes(o);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            B(0xE3); U16(3 + newValue.Length + oldValue.Length); B(type);
            B((byte)newValue.Length); Bytes(newValue); B((byte)oldValue.Length); Bytes(oldValue);
        }

        public void LoginAck()
        {
            const string prog = "Microsoft SQL Server";
            B(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4);
            B(1); Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar(prog); Bytes(new byte[] { 14, 0, 0x03, 0xE8 });
        }

        public void Error(int number, string message, byte severity)
        {
            const string server = "SqlServerStandIn";
            B(severity > 10 ? (byte)0xAA : (byte)0xAB);
            U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            I32(number); B(1); B(severity); UsVarChar(message); BVarChar(server); BVarChar(""); I32(1);
        }

        public void Done(ushort status, ushort curCmd, long rows, byte token = 0xFD)
        {
            B(token); U16(status); U16(curCmd); I64(rows);
        }

        public void ReturnStatus(int value) { B(0x79); I32(value); }

        public void ColMetadata(ColumnInfo[] cols)
        {
            B(0x81); U16(cols.Length);
            foreach (var c in cols)
            {
                I32(0); U16(0x0001 | 0x0008); // nullable, updatable unknown
                switch (c.Kind)
                {
                    case SqlKind.Int: B(0x26); B((byte)c.Size); break;
                    case SqlKind.Bit: B(0x68); B(1); break;
                    case SqlKind.Float: B(0x6D); B(8); break;
                    case SqlKind.DateTime: B(0x6F); B(8); break;
                    case SqlKind.Guid: B(0x24); B(16); break;
                    case SqlKind.Decimal: B(0x6A); B(17); B(c.Precision); B(c.Scale); break;
                    case SqlKind.NVarChar: B(0xE7); U16(c.Size < 0 || c.Size > 4000 ? 0xFFFF : c.Size * 2); Bytes(Collation); break;
                    case SqlKind.VarBinary: B(0xA5); U16(c.Size < 0 || c.Size > 8000 ? 0xFFFF : c.Size); break;
                }
                BVarChar(c.Name ?? "");
            }
        }

        /// <summary>A ROW token; values are already of the column's CLR type (or null).</summary>
        public void Row(ColumnInfo[] cols, object[] values)
        {
            B(0xD1);
            for (int i = 0; i < cols.Length; i++)
            {
                var c = cols[i];
                object v = values[i];
                bool plp = (c.Kind == SqlKind.NVarChar && (c.Size < 0 || c.Size > 4000)) || (c.Kind == SqlKind.VarBinary && (c.Size < 0 || c.Size > 8000));
                if (v == null)
                {
                    if (plp) I64(-1);
                    else if (c.Kind == SqlKind.NVarChar || c.Kind == SqlKind.VarBinary) U16(0xFFFF);
                    else B(0);
                    continue;
                }
                switch (c.Kind)
                {
                    case SqlKind.Int:
                        long l = (long)v; B((byte)c.Size);
                        Bytes(c.Size == 8 ? BitConverter.GetBytes(l) : c.Size == 4 ? BitConverter.GetBytes((int)l) : c.Size == 2 ? BitConverter.GetBytes((short)l) : new[] { (byte)l });
                        break;
                    case SqlKind.Bit: B(1); B((bool)v ? (byte)1 : (byte)0); break;
                    case SqlKind.Float: B(8); Bytes(BitConverter.GetBytes((double)v)); break;
                    case SqlKind.Guid: B(16); Bytes(((Guid)v).ToByteArray()); break;
                    case SqlKind.DateTime:
                        var dt = (DateTime)v;
                        B(8); I32((dt.Date - Base1900).Days); I32((int)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                        break;
                    case SqlKind.Decimal:
                        decimal d = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                        var mag = BigInteger.Parse(Math.Abs(d).ToString("F" + c.Scale, CultureInfo.InvariantCulture).Replace(".", ""));
                        var raw = new byte[16];
                        byte[] mb = mag.ToByteArray();
                        Buffer.BlockCopy(mb, 0, raw, 0, Math.Min(16, mb.Length));
                        B(17); B(d < 0 ? (byte)0 : (byte)1); Bytes(raw);
                        break;
                    case SqlKind.NVarChar:
                    case SqlKind.VarBinary:
                        byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                        if (plp)
                        {
                            I64(data.Length);
                            if (data.Length > 0) { I32(data.Length); Bytes(data); }
                            I32(0);
                        }
                        else { U16(data.Length); Bytes(data); }
                        break;
                }
            }
        }
    }

    /// <summary>Reads an RPC request: procedure name (or id) and parameters with their values.</summary>
    public class RpcReader
    {
        readonly byte[] m;
        int p;
        public string ProcName;
        public RpcReader(byte[] msg, int start) { m = msg; p = start; }

        byte B() { return m[p++]; }
        int U16() { int v = BitConverter.ToUInt16(m, p); p += 2; return v; }
        int I32() { int v = BitConverter.ToInt32(m, p); p += 4; return v; }
        byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(m, p, b, 0, n); p += n; return b; }
        string Chars(int n) { string s = Encoding.Unicode.GetString(m, p, n * 2); p += n * 2; return s; }

        public void ReadHeader()
        {
            int len = U16();
            if (len == 0xFFFF) { int id = U16(); ProcName = id == 10 ? "sp_executesql" : "#" + id; }
            else ProcName = Chars(len);
            U16(); // option flags
        }

        public bool More { get { return p < m.Length && m[p] != 0xFF && m[p] != 0x80 && m[p] != 0xFE; } }

        /// <summary>Next parameter: its name and value as long, double, decimal, bool, string, byte[], DateTime, Guid or null.</summary>
        public object Next(out string name)
        {
            name = Chars(B());
            B(); // status flags
            byte t = B();
            int scale = 0;
            switch (t)
            {
                case 0x30: return (long)B();
                case 0x32: return B() != 0;
                case 0x34: return (long)BitConverter.ToInt16(Take(2), 0);
                case 0x38: return (long)I32();
                case 0x7F: return BitConverter.ToInt64(Take(8), 0);
                case 0x3E: return BitConverter.ToDouble(Take(8), 0);
                case 0x3B: return (double)BitConverter.ToSingle(Take(4), 0);
                case 0x3D: return Fixed(0x6F, Take(8), 0);
                case 0x1F: return null;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    B(); return Fixed(t, Take(B()), 0);
                case 0x6A: case 0x6C:
                    B(); B(); scale = B(); return Fixed(t, Take(B()), scale);
                case 0x28: return Fixed(t, Take(B()), 0);
                case 0x2A: scale = B(); return Fixed(t, Take(B()), scale);
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = U16();
                        bool chars = t != 0xA5 && t != 0xAD;
                        if (chars) Take(5);
                        byte[] data;
                        if (max == 0xFFFF) data = Plp();
                        else { int n = U16(); data = n == 0xFFFF ? null : Take(n); }
                        return Text(t, data);
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        I32();
                        if (t != 0x22) Take(5);
                        int n = I32();
                        return Text(t, n == -1 ? null : Take(n));
                    }
                default: throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
            }
        }

        static object Text(byte t, byte[] data)
        {
            if (data == null) return null;
            if (t == 0xA5 || t == 0xAD || t == 0x22) return data;
            return t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
        }

        byte[] Plp()
        {
            long total = BitConverter.ToInt64(Take(8), 0);
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n = I32(); n != 0; n = I32()) ms.Write(Take(n), 0, n);
            return ms.ToArray();
        }

        static object Fixed(byte t, byte[] b, int scale)
        {
            if (b.Length == 0) return null;
            switch (t)
            {
                case 0x26: return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                case 0x68: return b[0] != 0;
                case 0x6D: return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x24: return new Guid(b);
                case 0x6E: return b.Length == 4 ? BitConverter.ToInt32(b, 0) / 10000m : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case 0x6F:
                    return b.Length == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case 0x6A: case 0x6C:
                    var mag = new BigInteger(b.AsSpan(1), true);
                    decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                    return b[0] == 1 ? d : -d;
                case 0x28: return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16);
                case 0x2A:
                    long time = 0;
                    for (int i = b.Length - 4; i >= 0; i--) time = (time << 8) | b[i];
                    int days = b[b.Length - 3] | b[b.Length - 2] << 8 | b[b.Length - 1] << 16;
                    return new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
            }
            return null;
        }
    }
}
