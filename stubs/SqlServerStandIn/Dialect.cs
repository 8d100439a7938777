// SQL Server stand-in: the few rewrites from the parts' SQL Server dialect to SQLite (TOP n, N'..', dbo., sys.x and
// INFORMATION_SCHEMA.x catalogs, IDENTITY columns, CLUSTERED, ON [PRIMARY], (max), WITH (NOLOCK), case-insensitive text
// columns, ISNULL, @@VERSION and siblings, CONVERT, + on strings). GETDATE, LEN, SCOPE_IDENTITY, NEWID, DB_NAME and OBJECT_ID are SQLite functions (Database.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class Dialect
    {
        enum K { Space, Comment, Str, Ident, Word, Num, Punct }

        class Tok
        {
            public K Kind; public string Text;
            public Tok(K k, string t) { Kind = k; Text = t; }
            public bool Is(string w) { return (Kind == K.Word || Kind == K.Ident) && string.Equals(Name, w, StringComparison.OrdinalIgnoreCase); }
            public bool P(char c) { return Kind == K.Punct && Text[0] == c; }
            public bool Blank { get { return Kind == K.Space || Kind == K.Comment; } }
            public string Name { get { return Kind == K.Ident ? Text.Substring(1, Text.Length - 2) : Text; } }
        }

        static List<Tok> Lex(string s)
        {
            var l = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int j = i + 1;
                K k;
                if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; k = K.Space; }
                else if (c == '-' && j < s.Length && s[j] == '-') { while (j < s.Length && s[j] != '\n') j++; k = K.Comment; }
                else if (c == '/' && j < s.Length && s[j] == '*') { int e = s.IndexOf("*/", j + 1, StringComparison.Ordinal); j = e < 0 ? s.Length : e + 2; k = K.Comment; }
                else if (c == '\'' || ((c == 'N' || c == 'n') && j < s.Length && s[j] == '\''))
                {
                    if (c != '\'') { i++; j++; } // N'..' is a plain literal in SQLite
                    while (j < s.Length) { if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') j += 2; else { j++; break; } } else j++; }
                    k = K.Str;
                }
                else if (c == '[' || c == '"') { char e = c == '[' ? ']' : '"'; while (j < s.Length && s[j] != e) j++; j = Math.Min(j + 1, s.Length); k = K.Ident; }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#') { while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++; k = K.Word; }
                else if (char.IsDigit(c)) { while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++; k = K.Num; }
                else k = K.Punct;
                l.Add(new Tok(k, s.Substring(i, j - i)));
                i = j;
            }
            return l;
        }

        static string Join(IEnumerable<Tok> t) { return string.Concat(t.Select(x => x.Text)); }

        /// <summary>Splits a batch into statements at top-level semicolons.</summary>
        public static List<string> Split(string batch)
        {
            var result = new List<string>();
            var cur = new List<Tok>();
            foreach (var t in Lex(batch))
            {
                if (t.P(';')) { Flush(result, cur); continue; }
                cur.Add(t);
            }
            Flush(result, cur);
            return result;
        }

        /// <summary>A batch's statements; CREATE PROCEDURE and CREATE FUNCTION take the whole batch, as in T-SQL.</summary>
        public static List<string> Statements(string batch)
        {
            var t = Lex(batch);
            int f = t.FindIndex(x => !x.Blank);
            if (f >= 0 && t[f].Is("CREATE") && (At(t, Next(t, f), "PROC") || At(t, Next(t, f), "PROCEDURE") || At(t, Next(t, f), "FUNCTION")))
                return new List<string> { Join(t.Skip(f)).Trim().TrimEnd(';').Trim() };
            return Split(batch);
        }

        /// <summary>The comma-separated arguments of an EXEC.</summary>
        public static List<string> SplitArgs(string args)
        {
            var result = new List<string>();
            var cur = new List<Tok>();
            int depth = 0;
            foreach (var t in Lex(args))
            {
                if (t.P('(')) depth++;
                else if (t.P(')')) depth--;
                else if (t.P(',') && depth == 0) { Flush(result, cur); continue; }
                cur.Add(t);
            }
            Flush(result, cur);
            return result;
        }

        /// <summary>A query without the parentheses around it.</summary>
        public static string Unwrap(string q)
        {
            var t = Lex(q.Trim());
            if (t.Count < 2 || !t[0].P('(') || !t[t.Count - 1].P(')')) return q;
            int depth = 0;
            for (int i = 0; i < t.Count - 1; i++)
            {
                if (t[i].P('(')) depth++;
                else if (t[i].P(')')) depth--;
                if (depth == 0) return q;
            }
            return Join(t.GetRange(1, t.Count - 2));
        }

        // name(args) of an inline table function becomes its query, each @parameter replaced by its argument.
        static void InlineTableFunctions(List<Tok> t, Func<string, string[]> tableFunction)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int open = Next(t, i);
                if (!(t[i].Kind == K.Word || t[i].Kind == K.Ident) || !AtP(t, open, '(') || (i > 0 && t[i - 1].P('.') && !(i > 1 && t[i - 2].Is("dbo")))) continue;
                string[] f = tableFunction(t[i].Name);
                if (f == null) continue;
                int close = open, depth = 0;
                for (; close < t.Count; close++)
                {
                    if (t[close].P('(')) depth++;
                    else if (t[close].P(')') && --depth == 0) break;
                }
                var args = SplitArgs(Join(t.GetRange(open + 1, close - open - 1)));
                var names = f[0].Split(',', StringSplitOptions.RemoveEmptyEntries);
                var body = Lex(f[1]);
                for (int k = 0; k < body.Count; k++)
                {
                    int at = Array.FindIndex(names, n => body[k].Is(n));
                    if (at >= 0) body[k] = new Tok(K.Word, "(" + (at < args.Count ? args[at] : "NULL") + ")");
                }
                body.Insert(0, new Tok(K.Punct, "("));
                body.Add(new Tok(K.Punct, ")"));
                t.RemoveRange(i, Math.Min(close, t.Count - 1) - i + 1);
                t.InsertRange(i, body);
            }
        }

        static int Close(List<Tok> t, int open)
        {
            int depth = 0, i = open;
            for (; i < t.Count; i++)
            {
                if (t[i].P('(')) depth++;
                else if (t[i].P(')') && --depth == 0) break;
            }
            return i;
        }

        // CONVERT(type, expr[, style]) becomes CAST(expr AS type); gives the first tokens and closing parentheses of text casts.
        static HashSet<Tok> Convert(List<Tok> t)
        {
            var text = new HashSet<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                bool cast = t[i].Is("CAST");
                if (!(t[i].Is("CONVERT") || cast) || !AtP(t, Next(t, i), '(')) continue;
                int open = Next(t, i), close = Close(t, open);
                if (close >= t.Count) break;
                var parts = new List<List<Tok>> { new List<Tok>() };
                int depth = 0;
                for (int k = open + 1; k < close; k++)
                {
                    if (t[k].P('(')) depth++;
                    else if (t[k].P(')')) depth--;
                    if (t[k].P(',') && depth == 0 && !cast) parts.Add(new List<Tok>());
                    else parts[parts.Count - 1].Add(t[k]);
                }
                string type = cast ? Join(parts[0].SkipWhile(x => !x.Is("AS"))) : Join(parts[0]);
                if (Regex.IsMatch(type, "char|text|sysname", RegexOptions.IgnoreCase)) { text.Add(t[i]); text.Add(t[close]); }
                if (cast || parts.Count < 2) continue;
                var repl = new List<Tok> { new Tok(K.Word, "CAST"), new Tok(K.Punct, "(") };
                repl.AddRange(parts[1]);
                repl.Add(new Tok(K.Word, " AS "));
                repl.AddRange(parts[0]);
                repl.Add(t[close]);
                text.Remove(t[i]);
                if (text.Contains(t[close])) text.Add(repl[0]);
                t.RemoveRange(i, close - i + 1);
                t.InsertRange(i, repl);
            }
            return text;
        }

        // + between a text literal or a text cast and another value joins strings: SQLite's ||.
        static void Concatenation(List<Tok> t, HashSet<Tok> text)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].P('+')) continue;
                int p = i - 1;
                while (p >= 0 && t[p].Blank) p--;
                int n = Next(t, i);
                if ((p >= 0 && (t[p].Kind == K.Str || text.Contains(t[p]))) || (n < t.Count && (t[n].Kind == K.Str || text.Contains(t[n]))))
                    t[i] = new Tok(K.Punct, "||");
            }
        }

        static void Flush(List<string> result, List<Tok> cur)
        {
            if (cur.Any(t => !t.Blank)) result.Add(Join(cur).Trim());
            cur.Clear();
        }

        static int Next(List<Tok> t, int i) { i++; while (i < t.Count && t[i].Blank) i++; return i; }
        static bool At(List<Tok> t, int i, string w) { return i < t.Count && t[i].Is(w); }
        static bool AtP(List<Tok> t, int i, char c) { return i < t.Count && t[i].P(c); }

        /// <summary>The statement in SQLite's dialect; may be followed by extra statements (identity triggers).</summary>
        public static string Rewrite(string sql, Func<string, string[]> tableFunction = null)
        {
            var t = Lex(sql);
            if (tableFunction != null) InlineTableFunctions(t, tableFunction);
            Concatenation(t, Convert(t));
            for (int i = 0; i < t.Count; i++)
            {
                int n = Next(t, i);
                if ((t[i].Is("dbo") || t[i].Is("sys") || t[i].Is("INFORMATION_SCHEMA")) && AtP(t, n, '.') && !(i > 0 && t[i - 1].P('.')))
                {
                    int m = Next(t, n);
                    if (t[i].Is("dbo")) { t.RemoveRange(i, m - i); i--; }
                    else if (m < t.Count) { t[i] = new Tok(K.Word, t[i].Name + "_" + t[m].Name); t.RemoveRange(i + 1, m - i); }
                }
                else if (t[i].Is("SELECT"))
                {
                    int at = At(t, n, "DISTINCT") ? Next(t, n) : n;
                    if (At(t, at, "TOP")) Top(t, at);
                }
                else if (t[i].Is("WITH") && AtP(t, n, '(') && At(t, Next(t, n), "NOLOCK") && AtP(t, Next(t, Next(t, n)), ')'))
                { t.RemoveRange(i, Next(t, Next(t, n)) - i + 1); i--; }
                else if (t[i].Kind == K.Word && t[i].Text.StartsWith("@@")) t[i] = new Tok(K.Word, "sqlvar('" + t[i].Text.Substring(2).ToUpperInvariant() + "')");
                else if (t[i].Is("ISNULL") && AtP(t, n, '(')) t[i] = new Tok(K.Word, "IFNULL"); // ISNULL is an operator in SQLite
                else if (t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED")) t[i] = new Tok(K.Space, " ");
                else if ((t[i].Is("ON") || t[i].Is("TEXTIMAGE_ON")) && At(t, n, "PRIMARY") && !At(t, Next(t, n), "KEY"))
                { t.RemoveRange(i, n - i + 1); i--; }
                else if (t[i].P('(') && At(t, n, "max") && AtP(t, Next(t, n), ')')) { t.RemoveRange(i + 1, Next(t, n) - i - 1); t.Insert(i + 1, new Tok(K.Num, "-1")); }
                else if (t[i].P(',') && AtP(t, n, ')')) t[i] = new Tok(K.Space, " ");
            }
            int first = t.FindIndex(x => !x.Blank);
            if (first < 0) return sql;
            int second = Next(t, first);
            var extra = new StringBuilder();
            if (t[first].Is("CREATE") && At(t, second, "TABLE")) CreateTable(t, Next(t, second), extra);
            else if (t[first].Is("ALTER") && At(t, second, "TABLE"))
            {
                int add = t.FindIndex(x => x.Is("ADD"));
                if (add > 0) Column(t, add, t.Count, null, null, extra);
            }
            return Join(t) + extra;
        }

        // SELECT TOP n ... becomes SELECT ... LIMIT n, the LIMIT at the end of the same (sub)query.
        static void Top(List<Tok> t, int top)
        {
            int a = Next(t, top);
            int end = a;
            string n;
            if (AtP(t, a, '(')) { n = Join(t.GetRange(a + 1, Next(t, Next(t, a)) - a - 1)).Trim(); end = Next(t, Next(t, a)); }
            else n = a < t.Count ? t[a].Text : "";
            bool percent = At(t, Next(t, end), "PERCENT");
            if (percent) end = Next(t, end);
            t.RemoveRange(top, end - top + 1);
            if (percent) return;
            int depth = 0, i = top;
            for (; i < t.Count; i++)
            {
                if (t[i].P('(')) depth++;
                else if (t[i].P(')') && --depth < 0) break;
            }
            t.Insert(i, new Tok(K.Word, " LIMIT " + n + " "));
        }

        static void CreateTable(List<Tok> t, int name, StringBuilder extra)
        {
            int open = Next(t, name);
            if (!AtP(t, open, '(')) return;
            string table = t[name].Name;
            // column definitions at depth 1, split by commas
            var parts = new List<int[]>();
            int depth = 0, start = open + 1;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].P('(')) depth++;
                else if (t[i].P(')') && --depth == 0) { parts.Add(new[] { start, i }); break; }
                else if (t[i].P(',') && depth == 1) { parts.Add(new[] { start, i }); start = i + 1; }
            }
            string pk = null;
            foreach (var p in parts)
            {
                int f = p[0] < t.Count && t[p[0]].Blank ? Next(t, p[0]) : p[0];
                if (f >= p[1]) continue;
                if (t[f].Is("CONSTRAINT")) f = Next(t, Next(t, f));
                if (At(t, f, "PRIMARY"))
                {
                    var cols = t.GetRange(f, p[1] - f).Where(x => x.Kind == K.Word || x.Kind == K.Ident).Select(x => x.Name).Where(x => !new[] { "PRIMARY", "KEY", "ASC", "DESC" }.Contains(x.ToUpperInvariant())).ToList();
                    if (cols.Count == 1) pk = cols[0];
                }
            }
            for (int k = parts.Count - 1; k >= 0; k--)
                Column(t, parts[k][0] - 1, parts[k][1], table, pk, extra);
        }

        static readonly string[] TextTypes = { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };

        // One column definition between t[before] (exclusive) and t[end] (exclusive): text columns compare case-insensitively,
        // an IDENTITY column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT, or an INTEGER filled by a trigger.
        static void Column(List<Tok> t, int before, int end, string table, string pk, StringBuilder extra)
        {
            int name = Next(t, before);
            if (name >= end || t[name].Is("CONSTRAINT") || t[name].Is("PRIMARY") || t[name].Is("UNIQUE") || t[name].Is("FOREIGN") || t[name].Is("CHECK")) return;
            if (t[name].Is("COLUMN")) name = Next(t, name);
            int type = Next(t, name);
            if (type >= end) return;
            if (t[type].Kind == K.Ident) t[type] = new Tok(K.Word, t[type].Name); // SQLite keeps [type] (n) mangled
            int afterType = type;
            if (AtP(t, Next(t, type), '(')) { afterType = Next(t, type); while (afterType < end && !t[afterType].P(')')) afterType++; }
            int ident = -1;
            for (int i = afterType + 1; i < end; i++) if (t[i].Is("IDENTITY")) { ident = i; break; }
            if (ident < 0)
            {
                if (TextTypes.Contains(t[type].Name.ToLowerInvariant())) t.Insert(afterType + 1, new Tok(K.Word, " COLLATE NOCASE"));
                return;
            }
            int identEnd = ident;
            if (AtP(t, Next(t, ident), '(')) { identEnd = Next(t, ident); while (identEnd < end && !t[identEnd].P(')')) identEnd++; }
            string col = t[name].Name;
            bool inlinePk = false;
            for (int i = identEnd + 1; i < end; i++)
            {
                if (t[i].Is("PRIMARY") && At(t, Next(t, i), "KEY")) { inlinePk = true; int k = Next(t, i); t.RemoveRange(i, k - i + 1); end -= k - i + 1; break; }
            }
            bool isPk = inlinePk || string.Equals(pk, col, StringComparison.OrdinalIgnoreCase);
            if (!isPk)
                for (int i = identEnd + 1; i < end; i++)
                    if (t[i].Is("NOT") && At(t, Next(t, i), "NULL")) { t[i] = new Tok(K.Space, " "); break; }
            t.RemoveRange(type, identEnd - type + 1);
            t.Insert(type, new Tok(K.Word, isPk ? "INTEGER PRIMARY KEY AUTOINCREMENT" : "INTEGER /*identity*/"));
            if (isPk && !inlinePk) DropPrimaryKey(t);
            if (!isPk && table != null)
                extra.Append(";\nCREATE TRIGGER [" + table + "_identity_" + col + "] AFTER INSERT ON [" + table + "] WHEN NEW.[" + col + "] IS NULL BEGIN UPDATE [" + table +
                    "] SET [" + col + "] = (SELECT IFNULL(MAX([" + col + "]), 0) + 1 FROM [" + table + "]) WHERE rowid = NEW.rowid; END");
        }

        // The table's PRIMARY KEY constraint goes: the identity column holds it inline.
        static void DropPrimaryKey(List<Tok> t)
        {
            int p = t.FindIndex(x => x.Is("PRIMARY"));
            int i = p;
            while (i > 0 && !t[i].P(',')) i--;
            int e = p;
            while (e < t.Count && !t[e].P(')')) e++;
            t.RemoveRange(i, e - i + 1);
        }
    }
}
