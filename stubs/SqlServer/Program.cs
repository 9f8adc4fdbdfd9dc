// Stand-in for Microsoft SQL Server, which can't be had here. It listens on 127.0.0.1,
// speaks the part of TDS that System.Data.SqlClient uses (pre-login without encryption,
// login, SQL batches, sp_executesql with parameters, typed result sets, errors, attention)
// and hands every statement to SQLite, which does the real work. Only what the project's
// own T-SQL needs is bent: '+' beside a string literal, date literals, getdate(), IDENTITY
// and text collation in CREATE TABLE, and CREATE/DROP FUNCTION/PROCEDURE, whose T-SQL
// bodies are kept as text in the sys.objects catalogue.
// Usage: SqlServer <port> <database file> [script.sql ...]; the scripts run when the file is new.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    class Program
    {
        static SqliteConnection db;
        static readonly object dbLock = new object();

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            bool fresh = !File.Exists(args[1]);
            db = new SqliteConnection("Data Source=" + args[1]);
            db.Open();
            // The routine catalogue is a separate SQLite file beside the database and lists only
            // functions and procedures by name, type and text. SQL Server's sys.objects also lists
            // tables and other objects, with many more columns.
            Exec("attach database '" + args[1].Replace("'", "''") + ".sys' as sys");
            Exec("create table if not exists sys.objects(name nvarchar(128) collate nocase primary key, type nvarchar(2), definition text)");
            for (int i = 2; fresh && i < args.Length; i++)
                foreach (string stmt in Split(File.ReadAllText(args[i])))
                    Run(stmt, null, null);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Exec(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
        }

        // ---------------- TDS transport ----------------

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream s = client.GetStream();
                    while (true)
                    {
                        int type;
                        byte[] msg = ReadMessage(s, out type);
                        if (msg == null) return;
                        Tds o = new Tds();
                        if (type == 0x12) PreLogin(o);
                        else if (type == 0x10) Login(o);
                        else if (type == 0x01) Execute(o, Encoding.Unicode.GetString(msg, Headers(msg), msg.Length - Headers(msg)), null, 0xFD);
                        else if (type == 0x03) Rpc(o, msg);
                        else if (type == 0x06) o.Done(0xFD, 0x20, 0, 0);
                        else if (type == 0x0E) o.Done(0xFD, 0, 0, 0);
                        else o.Error("Unsupported TDS message " + type);
                        Send(s, 0x04, o.ToArray());
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        static byte[] ReadMessage(Stream s, out int type)
        {
            MemoryStream m = new MemoryStream();
            type = 0;
            byte[] h = new byte[8];
            while (true)
            {
                if (!Fill(s, h, 8)) return null;
                type = h[0];
                int len = (h[2] << 8) | h[3];
                byte[] body = new byte[len - 8];
                if (!Fill(s, body, body.Length)) return null;
                m.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return m.ToArray();
            }
        }

        static bool Fill(Stream s, byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        static void Send(Stream s, byte type, byte[] data)
        {
            const int max = 4096 - 8;
            int off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                byte[] p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }

        static int Headers(byte[] msg)
        {
            return msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;
        }

        static void PreLogin(Tds o)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            byte[][] data = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                o.B((byte)i); o.BE16(off); o.BE16(data[i].Length);
                off += data[i].Length;
            }
            o.B(0xFF);
            foreach (byte[] d in data) o.Bytes(d);
        }

        static void Login(Tds o)
        {
            // The login packet is never read, so any user name and password are accepted and the
            // database is fixed. SQL Server checks the login and rejects unknown ones.
            o.EnvChange(1, "FrontOffice", "master");
            Tds c = new Tds();
            c.B(7); c.B(5); c.Bytes(Collation); c.B(0);
            o.B(0xE3); o.U16(c.Length); o.Bytes(c.ToArray());
            o.EnvChange(4, "4096", "4096");
            Tds a = new Tds();
            a.B(1); a.Bytes(new byte[] { 0x74, 0, 0, 4 }); a.BVarChar("Microsoft SQL Server"); a.Bytes(new byte[] { 16, 0, 0, 0 });
            o.B(0xAD); o.U16(a.Length); o.Bytes(a.ToArray());
            o.Done(0xFD, 0, 0, 0);
        }

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        // ---------------- requests ----------------

        static void Rpc(Tds o, byte[] msg)
        {
            Reader r = new Reader(msg, Headers(msg));
            int nameLen = r.U16();
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(nameLen);
            r.U16();
            List<KeyValuePair<string, object>> ps = new List<KeyValuePair<string, object>>();
            while (r.More)
            {
                string name = r.Str(r.B());
                r.B();
                ps.Add(new KeyValuePair<string, object>(name, r.Value()));
            }
            // Only sp_executesql runs. A procedure made with CREATE PROCEDURE is only stored as
            // text, so calling it fails here, whereas SQL Server would execute it.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0)
            {
                o.Error("Could not find stored procedure '" + proc + "'.");
                o.Done(0xFE, 0x02, 0, 0);
                return;
            }
            string sql = Convert.ToString(ps[0].Value);
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < ps.Count; i++) values[ps[i].Key] = ps[i].Value;
            Execute(o, sql, values, 0xFF);
            o.B(0x79); o.I32(0);
            o.Done(0xFE, 0, 0xE0, 0);
        }

        static void Execute(Tds o, string sql, Dictionary<string, object> values, byte doneToken)
        {
            // One lock serialises the batches of every connection, so, unlike SQL Server, no two
            // sessions run statements at the same time.
            lock (dbLock)
            {
                List<string> stmts = Split(sql);
                try
                {
                    foreach (string stmt in stmts)
                        Run(stmt, values, (rd, n) => Result(o, rd, n, doneToken));
                    if (doneToken == 0xFD) o.Done(0xFD, 0, 0, 0);
                }
                catch (Exception ex)
                {
                    o.Error(ex is SqliteException se ? se.Message.Replace("SQLite Error " + se.SqliteErrorCode + ": ", "") : ex.Message);
                    o.Done(doneToken, 0x02, 0, 0);
                }
            }
        }

        // Runs one statement; rows and counts go to emit (null while loading scripts).
        static void Run(string stmt, Dictionary<string, object> values, Action<SqliteDataReader, int> emit)
        {
            // CREATE FUNCTION or PROCEDURE only records the statement text under its name. The
            // body is never parsed or compiled, unlike SQL Server, which rejects a body with
            // errors.
            Match m = Regex.Match(stmt, @"^\s*create\s+(function|procedure|proc)\s+(?:\[?\w+\]?\.)?\[?(\w+)\]?", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                if (Count("select count(*) from sys.objects where name=@n", m.Groups[2].Value) > 0)
                    throw new InvalidOperationException("There is already an object named '" + m.Groups[2].Value + "' in the database.");
                Catalogue("insert into sys.objects(name,type,definition) values(@n,@t,@d)", m.Groups[2].Value, m.Groups[1].Value.ToLower() == "function" ? "FN" : "P", stmt, emit);
                return;
            }
            m = Regex.Match(stmt, @"^\s*drop\s+(function|procedure|proc)\s+(?:\[?\w+\]?\.)?\[?(\w+)\]?\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                if (Count("select count(*) from sys.objects where name=@n", m.Groups[2].Value) == 0)
                    throw new InvalidOperationException("Cannot drop the " + m.Groups[1].Value.ToLower() + " '" + m.Groups[2].Value + "', because it does not exist.");
                Catalogue("delete from sys.objects where name=@n", m.Groups[2].Value, null, null, emit);
                return;
            }
            using (SqliteCommand cmd = new SqliteCommand(Translate(stmt), db))
            {
                if (values != null)
                    foreach (KeyValuePair<string, object> v in values)
                        if (cmd.CommandText.IndexOf(v.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                            cmd.Parameters.AddWithValue(v.Key, Bind(v.Value));
                using (SqliteDataReader rd = cmd.ExecuteReader())
                    if (emit != null) emit(rd, rd.FieldCount > 0 ? -1 : rd.RecordsAffected);
            }
        }

        static long Count(string sql, string name)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db))
            {
                cmd.Parameters.AddWithValue("@n", name);
                return (long)cmd.ExecuteScalar();
            }
        }

        static void Catalogue(string sql, string name, string type, string text, Action<SqliteDataReader, int> emit)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db))
            {
                cmd.Parameters.AddWithValue("@n", name);
                cmd.Parameters.AddWithValue("@t", (object)type ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@d", (object)text ?? DBNull.Value);
                using (SqliteDataReader rd = cmd.ExecuteReader())
                    if (emit != null) emit(rd, 0);
            }
        }

        static object Bind(object v)
        {
            if (v == null) return DBNull.Value;
            // Fractions of a second are dropped when a DateTime parameter is bound, whereas SQL
            // Server's datetime keeps them to about three milliseconds.
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is decimal) return (double)(decimal)v;
            // A string parameter shaped like a date is rewritten to the stored date form, whereas
            // SQL Server keeps an nvarchar value exactly as sent.
            if (v is string) return DateText((string)v) ?? v;
            return v;
        }

        static readonly Regex DateRx = new Regex(@"^(\d{4})[-/](\d{1,2})[-/](\d{1,2})(?:[ T](\d{1,2}):(\d{2})(?::(\d{2}))?(?:\.\d+)?)?$");

        // A date written as yyyy/MM/dd or yyyy-MM-dd (with or without a time) becomes the one
        // form dates are stored in, so that it compares rightly with stored dates.
        static string DateText(string s)
        {
            Match m = DateRx.Match(s);
            if (!m.Success) return null;
            return string.Format("{0}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", m.Groups[1].Value, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value),
                m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0, m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0, m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0);
        }

        // ---------------- T-SQL to SQLite ----------------

        static List<string> Split(string sql)
        {
            List<string> list = new List<string>();
            StringBuilder cur = new StringBuilder();
            bool quote = false;
            if (Regex.IsMatch(sql, @"^\s*create\s+(function|procedure|proc)\b", RegexOptions.IgnoreCase))
            {
                list.Add(sql);
                return list;
            }
            foreach (string line in sql.Split('\n'))
            {
                // Statements are cut at each ';' outside single quotes, and only whole lines
                // starting with -- are dropped. A ';' in a trailing comment or inside a bracketed
                // or double-quoted name therefore also cuts, which SQL Server's parser does not
                // do.
                if (!quote && line.TrimStart().StartsWith("--")) continue;
                foreach (char c in line + "\n")
                {
                    if (c == '\'') quote = !quote;
                    if (c == ';' && !quote)
                    {
                        if (cur.ToString().Trim() != "") list.Add(cur.ToString());
                        cur.Clear();
                    }
                    else cur.Append(c);
                }
            }
            if (cur.ToString().Trim() != "") list.Add(cur.ToString());
            return list;
        }

        static string Translate(string sql)
        {
            StringBuilder b = new StringBuilder();
            bool createTable = Regex.IsMatch(sql, @"^\s*create\s+table", RegexOptions.IgnoreCase);
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    int j = i + 1;
                    while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\''))) j += sql[j] == '\'' ? 2 : 1;
                    string lit = sql.Substring(i, Math.Min(j + 1, sql.Length) - i);
                    // A quoted literal shaped like a date is rewritten even where it is used as
                    // plain text, while SQL Server would return such a string as written.
                    string d = lit.Length >= 2 ? DateText(lit.Substring(1, lit.Length - 2)) : null;
                    tokens.Add(d != null ? "'" + d + "'" : lit);
                    i = j + 1;
                }
                else
                {
                    int j = i;
                    while (j < sql.Length && sql[j] != '\'') j++;
                    tokens.Add(sql.Substring(i, j - i));
                    i = j;
                }
            }
            for (int k = 0; k < tokens.Count; k++)
            {
                string t = tokens[k];
                if (!t.StartsWith("'"))
                {
                    t = Regex.Replace(t, @"getdate\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
                    t = Regex.Replace(t, @"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+not\s+null)?(\s+primary\s+key)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
                    if (createTable)
                        t = Regex.Replace(t, @"\b(n?varchar|n?char)\s*\(\s*\d+\s*\)", "$0 COLLATE NOCASE", RegexOptions.IgnoreCase);
                    // '+' beside a string literal joins strings in T-SQL.
                    if (k > 0 && tokens[k - 1].StartsWith("'")) t = Regex.Replace(t, @"^(\s*)\+", "$1||");
                    if (k + 1 < tokens.Count && tokens[k + 1].StartsWith("'")) t = Regex.Replace(t, @"\+(\s*)$", "||$1");
                }
                b.Append(t);
            }
            return b.ToString();
        }

        // ---------------- result sets ----------------

        enum Col { Int, BigInt, Float, Bit, Date, Text, Binary }

        static void Result(Tds o, SqliteDataReader rd, int affected, byte doneToken)
        {
            if (affected >= 0)
            {
                o.Done(doneToken, 0x11, 0xC3, affected);
                return;
            }
            int n = rd.FieldCount;
            string[] decl = new string[n];
            for (int i = 0; i < n; i++)
            {
                try { decl[i] = rd.GetDataTypeName(i).ToLowerInvariant(); } catch (InvalidOperationException) { decl[i] = "blob"; }
            }
            List<object[]> rows = new List<object[]>();
            while (rd.Read())
            {
                object[] row = new object[n];
                rd.GetValues(row);
                rows.Add(row);
            }
            Col[] types = new Col[n];
            for (int i = 0; i < n; i++) types[i] = Choose(decl[i], rows, i);
            o.B(0x81); o.U16(n);
            for (int i = 0; i < n; i++)
            {
                o.I32(0); o.U16(0x0009);
                switch (types[i])
                {
                    case Col.Int: o.B(0x26); o.B(4); break;
                    case Col.BigInt: o.B(0x26); o.B(8); break;
                    case Col.Float: o.B(0x6D); o.B(8); break;
                    case Col.Bit: o.B(0x68); o.B(1); break;
                    case Col.Date: o.B(0x6F); o.B(8); break;
                    case Col.Text: o.B(0xE7); o.U16(0xFFFF); o.Bytes(Collation); break;
                    case Col.Binary: o.B(0xA5); o.U16(0xFFFF); break;
                }
                string name = rd.GetName(i);
                o.BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
            }
            foreach (object[] row in rows)
            {
                o.B(0xD1);
                for (int i = 0; i < n; i++) o.Value(types[i], row[i]);
            }
            o.Done(doneToken, 0x11, 0xC1, rows.Count);
        }

        /// <summary>
        /// The column type is chosen per result set from the declared type or the values. Decimal,
        /// numeric and money columns therefore reach the client as double, and a column whose
        /// values do not fit becomes another type, unlike SQL Server, which sends each column's
        /// declared type.
        /// </summary>
        static Col Choose(string decl, List<object[]> rows, int i)
        {
            Col want;
            if (decl.Contains("bigint")) want = Col.BigInt;
            else if (decl.Contains("int")) want = Col.Int;
            else if (decl == "bit") want = Col.Bit;
            else if (decl.Contains("date") || decl.Contains("time")) want = Col.Date;
            else if (decl.Contains("float") || decl.Contains("real") || decl.Contains("money") || decl.Contains("decimal") || decl.Contains("numeric")) want = Col.Float;
            else if (decl.Contains("char") || decl.Contains("text")) want = Col.Text;
            else if (decl.Contains("image") || decl.Contains("binary")) want = Col.Binary;
            else
            {
                want = Col.Text;
                foreach (object[] r in rows)
                {
                    if (r[i] is long) want = want == Col.Float ? Col.Float : Col.Int;
                    else if (r[i] is double) want = Col.Float;
                    else if (r[i] is byte[]) want = Col.Binary;
                    else if (r[i] is string) { want = Col.Text; break; }
                }
            }
            foreach (object[] r in rows)
            {
                object v = r[i];
                if (v is DBNull) continue;
                if (want == Col.Int && v is long && ((long)v > int.MaxValue || (long)v < int.MinValue)) want = Col.BigInt;
                if ((want == Col.Int || want == Col.BigInt || want == Col.Bit) && !(v is long)) return v is double && want != Col.Bit ? Col.Float : Col.Text;
                if (want == Col.Float && !(v is long || v is double)) return Col.Text;
                if (want == Col.Date && !(v is string && DateTime.TryParse((string)v, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))) return Col.Text;
                if (want == Col.Binary && !(v is byte[])) return Col.Text;
            }
            return want;
        }

        // ---------------- token writer ----------------

        class Tds
        {
            readonly MemoryStream m = new MemoryStream();
            public int Length { get { return (int)m.Length; } }
            public byte[] ToArray() { return m.ToArray(); }
            public void B(byte b) { m.WriteByte(b); }
            public void Bytes(byte[] b) { m.Write(b, 0, b.Length); }
            public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
            public void BE16(int v) { B((byte)(v >> 8)); B((byte)v); }
            public void I32(int v) { Bytes(BitConverter.GetBytes(v)); }
            public void I64(long v) { Bytes(BitConverter.GetBytes(v)); }
            public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
            public void USVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

            public void EnvChange(byte type, string nv, string old)
            {
                Tds e = new Tds();
                e.B(type); e.BVarChar(nv); e.BVarChar(old);
                B(0xE3); U16(e.Length); Bytes(e.ToArray());
            }

            public void Done(byte token, int status, int cmd, long count)
            {
                B(token); U16(status); U16(cmd); I64(count);
            }

            public void Error(string text)
            {
                if (text.Length > 2000) text = text.Substring(0, 2000);
                Tds e = new Tds();
                // Every error goes out with one fixed number, state and class, and SQLite's
                // message text. SQL Server sends a distinct number for each kind of error.
                e.I32(50000); e.B(1); e.B(16); e.USVarChar(text); e.BVarChar("127.0.0.1"); e.BVarChar(""); e.I32(1);
                B(0xAA); U16(e.Length); Bytes(e.ToArray());
            }

            public void Value(Col t, object v)
            {
                bool isNull = v == null || v is DBNull;
                switch (t)
                {
                    case Col.Int:
                        if (isNull) B(0); else { B(4); I32((int)Convert.ToInt64(v)); }
                        break;
                    case Col.BigInt:
                        if (isNull) B(0); else { B(8); I64(Convert.ToInt64(v)); }
                        break;
                    case Col.Float:
                        if (isNull) B(0); else { B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                        break;
                    case Col.Bit:
                        if (isNull) B(0); else { B(1); B((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); }
                        break;
                    case Col.Date:
                        if (isNull) B(0);
                        else
                        {
                            DateTime d = DateTime.Parse((string)v, CultureInfo.InvariantCulture);
                            B(8); I32((d.Date - new DateTime(1900, 1, 1)).Days); I32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                        }
                        break;
                    default:
                        if (isNull) { I64(-1); break; }
                        byte[] data = v is byte[] ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        I64(data.Length);
                        if (data.Length > 0) { I32(data.Length); Bytes(data); }
                        I32(0);
                        break;
                }
            }
        }

        // ---------------- RPC parameter reader ----------------

        class Reader
        {
            readonly byte[] d;
            int p;
            public Reader(byte[] data, int start) { d = data; p = start; }
            public bool More { get { return p < d.Length && d[p] != 0xFF && d[p] != 0x80; } }
            public byte B() { return d[p++]; }
            public int U16() { int v = d[p] | (d[p + 1] << 8); p += 2; return v; }
            public int I32() { int v = BitConverter.ToInt32(d, p); p += 4; return v; }
            public byte[] Take(int n) { byte[] r = new byte[n]; Buffer.BlockCopy(d, p, r, 0, n); p += n; return r; }
            public string Str(int chars) { string s = Encoding.Unicode.GetString(d, p, chars * 2); p += chars * 2; return s; }

            public object Value()
            {
                byte type = B();
                switch (type)
                {
                    case 0x26: case 0x6D: case 0x68: case 0x6F: case 0x6E: case 0x24:
                        {
                            B();
                            int len = B();
                            if (len == 0) return null;
                            byte[] v = Take(len);
                            if (type == 0x26) return len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v, 0) : len == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                            if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                            if (type == 0x68) return v[0] != 0;
                            if (type == 0x6E) return len == 4 ? BitConverter.ToInt32(v, 0) / 10000.0 : (((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4)) / 10000.0;
                            if (type == 0x24) return new Guid(v).ToString();
                            int days = BitConverter.ToInt32(v, 0);
                            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(BitConverter.ToUInt32(v, 4) / 0.3);
                        }
                    case 0x6A: case 0x6C:
                        {
                            B(); B(); int scale = B();
                            int len = B();
                            if (len == 0) return null;
                            bool pos = B() == 1;
                            byte[] mag = Take(len - 1);
                            decimal val = 0;
                            for (int i = mag.Length - 1; i >= 0; i--) val = val * 256 + mag[i];
                            for (int i = 0; i < scale; i++) val /= 10;
                            return pos ? val : -val;
                        }
                    case 0x2A:
                        {
                            int scale = B();
                            int len = B();
                            if (len == 0) return null;
                            byte[] v = Take(len);
                            long ticks = 0;
                            for (int i = len - 4; i >= 0; i--) ticks = ticks * 256 + v[i];
                            for (int i = scale; i < 7; i++) ticks *= 10;
                            int days = v[len - 3] | (v[len - 2] << 8) | (v[len - 1] << 16);
                            return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
                        }
                    case 0x28:
                        {
                            int len = B();
                            if (len == 0) return null;
                            byte[] v = Take(3);
                            return new DateTime(1, 1, 1).AddDays(v[0] | (v[1] << 8) | (v[2] << 16));
                        }
                    case 0xE7: case 0xA7: case 0xAF: case 0xEF: case 0xA5: case 0xAD:
                        {
                            int max = U16();
                            bool text = type != 0xA5 && type != 0xAD;
                            if (text) Take(5);
                            byte[] data;
                            if (max == 0xFFFF)
                            {
                                long total = BitConverter.ToInt64(d, p); p += 8;
                                if (total == -1) return null;
                                MemoryStream ms = new MemoryStream();
                                int chunk;
                                while ((chunk = I32()) != 0) ms.Write(Take(chunk), 0, chunk);
                                data = ms.ToArray();
                            }
                            else
                            {
                                int len = U16();
                                if (len == 0xFFFF) return null;
                                data = Take(len);
                            }
                            if (!text) return data;
                            // Single-byte text is read as Latin-1, whereas SQL Server uses the
                            // code page of the collation.
                            return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                        }
                    case 0x63: case 0x23: case 0x22:
                        {
                            I32();
                            if (type != 0x22) Take(5);
                            int len = I32();
                            if (len == -1) return null;
                            byte[] data = Take(len);
                            return type == 0x63 ? Encoding.Unicode.GetString(data) : type == 0x23 ? Encoding.Latin1.GetString(data) : (object)data;
                        }
                    default:
                        throw new InvalidOperationException("Unsupported parameter type 0x" + type.ToString("X2"));
                }
            }
        }
    }
}
