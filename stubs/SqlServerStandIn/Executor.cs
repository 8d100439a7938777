// SQL Server stand-in: runs a batch or an sp_executesql call statement by statement on the session's SQLite
// database and writes result sets, row counts and errors as TDS tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    public class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    public class Executor
    {
        readonly Database db;
        readonly TokenWriter w;
        readonly bool rpc;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Executor(Database db, TokenWriter w, bool rpc) { this.db = db; this.w = w; this.rpc = rpc; }

        byte DoneToken { get { return rpc ? (byte)0xFF : (byte)0xFD; } }

        public void RunBatch(string sql)
        {
            try { foreach (var s in Dialect.Statements(sql)) Statement(s); }
            catch (SqlError e) { Fail(e); return; }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException || e is FormatException) { Fail(new SqlError(50000, e.Message)); return; }
            w.Done(0, 0, 0);
        }

        public void RunRpc(RpcReader r)
        {
            string sql = null;
            try
            {
                r.ReadHeader();
                if (!string.Equals(r.ProcName, "sp_executesql", StringComparison.OrdinalIgnoreCase) && !string.Equals(r.ProcName, "sys.sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var args = new List<KeyValuePair<string, object>>();
                    while (r.More) { object v = r.Next(out string name); args.Add(new KeyValuePair<string, object>(name, v)); }
                    Procedure(r.ProcName, args);
                }
                else for (int i = 0; r.More; i++)
                {
                    object v = r.Next(out string name);
                    if (i == 0) sql = v as string;
                    else if (i > 1 || !string.Equals(name, "@params", StringComparison.OrdinalIgnoreCase)) parameters[name] = v;
                }
                foreach (var s in Dialect.Statements(sql ?? "")) Statement(s);
            }
            catch (SqlError e) { Fail(e); return; }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException || e is FormatException) { Fail(new SqlError(50000, e.Message)); return; }
            catch (NotSupportedException e) { Fail(new SqlError(8016, "The SQL Server stand-in does not read this RPC " + e.Message + ".")); return; }
            w.ReturnStatus(0);
            w.Done(0, 0, 0, 0xFE);
        }

        void Fail(SqlError e)
        {
            if (Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") != null) Console.Error.WriteLine("-- error " + e.Number + ": " + e.Message);
            w.Error(e.Number, e.Message, 16);
            if (rpc) { w.ReturnStatus(-6); w.Done(TokenWriter.DoneError, 0, 0, 0xFE); }
            else w.Done(TokenWriter.DoneError, 0, 0);
        }

        void Statement(string s)
        {
            Match m;
            if ((m = Regex.Match(s, @"^USE\s+(?:\[([^\]]+)\]|(\S+))$", RegexOptions.IgnoreCase)).Success)
            {
                string name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value, old = db.Name;
                if (db.Open(name, false) != null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                w.EnvChange(1, db.Name, old);
                w.Error(5701, "Changed database context to '" + db.Name + "'.", 0);
                w.Done(TokenWriter.DoneMore, 0, 0, DoneToken);
            }
            else if ((m = Regex.Match(s, @"^CREATE\s+DATABASE\s+(?:\[([^\]]+)\]|([^\s;]+))", RegexOptions.IgnoreCase)).Success)
            {
                string name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                if (!Database.ValidName(name)) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
                if (File.Exists(db.PathOf(name))) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                using (var cn = new SqliteConnection("Data Source=" + db.PathOf(name) + ";Pooling=False")) cn.Open();
                w.Done(TokenWriter.DoneMore, 0, 0, DoneToken);
            }
            else if ((m = Regex.Match(s, Name(@"^CREATE\s+FUNCTION\s+") + @"\s*\((.*?)\)\s*RETURNS\s+(TABLE|[\w\[\]]+(?:\s*\([^)]*\))?)\s*AS\s+(?:BEGIN\s+)?RETURN\s*(.+?)\s*;?\s*(END)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success
                && m.Groups[3].Value.Equals("TABLE", StringComparison.OrdinalIgnoreCase) != m.Groups[5].Success)
            {
                bool table = !m.Groups[5].Success;
                string body = m.Groups[4].Value;
                if (table) body = Dialect.Unwrap(body);
                Create(m.Groups[1].Value, table ? "IF" : "FN", m.Groups[2].Value, table ? body : Dialect.Rewrite("SELECT " + body));
            }
            else if ((m = Regex.Match(s, Name(@"^CREATE\s+PROC(?:EDURE)?\s+") + @"(.*?)\bAS\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
            {
                string body = m.Groups[3].Value.Trim();
                var be = Regex.Match(body, @"^BEGIN\b(?!\s+TRAN)(.*)\bEND$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Create(m.Groups[1].Value, "P", m.Groups[2].Value, be.Success ? be.Groups[1].Value : body);
            }
            else if (Regex.IsMatch(s, @"^CREATE\s+(FUNCTION|PROC)", RegexOptions.IgnoreCase))
                throw new SqlError(50000, "The SQL Server stand-in runs only functions whose body is one RETURN expression or query.");
            else if ((m = Regex.Match(s, @"^DROP\s+(FUNCTION|PROC(?:EDURE)?)\s+(IF\s+EXISTS\s+)?" + Name("") + "$", RegexOptions.IgnoreCase)).Success)
            {
                using var cmd = db.Connection.CreateCommand();
                cmd.CommandText = "DELETE FROM main.standin_objects WHERE name = $n AND (kind = 'P') = $p";
                cmd.Parameters.AddWithValue("$n", m.Groups[3].Value);
                cmd.Parameters.AddWithValue("$p", m.Groups[1].Value.StartsWith("P", StringComparison.OrdinalIgnoreCase));
                if (cmd.ExecuteNonQuery() == 0 && !m.Groups[2].Success)
                    throw new SqlError(3701, "Cannot drop the " + m.Groups[1].Value.ToLowerInvariant() + " '" + m.Groups[3].Value + "', because it does not exist or you do not have permission.");
                w.Done(TokenWriter.DoneMore, 0, 0, DoneToken);
            }
            else if ((m = Regex.Match(s, Name(@"^EXEC(?:UTE)?\s+") + @"\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
            {
                var args = new List<KeyValuePair<string, object>>();
                foreach (string a in Dialect.SplitArgs(m.Groups[2].Value))
                {
                    var named = Regex.Match(a, @"^(@\w+)\s*=\s*(.+)$", RegexOptions.Singleline);
                    args.Add(new KeyValuePair<string, object>(named.Success ? named.Groups[1].Value : "", Value(named.Success ? named.Groups[2].Value : a)));
                }
                Procedure(m.Groups[1].Value, args);
            }
            else if ((m = Regex.Match(s, @"^ALTER\s+TABLE\s+\S+\s+(?:ENABLE|DISABLE)\s+TRIGGER\s+(?:ALL\b|\[[^\]]*\]|\w+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
            {
                // SQLite's only triggers are the stand-in's own IDENTITY ones: they stay; a statement after it on the next line runs
                w.Done(TokenWriter.DoneMore, 0, 0, DoneToken);
                foreach (var st in Dialect.Statements(m.Groups[1].Value)) Statement(st);
            }
            else if ((m = Regex.Match(s, @"^SET\s+([A-Za-z_]+)\b\s*(\S*)", RegexOptions.IgnoreCase)).Success)
            {
                bool on = m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
                if (m.Groups[1].Value.Equals("NOCOUNT", StringComparison.OrdinalIgnoreCase)) db.NoCount = on;
                else if (m.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase)) db.FmtOnly = on;
                w.Done(TokenWriter.DoneMore, 0, 0, DoneToken);
            }
            else
            {
                string sql = Dialect.Rewrite(s, n => db.Routine(n, "IF"));
                if (Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") != null) Console.Error.WriteLine(sql);
                Run(sql);
            }
        }

        // A routine's name, [dbo].[x] or x, after the given start.
        static string Name(string start) { return start + @"(?:\[?dbo\]?\s*\.\s*)?\[?(\w+)\]?"; }

        // Keeps a function or procedure (its parameter names and body) in the database's standin_objects table.
        void Create(string name, string kind, string prms, string body)
        {
            using var cmd = db.Connection.CreateCommand();
            cmd.CommandText = "INSERT INTO main.standin_objects (name, kind, params, body) SELECT $n, $k, $p, $b WHERE NOT EXISTS (SELECT 1 FROM sysobjects WHERE name = $n)";
            cmd.Parameters.AddWithValue("$n", name);
            cmd.Parameters.AddWithValue("$k", kind);
            cmd.Parameters.AddWithValue("$p", string.Join(",", Regex.Matches(prms, @"@\w+").Select(x => x.Value)));
            cmd.Parameters.AddWithValue("$b", body);
            if (cmd.ExecuteNonQuery() == 0) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            w.Done(TokenWriter.DoneMore, 0, 0, DoneToken);
        }

        // Runs a stored procedure's statements with its parameters (by name, else by position).
        void Procedure(string name, List<KeyValuePair<string, object>> args)
        {
            string[] p = db.Routine(name.StartsWith("sys.", StringComparison.OrdinalIgnoreCase) ? name : Regex.Replace(name, @"^\[?dbo\]?\.", "", RegexOptions.IgnoreCase), "P");
            if (p == null) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            string[] names = p[0].Split(',', StringSplitOptions.RemoveEmptyEntries);
            var saved = new Dictionary<string, object>(parameters, StringComparer.OrdinalIgnoreCase);
            parameters.Clear();
            for (int i = 0; i < args.Count; i++)
            {
                string n = args[i].Key.Length > 0 ? args[i].Key : i < names.Length ? names[i] : null;
                if (n == null || !names.Contains(n, StringComparer.OrdinalIgnoreCase)) throw new SqlError(8144, "Procedure or function " + name + " has too many arguments specified.");
                parameters[n] = args[i].Value;
            }
            try { foreach (var st in Dialect.Split(p[1])) Statement(st); }
            finally { parameters.Clear(); foreach (var kv in saved) parameters[kv.Key] = kv.Value; }
        }

        // The value of an EXEC argument: a literal or an expression of the current parameters.
        object Value(string expr)
        {
            sqlite3 h = db.Connection.Handle;
            if (raw.sqlite3_prepare_v2(h, "SELECT " + Dialect.Rewrite(expr), out sqlite3_stmt st, out string _) != raw.SQLITE_OK) throw Error(h);
            using (st)
            {
                Bind(st);
                if (raw.sqlite3_step(st) != raw.SQLITE_ROW) throw Error(h);
                switch (raw.sqlite3_column_type(st, 0))
                {
                    case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(st, 0);
                    case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(st, 0);
                    case raw.SQLITE_TEXT: return raw.sqlite3_column_text(st, 0).utf8_to_string();
                    case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(st, 0).ToArray();
                    default: return null;
                }
            }
        }

        void Run(string sql)
        {
            sqlite3 h = db.Connection.Handle;
            db.SyncFunctions();
            if (sql.IndexOf("databases", StringComparison.OrdinalIgnoreCase) >= 0) db.RefreshDatabases();
            string tail = sql;
            while (!string.IsNullOrWhiteSpace(tail))
            {
                if (raw.sqlite3_prepare_v2(h, tail, out sqlite3_stmt st, out tail) != raw.SQLITE_OK) throw Error(h);
                if (st == null || st.IsInvalid) break;
                using (st)
                {
                    Bind(st);
                    int n = raw.sqlite3_column_count(st);
                    string verb = (raw.sqlite3_sql(st).utf8_to_string() ?? "").TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
                    if (n > 0) Rows(h, st, n);
                    else
                    {
                        if (db.FmtOnly) { w.Done(TokenWriter.DoneMore, 0, 0, DoneToken); continue; }
                        if (raw.sqlite3_step(st) != raw.SQLITE_DONE) throw Error(h);
                        bool dml = verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" || verb == "REPLACE";
                        ushort cmd = verb == "INSERT" ? (ushort)0xC3 : verb == "DELETE" ? (ushort)0xC4 : verb == "UPDATE" ? (ushort)0xC5 : (ushort)0;
                        bool count = dml && !db.NoCount;
                        w.Done((ushort)(TokenWriter.DoneMore | (count ? TokenWriter.DoneCount : 0)), cmd, count ? raw.sqlite3_changes(h) : 0, DoneToken);
                    }
                }
            }
        }

        static SqlError Error(sqlite3 h)
        {
            string msg = raw.sqlite3_errmsg(h).utf8_to_string();
            int number = msg.StartsWith("no such table") ? 208 : msg.StartsWith("no such column") ? 207 : msg.Contains("syntax error") || msg.StartsWith("incomplete input") ? 102
                : msg.Contains("UNIQUE constraint") || msg.Contains("PRIMARY KEY") ? 2627 : msg.Contains("NOT NULL constraint") ? 515 : msg.Contains("already exists") ? 2714 : 50000;
            return new SqlError(number, msg);
        }

        void Bind(sqlite3_stmt st)
        {
            int count = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= count; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (name == null || !parameters.TryGetValue(name, out object v) || v == null) { raw.sqlite3_bind_null(st, i); continue; }
                switch (v)
                {
                    case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
                    case byte or short or int or long: raw.sqlite3_bind_int64(st, i, Convert.ToInt64(v)); break;
                    case float or double: raw.sqlite3_bind_double(st, i, Convert.ToDouble(v)); break;
                    case decimal d: raw.sqlite3_bind_double(st, i, (double)d); break;
                    case DateTime dt: raw.sqlite3_bind_text(st, i, dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)); break;
                    case Guid g: raw.sqlite3_bind_text(st, i, g.ToString().ToUpperInvariant()); break;
                    case byte[] bytes: raw.sqlite3_bind_blob(st, i, bytes); break;
                    default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                }
            }
        }

        void Rows(sqlite3 h, sqlite3_stmt st, int n)
        {
            var rows = new List<object[]>();
            int rc;
            while (!db.FmtOnly && (rc = raw.sqlite3_step(st)) != raw.SQLITE_DONE)
            {
                if (rc != raw.SQLITE_ROW) throw Error(h);
                var row = new object[n];
                for (int i = 0; i < n; i++)
                    switch (raw.sqlite3_column_type(st, i))
                    {
                        case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                        case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                        case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                        case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                    }
                rows.Add(row);
            }
            var cols = new ColumnInfo[n];
            for (int i = 0; i < n; i++)
            {
                var c = Types.FromDecl(raw.sqlite3_column_decltype(st, i).utf8_to_string());
                if (c == null || !rows.All(r => TryConvert(c, r[i], out _))) c = Infer(rows, i);
                foreach (var r in rows) { TryConvert(c, r[i], out object v); r[i] = v; }
                c.Name = raw.sqlite3_column_name(st, i).utf8_to_string();
                if (c.Name != null && Regex.IsMatch(c.Name, @"[('""]|^[\d.\-]+$")) c.Name = ""; // an expression without a name
                cols[i] = c;
            }
            w.ColMetadata(cols);
            foreach (var r in rows) w.Row(cols, r);
            w.Done((ushort)(TokenWriter.DoneMore | (db.NoCount ? 0 : TokenWriter.DoneCount)), 0xC1, rows.Count, DoneToken);
        }

        // The type SQL Server would give a column that has no declared type, from its values.
        static ColumnInfo Infer(List<object[]> rows, int i)
        {
            var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
            if (vals.All(v => v is long))
                return new ColumnInfo { Kind = SqlKind.Int, Size = vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 4 : 8 };
            if (vals.All(v => v is long || v is double)) return new ColumnInfo { Kind = SqlKind.Float, Size = 8 };
            if (vals.All(v => v is byte[])) return new ColumnInfo { Kind = SqlKind.VarBinary, Size = 8000 };
            if (vals.Count > 0 && vals.All(v => v is string s && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$"))) return new ColumnInfo { Kind = SqlKind.DateTime };
            return new ColumnInfo { Kind = SqlKind.NVarChar, Size = 4000 };
        }

        // A SQLite value as the column's CLR type; false when it doesn't fit. Long values widen text and binary columns.
        static bool TryConvert(ColumnInfo c, object v, out object r)
        {
            r = null;
            if (v == null) return true;
            var inv = CultureInfo.InvariantCulture;
            switch (c.Kind)
            {
                case SqlKind.Int:
                    long l;
                    if (v is long x) l = x;
                    else if (v is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18) l = (long)d;
                    else if (!(v is string s && long.TryParse(s, NumberStyles.Integer, inv, out l))) return false;
                    long max = c.Size == 8 ? long.MaxValue : c.Size == 4 ? int.MaxValue : c.Size == 2 ? short.MaxValue : byte.MaxValue;
                    long min = c.Size == 8 ? long.MinValue : c.Size == 4 ? int.MinValue : c.Size == 2 ? short.MinValue : 0;
                    if (l < min || l > max) return false;
                    r = l; return true;
                case SqlKind.Bit:
                    if (v is long b) { r = b != 0; return true; }
                    if (v is string bs && bool.TryParse(bs, out bool bv)) { r = bv; return true; }
                    return false;
                case SqlKind.Decimal:
                    if (v is long dl) { r = (decimal)dl; return true; }
                    if (v is double dd && Math.Abs(dd) < 7.9e28) { r = (decimal)dd; return true; }
                    if (v is string ds && decimal.TryParse(ds, NumberStyles.Float, inv, out decimal dv)) { r = dv; return true; }
                    return false;
                case SqlKind.Float:
                    if (v is long || v is double) { r = Convert.ToDouble(v); return true; }
                    if (v is string fs && double.TryParse(fs, NumberStyles.Float, inv, out double fv)) { r = fv; return true; }
                    return false;
                case SqlKind.DateTime:
                    if (v is string ts && DateTime.TryParse(ts, inv, DateTimeStyles.None, out DateTime t) && t.Year >= 1753) { r = t; return true; }
                    return false;
                case SqlKind.Guid:
                    if (v is string gs && Guid.TryParse(gs, out Guid g)) { r = g; return true; }
                    if (v is byte[] gb && gb.Length == 16) { r = new Guid(gb); return true; }
                    return false;
                case SqlKind.NVarChar:
                    if (v is byte[]) return false;
                    string str = v is double f ? f.ToString("R", inv) : Convert.ToString(v, inv);
                    if (c.Size > 0 && str.Length > c.Size) c.Size = -1;
                    r = str; return true;
                default:
                    if (!(v is byte[] bin)) return false;
                    if (c.Size > 0 && bin.Length > c.Size) c.Size = -1;
                    r = bin; return true;
            }
        }
    }
}
