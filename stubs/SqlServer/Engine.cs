// Stands in for Microsoft SQL Server: runs translated statements on SQLite per connection, types the
// result columns as SQL Server would, and provides GETDATE/DATEADD/LEN, + and the user-defined functions.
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
    enum Ty { Int, BigInt, SmallInt, TinyInt, Bit, Float, Real, Decimal, DateTime, NVarChar, VarBinary }

    sealed class Col
    {
        public string Name = "";
        public Ty Ty;
        public int Len;            // characters or bytes; -1 = max; 0 = from the values
        public byte Prec, Scale;
        public bool Nullable = true, Key, Expr = true;
        public string Table, Base;
    }

    sealed class Result
    {
        public List<Col> Cols = new List<Col>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>Receives what a batch produces (written as TDS tokens, or checked while loading a schema).</summary>
    interface ISink
    {
        void Result(Result r, bool fmtOnly, bool browse);
        void Done(ushort status, ushort curCmd, long count);
        void Error(SqlError e);
        void Info(int number, string message);
        void Database(string newDb, string oldDb);
    }

    static class Types
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static string Base(string ty)
        {
            int i = ty.IndexOf('(');
            return (i < 0 ? ty : ty.Substring(0, i)).Trim().Split(' ')[0].ToLowerInvariant();
        }

        /// <summary>i integer, b bit, d decimal, f float, t datetime, s text, v binary, ? unknown, \0 none.</summary>
        public static char Class(string ty)
        {
            if (string.IsNullOrEmpty(ty)) return '\0';
            switch (Base(ty))
            {
                case "int": case "integer": case "bigint": case "smallint": case "tinyint": return 'i';
                case "bit": return 'b';
                case "decimal": case "numeric": case "money": case "smallmoney": return 'd';
                case "float": case "real": case "double": return 'f';
                case "datetime": case "smalldatetime": case "date": case "datetime2": return 't';
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": case "uniqueidentifier": return 's';
                case "binary": case "varbinary": case "image": case "blob": return 'v';
            }
            return '?';
        }

        public static bool Numeric(char c) => c == 'i' || c == 'b' || c == 'd' || c == 'f';

        public static void Args(string ty, out int a, out int b)
        {
            a = b = 0;
            int i = ty.IndexOf('(');
            if (i < 0) return;
            var parts = ty.Substring(i + 1).TrimEnd(')', ' ').Split(',');
            a = parts[0].Trim().Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(parts[0], Inv);
            if (parts.Length > 1) b = int.Parse(parts[1], Inv);
        }

        public static bool Map(string ty, out Col c)
        {
            c = new Col();
            char cls = Class(ty);
            if (cls == '\0' || cls == '?') return false;
            Args(ty, out int a, out int b);
            switch (Base(ty))
            {
                case "bigint": c.Ty = Ty.BigInt; break;
                case "smallint": c.Ty = Ty.SmallInt; break;
                case "tinyint": c.Ty = Ty.TinyInt; break;
                case "bit": c.Ty = Ty.Bit; break;
                case "real": c.Ty = Ty.Real; break;
                // money and smallmoney are sent as numeric(19,4) and numeric(10,4) here. SQL
                // Server keeps the money and smallmoney types.
                case "money": c.Ty = Ty.Decimal; c.Prec = 19; c.Scale = 4; break;
                case "smallmoney": c.Ty = Ty.Decimal; c.Prec = 10; c.Scale = 4; break;
                case "decimal":
                case "numeric":
                    c.Ty = Ty.Decimal;
                    c.Prec = (byte)(a > 0 ? Math.Min(a, 38) : 18);
                    c.Scale = (byte)Math.Min(b, c.Prec);
                    break;
                default:
                    c.Ty = cls == 'i' ? Ty.Int : cls == 'f' ? Ty.Float : cls == 't' ? Ty.DateTime : cls == 's' ? Ty.NVarChar : Ty.VarBinary;
                    break;
            }
            // A varchar or nvarchar with no length takes its length from the values here. SQL
            // Server makes it 1 in a declaration and 30 in CAST.
            if (cls == 's') c.Len = a > 0 && a <= 4000 ? a : a == 0 && (Base(ty) == "varchar" || Base(ty) == "nvarchar") ? 0 : a == 0 && Base(ty).EndsWith("char") ? 1 : -1;
            if (cls == 'v') c.Len = a > 0 && a <= 8000 ? a : -1;
            return true;
        }

        /// <summary>Type of an expression column from its values.</summary>
        public static Col Infer(List<object[]> rows, int i)
        {
            bool s = false, f = false, b = false, big = false;
            foreach (var r in rows)
            {
                switch (r[i])
                {
                    case string _: s = true; break;
                    case double _: f = true; break;
                    case byte[] _: b = true; break;
                    case long x: big |= x < int.MinValue || x > int.MaxValue; break;
                }
            }
            var c = new Col();
            c.Ty = b ? Ty.VarBinary : s ? Ty.NVarChar : f ? Ty.Float : big ? Ty.BigInt : Ty.Int;
            c.Len = b ? -1 : 0;
            return c;
        }

        static string Name(Col c)
        {
            switch (c.Ty)
            {
                case Ty.Decimal: return "numeric";
                case Ty.NVarChar: return "nvarchar";
                case Ty.VarBinary: return "varbinary";
                default: return c.Ty.ToString().ToLowerInvariant();
            }
        }

        static SqlError Failed(object v, Col c)
        {
            if (c.Ty == Ty.Decimal) return new SqlError(8114, "Error converting data type nvarchar to numeric.");
            if (c.Ty == Ty.DateTime) return new SqlError(241, "Conversion failed when converting date and/or time from character string.");
            return new SqlError(245, "Conversion failed when converting the " + (v is string ? "nvarchar" : "numeric") + " value '" + v + "' to data type " + Name(c) + ".");
        }

        /// <summary>Converts a value to the .NET type of a declared SQL Server type ("varchar(10)").</summary>
        public static object To(object v, string ty)
        {
            Map(ty, out Col c);
            return To(v, c);
        }

        /// <summary>Converts a SQLite value (long, double, string, byte[]) or a parameter value to the column's .NET type.</summary>
        public static object To(object v, Col c)
        {
            if (v == null || v is DBNull) return null;
            if (v is bool bo) v = bo ? 1L : 0L;
            if (v is int iv) v = (long)iv;
            if (v is DateTime dv && c.Ty != Ty.DateTime) v = Native.Canon(dv);
            string s = (v as string)?.Trim();
            try
            {
                switch (c.Ty)
                {
                    case Ty.DateTime: return v is DateTime dt ? dt : v is byte[] ? throw Failed(v, c) : Native.ParseDt(v);
                    case Ty.NVarChar: return v is double ds ? ds.ToString("R", Inv) : v is byte[] bs ? "0x" + Convert.ToHexString(bs) : Convert.ToString(v, Inv);
                    case Ty.VarBinary: return v is byte[] ? v : throw new SqlError(257, "Implicit conversion from data type nvarchar to varbinary is not allowed. Use the CONVERT function to run this query.");
                    case Ty.Float:
                    case Ty.Real:
                        return v is double d ? d : v is long lf ? lf : v is decimal mf ? (double)mf
                             : s != null && double.TryParse(s, NumberStyles.Float, Inv, out d) ? d : throw Failed(v, c);
                }
                if (c.Ty == Ty.Bit && bool.TryParse(s, out bool bb)) return bb;
                decimal m = v is long x ? x : v is double dd ? (decimal)dd : v is decimal mm ? mm
                          : s != null && decimal.TryParse(s, NumberStyles.Float, Inv, out mm) ? mm : throw Failed(v, c);
                if (c.Ty == Ty.Decimal) return decimal.Round(m, c.Scale, MidpointRounding.AwayFromZero);
                if (c.Ty == Ty.Bit) return m != 0;
                long max = c.Ty == Ty.Int ? int.MaxValue : c.Ty == Ty.SmallInt ? short.MaxValue : c.Ty == Ty.TinyInt ? byte.MaxValue : long.MaxValue;
                long min = c.Ty == Ty.Int ? int.MinValue : c.Ty == Ty.SmallInt ? short.MinValue : c.Ty == Ty.TinyInt ? byte.MinValue : long.MinValue;
                // A string such as '1.5' becomes 1 here. SQL Server will not convert such a string
                // to an integer type and fails with error 245.
                m = decimal.Truncate(m);
                if (m > max || m < min) throw new OverflowException();
                return (long)m;
            }
            catch (OverflowException)
            {
                throw new SqlError(8115, "Arithmetic overflow error converting expression to data type " + Name(c) + ".");
            }
        }
    }

    /// <summary>SQLite functions and collation registered on every connection.</summary>
    static class Native
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] DtFormats = { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff", "yyyyMMdd HH:mm" };

        /// <summary>SQL Server datetime as stored text: rounded to 1/300 s, "yyyy-MM-dd HH:mm:ss.fff".</summary>
        public static string Canon(DateTime d) => Round300(d).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

        public static DateTime Round300(DateTime d)
        {
            long ticks300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            long ms = (long)(ticks300 * 10.0 / 3 + 0.5);
            return d.Date.AddMilliseconds(ms);
        }

        public static DateTime ParseDt(object v)
        {
            if (v is DateTime d) return d;
            if (v is long || v is double)
            {
                double days = Convert.ToDouble(v, Inv);
                if (days < -53690 || days > 2958463) throw new SqlError(242, "The conversion of a numeric data type to a datetime data type resulted in an out-of-range value.");
                return new DateTime(1900, 1, 1).AddDays(days);
            }
            string s = (v as string ?? "").Trim();
            if (DateTime.TryParseExact(s, DtFormats, Inv, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        static string Text(object v) => v is string s ? s : Convert.ToString(v, Inv);

        static object Num(object v)
        {
            if (v is long || v is double) return v;
            string s = Text(v).Trim();
            if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
            if (double.TryParse(s, NumberStyles.Float, Inv, out double d)) return d;
            throw new Exception("[245] Conversion failed when converting the varchar value '" + s + "' to data type int.");
        }

        static object Add(object a, object b)
        {
            if (a == null || b == null) return null;
            if (a is string sa && b is string sb) return sa + sb;
            // '1.5' + 1 gives 2.5 here. SQL Server converts '1.5' to int and fails with error 245.
            object x = Num(a), y = Num(b);
            if (x is long lx && y is long ly) return lx + ly;
            return Convert.ToDouble(x, Inv) + Convert.ToDouble(y, Inv);
        }

        static object DateAdd(string part, object n, object d)
        {
            if (n == null || d == null) return null;
            DateTime t = ParseDt(d);
            long k = (long)Convert.ToDouble(Num(n), Inv);
            try
            {
                switch (part)
                {
                    case "year": t = t.AddYears((int)k); break;
                    case "quarter": t = t.AddMonths((int)k * 3); break;
                    case "month": t = t.AddMonths((int)k); break;
                    case "week": t = t.AddDays(k * 7); break;
                    case "day": t = t.AddDays(k); break;
                    case "hour": t = t.AddHours(k); break;
                    case "minute": t = t.AddMinutes(k); break;
                    case "second": t = t.AddSeconds(k); break;
                    // Any part not named above, abbreviations included, adds milliseconds here.
                    // SQL Server accepts abbreviations such as dd or mm, rejects unknown parts,
                    // and adds days for dayofyear and weekday.
                    default: t = t.AddMilliseconds(k); break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new Exception("[517] Adding a value to a 'datetime' column caused an overflow.");
            }
            return Canon(t);
        }

        /// <summary>One value from a query on the same connection.</summary>
        public static object Scalar(sqlite3 db, string sql, params object[] args)
        {
            int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st);
            try
            {
                if (rc != raw.SQLITE_OK) throw Tagged(raw.sqlite3_errmsg(db).utf8_to_string());
                for (int i = 0; i < args.Length; i++) Bind(st, i + 1, args[i]);
                rc = raw.sqlite3_step(st);
                if (rc == raw.SQLITE_ROW) return Read(st, 0);
                if (rc == raw.SQLITE_DONE) return null;
                throw Tagged(raw.sqlite3_errmsg(db).utf8_to_string());
            }
            finally
            {
                raw.sqlite3_finalize(st);
            }
        }

        static Exception Tagged(string msg)
        {
            var e = Session.MapError(msg, null, null);
            return new Exception("[" + e.Number + "] " + e.Message);
        }

        /// <summary>Runs a function body; SQL Server errors travel through SQLite as "[number] text".</summary>
        public static object Guard(Func<object> f)
        {
            try
            {
                return f();
            }
            catch (SqlError e)
            {
                throw new Exception("[" + e.Number + "] " + e.Message);
            }
        }

        public static void Register(SqliteConnection c)
        {
            // OrdinalIgnoreCase orders by code point. SQL Server's case-insensitive collations
            // order by language rules, so non-ASCII text and punctuation may sort differently.
            c.CreateCollation("NOCASE", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            c.CreateFunction("tsql_getdate", () => Canon(DateTime.Now));
            c.CreateFunction<string, object, object, object>("tsql_dateadd", (part, n, d) => Guard(() => DateAdd(part, n, d)));
            c.CreateFunction<object, object>("tsql_len", v => v == null ? null : (object)(long)Text(v).TrimEnd(' ').Length);
            c.CreateFunction<object, object, object>("tsql_add", Add);
            c.CreateFunction<object, object>("tsql_dt", v => Guard(() => v == null ? null : Canon(ParseDt(v))));
        }

        public static object Read(sqlite3_stmt st, int i)
        {
            switch (raw.sqlite3_column_type(st, i))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(st, i);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(st, i);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(st, i).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(st, i).ToArray();
                default: return null;
            }
        }

        public static void Bind(sqlite3_stmt st, int i, object v)
        {
            switch (v)
            {
                case null: raw.sqlite3_bind_null(st, i); break;
                case DBNull _: raw.sqlite3_bind_null(st, i); break;
                case long l: raw.sqlite3_bind_int64(st, i, l); break;
                case int n: raw.sqlite3_bind_int64(st, i, n); break;
                case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                case decimal m:
                    if (m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue) raw.sqlite3_bind_int64(st, i, (long)m);
                    else raw.sqlite3_bind_double(st, i, (double)m);
                    break;
                case DateTime t: raw.sqlite3_bind_text(st, i, Canon(t)); break;
                case byte[] bytes: raw.sqlite3_bind_blob(st, i, bytes); break;
                default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, Inv)); break;
            }
        }
    }

    sealed class Var
    {
        public string Type;
        public object Val;
    }

    /// <summary>One client connection's state: its SQLite connection, database, SET flags, transaction.</summary>
    sealed class Session
    {
        readonly Server srv;
        public string Db, LoginDb, User;
        public SqliteConnection Conn;
        public bool NoCount, FmtOnly, Browse, Loading;
        Dictionary<string, Var> vars = new Dictionary<string, Var>();
        ISink sink;
        string batch;
        object[] returned;

        public Session(Server server)
        {
            srv = server;
        }

        public bool InTran => Conn != null && raw.sqlite3_get_autocommit(Conn.Handle) == 0;

        public void Open(string name)
        {
            string canon = srv.Resolve(name);
            if (canon == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            var c = srv.Connect(canon, null);
            Conn?.Dispose();
            Conn = c;
            Db = canon;
        }

        public void Close()
        {
            Conn?.Dispose();
            Conn = null;
        }

        /// <summary>sp_reset_connection: SET options back, the login's database, an open transaction rolled back.</summary>
        public void Reset(bool rollback)
        {
            NoCount = FmtOnly = Browse = false;
            if (rollback && InTran) Run("ROLLBACK");
            if (!Db.Equals(LoginDb, StringComparison.OrdinalIgnoreCase)) Open(LoginDb);
        }

        public void Begin()
        {
            // A second BEGIN fails here. SQL Server nests it and raises @@TRANCOUNT.
            if (InTran) throw new SqlError(3902, "A transaction is already open on this connection.");
            Run("BEGIN IMMEDIATE");
        }

        public void Commit()
        {
            // With no open transaction this does nothing. SQL Server raises error 3902.
            if (InTran) Run("COMMIT");
        }

        public void Rollback()
        {
            // With no open transaction this does nothing. SQL Server raises error 3903.
            if (InTran) Run("ROLLBACK");
        }

        /// <summary>Runs a batch. types: declared parameters (lower-case @name to type); values: their values.
        /// Returns true when an error was reported.</summary>
        public bool Execute(string sql, Dictionary<string, string> types, Dictionary<string, object> values, ISink output)
        {
            sink = output;
            batch = sql;
            returned = null;
            vars = new Dictionary<string, Var>();
            var declared = new Dictionary<string, string>(types ?? new Dictionary<string, string>());
            foreach (var kv in declared)
            {
                object v = null;
                values?.TryGetValue(kv.Key, out v);
                vars[kv.Key] = new Var { Type = kv.Value, Val = v };
            }
            bool err = false;
            try
            {
                var stmts = new Parser(sql, declared, Db).Batch();
                if (stmts.Count > 1 && stmts.Any(s => s.Kind == StmtKind.Function)) throw new SqlError(111, "'CREATE FUNCTION' must be the first statement in a query batch.");
                foreach (var s in stmts) Run(s, ref err);
            }
            catch (SqlError e)
            {
                sink.Error(e);
                err = true;
            }
            catch (Exception e) when (!Loading)
            {
                Console.Error.WriteLine("internal error: " + e);
                sink.Error(new SqlError(50000, e.Message));
                err = true;
            }
            return err;
        }

        /// <summary>tsql_udf(name, args...): runs the body of the function that CREATE FUNCTION stored in
        /// tsql_modules, with the arguments as its parameters; the value of its RETURN.</summary>
        public static object Udf(SqliteConnection conn, string db, object[] a) => Native.Guard(() =>
        {
            string name = (string)a[0];
            var def = Native.Scalar(conn.Handle, "SELECT definition FROM tsql_modules WHERE name = ?1", name) as string
                      ?? throw new SqlError(4121, "Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo." + name + "\", or the name is ambiguous.");
            var f = new Parser(def, new Dictionary<string, string>(), db).Batch()[0];
            // Too many arguments also give 313 here. SQL Server reports that case as error 8144.
            if (a.Length - 1 != f.Vars.Count) throw new SqlError(313, "An insufficient number of arguments were supplied for the procedure or function dbo." + f.Name + ".");
            var ses = new Session(null) { Conn = conn, Db = db };
            for (int i = 0; i < f.Vars.Count; i++) ses.vars[f.Vars[i]] = new Var { Type = f.Types[i], Val = Types.To(a[i + 1], f.Types[i]) };
            bool err = false;
            ses.Run(f.Body[0], ref err);
            object v = Types.To(ses.returned?[0], f.Value);
            return v is DateTime d ? Native.Canon(d) : v;
        });

        void Run(Stmt s, ref bool err)
        {
            if (returned != null) return;
            switch (s.Kind)
            {
                case StmtKind.Block:
                    foreach (var b in s.Body) Run(b, ref err);
                    return;
                case StmtKind.If:
                    var cond = Query(s.Sql, null, false);
                    if (Convert.ToInt64(cond.Rows[0][0]) == 1) Run(s.Body[0], ref err);
                    else if (s.Body.Count > 1) Run(s.Body[1], ref err);
                    return;
                case StmtKind.Declare:
                    for (int i = 0; i < s.Vars.Count; i++) vars[s.Vars[i]] = new Var { Type = s.Types[i] };
                    return;
                case StmtKind.Set:
                    if (s.Name == "NOCOUNT") NoCount = s.Value == "ON";
                    if (s.Name == "FMTONLY") FmtOnly = s.Value == "ON";
                    if (s.Name == "NO_BROWSETABLE") Browse = s.Value == "ON";
                    return;
                case StmtKind.Use:
                    if (Loading) return;
                    string old = Db;
                    Open(s.Name);
                    sink.Database(Db, old);
                    return;
                case StmtKind.Return:
                    returned = Query(s.Sql, null, false).Rows[0];
                    return;
                case StmtKind.Backup:
                    Backup(s.Name, s.Value);
                    return;
                case StmtKind.Restore:
                    Restore(s.Name, s.Value);
                    return;
                case StmtKind.Noop:
                    if (srv.Resolve(s.Name) == null) throw new SqlError(5011, "User does not have permission to alter database '" + s.Name + "', the database does not exist, or the database is not in a state that allows access checks.");
                    return;
            }
            try
            {
                switch (s.Kind)
                {
                    case StmtKind.Query:
                        var r = Query(s.Sql, s.Hints, true);
                        sink.Result(r, FmtOnly, Browse);
                        sink.Done((ushort)(NoCount ? 0 : 0x10), s.CurCmd, r.Rows.Count);
                        break;
                    case StmtKind.Assign:
                        var a = Query(s.Sql, null, false);
                        if (a.Rows.Count == 0) break;
                        var last = a.Rows[a.Rows.Count - 1];
                        for (int i = 0; i < s.Vars.Count; i++)
                        {
                            var v = vars[s.Vars[i]];
                            v.Val = Types.To(last[i], v.Type);
                        }
                        break;
                    case StmtKind.Dml:
                        if (FmtOnly) break;
                        long n = Run(s.Sql);
                        sink.Done((ushort)(NoCount ? 0 : 0x10), s.CurCmd, n);
                        break;
                    case StmtKind.Ddl:
                        if (FmtOnly) break;
                        Run(s.Sql);
                        foreach (var x in s.Extra) Run(x);
                        sink.Done(0, 0, 0);
                        break;
                    case StmtKind.Function:
                        if (FmtOnly) break;
                        Native.Scalar(Conn.Handle, "INSERT INTO tsql_modules VALUES (?1, ?2)", s.Name, batch);
                        sink.Done(0, 0, 0);
                        break;
                }
            }
            catch (SqlError e) when (e.Number == 2627 || e.Number == 515 || e.Number == 547 || e.Number == 8152)
            {
                // Statement-level errors: the batch goes on, as in SQL Server.
                sink.Error(s.CurCmd == 0xC5 ? new SqlError(e.Number, e.Message.Replace("INSERT fails.", "UPDATE fails."), e.Class) : e);
                sink.Done(0x02, s.CurCmd, 0);
                err = true;
            }
        }

        sqlite3_stmt Prepare(string sql)
        {
            sqlite3 db = Conn.Handle;
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK)
            {
                string msg = raw.sqlite3_errmsg(db).utf8_to_string();
                raw.sqlite3_finalize(st);
                throw MapError(msg, Db, Conn);
            }
            int n = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= n; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (name != null && vars.TryGetValue(name, out Var v)) Native.Bind(st, i, v.Val);
            }
            return st;
        }

        bool Step(sqlite3_stmt st)
        {
            int rc = raw.sqlite3_step(st);
            if (rc == raw.SQLITE_ROW) return true;
            if (rc == raw.SQLITE_DONE) return false;
            throw MapError(raw.sqlite3_errmsg(Conn.Handle).utf8_to_string(), Db, Conn);
        }

        /// <summary>Runs a statement without a result; returns the rows changed.</summary>
        long Run(string sql)
        {
            var st = Prepare(sql);
            try
            {
                while (Step(st)) { }
                return raw.sqlite3_changes(Conn.Handle);
            }
            finally
            {
                raw.sqlite3_finalize(st);
            }
        }

        /// <summary>Runs a query and buffers its rows; typed: columns described and values converted.</summary>
        Result Query(string sql, Dictionary<string, string> hints, bool typed)
        {
            var st = Prepare(sql);
            try
            {
                var res = new Result();
                int n = raw.sqlite3_column_count(st);
                while (Step(st))
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = Native.Read(st, i);
                    res.Rows.Add(row);
                }
                if (!typed) return res;
                for (int i = 0; i < n; i++)
                {
                    string name = raw.sqlite3_column_name(st, i).utf8_to_string() ?? "";
                    string decl = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                    string table = raw.sqlite3_column_table_name(st, i).utf8_to_string();
                    string hint = null;
                    hints?.TryGetValue(name, out hint);
                    if (!Types.Map(string.IsNullOrEmpty(decl) ? hint : decl, out Col c)) c = Types.Infer(res.Rows, i);
                    c.Name = name.StartsWith("\u0001") ? "" : name;
                    foreach (var row in res.Rows) row[i] = Types.To(row[i], c);
                    if (!string.IsNullOrEmpty(table))
                    {
                        c.Table = table;
                        c.Base = raw.sqlite3_column_origin_name(st, i).utf8_to_string();
                        c.Expr = false;
                        string dbn = raw.sqlite3_column_database_name(st, i).utf8_to_string();
                        raw.sqlite3_table_column_metadata(Conn.Handle, dbn, table, c.Base, out _, out _, out int notNull, out int pk, out _);
                        c.Key = pk != 0;
                        c.Nullable = notNull == 0 || res.Rows.Any(r => r[i] == null);
                    }
                    Fit(c, res.Rows, i);
                    res.Cols.Add(c);
                }
                return res;
            }
            finally
            {
                raw.sqlite3_finalize(st);
            }
        }

        /// <summary>Widens lengths and precision so that every value fits the column sent.</summary>
        static void Fit(Col c, List<object[]> rows, int i)
        {
            if (c.Ty == Ty.NVarChar || c.Ty == Ty.VarBinary)
            {
                int limit = c.Ty == Ty.NVarChar ? 4000 : 8000;
                int longest = rows.Select(r => r[i] is string s ? s.Length : r[i] is byte[] b ? b.Length : 0).DefaultIfEmpty(0).Max();
                if (c.Len >= 0 && longest > c.Len) c.Len = longest;
                if (c.Len == 0) c.Len = 1;
                if (c.Len > limit) c.Len = -1;
            }
            if (c.Ty == Ty.Decimal)
            {
                foreach (var r in rows)
                {
                    if (r[i] is decimal m && decimal.Truncate(Math.Abs(m)).ToString(CultureInfo.InvariantCulture).Length + c.Scale > c.Prec) c.Prec = 38;
                }
            }
        }

        string PathOf(string name) => srv.PathOf(srv.Resolve(name) ?? throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly."));

        void Backup(string name, string path)
        {
            string src = PathOf(name);
            try
            {
                if (File.Exists(path)) File.Delete(path);
                using (var from = Server.OpenFile(src))
                using (var to = Server.OpenFile(path))
                {
                    from.BackupDatabase(to);
                }
            }
            catch (Exception e) when (!(e is SqlError))
            {
                sink.Error(new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 3(" + e.Message + ")."));
                throw new SqlError(3013, "BACKUP DATABASE is terminating abnormally.");
            }
            sink.Info(3014, "BACKUP DATABASE successfully processed " + new FileInfo(path).Length / 8192 + " pages.");
        }

        void Restore(string name, string path)
        {
            // Only this session's use is checked. SQL Server also refuses while any other
            // connection is using the database.
            if (name.Equals(Db, StringComparison.OrdinalIgnoreCase))
                throw new SqlError(3102, "RESTORE cannot process database '" + name + "' because it is in use by this session. It is recommended that the master database be used when performing this operation.");
            if (!File.Exists(path))
            {
                sink.Error(new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.)."));
                throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally.");
            }
            string dst = PathOf(name);
            try
            {
                using (var from = Server.OpenFile(path))
                using (var to = Server.OpenFile(dst))
                {
                    Native.Scalar(from.Handle, "PRAGMA schema_version");
                    from.BackupDatabase(to);
                }
            }
            catch (Exception e) when (!(e is SqlError))
            {
                sink.Error(new SqlError(3241, "The media family on device '" + path + "' is incorrectly formed. SQL Server cannot process this media family. (" + e.Message + ")"));
                throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally.");
            }
            sink.Info(3014, "RESTORE DATABASE successfully processed " + new FileInfo(path).Length / 8192 + " pages.");
        }

        /// <summary>SQLite's error text to SQL Server's error number and message.</summary>
        public static SqlError MapError(string m, string db, SqliteConnection conn)
        {
            m = m ?? "";
            var x = Regex.Match(m, @"^\[(\d+)\] (.*)$", RegexOptions.Singleline);
            if (x.Success) return new SqlError(int.Parse(x.Groups[1].Value), x.Groups[2].Value);
            string Tail(string prefix) => m.Substring(prefix.Length).Trim();
            string Last(string name) => name.Substring(name.LastIndexOf('.') + 1);
            if (m.StartsWith("no such table: ")) return new SqlError(208, "Invalid object name '" + Regex.Replace(Tail("no such table: "), "^(main|temp)\\.", "") + "'.");
            if (m.StartsWith("no such column: ")) return new SqlError(207, "Invalid column name '" + Last(Tail("no such column: ").Split(' ')[0].Replace("\"", "")) + "'.");
            if (m.Contains("has no column named ")) return new SqlError(207, "Invalid column name '" + m.Substring(m.IndexOf("has no column named ") + 20) + "'.");
            if (m.StartsWith("ambiguous column name: ")) return new SqlError(209, "Ambiguous column name '" + Last(Tail("ambiguous column name: ")) + "'.");
            if (m.StartsWith("UNIQUE constraint failed: "))
            {
                var cols = Tail("UNIQUE constraint failed: ").Split(", ");
                string table = cols[0].Substring(0, cols[0].IndexOf('.'));
                string name = "PK_" + table;
                bool pk = true;
                if (conn != null)
                {
                    var sql = Native.Scalar(conn.Handle, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = ?1", table) as string ?? "";
                    var k = Regex.Match(sql, "CONSTRAINT \"([^\"]+)\" PRIMARY KEY");
                    if (k.Success) name = k.Groups[1].Value;
                    var keys = Native.Scalar(conn.Handle, "SELECT group_concat(name, ',') FROM pragma_table_info(?1) WHERE pk > 0", table) as string ?? "";
                    pk = keys.Split(',').OrderBy(s => s).SequenceEqual(cols.Select(Last).OrderBy(s => s), StringComparer.OrdinalIgnoreCase);
                }
                return new SqlError(2627, "Violation of " + (pk ? "PRIMARY KEY constraint '" + name : "UNIQUE KEY constraint 'UQ_" + table) +
                                          "'. Cannot insert duplicate key in object 'dbo." + table + "'.", 14);
            }
            if (m.StartsWith("NOT NULL constraint failed: "))
            {
                string tc = Tail("NOT NULL constraint failed: ");
                return new SqlError(515, "Cannot insert the value NULL into column '" + Last(tc) + "', table '" + db + ".dbo." + tc.Substring(0, tc.IndexOf('.')) + "'; column does not allow nulls. INSERT fails.");
            }
            if (m.Contains("database is locked") || m.Contains("database table is locked")) return new SqlError(1222, "Lock request time out period exceeded.");
            if (m.StartsWith("table ") && m.EndsWith(" already exists")) return new SqlError(2714, "There is already an object named '" + m.Substring(6, m.Length - 21).Trim('"') + "' in the database.");
            if (m.StartsWith("no such function: ")) return new SqlError(195, "'" + Tail("no such function: ") + "' is not a recognized built-in function name.");
            if (m.StartsWith("wrong number of arguments to function ")) return new SqlError(313, "An insufficient number of arguments were supplied for the procedure or function dbo." + Tail("wrong number of arguments to function ").TrimEnd(')', '(') + ".");
            if (m.Contains(" values for ") || m.Contains(" columns but ")) return new SqlError(213, "Column name or number of supplied values does not match table definition.");
            var sx = Regex.Match(m, "near \"(.*)\": syntax error");
            if (sx.Success) return new SqlError(102, "Incorrect syntax near '" + sx.Groups[1].Value + "'.");
            return new SqlError(50000, m);
        }
    }
}
