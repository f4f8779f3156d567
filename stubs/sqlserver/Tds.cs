// Stand-in for the deployment database server (SQL Server): the TDS 7.4 wire protocol (MS-TDS) as far as
// the System.Data.SqlClient of Mono needs it. Requests are answered by Engine (SQLite behind it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    // A value type as TDS describes it (TYPE_INFO).
    class TdsType
    {
        public byte Type;
        public int MaxLen;        // byte length for fixed/len-prefixed types, 0xFFFF for (max)
        public byte Precision, Scale;
        public bool Plp { get { return (Type == 0xE7 || Type == 0xA7 || Type == 0xA5 || Type == 0xEF || Type == 0xAF || Type == 0xAD) && MaxLen == 0xFFFF; } }

        public static TdsType Int(int len) { return new TdsType { Type = 0x26, MaxLen = len }; }
        public static readonly TdsType Bit = new TdsType { Type = 0x68, MaxLen = 1 };
        public static readonly TdsType Float = new TdsType { Type = 0x6D, MaxLen = 8 };
        public static readonly TdsType Money = new TdsType { Type = 0x6E, MaxLen = 8 };
        public static readonly TdsType DateTime = new TdsType { Type = 0x6F, MaxLen = 8 };
        public static readonly TdsType Guid = new TdsType { Type = 0x24, MaxLen = 16 };
        public static TdsType NVarChar(bool max) { return new TdsType { Type = 0xE7, MaxLen = max ? 0xFFFF : 8000 }; }
        public static TdsType VarBinary(bool max) { return new TdsType { Type = 0xA5, MaxLen = max ? 0xFFFF : 8000 }; }
    }

    class TdsReader
    {
        readonly byte[] b; int p;
        public TdsReader(byte[] data) { b = data; }
        public bool End { get { return p >= b.Length; } }
        public int Pos { get { return p; } set { p = value; } }
        public byte Byte() { return b[p++]; }
        public ushort UShort() { ushort v = BitConverter.ToUInt16(b, p); p += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(b, p); p += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(b, p); p += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, p, r, 0, n); p += n; return r; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(b, p, chars * 2); p += chars * 2; return s; }
        public string BVarChar() { return Unicode(Byte()); }

        public TdsType TypeInfo()
        {
            var t = new TdsType { Type = Byte() };
            switch (t.Type)
            {
                case 0x1F: t.MaxLen = 0; break;                                   // NULLTYPE
                case 0x30: case 0x32: t.MaxLen = 1; break;                        // INT1, BIT
                case 0x34: t.MaxLen = 2; break;                                   // INT2
                case 0x38: case 0x3A: case 0x3B: case 0x7A: t.MaxLen = 4; break;  // INT4, DATETIM4, FLT4, MONEY4
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: t.MaxLen = 8; break;  // MONEY, DATETIME, FLT8, INT8
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: t.MaxLen = Byte(); break;
                case 0x6A: case 0x6C: t.MaxLen = Byte(); t.Precision = Byte(); t.Scale = Byte(); break;
                case 0x28: break;                                                 // DATE
                case 0x29: case 0x2A: case 0x2B: t.Scale = Byte(); break;         // TIME, DATETIME2, DATETIMEOFFSET
                case 0xA5: case 0xAD: t.MaxLen = UShort(); break;                 // BIGVARBIN, BIGBINARY
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.MaxLen = UShort(); Bytes(5); break; // char types + collation
                case 0x22: t.MaxLen = Int(); break;                               // IMAGE
                case 0x23: case 0x63: t.MaxLen = Int(); Bytes(5); break;          // TEXT, NTEXT + collation
                // Parameter types not listed here, such as xml, sql_variant or table-valued
                // parameters, are rejected with error 8009 in this stub, while SQL Server accepts
                // them.
                default: throw new TdsError(8009, "Parameter data type 0x" + t.Type.ToString("X2") + " is not supported by this stand-in.");
            }
            return t;
        }

        byte[] PlpBytes()
        {
            ulong total = (ulong)Long();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = Int()) != 0;) ms.Write(b, (p += n) - n, n);
            return ms.ToArray();
        }

        // Reads a value of type t into a plain .NET value as SQLite stores it (null for NULL).
        public object Value(TdsType t)
        {
            byte[] d;
            switch (t.Type)
            {
                case 0x1F: return null;
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x3A: case 0x3B: case 0x7A:
                case 0x3C: case 0x3D: case 0x3E: case 0x7F:
                    d = Bytes(t.MaxLen); break;
                case 0x22: case 0x23: case 0x63:
                    { int n = Int(); d = n == -1 ? null : Bytes(n); break; }
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    if (t.Plp) d = PlpBytes();
                    else { int n = UShort(); d = n == 0xFFFF ? null : Bytes(n); }
                    break;
                default:
                    { int n = Byte(); d = n == 0 ? null : Bytes(n); break; }
            }
            if (d == null) return null;
            switch (t.Type)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26: case 0x68:
                    { long v = 0; for (int i = d.Length - 1; i >= 0; i--) v = (v << 8) | d[i];
                      if (t.Type != 0x30 && t.Type != 0x32 && t.Type != 0x68 && !(t.Type == 0x26 && d.Length == 1) && d.Length < 8)
                          v = (v << (64 - 8 * d.Length)) >> (64 - 8 * d.Length); // sign-extend
                      return v; }
                case 0x3B: case 0x3E: case 0x6D:
                    return d.Length == 4 ? (double)BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    return d.Length == 4 ? BitConverter.ToInt32(d, 0) / 10000.0
                        : (double)(((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000.0;
                case 0x6A: case 0x6C:
                    { decimal v = 0; for (int i = d.Length - 1; i >= 1; i--) v = v * 256 + d[i];
                      for (int i = 0; i < t.Scale; i++) v /= 10;
                      return (double)(d[0] == 1 ? v : -v); }
                case 0x3A: case 0x3D: case 0x6F:
                    {
                        DateTime dt = d.Length == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) * 10 / 3.0));
                        return Engine.FormatDate(dt);
                    }
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    {
                        int tl = t.Type == 0x28 ? 0 : (t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5);
                        long time = 0; for (int i = tl - 1; i >= 0; i--) time = (time << 8) | d[i];
                        for (int i = t.Scale; i < 7; i++) time *= 10;
                        if (t.Type == 0x29) return TimeSpan.FromTicks(time).ToString();
                        int days = d[tl] | d[tl + 1] << 8 | d[tl + 2] << 16;
                        return Engine.FormatDate(new DateTime(1, 1, 1).AddDays(days).AddTicks(time));
                    }
                case 0x24: return new Guid(d).ToString().ToUpperInvariant();
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(d);
                case 0xA7: case 0xAF: case 0x23: return Encoding.Latin1.GetString(d);
                default: return d; // binary
            }
        }
    }

    class TdsWriter
    {
        public readonly MemoryStream S = new MemoryStream();
        public void Byte(int v) { S.WriteByte((byte)v); }
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) { S.Write(BitConverter.GetBytes(v), 0, 4); }
        public void Long(long v) { S.Write(BitConverter.GetBytes(v), 0, 8); }
        public void Bytes(byte[] d) { S.Write(d, 0, d.Length); }
        public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

        public void TypeInfo(TdsType t)
        {
            Byte(t.Type);
            switch (t.Type)
            {
                case 0xE7: UShort(t.MaxLen); Bytes(Collation); break;
                case 0xA5: UShort(t.MaxLen); break;
                default: Byte(t.MaxLen); break;
            }
        }

        // Writes value v (a .NET value from SQLite or a parameter) in type t.
        public void Value(TdsType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (t.Type)
            {
                case 0xE7: case 0xA5:
                    {
                        byte[] d = isNull ? null : t.Type == 0xE7 ? Encoding.Unicode.GetBytes(Engine.ToText(v)) : Engine.ToBlob(v);
                        if (t.Plp)
                        {
                            if (d == null) { Long(-1); return; }
                            Long(d.Length);
                            if (d.Length > 0) { Int(d.Length); Bytes(d); }
                            Int(0);
                        }
                        else if (d == null) UShort(0xFFFF);
                        else { UShort(d.Length); Bytes(d); }
                        return;
                    }
            }
            if (isNull) { Byte(0); return; }
            Byte(t.MaxLen);
            switch (t.Type)
            {
                case 0x26:
                    { long l = Engine.ToLong(v); for (int i = 0; i < t.MaxLen; i++) Byte((int)(l >> (8 * i))); return; }
                case 0x68: Byte(Engine.ToLong(v) != 0 ? 1 : 0); return;
                case 0x6D:
                    if (t.MaxLen == 4) S.Write(BitConverter.GetBytes((float)Engine.ToDouble(v)), 0, 4);
                    else S.Write(BitConverter.GetBytes(Engine.ToDouble(v)), 0, 8);
                    return;
                case 0x6E:
                    { long m = (long)Math.Round((decimal)Engine.ToDouble(v) * 10000m);
                      if (t.MaxLen == 4) Int((int)m); else { Int((int)(m >> 32)); Int((int)m); } return; }
                case 0x6F:
                    {
                        DateTime dt = Engine.ToDate(v), day = dt.Date;
                        int days = (int)(day - new DateTime(1900, 1, 1)).TotalDays;
                        if (t.MaxLen == 4) { UShort(days); UShort((int)(dt - day).TotalMinutes); return; }
                        Int(days); Int((int)Math.Round((dt - day).Ticks * 300.0 / TimeSpan.TicksPerSecond));
                        return;
                    }
                case 0x24: Bytes(Guid.Parse(Engine.ToText(v)).ToByteArray()); return;
            }
            throw new InvalidOperationException("cannot write type " + t.Type);
        }

        public void Done(int token, int status, int curCmd, long count)
        {
            Byte(token); UShort(status); UShort(curCmd); Long(count);
        }

        public void Error(int number, int cls, string message, string proc)
        {
            var m = new TdsWriter();
            // The state and line number are always 1 in this stub, unlike SQL Server, which
            // reports the real values.
            m.Int(number); m.Byte(1); m.Byte(cls); m.USVarChar(message); m.BVarChar(Program.ServerName); m.BVarChar(proc ?? ""); m.Int(1);
            Byte(0xAA); UShort((int)m.S.Length); Bytes(m.S.ToArray());
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            var m = new TdsWriter();
            m.Byte(type); m.BVarChar(newValue); m.BVarChar(oldValue);
            Byte(0xE3); UShort((int)m.S.Length); Bytes(m.S.ToArray());
        }

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3); UShort(3 + newValue.Length + oldValue.Length); Byte(type);
            Byte(newValue.Length); Bytes(newValue); Byte(oldValue.Length); Bytes(oldValue);
        }

        public void ColMetaData(IList<string> names, IList<TdsType> types)
        {
            Byte(0x81); UShort(names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                Int(0); UShort(0x0009); // UserType, Flags: nullable, updateable unknown
                TypeInfo(types[i]);
                BVarChar(names[i]);
            }
        }
    }

    // An error that goes back to the client as an ERROR token (SqlException on the client side).
    class TdsError : Exception
    {
        public readonly int Number;
        public TdsError(int number, string message) : base(message) { Number = number; }
    }

    // One client connection: packets in, token streams out.
    class TdsSession
    {
        readonly NetworkStream net;
        readonly Engine engine;
        readonly Session state = new Session();
        int packetSize = 4096;

        public TdsSession(TcpClient client, Engine engine) { net = client.GetStream(); this.engine = engine; }

        bool ReadMessage(out byte type, out byte[] data)
        {
            var ms = new MemoryStream(); type = 0; data = null;
            var h = new byte[8];
            while (true)
            {
                if (!ReadFull(h, 8)) return false;
                // Only the end-of-message bit of the packet status is read. The reset-connection
                // bits are ignored, so session state such as the database or an open transaction
                // carries over to the next pooled use, where SQL Server would reset it.
                type = h[0];
                int len = h[2] << 8 | h[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return false;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) break; // end of message
            }
            data = ms.ToArray();
            return true;
        }

        bool ReadFull(byte[] buf, int n)
        {
            for (int got = 0, r; got < n; got += r)
                if ((r = net.Read(buf, got, n - got)) <= 0) return false;
            return true;
        }

        void Send(byte type, byte[] data)
        {
            int max = packetSize - 8, off = 0, id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var pk = new byte[n + 8];
                pk[0] = type; pk[1] = (byte)(off + n >= data.Length ? 1 : 0);
                pk[2] = (byte)((n + 8) >> 8); pk[3] = (byte)(n + 8); pk[6] = (byte)id++;
                Array.Copy(data, off, pk, 8, n);
                net.Write(pk, 0, pk.Length);
                off += n;
            } while (off < data.Length);
        }

        public void Run()
        {
            try
            {
                byte type; byte[] data;
                while (ReadMessage(out type, out data))
                {
                    var w = new TdsWriter();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: if (!Login(data, w)) { Send(0x04, w.S.ToArray()); return; } break;
                        case 0x01: Batch(data, w); break;
                        case 0x03: Rpc(data, w); break;
                        case 0x0E: Transaction(data, w); break;
                        case 0x06: w.Done(0xFD, 0x0020, 0, 0); break; // attention acknowledged
                        default: w.Error(4002, 16, "Unsupported TDS packet type " + type, null); w.Done(0xFD, 2, 0, 0); break;
                    }
                    Send(0x04, w.S.ToArray());
                }
            }
            catch (IOException) { }
            finally
            {
                engine.EndSession(state);
                net.Close();
            }
        }

        /// <summary>
        /// The client's PRELOGIN payload is never parsed. The reply is fixed and always reports
        /// encryption as not supported, where SQL Server negotiates encryption from the client's
        /// options.
        /// </summary>
        void PreLogin(TdsWriter w)
        {
            // VERSION (11.0), ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT, THREADID, MARS off
            byte[][] opts = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.Byte(i); w.Byte(off >> 8); w.Byte(off); w.Byte(0); w.Byte(opts[i].Length);
                off += opts[i].Length;
            }
            w.Byte(0xFF);
            foreach (var o in opts) w.Bytes(o);
        }

        bool Login(byte[] d, TdsWriter w)
        {
            var r = new TdsReader(d);
            Func<int, string> field = at =>
            {
                r.Pos = at; int ib = r.UShort(), cch = r.UShort();
                r.Pos = ib; return r.Unicode(cch);
            };
            r.Pos = 8; int requested = r.Int();
            string user = field(40), database = field(68);
            r.Pos = 44; int pib = r.UShort(), pcch = r.UShort();
            var pw = new byte[pcch * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int x = d[pib + i] ^ 0xA5;
                pw[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            // Only the single user and password given on the command line are accepted, compared
            // as plain text. The requested database is never checked, so any name is taken and
            // echoed back, whereas SQL Server fails the login for a database that does not exist.
            if (user != Program.User || password != Program.Password)
            {
                w.Error(18456, 14, "Login failed for user '" + user + "'.", null);
                w.Done(0xFD, 0x0002, 0, 0);
                return false;
            }
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            if (database.Length == 0) database = "master";
            state.Database = database;
            w.EnvChange(1, database, "master");
            w.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            var ack = new TdsWriter();
            ack.Byte(1); ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 11, 0, 0x0B, 0xB8 });
            w.Byte(0xAD); w.UShort((int)ack.S.Length); w.Bytes(ack.S.ToArray());
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            return true;
        }

        static void SkipAllHeaders(TdsReader r)
        {
            int total = r.Int();
            r.Pos += total - 4;
        }

        void Batch(byte[] d, TdsWriter w)
        {
            var r = new TdsReader(d);
            SkipAllHeaders(r);
            string sql = r.Unicode((d.Length - r.Pos) / 2);
            engine.RunBatch(state, sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), w);
        }

        void Rpc(byte[] d, TdsWriter w)
        {
            var r = new TdsReader(d);
            SkipAllHeaders(r);
            int nameLen = r.UShort();
            string name = nameLen == 0xFFFF ? "#" + r.UShort() : r.Unicode(nameLen);
            r.UShort(); // option flags
            var ps = new List<RpcParam>();
            try
            {
                while (!r.End)
                {
                    var p = new RpcParam { Ordinal = ps.Count, Name = r.BVarChar() };
                    byte status = r.Byte();
                    p.Output = (status & 1) != 0;
                    p.Default = (status & 2) != 0;
                    p.Type = r.TypeInfo();
                    p.Value = r.Value(p.Type);
                    ps.Add(p);
                }
            }
            catch (TdsError e)
            {
                w.Error(e.Number, 16, e.Message, name);
                w.Done(0xFE, 0x0002, 0xE0, 0);
                return;
            }
            // Procedure IDs get special handling here only for sp_executesql (ID 10). Any other ID
            // goes on as the name "#" plus its number. The @params declaration text in ps[1] is
            // not parsed, so the types declared there are neither checked nor applied.
            if (name == "#10" || name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // sp_executesql @stmt, @params, @p1...: the statement text runs as a batch with the named values bound
                var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < ps.Count; i++) vars[ps[i].Name] = ps[i].Value;
                engine.RunBatch(state, ps.Count > 0 ? Engine.ToText(ps[0].Value) : "", vars, w, true);
                return;
            }
            engine.RunProcedure(state, name, ps, w);
        }

        void Transaction(byte[] d, TdsWriter w)
        {
            var r = new TdsReader(d);
            SkipAllHeaders(r);
            int request = r.UShort();
            try
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT
                        engine.Begin(state);
                        w.EnvChangeBytes(8, BitConverter.GetBytes(state.TransactionId), new byte[0]);
                        break;
                    case 7: case 8: // TM_COMMIT_XACT, TM_ROLLBACK_XACT
                        long id = state.TransactionId;
                        engine.End(state, request == 7);
                        w.EnvChangeBytes(request == 7 ? 9 : 10, new byte[0], BitConverter.GetBytes(id));
                        break;
                    // Only begin, commit and rollback are handled, without reading their isolation
                    // level or name fields. SQL Server's other transaction-manager requests, such
                    // as savepoints and distributed transactions, get error 8009 here.
                    default:
                        throw new TdsError(8009, "Transaction manager request " + request + " is not supported by this stand-in.");
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                w.Error(e is TdsError te ? te.Number : 50000, 16, e.Message, null);
                w.Done(0xFD, 0x0002, 0, 0);
            }
        }
    }

    class RpcParam
    {
        public int Ordinal;
        public string Name;
        public bool Output, Default;
        public TdsType Type;
        public object Value;
    }
}
