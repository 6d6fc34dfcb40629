// Stands in for Microsoft SQL Server: the listener, the logins and the databases (one SQLite file
// each, made on first use from Schema.sql and Seed.sql).
// Usage: SqlServer --port 1433 --data DIR --schema DIR --login name:password:defaultdb [--login ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    sealed class Login
    {
        public string User, Password, Db;
    }

    sealed class Server
    {
        public string DataDir, SchemaDir;
        public readonly List<Login> Logins = new List<Login>();
        readonly object gate = new object();

        public string PathOf(string name) => Path.Combine(DataDir, name + ".db");

        /// <summary>The database's canonical name (creating its file on first use), or null for a name
        /// that cannot be a database.</summary>
        public string Resolve(string name)
        {
            if (name.Equals("master", StringComparison.OrdinalIgnoreCase)) return "master";
            if (!Regex.IsMatch(name ?? "", "^[A-Za-z0-9_][A-Za-z0-9_-]*$")) return null;
            lock (gate)
            {
                string found = Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension)
                                        .FirstOrDefault(f => f.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (found != null) return found;
                // A well-formed name with no file behind it gets a new database built from the
                // scripts here, where SQL Server refuses a login or USE that names a database that
                // does not exist.
                Create(name);
                return name;
            }
        }

        public static SqliteConnection OpenFile(string path)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            c.Open();
            raw.sqlite3_busy_timeout(c.Handle, 30000);
            return c;
        }

        /// <summary>A connection to a database with the functions, the collation and the per-connection
        /// objects (syslogins, INFORMATION_SCHEMA.TABLES); master is an empty in-memory database.</summary>
        public SqliteConnection Connect(string name, string path)
        {
            // master here is an empty in-memory database made anew for each connection, unlike SQL
            // Server's master with its system objects, so tables created in it do not outlast the
            // connection.
            var c = OpenFile(path ?? (name == "master" ? ":memory:" : PathOf(name)));
            Native.Register(c);
            c.CreateFunction("tsql_udf", (object[] a) => Session.Udf(c, name, a));
            using (var cmd = c.CreateCommand())
            {
                // syslogins here has only three columns, filled from the --login arguments, and
                // INFORMATION_SCHEMA_TABLES gives every table the schema dbo, where SQL Server has
                // many login columns and reports each table's own schema.
                cmd.CommandText =
                    "CREATE TABLE IF NOT EXISTS tsql_modules (name nvarchar(128) PRIMARY KEY COLLATE NOCASE, definition ntext);" +
                    "CREATE TEMP TABLE syslogins (name nvarchar(128) COLLATE NOCASE, dbname nvarchar(128) COLLATE NOCASE, loginname nvarchar(128) COLLATE NOCASE);" +
                    "CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT $db AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, " +
                    "CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM main.sqlite_master " +
                    "WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND name NOT LIKE 'tsql!_%' ESCAPE '!';";
                cmd.CommandText = cmd.CommandText.Replace("$db", "'" + name.Replace("'", "''") + "'");
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO syslogins VALUES ($n, $d, $n)";
                foreach (var l in Logins)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("$n", l.User);
                    cmd.Parameters.AddWithValue("$d", l.Db);
                    cmd.ExecuteNonQuery();
                }
            }
            return c;
        }

        sealed class Strict : ISink
        {
            public string Where;

            public void Result(Result r, bool fmtOnly, bool browse) { }
            public void Done(ushort status, ushort curCmd, long count) { }
            public void Info(int number, string message) { }
            public void Database(string newDb, string oldDb) { }
            public void Error(SqlError e) => throw new Exception(Where + ": Msg " + e.Number + ": " + e.Message);
        }

        /// <summary>Makes DATA/name.db from the T-SQL of Schema.sql then Seed.sql (batches split at GO lines).</summary>
        void Create(string name)
        {
            string final = PathOf(name), tmp = final + ".tmp";
            File.Delete(tmp);
            try
            {
                using (var c = Connect(name, tmp))
                {
                    var ses = new Session(this) { Db = name, LoginDb = name, Conn = c, Loading = true };
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "PRAGMA journal_mode=WAL; BEGIN;";
                        cmd.ExecuteNonQuery();
                    }
                    foreach (string file in new[] { "Schema.sql", "Seed.sql" })
                    {
                        string path = SchemaDir == null ? null : Path.Combine(SchemaDir, file);
                        if (path == null || !File.Exists(path))
                        {
                            Console.Error.WriteLine("warning: " + (path ?? file) + " not found; database " + name + " lacks it");
                            continue;
                        }
                        var batches = Regex.Split(File.ReadAllText(path), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                        for (int i = 0; i < batches.Length; i++)
                        {
                            if (batches[i].Trim().Length == 0) continue;
                            ses.Execute(batches[i], null, null, new Strict { Where = file + " batch " + (i + 1) });
                        }
                    }
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "COMMIT";
                        cmd.ExecuteNonQuery();
                    }
                }
                File.Move(tmp, final);
                Console.WriteLine("created database " + name + " at " + final);
            }
            catch (Exception e)
            {
                File.Delete(tmp);
                Console.Error.WriteLine("cannot create database " + name + ": " + e.Message);
                throw new SqlError(4060, e.Message);
            }
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var srv = new Server { DataDir = "data" };
            int port = 1433;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": srv.DataDir = args[i + 1]; break;
                    case "--schema": srv.SchemaDir = args[i + 1]; break;
                    case "--login":
                        string v = args[i + 1];
                        int a = v.IndexOf(':'), b = v.LastIndexOf(':');
                        if (a < 0 || b == a)
                        {
                            Console.Error.WriteLine("--login wants name:password:defaultdb");
                            return 2;
                        }
                        srv.Logins.Add(new Login { User = v.Substring(0, a), Password = v.Substring(a + 1, b - a - 1), Db = v.Substring(b + 1) });
                        break;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }
            Directory.CreateDirectory(srv.DataDir);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Tds(client, srv).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
