// SQL Server stand-in: one SQLite file per database (<data folder>/<name>.db), with the functions and catalog
// views (sysobjects, syscolumns, sys.objects, sys.columns, sys.types, INFORMATION_SCHEMA) that the parts' SQL reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Database : IDisposable
    {
        readonly string dataDir;
        string loginName;
        public string Name;
        public SqliteConnection Connection;
        public bool NoCount, FmtOnly;

        readonly int spid;

        public Database(string dataDir, int spid) { this.dataDir = dataDir; this.spid = spid; }

        // Database names compare case-insensitively; a new file keeps the name as given.
        public string PathOf(string name)
        {
            string found = Directory.GetFiles(dataDir, "*.db").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
            return found ?? Path.Combine(dataDir, name + ".db");
        }

        public static bool ValidName(string name) { return Regex.IsMatch(name, @"^[\w\-. ]+$") && !name.Contains(".."); }

        /// <summary>Opens a database; the login creates its file when missing. Returns an error text or null.</summary>
        public string Open(string name, bool create)
        {
            if (!ValidName(name)) return "Invalid database name.";
            if (!create && !File.Exists(PathOf(name))) return "Database '" + name + "' does not exist. Make sure that the name is entered correctly.";
            var cn = new SqliteConnection("Data Source=" + PathOf(name) + ";Pooling=False");
            cn.Open();
            SQLitePCL.raw.sqlite3_busy_timeout(cn.Handle, 10000);
            using (var wal = cn.CreateCommand()) { wal.CommandText = "PRAGMA journal_mode=WAL"; wal.ExecuteNonQuery(); } // readers and a writer at once
            Prepare(cn, name);
            Connection?.Dispose();
            Connection = cn;
            Name = name;
            if (loginName == null) loginName = name;
            return null;
        }

        public void Reset()
        {
            NoCount = FmtOnly = false;
            if (!string.Equals(Name, loginName, StringComparison.OrdinalIgnoreCase)) Open(loginName, true);
        }

        public void Dispose() { Connection?.Dispose(); }

        void Prepare(SqliteConnection cn, string dbName)
        {
            cn.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), false);
            cn.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            cn.CreateFunction("len", (string s) => s?.TrimEnd(' ').Length, true);
            cn.CreateFunction("db_name", () => dbName, true);
            cn.CreateFunction("scope_identity", () => SQLitePCL.raw.sqlite3_last_insert_rowid(cn.Handle), false);
            cn.CreateFunction("sqlvar", (string name) => SystemValue(cn, name), false);
            cn.CreateFunction("object_id", (string s) => ObjectId(cn, s), false);
            cn.CreateFunction("sqltype", (string decl) => Types.BaseName(decl), true);
            cn.CreateFunction("sqltypeid", (string decl) => Types.TypeId(Types.BaseName(decl)), true);
            cn.CreateFunction("sqltypelen", (string decl) => Types.MaxLength(decl), true);
            cn.CreateFunction("sqlprec", (string decl) => Types.Precision(decl), true);
            cn.CreateFunction("sqlscale", (string decl) => Types.Scale(decl), true);
            cn.CreateFunction("sqlisident", (string sql, string col) => sql != null && Regex.IsMatch(sql, @"[\[""`\s(,]" + Regex.Escape(col) + @"[\]""`]?\s+INTEGER\s+(PRIMARY\s+KEY\s+AUTOINCREMENT|/\*identity\*/)", RegexOptions.IgnoreCase) ? 1 : 0, true);
            using var cmd = cn.CreateCommand();
            cmd.CommandText = Catalog;
            cmd.ExecuteNonQuery();
            functions.Clear();
        }

        readonly Dictionary<string, string> functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>T-SQL scalar functions that return one expression, kept in the database's standin_objects table,
        /// become SQLite functions of this connection (the body runs as a SELECT with the arguments as parameters).</summary>
        public void SyncFunctions()
        {
            var now = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT name, params, body FROM main.standin_objects WHERE kind = 'FN'";
                using var r = cmd.ExecuteReader();
                while (r.Read()) now[r.GetString(0)] = new[] { r.GetString(1), r.GetString(2) };
            }
            var cn = Connection;
            foreach (var gone in functions.Keys.Where(k => !now.ContainsKey(k)).ToList())
            {
                cn.CreateFunction<object>(gone, (Func<object[], object>)null);
                functions.Remove(gone);
            }
            foreach (var f in now)
            {
                string key = f.Value[0] + "\n" + f.Value[1];
                if (functions.TryGetValue(f.Key, out string old) && old == key) continue;
                string[] prms = f.Value[0].Split(',', StringSplitOptions.RemoveEmptyEntries);
                string body = f.Value[1];
                cn.CreateFunction<object>(f.Key, (Func<object[], object>)(args =>
                {
                    using var c = cn.CreateCommand();
                    c.CommandText = body;
                    for (int i = 0; i < prms.Length; i++) c.Parameters.AddWithValue(prms[i], i < args.Length && args[i] != null ? args[i] : DBNull.Value);
                    return c.ExecuteScalar();
                }));
                functions[f.Key] = key;
            }
        }

        /// <summary>A stored procedure ('P') or inline table function ('IF'): its parameter names and body, or null.</summary>
        public string[] Routine(string name, string kind)
        {
            using var cmd = Connection.CreateCommand();
            cmd.CommandText = "SELECT params, body FROM main.standin_objects WHERE name = $n AND kind = $k";
            cmd.Parameters.AddWithValue("$n", name);
            cmd.Parameters.AddWithValue("$k", kind);
            using var r = cmd.ExecuteReader();
            return r.Read() ? new[] { r.GetString(0), r.GetString(1) } : null;
        }

        /// <summary>The database files of the data folder, as sysdatabases.</summary>
        public void RefreshDatabases()
        {
            using var cmd = Connection.CreateCommand();
            cmd.CommandText = "DELETE FROM temp.sysdatabases";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "INSERT INTO temp.sysdatabases (name, dbid, filename) VALUES ($n, $i, $f)";
            var pn = cmd.Parameters.Add("$n", SqliteType.Text);
            var pi = cmd.Parameters.Add("$i", SqliteType.Integer);
            var pf = cmd.Parameters.Add("$f", SqliteType.Text);
            int id = 0;
            foreach (var file in Directory.GetFiles(dataDir, "*.db").OrderBy(x => x))
            {
                pn.Value = Path.GetFileNameWithoutExtension(file); pi.Value = ++id; pf.Value = file;
                cmd.ExecuteNonQuery();
            }
        }

        // @@VERSION, @@SPID, @@IDENTITY, @@ROWCOUNT, @@SERVERNAME, @@TRANCOUNT, @@ERROR; others are unknown.
        object SystemValue(SqliteConnection cn, string name)
        {
            switch (name)
            {
                case "VERSION": return "SQL Server stand-in 14.0.1000 on SQLite " + SQLitePCL.raw.sqlite3_libversion().utf8_to_string();
                case "SPID": return spid;
                case "IDENTITY": return SQLitePCL.raw.sqlite3_last_insert_rowid(cn.Handle);
                case "ROWCOUNT": return SQLitePCL.raw.sqlite3_changes(cn.Handle);
                case "SERVERNAME": return Environment.MachineName;
                case "TRANCOUNT": return SQLitePCL.raw.sqlite3_get_autocommit(cn.Handle) != 0 ? 0 : 1;
                case "ERROR": return 0;
                default: throw new InvalidOperationException("@@" + name + " is not served by the SQL Server stand-in");
            }
        }

        static object ObjectId(SqliteConnection cn, string name)
        {
            if (name == null) return null;
            name = Regex.Replace(name, @"^\s*(\[?dbo\]?\s*\.\s*)?\[?|\]?\s*$", "", RegexOptions.IgnoreCase);
            using var cmd = cn.CreateCommand();
            cmd.CommandText = "SELECT id FROM sysobjects WHERE name = $n";
            cmd.Parameters.AddWithValue("$n", name);
            return cmd.ExecuteScalar();
        }

        // Catalog views over SQLite's own catalog, made per connection as TEMP views (sys.x is read as sys_x).
        const string Catalog = @"
CREATE TABLE IF NOT EXISTS main.standin_objects (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, params TEXT, body TEXT);
CREATE TEMP TABLE sysdatabases (name TEXT COLLATE NOCASE, dbid INTEGER, filename TEXT);
CREATE TEMP VIEW sys_databases AS SELECT name, dbid AS database_id FROM sysdatabases;
CREATE TEMP VIEW sysobjects AS SELECT rowid AS id, name COLLATE NOCASE AS name,
  (CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'TR' END) COLLATE NOCASE AS xtype,
  (CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'TR' END) COLLATE NOCASE AS type,
  1 AS uid, 0 AS parent_obj, NULL AS crdate
  FROM main.sqlite_master WHERE type IN ('table','view','trigger') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND name NOT LIKE '%!_identity!_%' ESCAPE '!'
  AND name NOT LIKE 'standin!_%' ESCAPE '!'
  UNION ALL SELECT 1000000 + rowid, name, kind, kind, 1, 0, NULL FROM main.standin_objects;
CREATE TEMP VIEW sys_objects AS SELECT id AS object_id, name, 1 AS schema_id, 0 AS parent_object_id, type,
  (CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'FN' THEN 'SQL_SCALAR_FUNCTION' WHEN 'IF' THEN 'SQL_INLINE_TABLE_VALUED_FUNCTION' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' ELSE 'SQL_TRIGGER' END) AS type_desc, crdate AS create_date, crdate AS modify_date
  FROM sysobjects;
CREATE TEMP VIEW sys_tables AS SELECT * FROM sys_objects WHERE type = 'U';
CREATE TEMP VIEW sys_views AS SELECT * FROM sys_objects WHERE type = 'V';
CREATE TEMP VIEW sys_all_columns AS SELECT m.rowid AS object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id,
  sqltypeid(p.type) AS system_type_id, sqltypeid(p.type) AS user_type_id, sqltypelen(p.type) AS max_length,
  sqlprec(p.type) AS precision, sqlscale(p.type) AS scale, (1 - p.""notnull"") AS is_nullable,
  sqlisident(m.sql, p.name) AS is_identity, p.dflt_value AS column_default, p.type AS decl, m.name AS table_name
  FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!' AND m.name NOT LIKE 'standin!_%' ESCAPE '!';
CREATE TEMP VIEW sys_columns AS SELECT object_id, name, column_id, system_type_id, user_type_id, max_length, precision, scale, is_nullable, is_identity FROM sys_all_columns;
CREATE TEMP VIEW syscolumns AS SELECT object_id AS id, name, column_id AS colid, system_type_id AS xtype, system_type_id AS type, user_type_id AS usertype,
  max_length AS length, precision AS prec, scale, is_nullable AS isnullable, (CASE is_identity WHEN 1 THEN 128 ELSE 0 END) AS status, (CASE is_identity WHEN 1 THEN 1 ELSE 0 END) AS colstat
  FROM sys_all_columns;
CREATE TEMP VIEW sys_types AS SELECT column1 COLLATE NOCASE AS name, sqltypeid(column1) AS system_type_id, sqltypeid(column1) AS user_type_id,
  sqltypelen(column1) AS max_length, sqlprec(column1) AS precision, sqlscale(column1) AS scale, 1 AS is_nullable, 0 AS is_user_defined
  FROM (VALUES ('int'),('bigint'),('smallint'),('tinyint'),('bit'),('decimal'),('numeric'),('money'),('float'),('real'),('datetime'),
  ('smalldatetime'),('date'),('nvarchar'),('varchar'),('nchar'),('char'),('ntext'),('text'),('varbinary'),('binary'),('image'),('uniqueidentifier'));
CREATE TEMP VIEW systypes AS SELECT name, system_type_id AS xtype, user_type_id AS xusertype, max_length AS length FROM sys_types;
CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME,
  (CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END) AS TABLE_TYPE FROM sysobjects WHERE type IN ('U','V');
CREATE TEMP VIEW INFORMATION_SCHEMA_COLUMNS AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, table_name COLLATE NOCASE AS TABLE_NAME,
  name AS COLUMN_NAME, column_id AS ORDINAL_POSITION, column_default AS COLUMN_DEFAULT, (CASE is_nullable WHEN 1 THEN 'YES' ELSE 'NO' END) AS IS_NULLABLE,
  sqltype(decl) AS DATA_TYPE, (CASE WHEN sqltypeid(decl) IN (231,239,99) AND max_length > 0 THEN max_length / 2 WHEN sqltypeid(decl) IN (167,175,35,165,173,34) THEN max_length END) AS CHARACTER_MAXIMUM_LENGTH,
  (CASE WHEN precision > 0 THEN precision END) AS NUMERIC_PRECISION, (CASE WHEN precision > 0 THEN scale END) AS NUMERIC_SCALE
  FROM sys_all_columns;";
    }

    /// <summary>SQL Server type names read from SQLite's declared column types.</summary>
    public static class Types
    {
        public static string BaseName(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string s = decl.Replace("[", "").Replace("]", "").Trim().ToLowerInvariant();
            int i = s.IndexOf('(');
            if (i >= 0) s = s.Substring(0, i).Trim();
            return s == "integer" ? "int" : s;
        }

        static int[] Args(string decl)
        {
            var m = Regex.Match(decl ?? "", @"\(\s*(-?\d+)\s*(?:,\s*(\d+)\s*)?\)");
            if (!m.Success) return new int[0];
            return m.Groups[2].Success ? new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value) } : new[] { int.Parse(m.Groups[1].Value) };
        }

        public static int TypeId(string name)
        {
            switch (name)
            {
                case "int": return 56; case "bigint": return 127; case "smallint": return 52; case "tinyint": return 48; case "bit": return 104;
                case "decimal": return 106; case "numeric": return 108; case "money": return 60; case "float": return 62; case "real": return 59;
                case "datetime": return 61; case "smalldatetime": return 58; case "date": return 40; case "nvarchar": return 231; case "varchar": return 167;
                case "nchar": return 239; case "char": return 175; case "ntext": return 99; case "text": return 35; case "varbinary": return 165;
                case "binary": return 173; case "image": return 34; case "uniqueidentifier": return 36; default: return 0;
            }
        }

        public static int MaxLength(string decl)
        {
            string n = BaseName(decl);
            int[] a = Args(decl);
            switch (n)
            {
                case "int": case "real": case "smalldatetime": return 4;
                case "bigint": case "float": case "money": case "datetime": return 8;
                case "smallint": return 2; case "tinyint": case "bit": return 1; case "date": return 3; case "uniqueidentifier": return 16;
                case "decimal": case "numeric": return 17;
                case "nvarchar": case "nchar": return a.Length > 0 && a[0] > 0 ? a[0] * 2 : a.Length > 0 ? -1 : 2;
                case "varchar": case "char": case "varbinary": case "binary": return a.Length > 0 ? a[0] : 1;
                case "ntext": case "text": case "image": return 16;
                default: return 0;
            }
        }

        public static int Precision(string decl)
        {
            string n = BaseName(decl);
            int[] a = Args(decl);
            switch (n)
            {
                case "decimal": case "numeric": return a.Length > 0 ? a[0] : 18;
                case "int": return 10; case "bigint": return 19; case "smallint": return 5; case "tinyint": return 3; case "bit": return 1;
                case "money": return 19; case "float": return 53; case "real": return 24; case "datetime": return 23; default: return 0;
            }
        }

        public static int Scale(string decl)
        {
            string n = BaseName(decl);
            int[] a = Args(decl);
            if (n == "decimal" || n == "numeric") return a.Length > 1 ? a[1] : 0;
            return n == "money" ? 4 : n == "datetime" ? 3 : 0;
        }

        /// <summary>The column a declared type is sent as, or null when the values decide.</summary>
        public static ColumnInfo FromDecl(string decl)
        {
            string n = BaseName(decl);
            int[] a = Args(decl);
            switch (n)
            {
                case "int": return new ColumnInfo { Kind = SqlKind.Int, Size = 4 };
                case "bigint": return new ColumnInfo { Kind = SqlKind.Int, Size = 8 };
                case "smallint": return new ColumnInfo { Kind = SqlKind.Int, Size = 2 };
                case "tinyint": return new ColumnInfo { Kind = SqlKind.Int, Size = 1 };
                case "bit": return new ColumnInfo { Kind = SqlKind.Bit };
                case "decimal": case "numeric": case "money": case "smallmoney":
                    return new ColumnInfo { Kind = SqlKind.Decimal, Precision = (byte)Math.Min(38, Precision(decl)), Scale = (byte)Scale(decl) };
                case "float": case "real": case "double": return new ColumnInfo { Kind = SqlKind.Float, Size = 8 };
                case "datetime": case "smalldatetime": case "date": case "datetime2": return new ColumnInfo { Kind = SqlKind.DateTime };
                case "uniqueidentifier": return new ColumnInfo { Kind = SqlKind.Guid };
                case "nvarchar": case "varchar": case "nchar": case "char": case "sysname":
                    return new ColumnInfo { Kind = SqlKind.NVarChar, Size = a.Length > 0 && a[0] > 0 && a[0] <= 4000 ? a[0] : -1 };
                case "ntext": case "text": case "xml": return new ColumnInfo { Kind = SqlKind.NVarChar, Size = -1 };
                case "varbinary": case "binary": return new ColumnInfo { Kind = SqlKind.VarBinary, Size = a.Length > 0 && a[0] > 0 && a[0] <= 8000 ? a[0] : -1 };
                case "image": case "blob": return new ColumnInfo { Kind = SqlKind.VarBinary, Size = -1 };
                default: return null;
            }
        }
    }
}
