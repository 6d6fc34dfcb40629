// Stands in for Microsoft SQL Server: the TDS 7.4 protocol as Mono's managed SqlClient speaks it
// (PRELOGIN without encryption, LOGIN7, SQL batches, RPC sp_executesql, transaction manager, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Answers one client connection as a single-threaded SQL Server. Run reads whole TDS messages
    /// and dispatches them, each handler writes tokens into buf, and Flush cuts that into reply
    /// packets. Login creates the Session, which carries database and transaction state across
    /// later requests. Unlike SQL Server, it handles requests strictly one after another, and it
    /// ignores parts of several requests that SQL Server honours (noted where they occur).
    /// </summary>
    sealed class Tds : ISink
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        static long transactions;

        readonly TcpClient client;
        readonly NetworkStream ns;
        readonly Server srv;
        readonly MemoryStream buf = new MemoryStream();
        readonly BinaryWriter w;
        Session ses;
        int packetSize = 4096;
        bool inRpc;
        ulong tran;

        public Tds(TcpClient c, Server server)
        {
            client = c;
            ns = c.GetStream();
            srv = server;
            w = new BinaryWriter(buf, Encoding.Unicode);
        }

        public void Run()
        {
            try
            {
                while (Read(out byte type, out byte status, out byte[] data))
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10:
                            if (!Login(data))
                            {
                                Flush();
                                return;
                            }
                            break;
                        case 0x01:
                        case 0x03:
                        case 0x0E:
                            if (ses == null) return;
                            try
                            {
                                if ((status & 0x18) != 0) ses.Reset((status & 0x08) != 0);
                                if (type == 0x01) Batch(data);
                                else if (type == 0x03) Rpc(data);
                                else Transaction(data);
                            }
                            catch (SqlError e)
                            {
                                Error(e);
                                Done(0xFD, 0x02, 0, 0);
                            }
                            break;
                        case 0x06:
                            // Because messages are handled in sequence, nothing is still running
                            // when an attention arrives, so it is acknowledged at once. SQL Server
                            // instead first stops the batch in progress.
                            Done(0xFD, 0x20, 0, 0);
                            break;
                        default:
                            return;
                    }
                    Flush();
                }
            }
            catch (IOException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection error: " + e);
            }
            finally
            {
                ses?.Close();
                client.Close();
            }
        }

        // ---------------------------------------------------------------- packets

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            for (int got = 0; got < n;)
            {
                int r = ns.Read(b, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        bool Read(out byte type, out byte status, out byte[] data)
        {
            var ms = new MemoryStream();
            type = status = 0;
            data = null;
            for (bool first = true; ; first = false)
            {
                var h = ReadExact(8);
                if (h == null) return false;
                if (first)
                {
                    type = h[0];
                    status = h[1];
                }
                var body = ReadExact(((h[2] << 8) | h[3]) - 8);
                if (body == null) return false;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            data = ms.ToArray();
            return true;
        }

        void Flush()
        {
            var all = buf.ToArray();
            buf.SetLength(0);
            if (all.Length == 0) return;
            int chunk = packetSize - 8;
            byte id = 1;
            for (int off = 0; off < all.Length; off += chunk)
            {
                int n = Math.Min(chunk, all.Length - off);
                // Every packet header carries the same fixed SPID, whereas SQL Server puts each
                // session's own process id there.
                var h = new byte[] { 0x04, (byte)(off + n >= all.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x34, id++, 0 };
                ns.Write(h, 0, 8);
                ns.Write(all, off, n);
            }
            ns.Flush();
        }

        // ---------------------------------------------------------------- token helpers

        void BVar(string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        void UsVar(string s)
        {
            w.Write((ushort)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>Writes a token with a 2-byte length ahead of its body.</summary>
        void Token(byte type, Action body)
        {
            w.Write(type);
            long at = buf.Position;
            w.Write((ushort)0);
            body();
            long end = buf.Position;
            buf.Position = at;
            w.Write((ushort)(end - at - 2));
            buf.Position = end;
        }

        void EnvChange(byte type, string now, string old) => Token(0xE3, () =>
        {
            w.Write(type);
            BVar(now);
            BVar(old);
        });

        void Done(byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write(count);
        }

        void Message(byte token, int number, byte cls, string text) => Token(token, () =>
        {
            w.Write(number);
            w.Write((byte)1);
            w.Write(cls);
            UsVar(text);
            BVar(Environment.MachineName);
            BVar("");
            // The line number is always 1 here, while SQL Server reports the line of the batch
            // that raised the message.
            w.Write(1);
        });

        void Error(int number, byte cls, string text) => Message(0xAA, number, cls, text);

        // ---------------------------------------------------------------- ISink

        public void Error(SqlError e) => Error(e.Number, e.Class, e.Message);

        public void Info(int number, string message) => Message(0xAB, number, 0, message);

        public void Done(ushort status, ushort curCmd, long count) => Done((byte)(inRpc ? 0xFF : 0xFD), (ushort)(status | 0x01), curCmd, count);

        public void Database(string newDb, string oldDb)
        {
            EnvChange(1, newDb, oldDb);
            Info(5701, "Changed database context to '" + newDb + "'.");
        }

        public void Result(Result r, bool fmtOnly, bool browse)
        {
            w.Write((byte)0x81);
            w.Write((ushort)r.Cols.Count);
            foreach (var c in r.Cols)
            {
                w.Write(0u);
                w.Write((ushort)((c.Nullable ? 0x01 : 0) | 0x08));
                TypeInfo(c);
                BVar(c.Name);
            }
            if (browse)
            {
                var tables = r.Cols.Where(c => c.Table != null).Select(c => c.Table).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                Token(0xA4, () =>
                {
                    foreach (var t in tables)
                    {
                        w.Write((byte)1);
                        UsVar(t);
                    }
                });
                Token(0xA5, () =>
                {
                    for (int i = 0; i < r.Cols.Count; i++)
                    {
                        var c = r.Cols[i];
                        bool renamed = !c.Expr && !c.Name.Equals(c.Base, StringComparison.Ordinal);
                        w.Write((byte)(i + 1));
                        w.Write((byte)(c.Expr ? 0 : tables.FindIndex(t => t.Equals(c.Table, StringComparison.OrdinalIgnoreCase)) + 1));
                        w.Write((byte)((c.Expr ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (renamed ? 0x20 : 0)));
                        if (renamed) BVar(c.Base);
                    }
                });
            }
            if (fmtOnly) return;
            foreach (var row in r.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < r.Cols.Count; i++) Value(r.Cols[i], row[i]);
            }
        }

        static int Size(Ty t) => t == Ty.TinyInt || t == Ty.Bit ? 1 : t == Ty.SmallInt ? 2 : t == Ty.Int || t == Ty.Real ? 4 : 8;

        /// <summary>Nullable columns go as INTN/BITN/FLTN/DATETIMN; NOT NULL ones as the fixed-length types.</summary>
        void TypeInfo(Col c)
        {
            if (c.Ty == Ty.NVarChar || c.Ty == Ty.VarBinary)
            {
                w.Write((byte)(c.Ty == Ty.NVarChar ? 0xE7 : 0xA5));
                w.Write((ushort)(c.Len < 0 ? 0xFFFF : c.Ty == Ty.NVarChar ? c.Len * 2 : c.Len));
                if (c.Ty == Ty.NVarChar) w.Write(Collation);
                return;
            }
            if (c.Ty == Ty.Decimal)
            {
                w.Write(new byte[] { 0x6A, 17, c.Prec, c.Scale });
                return;
            }
            int n = Size(c.Ty);
            bool flt = c.Ty == Ty.Float || c.Ty == Ty.Real;
            if (c.Nullable) w.Write(new byte[] { (byte)(c.Ty == Ty.Bit ? 0x68 : flt ? 0x6D : c.Ty == Ty.DateTime ? 0x6F : 0x26), (byte)n });
            else w.Write((byte)(c.Ty == Ty.Bit ? 0x32 : c.Ty == Ty.Real ? 0x3B : c.Ty == Ty.Float ? 0x3E : c.Ty == Ty.DateTime ? 0x3D : n == 1 ? 0x30 : n == 2 ? 0x34 : n == 4 ? 0x38 : 0x7F));
        }

        void Value(Col c, object v)
        {
            if (c.Ty == Ty.NVarChar || c.Ty == Ty.VarBinary)
            {
                byte[] bytes = v == null ? null : v is string s ? Encoding.Unicode.GetBytes(s) : (byte[])v;
                if (c.Len >= 0)
                {
                    w.Write((ushort)(bytes?.Length ?? 0xFFFF));
                    if (bytes != null) w.Write(bytes);
                    return;
                }
                w.Write(bytes == null ? ulong.MaxValue : (ulong)bytes.Length);
                if (bytes == null) return;
                if (bytes.Length > 0)
                {
                    w.Write(bytes.Length);
                    w.Write(bytes);
                }
                w.Write(0);
                return;
            }
            if (v == null)
            {
                w.Write((byte)0);
                return;
            }
            byte[] b;
            switch (c.Ty)
            {
                case Ty.Bit: b = new[] { (byte)((bool)v ? 1 : 0) }; break;
                case Ty.Float: b = BitConverter.GetBytes((double)v); break;
                case Ty.Real: b = BitConverter.GetBytes((float)(double)v); break;
                case Ty.DateTime:
                    var d = Native.Round300((DateTime)v);
                    b = BitConverter.GetBytes((d.Date - Epoch).Days).Concat(BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond))).ToArray();
                    break;
                case Ty.Decimal:
                    decimal m = (decimal)v;
                    var mag = new BigInteger(Math.Abs(m) * (decimal)Math.Pow(10, c.Scale)).ToByteArray();
                    b = new byte[17];
                    b[0] = (byte)(m < 0 ? 0 : 1);
                    Array.Copy(mag, 0, b, 1, Math.Min(16, mag.Length));
                    break;
                default: b = BitConverter.GetBytes((long)v).Take(Size(c.Ty)).ToArray(); break;
            }
            if (c.Nullable || c.Ty == Ty.Decimal) w.Write((byte)b.Length);
            w.Write(b);
        }

        // ---------------------------------------------------------------- requests

        void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported: no TLS), INSTOPT, MARS.
            byte[] head = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
            // The client's PRELOGIN options are never read and every client gets this same reply.
            // SQL Server shapes its answer to what the client asks, such as its encryption
            // setting.
            w.Write(head);
            w.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 });
            Flush();
        }

        bool Login(byte[] d)
        {
            string Str(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
            string user = Str(40), database = Str(68);
            var pw = new byte[BitConverter.ToUInt16(d, 46) * 2];
            Array.Copy(d, BitConverter.ToUInt16(d, 44), pw, 0, pw.Length);
            for (int i = 0; i < pw.Length; i++)
            {
                int b = pw[i] ^ 0xA5;
                pw[i] = (byte)((b >> 4) | ((b & 0x0F) << 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            var login = srv.Logins.FirstOrDefault(l => l.User.Equals(user, StringComparison.OrdinalIgnoreCase) && l.Password == password);
            if (login == null)
            {
                Error(18456, 14, "Login failed for user '" + user + "'.");
                Done(0xFD, 0x02, 0, 0);
                return false;
            }
            string want = database.Length > 0 ? database : login.Db;
            ses = new Session(srv) { User = login.User };
            try
            {
                ses.Open(want);
            }
            catch (SqlError)
            {
                ses = null;
                Error(4060, 11, "Cannot open database \"" + want + "\" requested by the login. The login failed.");
                Error(18456, 14, "Login failed for user '" + user + "'.");
                Done(0xFD, 0x02, 0, 0);
                return false;
            }
            ses.LoginDb = ses.Db;
            uint version = BitConverter.ToUInt32(d, 4);
            int asked = BitConverter.ToInt32(d, 8);
            EnvChange(1, ses.Db, "master");
            Info(5701, "Changed database context to '" + ses.Db + "'.");
            Token(0xE3, () =>
            {
                w.Write((byte)7);
                w.Write((byte)5);
                w.Write(Collation);
                w.Write((byte)0);
            });
            EnvChange(2, "us_english", "");
            Token(0xAD, () =>
            {
                w.Write((byte)1);
                w.Write(version == 0x0B000073 ? new byte[] { 0x73, 0x0B, 0x00, 0x03 } : version == 0x09000072 ? new byte[] { 0x72, 0x09, 0x00, 0x02 } : new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVar("Microsoft SQL Server");
                w.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
            });
            int size = asked >= 512 && asked <= 32767 ? asked : 4096;
            EnvChange(4, size.ToString(), packetSize.ToString());
            Done(0xFD, 0, 0, 0);
            Flush();
            packetSize = size;
            return true;
        }

        static int Headers(byte[] d)
        {
            int n = d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;
            return n >= 4 && n <= d.Length ? n : 0;
        }

        void Batch(byte[] d)
        {
            int at = Headers(d);
            inRpc = false;
            bool err = ses.Execute(Encoding.Unicode.GetString(d, at, d.Length - at), null, null, this);
            Done(0xFD, (ushort)(err ? 0x02 : 0), 0, 0);
        }

        void Rpc(byte[] d)
        {
            var r = new Reader { D = d, P = Headers(d) };
            while (r.P < d.Length)
            {
                ushort len = r.U16();
                string proc = len == 0xFFFF ? null : r.Str(len);
                int procId = len == 0xFFFF ? r.U16() : 0;
                // The RPC option flags are skipped, and so is each parameter's status byte below.
                // Output parameters therefore get no RETURNVALUE token back, as they would from
                // SQL Server.
                r.U16();
                var names = new List<string>();
                var values = new List<object>();
                while (r.P < d.Length && d[r.P] != 0x80 && d[r.P] != 0xFF && d[r.P] != 0xFE)
                {
                    names.Add(r.Str(r.U8()).ToLowerInvariant());
                    r.U8();
                    values.Add(r.Value());
                }
                bool more = r.P < d.Length;
                if (more) r.P++;
                inRpc = true;
                bool err;
                if (procId == 10 || (proc != null && proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)))
                {
                    try
                    {
                        var types = Parser.ParamDecl(values.Count > 1 ? values[1] as string : null);
                        var map = new Dictionary<string, object>();
                        for (int i = 2; i < values.Count; i++) map[names[i]] = values[i];
                        err = ses.Execute(values.Count > 0 ? values[0] as string ?? "" : "", types, map, this);
                    }
                    catch (SqlError e)
                    {
                        Error(e);
                        err = true;
                    }
                }
                else
                {
                    // Every procedure other than sp_executesql fails here, while SQL Server runs
                    // any procedure that exists and the other special procedure ids.
                    Error(2812, 16, "Could not find stored procedure '" + (proc ?? "#" + procId) + "'.");
                    err = true;
                }
                w.Write((byte)0x79);
                w.Write(err ? 1 : 0);
                Done(0xFE, (ushort)((err ? 0x02 : 0) | (more ? 0x01 : 0)), 0, 0);
            }
            inRpc = false;
        }

        void Transaction(byte[] d)
        {
            int at = Headers(d);
            ushort kind = BitConverter.ToUInt16(d, at);
            byte[] Desc() => BitConverter.GetBytes(tran);
            // Only begin, commit and rollback are served. The isolation level and name in a begin
            // request, and the begin-new-transaction flag on commit or rollback, are not read. SQL
            // Server honours these and also supports save points.
            switch (kind)
            {
                case 5:
                    ses.Begin();
                    tran = (ulong)Interlocked.Increment(ref transactions);
                    Token(0xE3, () =>
                    {
                        w.Write((byte)8);
                        w.Write((byte)8);
                        w.Write(Desc());
                        w.Write((byte)0);
                    });
                    break;
                case 7:
                case 8:
                    if (kind == 7) ses.Commit();
                    else ses.Rollback();
                    Token(0xE3, () =>
                    {
                        w.Write((byte)(kind == 7 ? 9 : 10));
                        w.Write((byte)0);
                        w.Write((byte)8);
                        w.Write(Desc());
                    });
                    break;
                default:
                    throw new SqlError(50000, "Transaction manager request " + kind + " is not supported.");
            }
            Done(0xFD, 0, 0, 0);
        }

        /// <summary>Reads RPC parameter values (TYPE_INFO + value) as .NET values.</summary>
        sealed class Reader
        {
            public byte[] D;
            public int P;

            public byte U8() => D[P++];
            public ushort U16() => BitConverter.ToUInt16(D, (P += 2) - 2);
            public uint U32() => BitConverter.ToUInt32(D, (P += 4) - 4);
            public ulong U64() => BitConverter.ToUInt64(D, (P += 8) - 8);
            public byte[] Bytes(int n) => D.Skip((P += n) - n).Take(n).ToArray();
            public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

            byte[] Plp()
            {
                if (U64() == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                for (uint n; (n = U32()) != 0;) ms.Write(Bytes((int)n), 0, (int)n);
                return ms.ToArray();
            }

            static SqlError Unknown(byte ty) => new SqlError(8016, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Data type 0x" + ty.ToString("X2") + " is unknown.");

            object Fixed(byte ty)
            {
                switch (ty)
                {
                    case 0x30: return (long)U8();
                    case 0x32: return U8() != 0;
                    case 0x34: return (long)(short)U16();
                    case 0x38: return (long)(int)U32();
                    case 0x7F: return (long)U64();
                    case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                    case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                    case 0x3D: return Epoch.AddDays((int)U32()).AddTicks((long)Math.Round(U32() * (TimeSpan.TicksPerSecond / 300.0)));
                }
                throw Unknown(ty);
            }

            /// <summary>The parameter types SqlClient sends for the values the library passes.</summary>
            public object Value()
            {
                byte ty = U8();
                switch (ty)
                {
                    case 0x1F: return null;
                    case 0x26: case 0x68: case 0x6D: case 0x6F:
                        U8();
                        int len = U8();
                        if (len == 0) return null;
                        if (ty == 0x26) return Fixed(len == 1 ? (byte)0x30 : len == 2 ? (byte)0x34 : len == 4 ? (byte)0x38 : (byte)0x7F);
                        if (ty == 0x6D) return Fixed(len == 4 ? (byte)0x3B : (byte)0x3E);
                        return Fixed(ty == 0x68 ? (byte)0x32 : (byte)0x3D);
                    case 0x6A: case 0x6C:
                        P += 2;
                        byte scale = U8();
                        len = U8();
                        if (len == 0) return null;
                        bool positive = U8() == 1;
                        decimal m = (decimal)new BigInteger(Bytes(len - 1), isUnsigned: true) / (decimal)Math.Pow(10, scale);
                        return positive ? m : -m;
                    case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                        ushort max = U16();
                        bool text = ty != 0xA5 && ty != 0xAD;
                        if (text) P += 5;
                        byte[] b;
                        if (max == 0xFFFF) b = Plp();
                        else
                        {
                            ushort n = U16();
                            b = n == 0xFFFF ? null : Bytes(n);
                        }
                        if (b == null || !text) return b;
                        return ty == 0xE7 || ty == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
                    default:
                        return Fixed(ty);
                }
            }
        }
    }
}
