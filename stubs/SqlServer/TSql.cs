// Stands in for Microsoft SQL Server: the T-SQL lexer and the translator of the statements the
// library sends into SQLite statements. Anything outside that subset is a syntax error (102/156).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>An error with SQL Server's number, sent to the client as an ERROR token.</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;

        public SqlError(int number, string message, byte cls = 16) : base(message)
        {
            Number = number;
            Class = cls;
        }
    }

    enum TokKind { Ident, QIdent, Str, NStr, Num, Hex, Var, Op, End }

    sealed class Tok
    {
        public TokKind Kind;
        public string Text;
        public string Up;
    }

    enum StmtKind { Query, Dml, Ddl, Assign, Set, Declare, If, Block, Use, Backup, Restore, Noop, Function, Return }

    /// <summary>One parsed statement; SQL-bearing kinds hold their SQLite text.</summary>
    sealed class Stmt
    {
        public StmtKind Kind;
        public string Sql;
        public List<string> Extra = new List<string>();
        public ushort CurCmd;
        public Dictionary<string, string> Hints = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Vars = new List<string>();
        public List<string> Types = new List<string>();
        public List<Stmt> Body = new List<Stmt>();
        public string Name, Value;
    }

    static class Lexer
    {
        public static List<Tok> Lex(string s)
        {
            var l = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                char n = i + 1 < s.Length ? s[i + 1] : '\0';
                if (char.IsWhiteSpace(c)) i++;
                else if (c == '-' && n == '-') while (i < s.Length && s[i] != '\n') i++;
                else if (c == '/' && n == '*')
                {
                    int depth = 0;
                    do
                    {
                        string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                        depth += two == "/*" ? 1 : two == "*/" ? -1 : 0;
                        i += two == "/*" || two == "*/" ? 2 : 1;
                    } while (depth > 0 && i < s.Length);
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && n == '\''))
                {
                    i += c == '\'' ? 1 : 2;
                    l.Add(new Tok { Kind = c == '\'' ? TokKind.Str : TokKind.NStr, Text = Quoted(s, ref i, '\''), Up = "'" });
                }
                else if (c == '[' || c == '"')
                {
                    i++;
                    l.Add(new Tok { Kind = TokKind.QIdent, Text = Quoted(s, ref i, c == '[' ? ']' : '"'), Up = "" });
                }
                else if (c == '0' && (n == 'x' || n == 'X'))
                {
                    int st = i += 2;
                    while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                    l.Add(new Tok { Kind = TokKind.Hex, Text = s.Substring(st, i - st), Up = "0X" });
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
                {
                    int st = i;
                    while (i < s.Length && char.IsDigit(s[i])) i++;
                    if (i < s.Length && s[i] == '.') do i++; while (i < s.Length && char.IsDigit(s[i]));
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
                    {
                        i++;
                        if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    l.Add(new Tok { Kind = TokKind.Num, Text = s.Substring(st, i - st), Up = "" });
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    l.Add(new Tok { Kind = c == '@' ? TokKind.Var : TokKind.Ident, Text = w, Up = w.ToUpperInvariant() });
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    string op = two == "<>" || two == "!=" || two == "<=" || two == ">=" ? two : c.ToString();
                    // Bitwise operators (& | ^ ~) and !< or !>, which T-SQL accepts, give error
                    // 102 here, as does any other character outside this set.
                    if ("(),.;=<>+-*/%".IndexOf(op[0]) < 0 || op == "!") throw new SqlError(102, "Incorrect syntax near '" + c + "'.");
                    l.Add(new Tok { Kind = TokKind.Op, Text = op, Up = op });
                    i += op.Length;
                }
            }
            l.Add(new Tok { Kind = TokKind.End, Text = "", Up = "" });
            return l;
        }

        /// <summary>Text up to the closing quote; a doubled quote stands for one.</summary>
        static string Quoted(string s, ref int i, char close)
        {
            var sb = new StringBuilder();
            while (true)
            {
                if (i >= s.Length) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                if (s[i] == close && (i + 1 >= s.Length || s[i + 1] != close)) break;
                if (s[i] == close) i++;
                sb.Append(s[i++]);
            }
            i++;
            return sb.ToString();
        }
    }

    /// <summary>Recursive-descent parser that emits SQLite text while it reads T-SQL.</summary>
    sealed class Parser
    {
        struct Ex
        {
            public string S, H;
            public bool Col;
        }

        static readonly HashSet<string> Reserved = new HashSet<string>(
            ("ADD ALL ALTER AND ANY AS ASC BACKUP BEGIN BETWEEN BREAK BY CASE CHECK CLUSTERED COLLATE COLUMN COMMIT " +
             "CONSTRAINT CONTINUE CONVERT CREATE CROSS CURRENT_TIMESTAMP DATABASE DECLARE DEFAULT DELETE DESC DISK " +
             "DISTINCT DROP ELSE END ESCAPE EXCEPT EXEC EXECUTE EXISTS FOR FOREIGN FROM FULL FUNCTION GO GOTO GRANT " +
             "GROUP HAVING IF IN INDEX INNER INSERT INTERSECT INTO IS JOIN KEY LEFT LIKE NOCHECK NONCLUSTERED NOT NULL " +
             "OF ON OPTION OR ORDER OUTER OVER PRIMARY PRINT PROC PROCEDURE REFERENCES RESTORE RETURN RIGHT ROLLBACK " +
             "SELECT SET TABLE THEN TO TOP TRAN TRANSACTION TRIGGER TRUNCATE UNION UNIQUE UPDATE USE VALUES VIEW " +
             "WHEN WHERE WHILE WITH").Split(' '));

        static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["year"] = "year", ["yy"] = "year", ["yyyy"] = "year", ["quarter"] = "quarter", ["qq"] = "quarter", ["q"] = "quarter",
            ["month"] = "month", ["mm"] = "month", ["m"] = "month", ["dayofyear"] = "day", ["dy"] = "day", ["y"] = "day",
            ["day"] = "day", ["dd"] = "day", ["d"] = "day", ["weekday"] = "day", ["dw"] = "day", ["w"] = "day",
            ["week"] = "week", ["wk"] = "week", ["ww"] = "week", ["hour"] = "hour", ["hh"] = "hour",
            ["minute"] = "minute", ["mi"] = "minute", ["n"] = "minute", ["second"] = "second", ["ss"] = "second",
            ["s"] = "second", ["millisecond"] = "millisecond", ["ms"] = "millisecond",
        };

        static readonly HashSet<string> SetOnOff = new HashSet<string>(
            ("NOCOUNT FMTONLY NO_BROWSETABLE ARITHABORT ARITHIGNORE ANSI_NULLS ANSI_WARNINGS ANSI_PADDING ANSI_DEFAULTS " +
             "QUOTED_IDENTIFIER CONCAT_NULL_YIELDS_NULL ANSI_NULL_DFLT_ON ANSI_NULL_DFLT_OFF NUMERIC_ROUNDABORT " +
             "CURSOR_CLOSE_ON_COMMIT").Split(' '));

        readonly List<Tok> t;
        readonly Dictionary<string, string> vars;
        readonly string db;
        int p, anon;

        /// <param name="declared">variables already declared (RPC parameters): lower-case name to type</param>
        public Parser(string sql, Dictionary<string, string> declared, string currentDb)
        {
            t = Lexer.Lex(sql);
            vars = declared;
            db = currentDb;
        }

        /// <summary>Parses an sp_executesql @params text: "@p1 nvarchar(10), @p2 int".</summary>
        public static Dictionary<string, string> ParamDecl(string decl)
        {
            var d = new Dictionary<string, string>();
            if (string.IsNullOrWhiteSpace(decl)) return d;
            var ps = new Parser(decl, d, "");
            ps.Params(new Stmt());
            if (ps.t[ps.p].Kind != TokKind.End) throw ps.Syntax();
            return d;
        }

        /// <summary>"@p1 type, @p2 type": each declared, and listed in order in st.Vars and st.Types.</summary>
        void Params(Stmt st)
        {
            do
            {
                if (t[p].Kind != TokKind.Var) throw Syntax();
                string v = t[p++].Text.ToLowerInvariant();
                st.Vars.Add(v);
                st.Types.Add(vars[v] = TypeName());
                if (!Accept("OUTPUT")) Accept("OUT");
            } while (Accept(","));
        }

        public List<Stmt> Batch()
        {
            var list = new List<Stmt>();
            while (true)
            {
                while (Accept(";")) { }
                if (t[p].Kind == TokKind.End) return list;
                list.Add(Statement());
            }
        }

        // ---------------------------------------------------------------- helpers

        bool Is(string s) => IsAt(p, s);

        bool IsAt(int k, string s) => (t[k].Kind == TokKind.Ident || t[k].Kind == TokKind.Op) && t[k].Up == s;

        bool Accept(string s)
        {
            if (!Is(s)) return false;
            p++;
            return true;
        }

        void Expect(string s)
        {
            if (!Accept(s)) throw Syntax();
        }

        SqlError Syntax()
        {
            var k = t[p].Kind == TokKind.End && p > 0 ? t[p - 1] : t[p];
            if (k.Kind == TokKind.Ident && Reserved.Contains(k.Up)) return new SqlError(156, "Incorrect syntax near the keyword '" + k.Text + "'.");
            return new SqlError(102, "Incorrect syntax near '" + k.Text + "'.");
        }

        static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        bool IsName(int k) => t[k].Kind == TokKind.QIdent || (t[k].Kind == TokKind.Ident && !Reserved.Contains(t[k].Up));

        string Name()
        {
            if (!IsName(p)) throw Syntax();
            return t[p++].Text;
        }

        /// <summary>A column name, possibly qualified; the last part is kept.</summary>
        string ColName()
        {
            string n = Name();
            while (Accept(".")) n = Name();
            return n;
        }

        /// <summary>A type name with its arguments, lower case: "decimal(5)", "varchar(max)".</summary>
        string TypeName()
        {
            if (t[p].Kind != TokKind.Ident && t[p].Kind != TokKind.QIdent) throw Syntax();
            var sb = new StringBuilder(t[p++].Text.ToLowerInvariant());
            if (Accept("("))
            {
                sb.Append('(');
                do
                {
                    if (t[p].Kind != TokKind.Num && !Is("MAX")) throw Syntax();
                    sb.Append(t[p++].Text.ToLowerInvariant());
                    if (Is(",")) sb.Append(',');
                } while (Accept(","));
                Expect(")");
                sb.Append(')');
            }
            if (Types.Class(sb.ToString()) == '?') throw new SqlError(2715, "Column, parameter, or variable #1: Cannot find data type " + sb + ".");
            return sb.ToString();
        }

        /// <summary>A table name: dbo. and the current database are dropped, master..syslogins and
        /// INFORMATION_SCHEMA.TABLES map to the per-connection objects.</summary>
        string ObjectName()
        {
            var parts = new List<string> { Name() };
            while (Is("."))
            {
                p++;
                parts.Add(Is(".") ? "" : Name());
            }
            if (parts.Count > 3) throw Syntax();
            string obj = parts[parts.Count - 1];
            string schema = parts.Count > 1 ? parts[parts.Count - 2] : "";
            string dbn = parts.Count > 2 ? parts[0] : "";
            bool master = dbn.Equals("master", StringComparison.OrdinalIgnoreCase);
            if (obj.Equals("syslogins", StringComparison.OrdinalIgnoreCase) && (dbn == "" || master)) return Q("syslogins");
            if (dbn == "" || dbn.Equals(db, StringComparison.OrdinalIgnoreCase))
            {
                if (schema == "" || schema.Equals("dbo", StringComparison.OrdinalIgnoreCase)) return Q(obj);
                if (schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) return Q("INFORMATION_SCHEMA_" + obj.ToUpperInvariant());
            }
            // A name in another database, or under a schema other than dbo, becomes one quoted
            // identifier with the dots inside it, not a reference to that database or schema as in
            // SQL Server.
            return Q(string.Join(".", parts));
        }

        string VarRef(Tok k, out string type)
        {
            string v = k.Text.ToLowerInvariant();
            // System functions such as @@ROWCOUNT or @@IDENTITY give error 137 here, where SQL
            // Server returns their values.
            if (v.StartsWith("@@") || !vars.TryGetValue(v, out type)) throw new SqlError(137, "Must declare the scalar variable \"" + k.Text + "\".");
            return "@" + v.Substring(1);
        }

        // ---------------------------------------------------------------- statements

        Stmt Statement()
        {
            if (t[p].Kind != TokKind.Ident) throw Syntax();
            switch (t[p].Up)
            {
                case "SELECT":
                    var q = new Stmt { Kind = StmtKind.Query, CurCmd = 0xC1 };
                    q.Sql = Select(q);
                    if (q.Vars.Count > 0) q.Kind = StmtKind.Assign;
                    return q;
                case "INSERT": return Insert();
                case "UPDATE": return Update();
                case "DELETE": return Delete();
                case "SET": return Set();
                case "DECLARE": return Declare();
                case "IF": return If();
                case "BEGIN": return Block();
                case "USE":
                    p++;
                    return new Stmt { Kind = StmtKind.Use, Name = Name() };
                case "BACKUP": return Backup(false);
                case "RESTORE": return Backup(true);
                case "ALTER": return AlterDatabase();
                case "CREATE": return IsAt(p + 1, "FUNCTION") ? CreateFunction() : CreateTable();
                case "RETURN":
                    p++;
                    return new Stmt { Kind = StmtKind.Return, Sql = "SELECT " + Expr().S };
            }
            throw Syntax();
        }

        /// <summary>SELECT; top is the outermost statement (collects type hints and @var targets).</summary>
        string Select(Stmt top)
        {
            Expect("SELECT");
            var sb = new StringBuilder("SELECT ");
            if (Accept("DISTINCT")) sb.Append("DISTINCT ");
            else Accept("ALL");
            string limit = Accept("TOP") ? Primary().S : null;
            int items = 0, assigns = 0;
            do
            {
                if (items++ > 0) sb.Append(", ");
                if (Accept("*"))
                {
                    sb.Append('*');
                    continue;
                }
                if (t[p].Kind == TokKind.Var && IsAt(p + 1, "="))
                {
                    if (top == null) throw Syntax();
                    string v = t[p].Text.ToLowerInvariant();
                    VarRef(t[p], out _);
                    p += 2;
                    sb.Append(Expr().S).Append(" AS ").Append(Q("\u0001" + anon++));
                    top.Vars.Add(v);
                    assigns++;
                    continue;
                }
                string alias = null;
                var e = Expr();
                if (Accept("AS")) alias = Name();
                else if (IsName(p)) alias = t[p++].Text;
                sb.Append(e.S);
                if (alias == null && !e.Col) alias = "\u0001" + anon++;
                if (alias != null) sb.Append(" AS ").Append(Q(alias));
                if (alias != null && e.H != null && top != null) top.Hints[alias] = e.H;
            } while (Accept(","));
            if (assigns > 0 && assigns != items)
                throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            // GROUP BY, HAVING, UNION and OFFSET are not read here; T-SQL allows them, but here
            // parsing stops before them and they end in a syntax error.
            if (Accept("FROM")) sb.Append(" FROM ").Append(From());
            if (Accept("WHERE")) sb.Append(" WHERE ").Append(Expr().S);
            if (Accept("ORDER"))
            {
                Expect("BY");
                sb.Append(" ORDER BY ");
                do
                {
                    if (!sb.ToString().EndsWith("ORDER BY ")) sb.Append(", ");
                    sb.Append(Expr().S);
                    if (Accept("DESC")) sb.Append(" DESC");
                    else Accept("ASC");
                } while (Accept(","));
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
            return sb.ToString();
        }

        string From()
        {
            var sb = new StringBuilder(TableSource());
            while (true)
            {
                if (Accept(","))
                {
                    sb.Append(", ").Append(TableSource());
                    continue;
                }
                string j = null;
                if (Is("JOIN")) j = "JOIN";
                else if ((Is("INNER") || Is("CROSS")) && IsAt(p + 1, "JOIN")) j = t[p++].Up == "CROSS" ? "CROSS JOIN" : "JOIN";
                else if (Is("LEFT") || Is("RIGHT") || Is("FULL"))
                {
                    j = t[p++].Up + " JOIN";
                    Accept("OUTER");
                }
                if (j == null) return sb.ToString();
                Expect("JOIN");
                sb.Append(' ').Append(j).Append(' ').Append(TableSource());
                if (j != "CROSS JOIN")
                {
                    Expect("ON");
                    sb.Append(" ON ").Append(Expr().S);
                }
            }
        }

        string TableSource()
        {
            string s;
            if (Accept("("))
            {
                s = "(" + (Is("SELECT") ? Select(null) : From()) + ")";
                Expect(")");
            }
            else
            {
                s = ObjectName();
            }
            if (Accept("AS")) s += " AS " + Q(Name());
            else if (IsName(p)) s += " AS " + Q(t[p++].Text);
            return s;
        }

        Stmt Insert()
        {
            p++;
            Accept("INTO");
            string tb = ObjectName();
            var sb = new StringBuilder("INSERT INTO ").Append(tb);
            if (Accept("("))
            {
                sb.Append(" (");
                do
                {
                    sb.Append(Q(ColName()));
                    if (Is(",")) sb.Append(", ");
                } while (Accept(","));
                Expect(")");
                sb.Append(')');
            }
            if (Accept("VALUES"))
            {
                sb.Append(" VALUES ");
                do
                {
                    Expect("(");
                    sb.Append('(').Append(ExprList()).Append(')');
                    Expect(")");
                    if (Is(",")) sb.Append(", ");
                } while (Accept(","));
            }
            else
            {
                // INSERT ... SELECT, INSERT ... EXEC and DEFAULT VALUES, all valid T-SQL, give a
                // syntax error here; only VALUES lists are translated.
                throw Syntax();
            }
            return new Stmt { Kind = StmtKind.Dml, CurCmd = 0xC3, Sql = sb.ToString() };
        }

        Stmt Update()
        {
            p++;
            string tb = ObjectName();
            Expect("SET");
            var sb = new StringBuilder("UPDATE ").Append(tb).Append(" SET ");
            do
            {
                string c = ColName();
                Expect("=");
                sb.Append(Q(c)).Append(" = ").Append(Expr().S);
                if (Is(",")) sb.Append(", ");
            } while (Accept(","));
            if (Accept("WHERE")) sb.Append(" WHERE ").Append(Expr().S);
            return new Stmt { Kind = StmtKind.Dml, CurCmd = 0xC5, Sql = sb.ToString() };
        }

        Stmt Delete()
        {
            p++;
            Accept("FROM");
            var sb = new StringBuilder("DELETE FROM ").Append(ObjectName());
            if (Accept("WHERE")) sb.Append(" WHERE ").Append(Expr().S);
            return new Stmt { Kind = StmtKind.Dml, CurCmd = 0xC4, Sql = sb.ToString() };
        }

        Stmt Set()
        {
            p++;
            if (t[p].Kind == TokKind.Var)
            {
                string v = t[p].Text.ToLowerInvariant();
                VarRef(t[p++], out _);
                Expect("=");
                var st = new Stmt { Kind = StmtKind.Assign, Sql = "SELECT " + Expr().S };
                st.Vars.Add(v);
                return st;
            }
            if (t[p].Kind != TokKind.Ident) throw Syntax();
            var opt = t[p++];
            if (opt.Up == "TRANSACTION")
            {
                Expect("ISOLATION");
                Expect("LEVEL");
                if (Accept("READ"))
                {
                    if (!Accept("UNCOMMITTED") && !Accept("COMMITTED")) throw Syntax();
                }
                else if (Accept("REPEATABLE")) Expect("READ");
                else if (!Accept("SNAPSHOT") && !Accept("SERIALIZABLE")) throw Syntax();
                return new Stmt { Kind = StmtKind.Set, Name = opt.Up };
            }
            if (SetOnOff.Contains(opt.Up))
            {
                if (!Is("ON") && !Is("OFF")) throw Syntax();
                return new Stmt { Kind = StmtKind.Set, Name = opt.Up, Value = t[p++].Up };
            }
            // SET options outside SetOnOff and TRANSACTION ISOLATION LEVEL, such as XACT_ABORT,
            // DATEFORMAT or LOCK_TIMEOUT, give error 195 here although SQL Server accepts them.
            throw new SqlError(195, "'" + opt.Text + "' is not a recognized SET option.");
        }

        Stmt Declare()
        {
            p++;
            var st = new Stmt { Kind = StmtKind.Declare };
            do
            {
                if (t[p].Kind != TokKind.Var || t[p].Text.StartsWith("@@")) throw Syntax();
                string v = t[p++].Text.ToLowerInvariant();
                Accept("AS");
                // No initializer is read, so DECLARE @v int = 5, valid T-SQL, fails here with a
                // syntax error.
                string ty = TypeName();
                if (vars.ContainsKey(v))
                    throw new SqlError(134, "The variable name '" + v + "' has already been declared. Variable names must be unique within a query batch or stored procedure.");
                vars[v] = ty;
                st.Vars.Add(v);
                st.Types.Add(ty);
            } while (Accept(","));
            return st;
        }

        Stmt If()
        {
            p++;
            var st = new Stmt { Kind = StmtKind.If, Sql = "SELECT CASE WHEN " + Expr().S + " THEN 1 ELSE 0 END" };
            st.Body.Add(Statement());
            if (Accept("ELSE")) st.Body.Add(Statement());
            return st;
        }

        Stmt Block()
        {
            p++;
            // BEGIN TRAN gives a syntax error here, where SQL Server opens a transaction.
            if (Is("TRAN") || Is("TRANSACTION")) throw Syntax();
            var st = new Stmt { Kind = StmtKind.Block };
            while (true)
            {
                while (Accept(";")) { }
                if (Accept("END")) return st;
                if (t[p].Kind == TokKind.End) throw Syntax();
                st.Body.Add(Statement());
            }
        }

        Stmt Backup(bool restore)
        {
            p++;
            Expect("DATABASE");
            string name = Name();
            Expect(restore ? "FROM" : "TO");
            Expect("DISK");
            Expect("=");
            if (t[p].Kind != TokKind.Str && t[p].Kind != TokKind.NStr) throw Syntax();
            string path = t[p++].Text;
            // WITH options are read and not kept in the statement, so INIT, FORMAT or REPLACE have
            // nothing to act on; MOVE 'a' TO 'b', which has no =, leaves tokens that fail as a
            // syntax error.
            if (Accept("WITH"))
            {
                do
                {
                    if (t[p].Kind != TokKind.Ident) throw Syntax();
                    p++;
                    if (Accept("="))
                    {
                        if (t[p].Kind == TokKind.End || t[p].Kind == TokKind.Op) throw Syntax();
                        p++;
                    }
                } while (Accept(","));
            }
            return new Stmt { Kind = restore ? StmtKind.Restore : StmtKind.Backup, Name = name, Value = path };
        }

        Stmt AlterDatabase()
        {
            p++;
            Expect("DATABASE");
            string name = Name();
            Expect("SET");
            if (!Accept("RESTRICTED_USER") && !Accept("MULTI_USER") && !Accept("SINGLE_USER")) throw Syntax();
            if (Accept("WITH"))
            {
                Expect("ROLLBACK");
                Expect("IMMEDIATE");
            }
            // The access mode is not kept: the statement has kind Noop and holds only the database
            // name, where SQL Server switches the database to that mode and, with ROLLBACK
            // IMMEDIATE, rolls back other sessions.
            return new Stmt { Kind = StmtKind.Noop, Name = name };
        }

        /// <summary>CREATE FUNCTION name (@params) RETURNS type AS BEGIN ... END: Name, parameters in
        /// Vars/Types, return type in Value, the body in Body[0].</summary>
        Stmt CreateFunction()
        {
            p += 2;
            var st = new Stmt { Kind = StmtKind.Function, Name = ColName() };
            Expect("(");
            if (!Is(")")) Params(st);
            Expect(")");
            Expect("RETURNS");
            st.Value = TypeName();
            Accept("AS");
            if (!Is("BEGIN")) throw Syntax();
            st.Body.Add(Block());
            return st;
        }

        /// <summary>CREATE TABLE with SQL Server types; text columns get the case-insensitive collation,
        /// key columns NOT NULL, and datetime columns triggers that store the canonical text.</summary>
        Stmt CreateTable()
        {
            p++;
            Expect("TABLE");
            string tb = ObjectName();
            string raw = tb.Substring(1, tb.Length - 2);
            Expect("(");
            var cols = new List<KeyValuePair<string, StringBuilder>>();
            var cons = new List<string>();
            var notNull = new List<string>();
            var dts = new List<string>();
            do
            {
                // Table constraints other than PRIMARY KEY, such as FOREIGN KEY, UNIQUE or CHECK,
                // fail here with a syntax error.
                if (Is("CONSTRAINT") || Is("PRIMARY"))
                {
                    cons.Add(TableConstraint(notNull));
                    continue;
                }
                string c = Name();
                string ty = TypeName();
                char cls = Types.Class(ty);
                // "datetime text": SQL Server's name stays first, the word text gives SQLite text affinity.
                string decl = cls == 't' ? ty.Split('(')[0] + " text" : ty.Replace("(max)", "(2147483647)");
                var sb = new StringBuilder(Q(c)).Append(' ').Append(decl);
                if (cls == 's') sb.Append(" COLLATE NOCASE");
                if (cls == 't') dts.Add(c);
                // Column options other than NULL, NOT NULL, PRIMARY KEY and a constraint name end
                // the column, so IDENTITY, DEFAULT, UNIQUE, CHECK and REFERENCES, all valid T-SQL,
                // lead to a syntax error here.
                while (true)
                {
                    if (Accept("NOT"))
                    {
                        Expect("NULL");
                        notNull.Add(c);
                    }
                    else if (Accept("PRIMARY"))
                    {
                        Expect("KEY");
                        if (!Accept("CLUSTERED")) Accept("NONCLUSTERED");
                        sb.Append(" PRIMARY KEY");
                        notNull.Add(c);
                    }
                    else if (Accept("CONSTRAINT")) Name();
                    else if (!Accept("NULL")) break;
                }
                cols.Add(new KeyValuePair<string, StringBuilder>(c, sb));
            } while (Accept(","));
            Expect(")");
            if (Accept("ON")) Name();
            foreach (var col in cols)
            {
                if (notNull.Contains(col.Key, StringComparer.OrdinalIgnoreCase)) col.Value.Append(" NOT NULL");
            }
            var st = new Stmt { Kind = StmtKind.Ddl };
            st.Sql = "CREATE TABLE " + tb + " (" + string.Join(", ", cols.Select(c => c.Value.ToString()).Concat(cons)) + ")";
            if (dts.Count > 0)
            {
                string set = string.Join(", ", dts.Select(c => Q(c) + " = tsql_dt(" + Q(c) + ")"));
                string upd = " BEGIN UPDATE " + tb + " SET " + set + " WHERE rowid = NEW.rowid; END";
                st.Extra.Add("CREATE TRIGGER " + Q("tsql_dt_" + raw + "_i") + " AFTER INSERT ON " + tb + upd);
                st.Extra.Add("CREATE TRIGGER " + Q("tsql_dt_" + raw + "_u") + " AFTER UPDATE OF " + string.Join(", ", dts.Select(Q)) + " ON " + tb + upd);
            }
            return st;
        }

        string TableConstraint(List<string> notNull)
        {
            string name = Accept("CONSTRAINT") ? Name() : null;
            Expect("PRIMARY");
            Expect("KEY");
            if (!Accept("CLUSTERED")) Accept("NONCLUSTERED");
            Expect("(");
            var cs = new List<string>();
            do
            {
                string c = Name();
                notNull.Add(c);
                cs.Add(Q(c));
                if (!Accept("ASC")) Accept("DESC");
            } while (Accept(","));
            Expect(")");
            return (name != null ? "CONSTRAINT " + Q(name) + " " : "") + "PRIMARY KEY (" + string.Join(", ", cs) + ")";
        }

        // ---------------------------------------------------------------- expressions

        string ExprList()
        {
            var l = new List<string>();
            do l.Add(Expr().S); while (Accept(","));
            return string.Join(", ", l);
        }

        static Ex B(string s) => new Ex { S = s, H = "int" };

        Ex Expr()
        {
            var l = And();
            while (Accept("OR")) l = B("(" + l.S + " OR " + And().S + ")");
            return l;
        }

        Ex And()
        {
            var l = Not();
            while (Accept("AND")) l = B("(" + l.S + " AND " + Not().S + ")");
            return l;
        }

        Ex Not()
        {
            if (Accept("NOT")) return B("(NOT " + Not().S + ")");
            return Cmp();
        }

        Ex Cmp()
        {
            var l = Add();
            while (true)
            {
                var k = t[p];
                if (k.Kind == TokKind.Op && (k.Text == "=" || k.Text == "<>" || k.Text == "!=" || k.Text == "<" || k.Text == ">" || k.Text == "<=" || k.Text == ">="))
                {
                    p++;
                    l = B("(" + l.S + " " + k.Text + " " + Add().S + ")");
                    continue;
                }
                if (Accept("IS"))
                {
                    bool isNot = Accept("NOT");
                    Expect("NULL");
                    l = B("(" + l.S + (isNot ? " IS NOT NULL)" : " IS NULL)"));
                    continue;
                }
                bool not = Is("NOT") && IsAt(p + 1, "IN");
                if (not) p++;
                string nt = not ? " NOT" : "";
                if (Accept("IN"))
                {
                    Expect("(");
                    string inner = Is("SELECT") ? Select(null) : ExprList();
                    Expect(")");
                    l = B("(" + l.S + nt + " IN (" + inner + "))");
                    continue;
                }
                return l;
            }
        }

        /// <summary>+ is concatenation between text operands, addition between numbers, and decided
        /// per value by tsql_add when the operand types are not known here.</summary>
        Ex Add()
        {
            var l = Mul();
            while (t[p].Kind == TokKind.Op && (t[p].Text == "+" || t[p].Text == "-"))
            {
                string op = t[p++].Text;
                var r = Mul();
                char lc = Types.Class(l.H), rc = Types.Class(r.H);
                if (op == "+" && lc == 's' && rc == 's') l = new Ex { S = "(" + l.S + " || " + r.S + ")", H = "nvarchar" };
                else if (op == "+" && (lc != 's' && rc != 's') && (Types.Numeric(lc) || Types.Numeric(rc)) && lc != 't' && rc != 't')
                    l = new Ex { S = "(" + l.S + " + " + r.S + ")", H = lc == 'i' && rc == 'i' ? "int" : null };
                else if (op == "+") l = new Ex { S = "tsql_add(" + l.S + ", " + r.S + ")" };
                else l = new Ex { S = "(" + l.S + " " + op + " " + r.S + ")", H = lc == 'i' && rc == 'i' ? "int" : null };
            }
            return l;
        }

        Ex Mul()
        {
            var l = Unary();
            while (t[p].Kind == TokKind.Op && (t[p].Text == "*" || t[p].Text == "/" || t[p].Text == "%"))
            {
                string op = t[p++].Text;
                var r = Unary();
                l = new Ex { S = "(" + l.S + " " + op + " " + r.S + ")", H = Types.Class(l.H) == 'i' && Types.Class(r.H) == 'i' ? "int" : null };
            }
            return l;
        }

        Ex Unary()
        {
            if (Accept("-"))
            {
                var e = Unary();
                return new Ex { S = "(- " + e.S + ")", H = e.H };
            }
            return Primary();
        }

        Ex Primary()
        {
            var k = t[p];
            switch (k.Kind)
            {
                case TokKind.Str:
                case TokKind.NStr:
                    p++;
                    return new Ex { S = "'" + k.Text.Replace("'", "''") + "'", H = k.Kind == TokKind.NStr ? "nvarchar" : "varchar" };
                case TokKind.Num:
                    p++;
                    return new Ex { S = k.Text, H = NumType(k.Text) };
                case TokKind.Hex:
                    p++;
                    return new Ex { S = "X'" + (k.Text.Length % 2 == 1 ? "0" : "") + k.Text + "'", H = "varbinary" };
                case TokKind.Var:
                    p++;
                    string s = VarRef(k, out string ty);
                    return new Ex { S = s, H = ty };
                case TokKind.Op:
                    if (k.Text != "(") break;
                    p++;
                    if (Is("SELECT"))
                    {
                        string sub = Select(null);
                        Expect(")");
                        return new Ex { S = "(" + sub + ")" };
                    }
                    var e = Expr();
                    Expect(")");
                    return new Ex { S = "(" + e.S + ")", H = e.H, Col = e.Col };
                case TokKind.Ident:
                case TokKind.QIdent:
                    if (k.Kind == TokKind.Ident)
                    {
                        if (Accept("NULL")) return new Ex { S = "NULL" };
                        if (Is("CASE")) return Case();
                        // Reserved words other than NULL, CASE, CONVERT( and RIGHT( end an
                        // expression with an error, so EXISTS (...) and LEFT(...), which T-SQL
                        // has, are not accepted here.
                        if (Reserved.Contains(k.Up) && !((k.Up == "CONVERT" || k.Up == "RIGHT") && IsAt(p + 1, "("))) break;
                    }
                    var parts = new List<string> { t[p++].Text };
                    while (Is(".") && (t[p + 1].Kind == TokKind.Ident || t[p + 1].Kind == TokKind.QIdent))
                    {
                        p++;
                        parts.Add(t[p++].Text);
                    }
                    if (Is("(") && k.Kind == TokKind.Ident) return Call(parts);
                    if (parts.Count > 2) parts.RemoveRange(0, parts.Count - 2);
                    return new Ex { S = string.Join(".", parts.Select(Q)), Col = true };
            }
            throw Syntax();
        }

        static string NumType(string n)
        {
            if (n.IndexOfAny(new[] { 'e', 'E' }) >= 0) return "float";
            int dot = n.IndexOf('.');
            // Literal decimals are typed decimal(38, digits after the point) and integers above
            // int range bigint, where SQL Server types 1.50 as numeric(3,2) and 3000000000 as
            // numeric(10,0).
            if (dot >= 0) return "decimal(38," + (n.Length - dot - 1) + ")";
            return long.TryParse(n, out long v) && v <= int.MaxValue ? "int" : "bigint";
        }

        Ex Case()
        {
            p++;
            var sb = new StringBuilder("CASE");
            if (!Is("WHEN")) sb.Append(' ').Append(Expr().S);
            string h = null;
            if (!Is("WHEN")) throw Syntax();
            while (Accept("WHEN"))
            {
                sb.Append(" WHEN ").Append(Expr().S);
                Expect("THEN");
                var r = Expr();
                sb.Append(" THEN ").Append(r.S);
                h = h ?? r.H;
            }
            if (Accept("ELSE"))
            {
                var e = Expr();
                sb.Append(" ELSE ").Append(e.S);
                h = h ?? e.H;
            }
            Expect("END");
            return new Ex { S = sb.Append(" END").ToString(), H = h };
        }

        Ex Call(List<string> parts)
        {
            string name = parts[parts.Count - 1].ToUpperInvariant();
            p++; // (
            if (parts.Count > 1)
            {
                if (parts[parts.Count - 2].Equals("dbo", StringComparison.OrdinalIgnoreCase))
                {
                    string a = Is(")") ? "" : ", " + ExprList();
                    Expect(")");
                    return new Ex { S = "tsql_udf('" + name.Replace("'", "''") + "'" + a + ")", H = "nvarchar" };
                }
                // Only the dbo schema reaches user functions here; any other schema gives error
                // 4121, even where SQL Server would find the function.
                throw new SqlError(4121, "Cannot find either column \"" + parts[parts.Count - 2] + "\" or the user-defined function or aggregate \"" +
                                         string.Join(".", parts) + "\", or the name is ambiguous.");
            }
            Ex e;
            switch (name)
            {
                case "GETDATE":
                    Expect(")");
                    return new Ex { S = "tsql_getdate()", H = "datetime" };
                case "DATEADD":
                    string part = Name();
                    if (!DateParts.TryGetValue(part, out string canon)) throw new SqlError(155, "'" + part + "' is not a recognized dateadd option.");
                    Expect(",");
                    string n = Expr().S;
                    Expect(",");
                    string d = Expr().S;
                    Expect(")");
                    return new Ex { S = "tsql_dateadd('" + canon + "', " + n + ", " + d + ")", H = "datetime" };
                case "LEN":
                    e = Expr();
                    Expect(")");
                    return new Ex { S = "tsql_len(" + e.S + ")", H = "int" };
                case "ISNULL":
                    e = Expr();
                    Expect(",");
                    var b = Expr();
                    Expect(")");
                    // The result is not cut to the first argument's type as in SQL Server: with @v
                    // varchar(2) holding NULL, ISNULL(@v, 'abcd') gives 'ab' there and 'abcd'
                    // here.
                    return new Ex { S = "ifnull(" + e.S + ", " + b.S + ")", H = e.H ?? b.H };
                case "CONVERT":
                    string ty = TypeName();
                    Expect(",");
                    e = Expr();
                    string style = Accept(",") ? Expr().S : null;
                    Expect(")");
                    return Conv(e, ty, style);
                case "RIGHT":
                    e = Expr();
                    Expect(",");
                    string len = Expr().S;
                    Expect(")");
                    // A negative length, an error in SQL Server, turns into a positive start here:
                    // RIGHT(x, -1) becomes substr(x, 1), the whole string.
                    return new Ex { S = "substr(" + e.S + ", -(" + len + "))", H = e.H };
                case "MAX":
                    e = Expr();
                    Expect(")");
                    return new Ex { S = "max(" + e.S + ")", H = e.H };
                case "COUNT":
                    // COUNT(DISTINCT x) fails here because DISTINCT is reserved and ends the
                    // expression.
                    string inner = Accept("*") ? "*" : Expr().S;
                    Expect(")");
                    return new Ex { S = "count(" + inner + ")", H = "int" };
            }
            // Only GETDATE, DATEADD, LEN, ISNULL, CONVERT, RIGHT, MAX and COUNT are known; CAST,
            // SUM, MIN and other built-ins give error 195 here.
            throw new SqlError(195, "'" + parts[0] + "' is not a recognized built-in function name.");
        }

        /// <summary>CONVERT; of the date styles, 108 (hh:mi:ss) and 112 (yyyymmdd).</summary>
        static Ex Conv(Ex e, string ty, string style)
        {
            switch (Types.Class(ty))
            {
                case 's':
                    Types.Args(ty, out int len, out _);
                    string s = "CAST(" + e.S + " AS TEXT)";
                    // Date styles other than 108 and 112 are ignored and give the plain stored
                    // text, where SQL Server formats styles such as 101 or 120.
                    if (Types.Class(e.H) == 't' && (style == "108" || style == "112")) s = "strftime('" + (style == "108" ? "%H:%M:%S" : "%Y%m%d") + "', " + e.S + ")";
                    if (len == 0) len = 30;
                    if (len > 0) s = "substr(" + s + ", 1, " + len + ")";
                    return new Ex { S = s, H = ty };
                case 'i': return new Ex { S = "CAST(" + e.S + " AS INTEGER)", H = ty };
                case 'b': return new Ex { S = "(CAST(" + e.S + " AS INTEGER) <> 0)", H = ty };
                case 'd':
                    Types.Map(ty, out var c);
                    // The value passes through a SQLite REAL, a double, so a decimal with more
                    // than about 15 significant digits loses some of them, unlike SQL Server's
                    // exact decimal.
                    return new Ex { S = "round(CAST(" + e.S + " AS REAL), " + c.Scale + ")", H = ty };
                case 'f': return new Ex { S = "CAST(" + e.S + " AS REAL)", H = ty };
                case 't': return new Ex { S = "tsql_dt(" + e.S + ")", H = ty };
                default: return new Ex { S = "CAST(" + e.S + " AS BLOB)", H = ty };
            }
        }
    }
}
