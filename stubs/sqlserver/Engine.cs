// Stand-in for the deployment database server (SQL Server): runs the stored procedures of procedures.sql and
// plain SQL batches on an in-memory SQLite database created from schema.sql. The format of procedures.sql
// is described at the top of that file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class Session
    {
        public string Database;
        public long TransactionId;
    }

    class Procedure
    {
        public string Name;
        public List<ParamDecl> Params = new List<ParamDecl>();
        public List<string> Statements;
    }

    class ParamDecl
    {
        public string Name;
        public bool HasDefault, Output;
        public object Default;
    }

    class Engine
    {
        readonly object sync = new object();
        readonly SqliteConnection db;
        readonly string proceduresPath;
        DateTime proceduresTime;
        Dictionary<string, Procedure> procedures;
        Session txOwner;
        long txCounter;

        public Engine(string schemaPath, string proceduresPath)
        {
            db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = File.ReadAllText(schemaPath);
                cmd.ExecuteNonQuery();
            }
            this.proceduresPath = proceduresPath;
            LoadProcedures();
        }

        // procedures.sql is read again whenever it changes, so procedures can be added without a restart
        void LoadProcedures()
        {
            var time = File.GetLastWriteTimeUtc(proceduresPath);
            if (procedures != null && time == proceduresTime) return;
            var result = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
            var header = new Regex(@"^\s*--\s*procedure\s+([\w.\[\]]+)\s*(?:\((.*)\))?\s*$", RegexOptions.IgnoreCase);
            Procedure current = null;
            var body = new StringBuilder();
            Action finish = () =>
            {
                if (current == null) return;
                current.Statements = Split(body.ToString());
                result[current.Name] = current;
            };
            foreach (var line in File.ReadAllLines(proceduresPath))
            {
                var m = header.Match(line);
                if (!m.Success) { body.AppendLine(line); continue; }
                finish();
                body.Clear();
                current = new Procedure { Name = BareName(m.Groups[1].Value) };
                foreach (var decl in SplitTopLevel(m.Groups[2].Value, ','))
                {
                    var d = Regex.Match(decl, @"^\s*(@\w+)(?:\s+[\w()., ]*?)??(?:\s*=\s*(.*?))?(?:\s+(output|out))?\s*$", RegexOptions.IgnoreCase);
                    if (decl.Trim().Length == 0) continue;
                    if (!d.Success) throw new Exception("procedures.sql: bad parameter '" + decl + "' of " + current.Name);
                    current.Params.Add(new ParamDecl
                    {
                        Name = d.Groups[1].Value,
                        HasDefault = d.Groups[2].Success,
                        Default = d.Groups[2].Success ? Literal(d.Groups[2].Value) : null,
                        Output = d.Groups[3].Success
                    });
                }
            }
            finish();
            procedures = result;
            proceduresTime = time;
        }

        /// <summary>
        /// Any database and schema prefix is dropped, so dbo.p and other.p reach the same
        /// procedure, unlike SQL Server, which resolves the schema.
        /// </summary>
        static string BareName(string name)
        {
            name = name.Replace("[", "").Replace("]", "");
            int dot = name.LastIndexOf('.');
            return dot < 0 ? name : name.Substring(dot + 1);
        }

        static object Literal(string s)
        {
            s = s.Trim();
            if (s.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return null;
            if (s.StartsWith("'") || s.StartsWith("N'")) return s.Substring(s.IndexOf('\'') + 1, s.Length - s.IndexOf('\'') - 2).Replace("''", "'");
            long l;
            if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        // Splits SQL text into statements at top-level semicolons, dropping comments.
        static List<string> Split(string text)
        {
            var list = new List<string>();
            foreach (var s in SplitTopLevel(text, ';'))
                if (s.Trim().Length > 0) list.Add(s.Trim());
            return list;
        }

        static List<string> SplitTopLevel(string text, char separator)
        {
            var parts = new List<string>();
            var cur = new StringBuilder();
            int depth = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                    cur.Append('\n');
                    continue;
                }
                if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
                {
                    int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? text.Length : end + 1;
                    cur.Append(' ');
                    continue;
                }
                if (c == '\'' || c == '"' || c == '[')
                {
                    int j = QuoteEnd(text, i);
                    cur.Append(text, i, Math.Min(j + 1, text.Length) - i);
                    i = j;
                    continue;
                }
                if (c == '(') depth++;
                if (c == ')') depth--;
                if (c == separator && depth == 0) { parts.Add(cur.ToString()); cur.Clear(); continue; }
                cur.Append(c);
            }
            parts.Add(cur.ToString());
            return parts;
        }

        // Index of the character closing the quoted name or string that starts at i ('' and "" stay inside).
        static int QuoteEnd(string text, int i)
        {
            char close = text[i] == '[' ? ']' : text[i];
            int j = i + 1;
            while (j < text.Length)
            {
                if (text[j] == close)
                {
                    if (close != ']' && j + 1 < text.Length && text[j + 1] == close) { j += 2; continue; }
                    break;
                }
                j++;
            }
            return j;
        }

        // Index of the parenthesis closing the one at i.
        static int ParenEnd(string text, int i)
        {
            for (int depth = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'' || c == '"' || c == '[') i = QuoteEnd(text, i);
                else if (c == '(') depth++;
                else if (c == ')' && --depth == 0) return i;
            }
            throw new TdsError(102, "Incorrect syntax: unbalanced parentheses.");
        }

        // The @names a statement uses, outside quotes.
        static List<string> ParamNames(string s)
        {
            var names = new List<string>();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    i = QuoteEnd(s, i);
                    continue;
                }
                if (c == '@' && i + 1 < s.Length && (char.IsLetter(s[i + 1]) || s[i + 1] == '_'))
                {
                    int j = i + 1;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                    string n = s.Substring(i, j - i);
                    if (!names.Contains(n)) names.Add(n);
                    i = j - 1;
                }
            }
            return names;
        }

        SqliteCommand Command(string sql, Dictionary<string, object> vars)
        {
            var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            foreach (var n in ParamNames(sql))
            {
                object v;
                if (!vars.TryGetValue(n, out v)) throw new TdsError(137, "Must declare the scalar variable \"" + n + "\".");
                cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            }
            return cmd;
        }

        object Eval(string expr, Dictionary<string, object> vars)
        {
            using (var cmd = Command("SELECT " + expr, vars))
            {
                var v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        public void Begin(Session s)
        {
            lock (sync)
            {
                // A second connection waits at most 30 seconds for the single transaction and then
                // gets 1222. SQL Server runs transactions side by side and by default waits for
                // locks without a time limit.
                var until = DateTime.UtcNow.AddSeconds(30);
                while (txOwner != null && txOwner != s)
                    if (!Monitor.Wait(sync, until - DateTime.UtcNow > TimeSpan.Zero ? until - DateTime.UtcNow : TimeSpan.Zero))
                        throw new TdsError(1222, "Lock request time out period exceeded (another connection holds a transaction).");
                // A nested BEGIN fails here, whereas SQL Server accepts it and raises the
                // transaction count.
                if (txOwner == s) throw new TdsError(8009, "A transaction is already open on this connection.");
                Exec("BEGIN");
                txOwner = s;
                s.TransactionId = ++txCounter;
            }
        }

        public void End(Session s, bool commit)
        {
            lock (sync)
            {
                // A ROLLBACK with no open transaction also gets 3902 and the COMMIT message here,
                // where SQL Server gives 3903.
                if (txOwner != s) throw new TdsError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                Exec(commit ? "COMMIT" : "ROLLBACK");
                txOwner = null;
                s.TransactionId = 0;
                Monitor.PulseAll(sync);
            }
        }

        public void EndSession(Session s)
        {
            lock (sync)
                if (txOwner == s) End(s, false);
        }

        void Exec(string sql)
        {
            using (var cmd = db.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        public void RunProcedure(Session s, string name, List<RpcParam> args, TdsWriter w)
        {
            lock (sync)
            {
                Procedure proc;
                try
                {
                    LoadProcedures();
                    if (!procedures.TryGetValue(BareName(name), out proc))
                        throw new TdsError(2812, "Could not find stored procedure '" + name + "'.");
                }
                catch (Exception e)
                {
                    Fail(w, e, name, 0xFE);
                    return;
                }
                var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                var supplied = new Dictionary<string, RpcParam>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < args.Count; i++)
                {
                    var a = args[i];
                    if (a.Name.Length == 0 && i < proc.Params.Count) a.Name = proc.Params[i].Name;
                    if (a.Name.Length > 1) supplied[a.Name] = a;
                }
                int status = 0;
                Exec("SAVEPOINT rpc");
                try
                {
                    foreach (var d in proc.Params)
                    {
                        RpcParam a;
                        if (supplied.TryGetValue(d.Name, out a) && !a.Default) vars[d.Name] = a.Value;
                        else if (d.HasDefault) vars[d.Name] = d.Default;
                        else throw new TdsError(201, "Procedure or function '" + proc.Name + "' expects parameter '" + d.Name + "', which was not supplied.");
                    }
                    // Arguments the procedure does not declare are kept as variables here, whereas
                    // SQL Server rejects a call that passes an unknown parameter.
                    foreach (var a in supplied.Values)
                        if (!vars.ContainsKey(a.Name)) vars[a.Name] = a.Value;
                    int? ret = null;
                    foreach (var st in proc.Statements)
                    {
                        Statement(st, vars, w, true, ref ret);
                        if (ret.HasValue) break;
                    }
                    status = ret ?? 0;
                    Exec("RELEASE rpc");
                }
                catch (Exception e)
                {
                    // Any error rolls the whole call back to the savepoint and ends it. SQL Server
                    // by default goes on after most severity-16 errors and keeps earlier work.
                    Exec("ROLLBACK TO rpc");
                    Exec("RELEASE rpc");
                    Fail(w, e, proc.Name, 0xFE);
                    return;
                }
                w.Byte(0x79); w.Int(status); // RETURNSTATUS
                foreach (var a in args)
                {
                    // Each argument the client marks as output is returned whatever the procedure
                    // declares, whereas SQL Server rejects the call when the parameter is not
                    // declared OUTPUT.
                    if (!a.Output) continue;
                    object v; vars.TryGetValue(a.Name, out v);
                    var t = OutputType(a.Type, v);
                    w.Byte(0xAC); w.UShort(a.Ordinal); w.BVarChar(a.Name); w.Byte(1); w.Int(0); w.UShort(0x0009);
                    w.TypeInfo(t); w.Value(t, v);
                }
                w.Done(0xFE, 0, 0xE0, 0); // DONEPROC
            }
        }

        public void RunBatch(Session s, string sql, Dictionary<string, object> vars, TdsWriter w, bool asRpc = false)
        {
            lock (sync)
            {
                try
                {
                    int? ret = null;
                    // Statements are cut only at semicolons here, while SQL Server also accepts
                    // statements with no separator between them.
                    foreach (var st in Split(sql))
                    {
                        Statement(st, vars, w, asRpc, ref ret);
                        if (ret.HasValue) break;
                    }
                }
                catch (Exception e)
                {
                    Fail(w, e, null, asRpc ? 0xFE : 0xFD);
                    return;
                }
                if (asRpc) { w.Byte(0x79); w.Int(0); w.Done(0xFE, 0, 0xE0, 0); }
                else w.Done(0xFD, 0, 0, 0);
            }
        }

        static void Fail(TdsWriter w, Exception e, string proc, int doneToken)
        {
            // Every SQLite constraint failure (code 19), NOT NULL and foreign keys included,
            // becomes 2627, and every error is sent at severity 16. SQL Server uses other numbers,
            // such as 515 and 547, for those.
            int number = e is TdsError te ? te.Number : e is SqliteException se && se.SqliteErrorCode == 19 ? 2627 : 50000;
            string message = e is SqliteException sq ? Regex.Replace(sq.Message, @"^SQLite Error \d+: '(.*)'\.$", "$1", RegexOptions.Singleline) : e.Message;
            if (!(e is TdsError) && !(e is SqliteException)) Console.Error.WriteLine(e);
            w.Error(number, 16, message, proc);
            w.Done(doneToken, 0x0002, doneToken == 0xFE ? 0xE0 : 0, 0);
        }

        static readonly Regex setVar = new Regex(@"^SET\s+(@\w+)\s*=\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex declareVar = new Regex(@"^DECLARE\s+(@\w+)(?:\s+[\w(), ]*?)??(?:\s*=\s*(.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex keyword = new Regex(@"^(\w+)\b\s*(.*)$", RegexOptions.Singleline);

        void Statement(string st, Dictionary<string, object> vars, TdsWriter w, bool inProc, ref int? ret)
        {
            var k = keyword.Match(st);
            string word = k.Success ? k.Groups[1].Value.ToUpperInvariant() : "";
            string rest = k.Success ? k.Groups[2].Value : "";
            switch (word)
            {
                case "IF":
                    {
                        // The condition must be in parentheses and exactly one statement follows,
                        // with no ELSE or BEGIN…END understood. T-SQL needs no parentheses and
                        // allows both.
                        if (!rest.StartsWith("(")) throw new TdsError(156, "IF needs its condition in parentheses: IF (condition) statement");
                        int end = ParenEnd(rest, 0);
                        string cond = rest.Substring(1, end - 1);
                        string then = rest.Substring(end + 1).Trim();
                        if (ToLong(Eval("CASE WHEN (" + cond + ") THEN 1 ELSE 0 END", vars)) != 0)
                            Statement(then, vars, w, inProc, ref ret);
                        return;
                    }
                case "RETURN":
                    ret = rest.Trim().Length == 0 ? 0 : (int)ToLong(Eval(rest, vars) ?? 0L);
                    return;
                case "RAISERROR":
                    throw new TdsError(50000, ToText(Eval(rest, vars)));
                case "SET":
                    {
                        var m = setVar.Match(st);
                        if (m.Success) vars[m.Groups[1].Value] = Eval(m.Groups[2].Value, vars);
                        return; // other SET options (NOCOUNT etc.) have no meaning here
                    }
                case "DECLARE":
                    {
                        var m = declareVar.Match(st);
                        if (!m.Success) throw new TdsError(156, "Incorrect syntax near 'DECLARE'.");
                        vars[m.Groups[1].Value] = m.Groups[2].Success ? Eval(m.Groups[2].Value, vars) : null;
                        return;
                    }
            }
            int doneToken = inProc ? 0xFF : 0xFD;
            using (var cmd = Command(st, vars))
            using (var r = cmd.ExecuteReader())
            {
                if (r.FieldCount == 0)
                {
                    int curCmd = word == "INSERT" ? 0xC3 : word == "DELETE" ? 0xC4 : word == "UPDATE" ? 0xC5 : 0xC6;
                    w.Done(doneToken, 0x0011, curCmd, Math.Max(r.RecordsAffected, 0));
                    return;
                }
                var names = new List<string>();
                var decls = new List<string>();
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string n = r.GetName(i), decl = null;
                    int hint = n.IndexOf("::", StringComparison.Ordinal);
                    if (hint >= 0) { decl = n.Substring(hint + 2); n = n.Substring(0, hint); }
                    else { try { decl = r.GetDataTypeName(i); } catch (InvalidOperationException) { } }
                    names.Add(n); decls.Add(decl);
                }
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    rows.Add(row);
                }
                var types = new List<TdsType>();
                for (int i = 0; i < names.Count; i++) types.Add(ColumnType(decls[i], rows, i));
                w.ColMetaData(names, types);
                foreach (var row in rows)
                {
                    w.Byte(0xD1);
                    for (int i = 0; i < row.Length; i++) w.Value(types[i], row[i]);
                }
                w.Done(doneToken, 0x0011, 0xC1, rows.Count);
            }
        }

        // The TDS type of a result column: from its declared type (or a "name::type" alias), checked against its values.
        static TdsType ColumnType(string decl, List<object[]> rows, int col)
        {
            bool anyText = false, anyBlob = false, anyReal = false, anyValue = false, big = false, longText = false, longBlob = false;
            foreach (var row in rows)
            {
                var v = row[col];
                if (v == null) continue;
                anyValue = true;
                if (v is string s) { anyText = true; longText |= s.Length > 4000; }
                else if (v is byte[] b) { anyBlob = true; longBlob |= b.Length > 8000; }
                else if (v is double) anyReal = true;
                else if (v is long l && (l > int.MaxValue || l < int.MinValue)) big = true;
            }
            string d = (decl ?? "").ToLowerInvariant();
            TdsType t = null;
            if (d.Contains("bigint")) t = TdsType.Int(8);
            else if (d.Contains("smallint")) t = TdsType.Int(2);
            else if (d.Contains("tinyint")) t = TdsType.Int(1);
            else if (d.Contains("int")) t = TdsType.Int(big ? 8 : 4);
            else if (d.Contains("bit") || d.Contains("bool")) t = TdsType.Bit;
            else if (d.Contains("float") || d.Contains("real") || d.Contains("double")) t = TdsType.Float;
            else if (d.Contains("money") || d.Contains("decimal") || d.Contains("numeric")) t = TdsType.Money;
            else if (d.Contains("date") || d.Contains("time")) t = TdsType.DateTime;
            else if (d.Contains("uniqueidentifier") || d.Contains("guid")) t = TdsType.Guid;
            else if (d.Contains("char") || d.Contains("text") || d.Contains("clob") || d.Contains("xml")) t = TdsType.NVarChar(longText);
            else if (d.Contains("binary") || d.Contains("image") || (d == "blob" && anyBlob && !anyText && !anyReal)) t = TdsType.VarBinary(longBlob);
            if (t == null || !Fits(t, rows, col))
            {
                if (!anyValue || anyText || (anyBlob && (anyReal || big))) t = TdsType.NVarChar(longText);
                else if (anyBlob) t = TdsType.VarBinary(longBlob);
                else if (anyReal) t = TdsType.Float;
                else t = TdsType.Int(big ? 8 : 4);
                if (!Fits(t, rows, col)) t = TdsType.NVarChar(true);
            }
            return t;
        }

        static bool Fits(TdsType t, List<object[]> rows, int col)
        {
            try
            {
                foreach (var row in rows)
                    if (row[col] != null) new TdsWriter().Value(t, row[col]);
                return true;
            }
            catch (Exception) { return false; }
        }

        // The type an output parameter comes back in, after the type the client declared for it.
        static TdsType OutputType(TdsType client, object v)
        {
            switch (client.Type)
            {
                case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                    return TdsType.Int(client.Type == 0x26 ? client.MaxLen : client.Type == 0x30 ? 1 : client.Type == 0x34 ? 2 : client.Type == 0x38 ? 4 : 8);
                case 0x68: case 0x32: return TdsType.Bit;
                case 0x6D: case 0x3B: case 0x3E: return TdsType.Float;
                case 0x6E: case 0x3C: case 0x7A: case 0x6A: case 0x6C: return TdsType.Money;
                case 0x6F: case 0x3A: case 0x3D: case 0x28: case 0x2A: case 0x2B: return TdsType.DateTime;
                case 0x24: return TdsType.Guid;
                case 0xA5: case 0xAD: case 0x22: return TdsType.VarBinary(v is byte[] b && b.Length > 8000);
                default: return TdsType.NVarChar(v != null && ToText(v).Length > 4000);
            }
        }

        public static string FormatDate(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); }

        public static long ToLong(object v)
        {
            if (v is long l) return l;
            if (v is double d) return (long)d;
            if (v is bool b) return b ? 1 : 0;
            if (v is string s)
            {
                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                return long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
            return Convert.ToInt64(v, CultureInfo.InvariantCulture);
        }

        public static double ToDouble(object v)
        {
            if (v is string s) return double.Parse(s, CultureInfo.InvariantCulture);
            if (v is byte[]) throw new InvalidCastException();
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDate(object v)
        {
            if (v is DateTime dt) return dt;
            if (v is string s) return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.None);
            throw new InvalidCastException("not a date: " + v);
        }

        public static string ToText(object v)
        {
            if (v == null) return null;
            if (v is byte[] b) return Encoding.Unicode.GetString(b);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static byte[] ToBlob(object v)
        {
            if (v is byte[] b) return b;
            if (v is string s) return Encoding.Unicode.GetBytes(s);
            throw new InvalidCastException("not binary: " + v);
        }
    }
}
