// Stand-in for SQL Server (local development and CI only): runs parsed T-SQL on SQLite.
// Holds stored procedures itself, keeps variables, IF/WHILE/TRY, transactions, and reports
// SQL Server's column types and error numbers. Every result row comes from the SQLite database.
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public interface ISink
{
    void ResultSet(List<string> names, List<SqlType> types, List<object[]> rows);
    void Done(int curCmd, long count, bool hasCount);
    void Info(string message);
    void Error(StandInException ex);
}

public sealed class Scope
{
    public readonly Dictionary<string, object> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, SqlType> Types = new(StringComparer.OrdinalIgnoreCase);
    public string ProcName = ""; public int Depth;
    public void Set(string name, object v, SqlType ty = null)
    {
        if (ty != null) Types[name] = ty;
        Types.TryGetValue(name, out var t);
        Vars[name] = Engine.Coerce(v, t);
    }
}

public sealed class Proc
{
    public string Name;
    public List<(string Name, string Decl, List<Tok> Default, bool Output)> Params = new();
    public List<Stmt> Body;
}

sealed class ReturnSignal : Exception { public object Value; public ReturnSignal(object v) { Value = v; } }
sealed class BreakSignal : Exception { }
sealed class ContinueSignal : Exception { }

public sealed class Engine : IDisposable
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    // shared by all sessions: procedures, identity column types, catalog of declared column types
    static readonly ConcurrentDictionary<string, Proc> Procs = new(StringComparer.OrdinalIgnoreCase);
    static readonly ConcurrentDictionary<string, string> IdentityTypes = new(StringComparer.OrdinalIgnoreCase);
    static int _ddlVersion;
    static readonly object CatLock = new();
    static int _catVersion = -1;
    static Dictionary<string, Dictionary<string, string>> _catalog = new(StringComparer.OrdinalIgnoreCase);
    static Dictionary<string, List<string>> _byColumn = new(StringComparer.OrdinalIgnoreCase);

    public readonly SqliteConnection Conn;
    public ISink Sink;
    public bool NoCount;
    public int TranCount;
    long _rowCount;
    StandInException _lastError;
    HashSet<string> _updateSet; // the columns that the UPDATE statement being run sets (UPDATE(col) in a trigger)
    int _tryDepth; // inside BEGIN TRY errors go to the CATCH block; outside, statement-level errors are reported and the batch goes on
    public string Database = "ErpWeb";

    public Engine(string dbFile)
    {
        Conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbFile, Pooling = false, DefaultTimeout = 30 }.ToString());
        Conn.Open();
        Raw("PRAGMA journal_mode=WAL; PRAGMA foreign_keys=ON; PRAGMA busy_timeout=30000; PRAGMA case_sensitive_like=OFF;");
        RegisterFunctions();
    }

    public void Dispose() { try { if (TranCount > 0) Raw("ROLLBACK"); } catch { } Conn.Dispose(); }

    void Raw(string sql) { using var c = Conn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    // ------------------------------------------------------------ functions SQLite lacks
    static string S(object o) => o == null || o is DBNull ? null : Convert.ToString(o, Inv);
    static object Date(DateTime? d) => d == null ? null : d.Value.ToString(DateFormat, Inv);

    void RegisterFunctions()
    {
        // GETDATE here gives local time as text in the yyyy-MM-dd HH:mm:ss.fff form, whereas SQL
        // Server's GETDATE returns a datetime value.
        Conn.CreateFunction("GETDATE", () => DateTime.Now.ToString(DateFormat, Inv));
        Conn.CreateFunction("GETUTCDATE", () => DateTime.UtcNow.ToString(DateFormat, Inv));
        Conn.CreateFunction("NEWID", () => Guid.NewGuid().ToString().ToUpperInvariant());
        Conn.CreateFunction("LEN", (object s) => S(s) == null ? null : (object)(long)S(s).TrimEnd(' ').Length, true);
        // DATALENGTH always counts two bytes per character here, even for a varchar value, where
        // SQL Server counts one byte per character.
        Conn.CreateFunction("DATALENGTH", (object s) => s == null || s is DBNull ? null : (object)(long)(s is byte[] b ? b.Length : S(s).Length * 2), true);
        // CHARINDEX always ignores case here, whereas on SQL Server the collation of the arguments
        // decides.
        Conn.CreateFunction("CHARINDEX", (object f, object s) => S(f) == null || S(s) == null ? null : (object)(long)(S(s).IndexOf(S(f), StringComparison.OrdinalIgnoreCase) + 1), true);
        Conn.CreateFunction("CHARINDEX", (object f, object s, object st) =>
        {
            if (S(f) == null || S(s) == null) return null;
            int start = Math.Max(0, Convert.ToInt32(st, Inv) - 1); if (start > S(s).Length) return (object)0L;
            return (object)(long)(S(s).IndexOf(S(f), start, StringComparison.OrdinalIgnoreCase) + 1);
        }, true);
        // A negative length gives an empty string in this LEFT and RIGHT, whereas SQL Server
        // raises an invalid length error.
        Conn.CreateFunction("SS_LEFT", (object s, object n) => S(s) == null ? null : S(s).Substring(0, Math.Min(S(s).Length, Math.Max(0, Convert.ToInt32(n, Inv)))), true);
        Conn.CreateFunction("SS_RIGHT", (object s, object n) => { var x = S(s); if (x == null) return null; int k = Math.Min(x.Length, Math.Max(0, Convert.ToInt32(n, Inv))); return x.Substring(x.Length - k); }, true);
        // A negative count gives an empty string in this REPLICATE and SPACE, whereas SQL Server
        // returns NULL.
        Conn.CreateFunction("REPLICATE", (object s, object n) => S(s) == null ? null : string.Concat(Enumerable.Repeat(S(s), Math.Max(0, Convert.ToInt32(n, Inv)))), true);
        Conn.CreateFunction("SPACE", (object n) => new string(' ', Math.Max(0, Convert.ToInt32(n, Inv))), true);
        Conn.CreateFunction("YEAR", (object d) => ParseDate(d)?.Year, true);
        Conn.CreateFunction("MONTH", (object d) => ParseDate(d)?.Month, true);
        Conn.CreateFunction("DAY", (object d) => ParseDate(d)?.Day, true);
        // Any part name not in the list adds days here, whereas SQL Server rejects an unknown
        // datepart. The list has no microsecond or nanosecond.
        Conn.CreateFunction("DATEADD", (string part, object n, object d) =>
        {
            var dt = ParseDate(d); if (dt == null || n == null || n is DBNull) return null;
            double k = Convert.ToDouble(n, Inv); int ki = (int)Math.Truncate(k);
            return Date(part switch
            {
                "year" or "yy" or "yyyy" => dt.Value.AddYears(ki),
                "quarter" or "qq" or "q" => dt.Value.AddMonths(3 * ki),
                "month" or "mm" or "m" => dt.Value.AddMonths(ki),
                "week" or "wk" or "ww" => dt.Value.AddDays(7 * ki),
                "hour" or "hh" => dt.Value.AddHours(ki),
                "minute" or "mi" or "n" => dt.Value.AddMinutes(ki),
                "second" or "ss" or "s" => dt.Value.AddSeconds(ki),
                "millisecond" or "ms" => dt.Value.AddMilliseconds(ki),
                _ => dt.Value.AddDays(ki),
            });
        }, true);
        Conn.CreateFunction("DATEDIFF", (string part, object a, object b) =>
        {
            var x = ParseDate(a); var y = ParseDate(b); if (x == null || y == null) return null;
            DateTime p = x.Value, q = y.Value;
            return (object)(part switch
            {
                "year" or "yy" or "yyyy" => (long)(q.Year - p.Year),
                "quarter" or "qq" or "q" => (long)((q.Year * 4 + (q.Month - 1) / 3) - (p.Year * 4 + (p.Month - 1) / 3)),
                "month" or "mm" or "m" => (long)((q.Year * 12 + q.Month) - (p.Year * 12 + p.Month)),
                "week" or "wk" or "ww" => (long)Math.Floor((q.Date.AddDays(-(int)q.DayOfWeek) - p.Date.AddDays(-(int)p.DayOfWeek)).TotalDays / 7),
                "hour" or "hh" => (long)Math.Floor((Trunc(q, TimeSpan.TicksPerHour) - Trunc(p, TimeSpan.TicksPerHour)).TotalHours),
                "minute" or "mi" or "n" => (long)Math.Floor((Trunc(q, TimeSpan.TicksPerMinute) - Trunc(p, TimeSpan.TicksPerMinute)).TotalMinutes),
                "second" or "ss" or "s" => (long)Math.Floor((Trunc(q, TimeSpan.TicksPerSecond) - Trunc(p, TimeSpan.TicksPerSecond)).TotalSeconds),
                "millisecond" or "ms" => (long)(q - p).TotalMilliseconds,
                _ => (long)(q.Date - p.Date).TotalDays,
            });
        }, true);
        // DATEPART(week, d) and every part not listed give the day of the month here, whereas SQL
        // Server gives the week number. Weekday always counts Sunday as 1, where SQL Server
        // follows SET DATEFIRST.
        Conn.CreateFunction("DATEPART", (string part, object d) =>
        {
            var x = ParseDate(d); if (x == null) return null; var v = x.Value;
            return (object)(long)(part switch
            {
                "year" or "yy" or "yyyy" => v.Year, "quarter" or "qq" or "q" => (v.Month - 1) / 3 + 1, "month" or "mm" or "m" => v.Month,
                "dayofyear" or "dy" or "y" => v.DayOfYear, "weekday" or "dw" => (int)v.DayOfWeek + 1, "hour" or "hh" => v.Hour,
                "minute" or "mi" or "n" => v.Minute, "second" or "ss" or "s" => v.Second, "millisecond" or "ms" => v.Millisecond, _ => v.Day,
            });
        }, true);
        Conn.CreateFunction("DB_NAME", () => Database);
        // SUSER_SNAME always returns sa here, whichever login connected.
        Conn.CreateFunction("SUSER_SNAME", () => "sa");
        Conn.CreateFunction("ERROR_MESSAGE", () => _lastError?.Message);
        Conn.CreateFunction("ERROR_NUMBER", () => (long?)_lastError?.Number);
        Conn.CreateFunction("ERROR_SEVERITY", () => (long?)_lastError?.Class);
        Conn.CreateFunction("ERROR_STATE", () => (long?)_lastError?.State);
        // ERROR_LINE always gives 1 and ERROR_PROCEDURE always gives NULL here. SQL Server reports
        // the real line and the name of the procedure that raised the error.
        Conn.CreateFunction("ERROR_LINE", () => _lastError == null ? null : (long?)1);
        Conn.CreateFunction("ERROR_PROCEDURE", () => (string)null);
        // UPDATE(col) of a trigger: whether the UPDATE statement that fired it names col in its SET list
        Conn.CreateFunction("SS_UPDATED", (string col) => _updateSet != null && _updateSet.Contains(col) ? 1L : 0L);
    }

    static DateTime Trunc(DateTime d, long ticks) => new DateTime(d.Ticks - d.Ticks % ticks);

    public static DateTime? ParseDate(object o)
    {
        if (o == null || o is DBNull) return null;
        if (o is DateTime dt) return dt;
        if (o is long || o is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(o, Inv)); // a number is days since 1900-01-01
        var s = Convert.ToString(o, Inv).Trim();
        if (s == "") return new DateTime(1900, 1, 1); // '' converts to 1900-01-01
        if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out var r)) return r;
        if (DateTime.TryParseExact(s, new[] { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK" }, Inv, DateTimeStyles.None, out r)) return r;
        throw new StandInException(241, "Conversion failed when converting date and/or time from character string.");
    }

    // ------------------------------------------------------------ catalog of declared types
    void LoadCatalog()
    {
        lock (CatLock)
        {
            if (_catVersion == _ddlVersion) return;
            int v = _ddlVersion;
            var cat = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            var names = new List<string>();
            using (var c = Conn.CreateCommand())
            {
                c.CommandText = "SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%' UNION ALL SELECT name FROM sqlite_temp_master WHERE type='table'";
                using var r = c.ExecuteReader(); while (r.Read()) names.Add(r.GetString(0));
            }
            foreach (var n in names)
            {
                var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using var c = Conn.CreateCommand();
                c.CommandText = "SELECT name, type FROM pragma_table_info(@t)"; c.Parameters.AddWithValue("@t", n);
                using var r = c.ExecuteReader();
                while (r.Read())
                {
                    string col = r.GetString(0), ty = r.IsDBNull(1) ? "" : r.GetString(1);
                    if (IdentityTypes.TryGetValue(n + "." + col, out var it)) ty = it;
                    cols[col] = ty;
                }
                cat[n] = cols;
            }
            var by = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var t in cat.Values) foreach (var kv in t) { if (!by.TryGetValue(kv.Key, out var l)) by[kv.Key] = l = new List<string>(); l.Add(kv.Value); }
            _catalog = cat; _byColumn = by; _catVersion = v;
        }
    }

    string ColumnType(string table, string col)
    {
        LoadCatalog();
        return table != null && _catalog.TryGetValue(table, out var t) && t.TryGetValue(col, out var ty) ? ty : null;
    }

    string ColumnTypeByName(string col, Scope s)
    {
        if (col.StartsWith("@")) return s.Types.TryGetValue(col, out var vt) && vt != null ? Decl(vt) : null;
        LoadCatalog();
        return _byColumn.TryGetValue(col, out var l) && l.Count > 0 ? l[0] : null;
    }

    static string Decl(SqlType t) => t.Name switch
    {
        "decimal" => $"decimal({t.Precision},{t.Scale})",
        "nvarchar" => t.Length < 0 ? "nvarchar(max)" : $"nvarchar({t.Length})",
        "varbinary" => t.Length < 0 ? "varbinary(max)" : $"varbinary({t.Length})",
        _ => t.Name,
    };

    bool IsText(Tok x, Scope s)
    {
        if (x.Kind == K.Var)
        {
            if (s.Types.TryGetValue(x.Text, out var t) && t != null) return t.IsText;
            return s.Vars.TryGetValue(x.Text, out var v) && v is string;
        }
        LoadCatalog();
        if (!_byColumn.TryGetValue(x.Name, out var l) || l.Count == 0) return false;
        return l.All(d => SqlType.Parse(d)?.IsText == true);
    }

    static void Ddl() => Interlocked.Increment(ref _ddlVersion);

    // ------------------------------------------------------------ batches and statements
    public void RunBatch(string sql, Scope s)
    {
        var toks = SqlRewriter.StripSchema(SqlRewriter.Tokenize(sql));
        // a batch that starts with a name that is no statement's keyword runs that procedure, as on SQL Server
        if (toks.Count > 0 && (toks[0].Kind == K.Ident || toks[0].Kind == K.Word && !StatementWords.Contains(toks[0].Text)) && !(toks.Count > 1 && toks[1].Is(":")))
            toks = SqlRewriter.StripSchema(SqlRewriter.Tokenize("EXEC " + sql));
        // LIMIT is no keyword of T-SQL: a word LIMIT is a name (a column Limit), which SQLite must read as one
        for (int i = 0; i < toks.Count; i++) if (toks[i].Kind == K.Word && toks[i].Is("LIMIT")) toks[i] = new Tok(K.Ident, "[" + toks[i].Text + "]");
        RunList(SqlRewriter.ParseBatch(toks), s);
    }

    static readonly HashSet<string> StatementWords = new(StringComparer.OrdinalIgnoreCase) { "SELECT", "INSERT", "UPDATE", "DELETE", "WITH",
        "CREATE", "ALTER", "DROP", "DECLARE", "SET", "EXEC", "EXECUTE", "IF", "ELSE", "WHILE", "BEGIN", "END", "COMMIT", "ROLLBACK", "SAVE", "PRINT",
        "RETURN", "BREAK", "CONTINUE", "RAISERROR", "THROW", "TRUNCATE", "MERGE", "USE", "GOTO", "WAITFOR", "GRANT", "DENY", "REVOKE", "OPEN",
        "CLOSE", "FETCH", "DEALLOCATE", "DBCC", "CHECKPOINT", "KILL", "BACKUP", "RESTORE", "BULK", "ENABLE", "DISABLE", "REVERT", "GO", "VALUES", "SEMANTICKEYPHRASETABLE" };

    void RunList(List<Stmt> l, Scope s) { foreach (var st in l) Run(st, s); }

    void Run(Stmt st, Scope s)
    {
        switch (st)
        {
            case BlockStmt b: RunList(b.Body, s); break;
            case IfStmt i:
                if (Cond(i.Cond, s)) Run(i.Then, s); else if (i.Else != null) Run(i.Else, s);
                break;
            case WhileStmt w:
                for (int guard = 0; Cond(w.Cond, s); guard++)
                {
                    // SQL Server puts no cap on WHILE turns. Here a loop that passes a million
                    // turns fails with error 50000.
                    if (guard > 1000000) throw new StandInException(50000, "The stand-in for SQL Server stopped a WHILE loop after 1000000 turns.");
                    try { Run(w.Body, s); } catch (BreakSignal) { break; } catch (ContinueSignal) { }
                }
                break;
            case TryStmt ts:
                _tryDepth++;
                try { Run(ts.Try, s); }
                catch (StandInException ex) { _tryDepth--; _lastError = ex; Run(ts.Catch, s); _tryDepth++; }
                finally { _tryDepth--; }
                break;
            case SimpleStmt ss: RunSimple(ss.T, s); break;
        }
    }

    void RunSimple(List<Tok> t, Scope s)
    {
        if (t.Count == 0) return;
        switch (t[0].U)
        {
            case "DECLARE": Declare(t, s); return;
            case "SET": SetStmt(t, s); return;
            case "EXEC": case "EXECUTE": Exec(t, s); return;
            case "BEGIN": BeginTran(); return;
            case "COMMIT": CommitTran(); return;
            case "ROLLBACK": RollbackTran(); return;
            // SAVE TRANSACTION sets no savepoint here, and USE does not change Database, so
            // DB_NAME() keeps its value. On SQL Server both statements take effect.
            case "SAVE": case "USE": return;
            case "PRINT": Sink.Info(S(Eval(t.GetRange(1, t.Count - 1), s)) ?? ""); return;
            case "RETURN": throw new ReturnSignal(t.Count > 1 ? Eval(t.GetRange(1, t.Count - 1), s) : 0L);
            case "BREAK": throw new BreakSignal();
            case "CONTINUE": throw new ContinueSignal();
            case "RAISERROR": RaisError(t, s); return;
            case "THROW":
                {
                    if (t.Count == 1) throw _lastError ?? new StandInException(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                    var a = SqlRewriter.SplitCommas(t.GetRange(1, t.Count - 1));
                    // SQL Server refuses a THROW number below 50000. This stub raises any number
                    // it is given.
                    int num = Convert.ToInt32(Eval(a[0], s), Inv); string msg = S(Eval(a[1], s));
                    int state = a.Count > 2 ? Convert.ToInt32(Eval(a[2], s), Inv) : 1;
                    throw new StandInException(num, msg, 16, state);
                }
            case "CREATE": case "ALTER":
                {
                    int k = 1; if (t.Count > 2 && t[1].Is("OR") && t[2].Is("ALTER")) k = 3;
                    var w = t.Count > k ? t[k].U : "";
                    if (w == "PROC" || w == "PROCEDURE") { DefineProc(t, k + 1); return; }
                    // CREATE SCHEMA is accepted and does nothing here, so SQL Server's
                    // duplicate-schema error never occurs.
                    if (w == "SCHEMA") return; // SQLite has no schemas: objects of one are named [Schema.Name] (SqlRewriter.StripSchema)
                    if (t[0].Is("CREATE") && w == "TRIGGER") { CreateTrigger(t, s); return; }
                    if (w == "FUNCTION" || w == "TRIGGER") throw new StandInException(50000, $"The stand-in for SQL Server does not support {t[0].U} {w}.");
                    if (t[0].Is("CREATE") && w == "TABLE") { CreateTable(t); return; }
                    if (t[0].Is("CREATE") && (w == "INDEX" || w == "UNIQUE" || w == "CLUSTERED" || w == "NONCLUSTERED")) { CreateIndex(t); return; }
                    if (t[0].Is("ALTER") && w == "TABLE") { AlterTable(t); return; }
                    if (t[0].Is("CREATE") && w == "VIEW")
                    {
                        int asAt = t.FindIndex(x => x.Is("AS"));
                        var sel = t.GetRange(asAt + 1, t.Count - asAt - 1);
                        var items = SqlRewriter.SelectList(sel, out int st, out int en);
                        if (items != null && !items.Any(x => x.Star)) sel = SqlRewriter.NormalizeSelectList(sel, items, st, en);
                        var v = t.GetRange(0, asAt + 1); v.AddRange(sel); Generic(v, s); Ddl(); return;
                    }
                    Generic(t, s); Ddl(); return;
                }
            case "DROP":
                if (t.Count > 2 && (t[1].Is("PROC") || t[1].Is("PROCEDURE")))
                {
                    int k = 2; bool ifExists = false; if (t.Count > 4 && t[2].Is("IF") && t[3].Is("EXISTS")) { k = 4; ifExists = true; }
                    foreach (var part in SqlRewriter.SplitCommas(t.GetRange(k, t.Count - k)))
                        if (!Procs.TryRemove(part[^1].Name, out _) && !ifExists)
                            throw new StandInException(3701, $"Cannot drop the procedure '{part[^1].Name}', because it does not exist or you do not have permission.");
                    return;
                }
                if (t.Count > 2 && t[1].Is("INDEX"))
                {
                    int on = t.FindIndex(x => x.Is("ON"));
                    int k = t.Count > 4 && t[2].Is("IF") && t[3].Is("EXISTS") ? 4 : 2;
                    string ix = on > 0 ? t[on + 1].Name + "__" + t[k].Name : t[k].Name + "__" + t[k + 2].Name;
                    Generic(new List<Tok> { new Tok(K.Word, "DROP"), new Tok(K.Word, "INDEX"), new Tok(K.Word, k == 4 ? "IF EXISTS" : ""), new Tok(K.Ident, "[" + ix + "]") }, s);
                    Ddl(); return;
                }
                Generic(t, s); Ddl(); return;
            case "TRUNCATE":
                {
                    var tbl = t[^1];
                    // TRUNCATE TABLE runs as a DELETE here. It succeeds even when a foreign key
                    // references the table, where SQL Server refuses to truncate such a table.
                    Generic(new List<Tok> { new Tok(K.Word, "DELETE"), new Tok(K.Word, "FROM"), tbl }, s, countRows: false);
                    try { Raw("DELETE FROM sqlite_sequence WHERE name = '" + tbl.Name.Replace("'", "''") + "'"); } catch (SqliteException) { }
                    return;
                }
            case "SELECT":
                {
                    var items = SqlRewriter.SelectList(t, out int st, out int en);
                    if (items != null && items.Count > 0 && items.All(x => x.Expr.Count >= 2 && x.Expr[0].Kind == K.Var && x.Expr[1].Is("=") && x.Alias == null))
                    { SelectAssign(t, items, st, en, s); return; }
                    Generic(t, s); return;
                }
            default: Generic(t, s); return;
        }
    }

    // ------------------------------------------------------------ generic statement on SQLite
    static int CurCmd(List<Tok> t) => t[0].U switch
    {
        "SELECT" or "WITH" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, "MERGE" => 0x117, _ => 0
    };

    List<Tok> Prepare(List<Tok> t, Scope s)
    {
        // a write through a view of one whole table (SELECT * FROM T) writes T, as SQL Server allows; SQLite views can't be written
        int w = t.Count > 2 && (t[0].Is("INSERT") && t[1].Is("INTO") || t[0].Is("DELETE") && t[1].Is("FROM")) ? 2 : t.Count > 1 && (t[0].Is("INSERT") || t[0].Is("UPDATE") || t[0].Is("DELETE")) ? 1 : -1;
        if (w > 0 && t[w].IsName)
        {
            using var c = Conn.CreateCommand();
            c.CommandText = "SELECT sql FROM sqlite_master WHERE type = 'view' AND name = @n"; c.Parameters.AddWithValue("@n", t[w].Name);
            var m = Regex.Match(c.ExecuteScalar() as string ?? "", @"^\s*CREATE\s+VIEW\s+\S+\s+AS\s+SELECT\s+\*\s+FROM\s+(\S+)\s*;?\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                // the view's name as a column's qualifier ([View].[Col]) names the table too
                string view = t[w].Name; var table = SqlRewriter.Tokenize(m.Groups[1].Value)[0]; t = new List<Tok>(t);
                for (int i = w; i < t.Count; i++)
                    if (i == w || t[i].IsName && string.Equals(t[i].Name, view, StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].Is(".")) t[i] = table;
            }
        }
        // OBJECT_ID('name') is answered here from the catalog and the procedures
        for (int i = 0; i + 3 < t.Count; i++)
        {
            if (!t[i].Is("OBJECT_ID") || !t[i + 1].Is("(") || t[i + 2].Kind != K.Str) continue;
            int c = SqlRewriter.Close(t, i + 1);
            var name = SqlRewriter.StripSchema(SqlRewriter.Tokenize(t[i + 2].StrValue), true).LastOrDefault()?.Name ?? "";
            LoadCatalog();
            // The id comes from string.GetHashCode, which .NET randomizes per process, so the same
            // object gets a different id in each run. SQL Server keeps a stable object_id. Any
            // second argument (the object type) is ignored, and views count too.
            object id = _catalog.ContainsKey(name) ? (object)(Math.Abs(name.ToLowerInvariant().GetHashCode()) % 1000000000 + 1) : Procs.ContainsKey(name) ? (Math.Abs(("p" + name.ToLowerInvariant()).GetHashCode()) % 1000000000 + 1) : null;
            t = new List<Tok>(t); t.RemoveRange(i, c - i + 1); t.Insert(i, new Tok(K.Num, id?.ToString() ?? "NULL"));
        }
        // INSERT INTO T [OUTPUT ...] VALUES/SELECT without a column list: SQL Server leaves T's identity column out
        int v = t.FindIndex(x => x.Is("VALUES") || x.Is("SELECT"));
        if (t.Count > 3 && t[0].Is("INSERT") && t[1].Is("INTO") && v > 2 && !t[v - 1].Is("DEFAULT") && !t.GetRange(3, v - 3).Any(x => x.Is("(")))
        {
            LoadCatalog();
            string table = t[2].Name;
            if (_catalog.TryGetValue(table, out var cols) && cols.Keys.Any(c => IdentityTypes.ContainsKey(table + "." + c)))
            {
                var list = new List<Tok> { new Tok(K.Sym, "(") };
                foreach (var c in cols.Keys.Where(c => !IdentityTypes.ContainsKey(table + "." + c)))
                    list.AddRange(list.Count > 1 ? new[] { new Tok(K.Sym, ","), new Tok(K.Ident, "[" + c + "]") } : new[] { new Tok(K.Ident, "[" + c + "]") });
                list.Add(new Tok(K.Sym, ")"));
                t = new List<Tok>(t); t.InsertRange(3, list);
            }
        }
        // INSERT INTO T (columns) VALUES (...) with DEFAULT as a value: the column is left out, so it takes its default
        if (v > 3 && t[0].Is("INSERT") && t[3].Is("(") && t[v].Is("VALUES") && v + 1 < t.Count && t[v + 1].Is("("))
        {
            int cc = SqlRewriter.Close(t, 3), vc = SqlRewriter.Close(t, v + 1);
            var cols = SqlRewriter.SplitCommas(t.GetRange(4, cc - 4));
            var vals = SqlRewriter.SplitCommas(t.GetRange(v + 2, vc - v - 2));
            if (vc == t.Count - 1 && cols.Count == vals.Count && vals.Any(x => x.Count == 1 && x[0].Is("DEFAULT")))
            {
                var keep = Enumerable.Range(0, cols.Count).Where(i => !(vals[i].Count == 1 && vals[i][0].Is("DEFAULT"))).ToList();
                List<Tok> Join(List<List<Tok>> items) => keep.SelectMany((i, n) => n == 0 ? items[i] : new[] { new Tok(K.Sym, ",") }.Concat(items[i])).ToList();
                var r = t.GetRange(0, 4); r.AddRange(Join(cols)); r.AddRange(t.GetRange(cc, v + 2 - cc)); r.AddRange(Join(vals)); r.Add(t[vc]);
                t = r;
            }
        }
        return SqlRewriter.Rewrite(t, x => IsText(x, s));
    }

    SqliteCommand Command(List<Tok> rw, Scope s)
    {
        var cmd = Conn.CreateCommand();
        cmd.CommandText = SqlRewriter.Join(rw);
        foreach (var v in rw.Where(x => x.Kind == K.Var).Select(x => x.Text).Distinct(StringComparer.OrdinalIgnoreCase))
        {
            object val;
            // @@ERROR is always 0 here, @@SPID is always 51, and @@VERSION and @@SERVERNAME are
            // fixed texts. On SQL Server @@ERROR holds the error number of the last statement.
            if (s.Vars.TryGetValue(v, out val)) { } // a variable of its own (@__EntryID__), not a @@ system variable
            else if (v.StartsWith("@__"))
                val = v.Substring(3) switch
                {
                    "rowcount" => _rowCount, "trancount" => (long)TranCount, "error" => 0L, "spid" => 51L,
                    "version" => "Microsoft SQL Server (stand-in on SQLite)", "servername" => "STANDIN", _ => (object)DBNull.Value,
                };
            else
                throw new StandInException(137, $"Must declare the scalar variable \"{v}\".");
            cmd.Parameters.AddWithValue(v, ToSqlite(val));
        }
        return cmd;
    }

    public static object ToSqlite(object v) => v switch
    {
        null => DBNull.Value,
        bool b => b ? 1L : 0L,
        decimal d => (double)d,
        DateTime dt => dt.ToString(DateFormat, Inv),
        Guid g => g.ToString().ToUpperInvariant(),
        int i => (long)i,
        _ => v,
    };

    object Eval(List<Tok> expr, Scope s)
    {
        if (expr.Count == 1 && expr[0].Kind == K.Var && !expr[0].Text.StartsWith("@@"))
        {
            if (s.Vars.TryGetValue(expr[0].Text, out var v)) return v;
            throw new StandInException(137, $"Must declare the scalar variable \"{expr[0].Text}\".");
        }
        var t = new List<Tok> { new Tok(K.Word, "SELECT") }; t.AddRange(expr);
        var rw = Prepare(t, s);
        try
        {
            using var cmd = Command(rw, s);
            var r = cmd.ExecuteScalar();
            return r ?? DBNull.Value;
        }
        catch (SqliteException ex) { throw Map(ex); }
    }

    bool Cond(List<Tok> cond, Scope s)
    {
        var t = new List<Tok> { new Tok(K.Word, "CASE"), new Tok(K.Word, "WHEN") };
        t.AddRange(cond); t.Add(new Tok(K.Word, "THEN")); t.Add(new Tok(K.Num, "1")); t.Add(new Tok(K.Word, "ELSE")); t.Add(new Tok(K.Num, "0")); t.Add(new Tok(K.Word, "END"));
        return Convert.ToInt64(Eval(t, s), Inv) == 1;
    }

    void Generic(List<Tok> t, Scope s, bool countRows = true)
    {
        List<SqlRewriter.SelItem> items = null, starItems = null;
        if (t[0].Is("SELECT"))
        {
            items = SqlRewriter.SelectList(t, out int st, out int en);
            if (items != null) t = SqlRewriter.NormalizeSelectList(t, items, st, en);
            if (items != null && items.Any(x => x.Star)) { starItems = items; items = null; }
        }
        var rw = Prepare(t, s);
        int curCmd = CurCmd(t);
        _updateSet = curCmd == 0xC5 ? SetColumns(t) : null;
        try
        {
            using var cmd = Command(rw, s);
            using var r = cmd.ExecuteReader();
            if (r.FieldCount > 0)
            {
                int n = r.FieldCount;
                var baseCols = new (string table, string col)[n];
                try
                {
                    var schema = r.GetSchemaTable();
                    for (int i = 0; i < n && i < schema.Rows.Count; i++)
                    {
                        var row = schema.Rows[i];
                        baseCols[i] = (row["BaseTableName"] as string, row["BaseColumnName"] as string);
                    }
                }
                catch (Exception) { }
                var rows = new List<object[]>();
                while (r.Read()) { var vals = new object[n]; r.GetValues(vals); rows.Add(vals); }
                var names = new List<string>(); var types = new List<SqlType>();
                // select items by column: those before a single * from the start, those after it from the end
                var byCol = new SqlRewriter.SelItem[n];
                if (items != null && items.Count == n) for (int i = 0; i < n; i++) byCol[i] = items[i];
                else if (starItems != null && starItems.Count(x => x.Star) == 1)
                {
                    int si = starItems.FindIndex(x => x.Star);
                    for (int i = 0; i < si && i < n; i++) byCol[i] = starItems[i];
                    for (int i = si + 1, c = n - (starItems.Count - si - 1); i < starItems.Count && c < n; i++, c++) if (c >= 0) byCol[c] = starItems[i];
                }
                for (int i = 0; i < n; i++)
                {
                    var item = byCol[i];
                    names.Add(item == null ? r.GetName(i) : item.Alias ?? (item.Simple ? r.GetName(i) : ""));
                    SqlType ty = null;
                    if (item != null && !item.Simple) ty = SqlRewriter.Hint(item.Expr, c => ColumnTypeByName(c, s));
                    if (ty == null && baseCols[i].table != null && baseCols[i].col != null) ty = SqlType.Parse(ColumnType(baseCols[i].table, baseCols[i].col));
                    if (ty == null && item != null) ty = SqlRewriter.Hint(item.Expr, c => ColumnTypeByName(c, s));
                    ty ??= Infer(rows, i, item?.Expr, s);
                    types.Add(ty);
                }
                foreach (var row in rows) for (int i = 0; i < n; i++) row[i] = ToClr(types[i], row[i]);
                Sink.ResultSet(names, types, rows);
                _rowCount = rows.Count;
                Sink.Done(curCmd == 0 ? 0xC1 : curCmd, rows.Count, !NoCount);
            }
            else
            {
                r.Close();
                long n = Math.Max(0, r.RecordsAffected);
                bool dml = curCmd is 0xC3 or 0xC4 or 0xC5;
                _rowCount = dml ? n : 0;
                Sink.Done(curCmd, dml ? n : 0, dml && countRows && !NoCount);
            }
        }
        catch (SqliteException ex)
        {
            var err = Map(ex);
            // constraint violations end only the statement on SQL Server; the batch goes on
            if (_tryDepth == 0 && err.Number is 2627 or 515 or 547) { Sink.Error(err); _rowCount = 0; return; }
            throw err;
        }
    }

    SqlType Infer(List<object[]> rows, int i, List<Tok> expr, Scope s)
    {
        bool text = false, blob = false, real = false, big = false; int maxLen = 0;
        foreach (var row in rows)
        {
            var v = row[i];
            switch (v)
            {
                case string str: text = true; maxLen = Math.Max(maxLen, str.Length); break;
                case byte[]: blob = true; break;
                case double: real = true; break;
                case long l: if (l < int.MinValue || l > int.MaxValue) big = true; break;
            }
        }
        // A computed text column is always reported as nvarchar(4000), or as nvarchar(max) once a
        // value is longer than 4000. SQL Server reports the length that the expression's type
        // gives.
        if (text) return SqlType.Of("nvarchar", maxLen > 4000 ? -1 : 4000);
        if (blob) return SqlType.Of("varbinary", -1);
        if (expr != null)
        {
            int scale = -1;
            foreach (var x in expr)
                if (x.IsName || x.Kind == K.Var) { var d = SqlType.Parse(ColumnTypeByName(x.Kind == K.Var ? x.Text : x.Name, s)); if (d != null && d.Name == "decimal") scale = Math.Max(scale, d.Scale); }
            if (scale >= 0) return SqlType.Of("decimal", 0, 38, Math.Max(scale, real ? 6 : 0));
        }
        if (real) return SqlType.Of("float");
        if (big) return SqlType.Of("bigint");
        return SqlType.Of("int");
    }

    /// <summary>Converts a SQLite value into the CLR value the TDS writer sends for the SQL Server type.</summary>
    public static object ToClr(SqlType t, object v)
    {
        if (v == null || v is DBNull) return DBNull.Value;
        try
        {
            switch (t.Name)
            {
                case "int": { long l = ToLong(v); if (l < int.MinValue || l > int.MaxValue) throw new StandInException(8115, "Arithmetic overflow error converting expression to data type int."); return l; }
                case "smallint": case "tinyint": case "bigint": return ToLong(v);
                case "bit": return v is string bs ? bs == "1" || bs.Equals("true", StringComparison.OrdinalIgnoreCase) : ToLong(v) != 0;
                case "decimal": return v is string ds ? decimal.Parse(ds, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv);
                case "float": return Convert.ToDouble(v, Inv);
                case "datetime": case "date": return ParseDate(v).Value;
                case "uniqueidentifier": return v is byte[] gb ? new Guid(gb) : Guid.Parse(Convert.ToString(v, Inv));
                case "varbinary": return v is byte[] b ? b : System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
                default:
                    return v switch { string s => s, double d => d.ToString("R", Inv), byte[] b2 => System.Text.Encoding.UTF8.GetString(b2), _ => Convert.ToString(v, Inv) };
            }
        }
        catch (StandInException) { throw; }
        catch (Exception)
        {
            throw new StandInException(245, $"Conversion failed when converting the value '{v}' to data type {t.Name}.");
        }
    }

    static long ToLong(object v) => v switch
    {
        long l => l,
        double d => (long)Math.Truncate(d),
        string s when s.Trim() == "" => 0, // '' converts to 0
        string s => long.TryParse(s, NumberStyles.Integer, Inv, out var l2) ? l2 : (long)Math.Truncate(decimal.Parse(s, NumberStyles.Float, Inv)),
        _ => Convert.ToInt64(v, Inv),
    };

    /// <summary>Gives a variable value the shape of its declared type.</summary>
    public static object Coerce(object v, SqlType t)
    {
        if (v == null || v is DBNull) return DBNull.Value;
        v = ToSqlite(v);
        if (t == null) return v;
        try
        {
            switch (t.Name)
            {
                // An int, smallint, tinyint or bit variable takes any long without a range check
                // here. For example, 300 in a tinyint variable is kept as 300, where SQL Server
                // raises an arithmetic overflow.
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": return ToLong(v is string s && t.Name == "bit" ? (s.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : s.Equals("false", StringComparison.OrdinalIgnoreCase) ? "0" : s) : v);
                // Decimal variables are held as double and are not rounded to their declared
                // scale. A decimal(10,2) variable set to 1.234 keeps 1.234, where SQL Server
                // stores 1.23.
                case "decimal": case "float": return v is string s2 ? double.Parse(s2, NumberStyles.Float, Inv) : Convert.ToDouble(v, Inv);
                // The declared length is not applied. An nvarchar(3) variable set to 'abcdef'
                // keeps all six characters, where SQL Server silently cuts the value to 'abc'.
                case "nvarchar": return v is byte[] ? v : Convert.ToString(v, Inv);
                // A date variable keeps its time of day here, because it is formatted with the
                // full DateFormat. SQL Server's date type drops the time.
                case "datetime": case "date": return ParseDate(v).Value.ToString(DateFormat, Inv);
                default: return v;
            }
        }
        catch (StandInException) { throw; }
        catch (Exception) { throw new StandInException(245, $"Conversion failed when converting the value '{v}' to data type {t.Name}."); }
    }

    static StandInException Map(SqliteException ex)
    {
        string m = ex.Message;
        string msg = ex.Message.Replace("SQLite Error " + ex.SqliteErrorCode + ": ", "").Trim('\'', ' ', '.');
        Match mm;
        if ((mm = Regex.Match(m, @"no such table: (?:main\.)?([^\s']+)")).Success) return new StandInException(208, $"Invalid object name '{mm.Groups[1].Value}'.");
        if ((mm = Regex.Match(m, @"no such column: ([^\s']+)")).Success) return new StandInException(207, $"Invalid column name '{mm.Groups[1].Value.Split('.').Last()}'.");
        if ((mm = Regex.Match(m, @"no such function: ([^\s']+)")).Success) return new StandInException(195, $"'{mm.Groups[1].Value}' is not a recognized built-in function name.");
        if ((mm = Regex.Match(m, @"table (\S+) already exists")).Success) return new StandInException(2714, $"There is already an object named '{mm.Groups[1].Value.Trim('\"')}' in the database.");
        if (ex.SqliteErrorCode == 19)
        {
            // Every UNIQUE or PRIMARY KEY failure becomes error 2627 here. SQL Server raises 2601
            // for a duplicate in a unique index that is not a constraint.
            if (m.Contains("UNIQUE") || m.Contains("PRIMARY KEY")) return new StandInException(2627, $"Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key. ({msg})", 14);
            if ((mm = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
                return new StandInException(515, $"Cannot insert the value NULL into column '{mm.Groups[2].Value}', table '{mm.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
            if (m.Contains("FOREIGN KEY")) return new StandInException(547, $"The statement conflicted with a FOREIGN KEY constraint. ({msg})");
            return new StandInException(547, $"The statement conflicted with a CHECK constraint. ({msg})");
        }
        if (m.Contains("syntax error") || m.Contains("incomplete input")) return new StandInException(102, $"Incorrect syntax ({msg}).", 15);
        // A SQLite busy or locked result is reported as error 1222. SQL Server's lock timeout is
        // -1 (wait forever) unless SET LOCK_TIMEOUT is used, while SQLite here gives up after the
        // 30-second busy_timeout.
        if (ex.SqliteErrorCode == 5 || ex.SqliteErrorCode == 6) return new StandInException(1222, "Lock request time out period exceeded.");
        return new StandInException(8180, msg);
    }

    // ------------------------------------------------------------ DDL
    void CreateTable(List<Tok> t)
    {
        int i = 2; var nameTok = t[i]; string table = nameTok.Name; bool temp = table.StartsWith("#");
        int open = t.FindIndex(i, x => x.Is("(")); int close = SqlRewriter.Close(t, open);
        var items = SqlRewriter.SplitCommas(t.GetRange(open + 1, close - open - 1));
        string identity = null;
        var outItems = new List<List<Tok>>();
        var consts = new List<List<Tok>>();
        foreach (var raw in items)
        {
            var it = Clean(raw);
            if (it.Count == 0) continue;
            if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE") || it[0].Is("FOREIGN") || it[0].Is("CHECK") || it[0].Is("INDEX")) { consts.Add(it); continue; }
            int idAt = it.FindIndex(x => x.Is("IDENTITY"));
            if (idAt > 0)
            {
                identity = it[0].Name;
                string decl = it[1].Name.ToLowerInvariant();
                IdentityTypes[table + "." + identity] = decl;
                // The seed and increment of IDENTITY(seed, increment) are dropped by Clean. The
                // column always starts at 1 and steps by 1, and it always becomes the primary key,
                // whereas SQL Server honours IDENTITY(100,5) and needs no key.
                outItems.Add(new List<Tok> { new Tok(K.Ident, "[" + identity + "]"), new Tok(K.Word, "INTEGER"), new Tok(K.Word, "PRIMARY"), new Tok(K.Word, "KEY"), new Tok(K.Word, "AUTOINCREMENT") });
                continue;
            }
            // column: name type [(..)] attributes
            var col = new List<Tok>(it);
            if (col.Count > 1 && !col[1].Is("AS"))
            {
                if (col[1].Kind == K.Ident) col[1] = new Tok(K.Word, col[1].Name);
                bool isChar = SqlType.Parse(col[1].Name)?.IsText == true && !col[1].Is("time");
                for (int k = 2; k < col.Count; k++)
                {
                    if (col[k].Is("DEFAULT") && k + 1 < col.Count && col[k + 1].Kind == K.Word && k + 2 < col.Count && col[k + 2].Is("("))
                    {
                        int c = SqlRewriter.Close(col, k + 2);
                        col.Insert(c + 1, new Tok(K.Sym, ")")); col.Insert(k + 1, new Tok(K.Sym, "("));
                    }
                }
                if (isChar && !col.Any(x => x.Is("COLLATE")))
                {
                    int typeEnd = 2; if (col.Count > 2 && col[2].Is("(")) typeEnd = SqlRewriter.Close(col, 2) + 1;
                    // Every character column compares without case through NOCASE, which folds
                    // ASCII letters only. Under SQL Server the declared collation decides, and the
                    // default collations there also ignore the case of non-ASCII letters.
                    col.Insert(typeEnd, new Tok(K.Word, "COLLATE")); col.Insert(typeEnd + 1, new Tok(K.Word, "NOCASE"));
                }
            }
            outItems.Add(col);
        }
        foreach (var c in consts)
        {
            int pk = c.FindIndex(x => x.Is("PRIMARY"));
            if (pk >= 0 && identity != null)
            {
                int o = c.FindIndex(pk, x => x.Is("("));
                var cols = o > 0 ? c.GetRange(o + 1, SqlRewriter.Close(c, o) - o - 1).Where(x => x.IsName && !x.Is("ASC") && !x.Is("DESC")).ToList() : new List<Tok>();
                if (cols.Count == 1 && cols[0].Name.Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                var cc = new List<Tok>(c); cc.RemoveAt(pk + 1); cc[pk] = new Tok(K.Word, "UNIQUE"); outItems.Add(cc); continue;
            }
            outItems.Add(c);
        }
        var res = new List<Tok> { new Tok(K.Word, "CREATE") };
        if (temp) res.Add(new Tok(K.Word, "TEMP"));
        res.Add(new Tok(K.Word, "TABLE")); res.Add(new Tok(K.Ident, "[" + table + "]")); res.Add(new Tok(K.Sym, "("));
        for (int k = 0; k < outItems.Count; k++) { if (k > 0) res.Add(new Tok(K.Sym, ",")); res.AddRange(outItems[k]); }
        res.Add(new Tok(K.Sym, ")"));
        Ddl();
        Generic(res, new Scope());
        Ddl();
    }

    /// <summary>Drops SQL Server-only words from a column or constraint definition.</summary>
    static List<Tok> Clean(List<Tok> it)
    {
        var r = new List<Tok>();
        for (int k = 0; k < it.Count; k++)
        {
            var x = it[k];
            if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ROWGUIDCOL") || x.Is("SPARSE")) continue;
            if (x.Is("NOT") && k + 2 < it.Count && it[k + 1].Is("FOR") && it[k + 2].Is("REPLICATION")) { k += 2; continue; }
            if (x.Is("WITH") && k + 1 < it.Count && it[k + 1].Is("(")) { k = SqlRewriter.Close(it, k + 1); continue; }
            if (x.Is("ON") && k + 1 < it.Count && (it[k + 1].Name.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase))) { k++; continue; }
            if (x.Is("IDENTITY") && k + 1 < it.Count && it[k + 1].Is("(")) { r.Add(x); k = SqlRewriter.Close(it, k + 1); continue; }
            if (x.Is("MAX") && k > 0 && it[k - 1].Is("(")) { r.Add(new Tok(K.Num, "-1")); continue; } // nvarchar(max): SQLite wants a number
            r.Add(x);
        }
        return r;
    }

    void CreateIndex(List<Tok> t)
    {
        bool unique = t.Any(x => x.Is("UNIQUE"));
        int ix = t.FindIndex(x => x.Is("INDEX")); var name = t[ix + 1].Name;
        int on = t.FindIndex(ix, x => x.Is("ON")); var table = t[on + 1];
        int open = on + 2; int close = SqlRewriter.Close(t, open);
        var res = new List<Tok> { new Tok(K.Word, "CREATE") };
        if (unique) res.Add(new Tok(K.Word, "UNIQUE"));
        res.Add(new Tok(K.Word, "INDEX")); res.Add(new Tok(K.Ident, "[" + table.Name + "__" + name + "]")); res.Add(new Tok(K.Word, "ON")); res.Add(table);
        res.AddRange(t.GetRange(open, close - open + 1));
        int where = t.FindIndex(close, x => x.Is("WHERE"));
        if (where > 0)
        {
            int end = where + 1; while (end < t.Count && !t[end].Is("WITH") && !(t[end].Is("ON") && end + 1 < t.Count && t[end + 1].Name.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase))) end++;
            res.AddRange(t.GetRange(where, end - where));
        }
        Generic(res, new Scope()); Ddl();
    }

    void AlterTable(List<Tok> t)
    {
        var table = t[2];
        int k = 3;
        if (k < t.Count && t[k].Is("WITH")) k += 2; // WITH CHECK / WITH NOCHECK
        if (k >= t.Count) return;
        // WITH CHECK / NOCHECK CONSTRAINT is accepted and ignored, so disabling or re-enabling a
        // constraint changes nothing here.
        if (t[k].Is("CHECK") || t[k].Is("NOCHECK")) return; // CHECK CONSTRAINT x: nothing to do
        if (t[k].Is("ADD"))
        {
            var rest = t.GetRange(k + 1, t.Count - k - 1);
            if (rest.Count > 0 && (rest[0].Is("CONSTRAINT") || rest[0].Is("PRIMARY") || rest[0].Is("FOREIGN") || rest[0].Is("UNIQUE") || rest[0].Is("CHECK") || rest[0].Is("DEFAULT")))
                return; // constraints added later are not enforced by the stand-in
            foreach (var c in SqlRewriter.SplitCommas(rest))
            {
                var col = Clean(c);
                if (col.Count > 1 && col[1].Kind == K.Ident) col[1] = new Tok(K.Word, col[1].Name);
                var stmt = new List<Tok> { new Tok(K.Word, "ALTER"), new Tok(K.Word, "TABLE"), table, new Tok(K.Word, "ADD"), new Tok(K.Word, "COLUMN") };
                stmt.AddRange(col);
                Generic(stmt, new Scope()); Ddl();
            }
            return;
        }
        if (t[k].Is("DROP"))
        {
            // ALTER TABLE DROP CONSTRAINT is accepted and ignored here, so the constraint keeps
            // being enforced if SQLite enforces it.
            if (k + 1 < t.Count && t[k + 1].Is("CONSTRAINT")) return;
            Generic(t, new Scope()); Ddl(); return;
        }
        throw new StandInException(50000, "The stand-in for SQL Server does not support this ALTER TABLE.");
    }

    // ------------------------------------------------------------ variables
    void Declare(List<Tok> t, Scope s)
    {
        foreach (var item in SqlRewriter.SplitCommas(t.GetRange(1, t.Count - 1)))
        {
            if (item.Count < 2 || item[0].Kind != K.Var) throw new StandInException(102, "Incorrect syntax near 'DECLARE'.");
            int k = 1; if (item[k].Is("AS")) k++;
            // SQL Server supports DECLARE @t TABLE and cursors. This stub refuses both with error
            // 50000.
            if (item[k].Is("TABLE") || item[k].Is("CURSOR")) throw new StandInException(50000, "The stand-in for SQL Server does not support table variables or cursors.");
            int eq = item.FindIndex(x => x.Is("="));
            string decl = SqlRewriter.Join(item.GetRange(k, (eq < 0 ? item.Count : eq) - k));
            // A declaration that SqlType.Parse cannot read makes the variable nvarchar(4000) here.
            // SQL Server rejects an unknown type name.
            var ty = SqlType.Parse(decl) ?? SqlType.Of("nvarchar", 4000);
            s.Types[item[0].Text] = ty;
            s.Set(item[0].Text, eq < 0 ? DBNull.Value : Eval(item.GetRange(eq + 1, item.Count - eq - 1), s));
        }
    }

    void SetStmt(List<Tok> t, Scope s)
    {
        if (t.Count > 2 && t[1].Kind == K.Var)
        {
            string op = t[2].Text; var expr = t.GetRange(3, t.Count - 3);
            if (op.Length == 2 && op[1] == '=')
            {
                var e = new List<Tok> { t[1], new Tok(K.Sym, op.Substring(0, 1)), new Tok(K.Sym, "(") }; e.AddRange(expr); e.Add(new Tok(K.Sym, ")"));
                expr = e;
            }
            else if (op != "=") throw new StandInException(102, $"Incorrect syntax near '{op}'.");
            if (!s.Vars.ContainsKey(t[1].Text)) throw new StandInException(137, $"Must declare the scalar variable \"{t[1].Text}\".");
            s.Set(t[1].Text, Eval(expr, s));
            return;
        }
        if (t.Count > 2 && t[1].Is("NOCOUNT")) { NoCount = t[2].Is("ON"); return; }
        // other SET options (ANSI_NULLS, QUOTED_IDENTIFIER, XACT_ABORT, IDENTITY_INSERT, ...) change nothing here
    }

    void SelectAssign(List<Tok> t, List<SqlRewriter.SelItem> items, int st, int en, Scope s)
    {
        var q = new List<Tok> { t[0] };
        q.AddRange(t.GetRange(1, st - 1));
        for (int k = 0; k < items.Count; k++) { if (k > 0) q.Add(new Tok(K.Sym, ",")); q.AddRange(items[k].Expr.GetRange(2, items[k].Expr.Count - 2)); }
        q.AddRange(t.GetRange(en, t.Count - en));
        var rw = Prepare(q, s);
        try
        {
            using var cmd = Command(rw, s);
            using var r = cmd.ExecuteReader();
            object[] last = null; long n = 0;
            while (r.Read()) { last = new object[r.FieldCount]; r.GetValues(last); n++; }
            if (last != null) for (int k = 0; k < items.Count; k++) s.Set(items[k].Expr[0].Text, last[k]);
            _rowCount = n;
        }
        catch (SqliteException ex) { throw Map(ex); }
    }

    void RaisError(List<Tok> t, Scope s)
    {
        int o = t.FindIndex(x => x.Is("(")); int c = SqlRewriter.Close(t, o);
        var a = SqlRewriter.SplitCommas(t.GetRange(o + 1, c - o - 1));
        var first = Eval(a[0], s); int sev = a.Count > 1 ? Convert.ToInt32(Eval(a[1], s), Inv) : 16; int state = a.Count > 2 ? Convert.ToInt32(Eval(a[2], s), Inv) : 1;
        int number = 50000; string msg;
        // A numeric message id gives the text "Error n." here. SQL Server looks the id up in
        // sys.messages and raises error 18054 when it is not there.
        if (first is long id) { number = (int)id; msg = $"Error {id}."; }
        else
        {
            msg = S(first) ?? ""; int argi = 3;
            msg = Regex.Replace(msg, @"%[-+ 0#]*\d*(?:\.\d+)?(?:I64|h|l)?([sdiuxXo%])", m =>
            {
                if (m.Groups[1].Value == "%") return "%";
                return argi < a.Count ? S(Eval(a[argi++], s)) ?? "(null)" : "(null)";
            });
        }
        if (sev <= 10) { Sink.Info(msg); return; }
        var err = new StandInException(number, msg, sev, state);
        if (_tryDepth > 0) throw err;
        Sink.Error(err); // as on SQL Server, RAISERROR does not stop the batch
    }

    // ------------------------------------------------------------ transactions
    public long TranId;
    /// <summary>
    /// BEGIN IMMEDIATE takes SQLite's write lock on the whole database file at once. While a
    /// transaction is open, another session's BEGIN TRAN or write waits. SQL Server takes no lock
    /// at BEGIN TRAN and locks only the rows and pages it touches.
    /// </summary>
    public void BeginTran() { if (TranCount == 0) { Raw("BEGIN IMMEDIATE"); TranId++; } TranCount++; }
    public void CommitTran()
    {
        if (TranCount == 0) throw new StandInException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (TranCount == 1) { try { Raw("COMMIT"); } catch (SqliteException ex) { throw Map(ex); } }
        TranCount--;
    }
    public void RollbackTran()
    {
        if (TranCount == 0) throw new StandInException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        // ROLLBACK TRANSACTION with a savepoint name still rolls back the whole transaction here
        // and sets TranCount to 0. The name is ignored, since SAVE sets no savepoint.
        try { Raw("ROLLBACK"); } catch (SqliteException) { }
        TranCount = 0;
    }

    // ------------------------------------------------------------ procedures
    // The columns an UPDATE statement's SET list assigns (SET a.Col = .., [Col] += ..).
    static HashSet<string> SetColumns(List<Tok> t)
    {
        var r = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        int set = t.FindIndex(x => x.Is("SET")); if (set < 0) return r;
        int end = set + 1, d = 0;
        for (; end < t.Count; end++)
        {
            if (t[end].Is("(")) d++; else if (t[end].Is(")")) d--;
            else if (d == 0 && (t[end].Is("FROM") || t[end].Is("WHERE") || t[end].Is("OUTPUT") || t[end].Is("OPTION"))) break;
        }
        foreach (var item in SqlRewriter.SplitCommas(t.GetRange(set + 1, end - set - 1)))
        {
            int eq = item.FindIndex(x => x.Is("=") || x.Kind == K.Sym && x.Text.Length == 2 && x.Text[1] == '=');
            if (eq > 0 && item[eq - 1].IsName) r.Add(item[eq - 1].Name);
        }
        return r;
    }

    // CREATE TRIGGER name ON table AFTER|FOR UPDATE AS [BEGIN] [SET NOCOUNT ON] [IF NOT UPDATE(col)] UPDATE ... [END], where the UPDATE
    // finds the rows through (SELECT col FROM inserted): a SQLite trigger FOR EACH ROW, WHEN the firing statement doesn't set col.
    void CreateTrigger(List<Tok> t, Scope s)
    {
        StandInException Unsupported() => new(50000, "The stand-in for SQL Server supports CREATE TRIGGER only as ON table AFTER UPDATE AS [IF NOT UPDATE(col)] UPDATE ... (SELECT col FROM inserted).");
        int asAt = t.FindIndex(x => x.Is("AS"));
        var h = SqlRewriter.StripSchema(t.GetRange(0, Math.Max(0, asAt)), true); // the trigger's and the table's names, schema and all
        if (h.Count != 7 || !h[3].Is("ON") || !(h[5].Is("AFTER") || h[5].Is("FOR")) || !h[6].Is("UPDATE")) throw Unsupported();
        var body = t.GetRange(asAt + 1, t.Count - asAt - 1).Where(x => !x.Is(";")).ToList();
        if (body.Count > 1 && body[0].Is("BEGIN") && body[^1].Is("END")) body = body.GetRange(1, body.Count - 2);
        if (body.Count > 3 && body[0].Is("SET") && body[1].Is("NOCOUNT")) body = body.GetRange(3, body.Count - 3);
        string when = "";
        if (body.Count > 6 && body[0].Is("IF") && body[1].Is("NOT") && body[2].Is("UPDATE") && body[3].Is("(") && body[4].IsName && body[5].Is(")"))
        { when = " WHEN SS_UPDATED('" + body[4].Name.Replace("'", "''") + "') = 0"; body = body.GetRange(6, body.Count - 6); }
        if (body.Count == 0 || !body[0].Is("UPDATE")) throw Unsupported();
        for (int i = 0; i + 3 < body.Count; i++)
            if (body[i].Is("SELECT") && body[i + 1].IsName && body[i + 2].Is("FROM") && body[i + 3].Is("inserted"))
            { var col = body[i + 1]; body.RemoveRange(i + 1, 3); body.InsertRange(i + 1, new[] { new Tok(K.Word, "NEW"), new Tok(K.Sym, "."), col }); }
        if (body.Any(x => x.Is("inserted") || x.Is("deleted"))) throw Unsupported();
        // Only the trigger form described above is turned into a SQLite FOR EACH ROW trigger. SQL
        // Server runs a trigger once per statement.
        Raw($"CREATE TRIGGER [{h[2].Name}] AFTER UPDATE ON [{h[4].Name}] FOR EACH ROW{when} BEGIN {SqlRewriter.Join(Prepare(body, s))}; END");
        Ddl();
    }

    void DefineProc(List<Tok> t, int k)
    {
        var p = new Proc { Name = t[k].Name }; k++;
        if (k + 1 < t.Count && t[k].Is(";")) k += 2;
        int asAt; List<Tok> plist;
        if (k < t.Count && t[k].Is("("))
        {
            int c = SqlRewriter.Close(t, k); plist = t.GetRange(k + 1, c - k - 1);
            asAt = t.FindIndex(c, x => x.Is("AS"));
        }
        else
        {
            asAt = t.FindIndex(k, x => x.Is("AS"));
            plist = t.GetRange(k, Math.Max(0, (asAt < 0 ? t.Count : asAt) - k));
            int w = plist.FindIndex(x => x.Is("WITH")); if (w >= 0) plist = plist.GetRange(0, w);
        }
        if (asAt < 0) throw new StandInException(102, "Incorrect syntax: CREATE PROCEDURE without AS.");
        foreach (var it in SqlRewriter.SplitCommas(plist))
        {
            if (it.Count == 0) continue;
            bool output = it.Any(x => x.Is("OUTPUT") || x.Is("OUT"));
            var core = it.Where(x => !x.Is("OUTPUT") && !x.Is("OUT") && !x.Is("READONLY")).ToList();
            int eq = core.FindIndex(x => x.Is("="));
            int ts = core.Count > 1 && core[1].Is("AS") ? 2 : 1;
            string decl = SqlRewriter.Join(core.GetRange(ts, (eq < 0 ? core.Count : eq) - ts));
            p.Params.Add((core[0].Text, decl, eq < 0 ? null : core.GetRange(eq + 1, core.Count - eq - 1), output));
        }
        p.Body = SqlRewriter.ParseBatch(t.GetRange(asAt + 1, t.Count - asAt - 1));
        if (t[0].Is("CREATE") && !(t.Count > 2 && t[1].Is("OR")) && Procs.ContainsKey(p.Name))
            throw new StandInException(2714, $"There is already an object named '{p.Name}' in the database.");
        // Procedures live only in the static Procs dictionary, in memory. They are shared by every
        // Engine in the process whatever its dbFile, and they are lost when the process ends,
        // whereas SQL Server keeps procedures inside each database.
        Procs[p.Name] = p;
    }

    void Exec(List<Tok> t, Scope s)
    {
        int i = 1; string rcVar = null;
        if (t.Count > 3 && t[1].Kind == K.Var && t[2].Is("=")) { rcVar = t[1].Text; i = 3; }
        if (i >= t.Count) throw new StandInException(102, $"Incorrect syntax near '{t[^1].Text}'.");
        if (t[i].Is("("))
        {
            int c = SqlRewriter.Close(t, i);
            var sql = S(Eval(t.GetRange(i + 1, c - i - 1), s)) ?? "";
            RunBatch(sql, new Scope { Depth = s.Depth + 1 });
            return;
        }
        if (rcVar != null) t = t.GetRange(0, i).Concat(SqlRewriter.StripSchema(t.GetRange(i, t.Count - i), true)).ToList(); // EXEC @rc = schema.name
        string name = t[i].Kind == K.Var ? S(s.Vars.GetValueOrDefault(t[i].Text)) : t[i].Name; i++;
        var args = i < t.Count ? SqlRewriter.SplitCommas(t.GetRange(i, t.Count - i)) : new List<List<Tok>>();
        var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        var positional = new List<object>();
        var outputs = new List<(string param, string var, int pos)>();
        foreach (var a0 in args)
        {
            var a = a0.ToList(); if (a.Count == 0) throw new StandInException(102, "Incorrect syntax near ','."); // an empty argument (1,,2), as SQL Server refuses it
            bool output = a[^1].Is("OUTPUT") || a[^1].Is("OUT"); if (output) a.RemoveAt(a.Count - 1);
            string pname = null;
            if (a.Count >= 3 && a[0].Kind == K.Var && a[1].Is("=")) { pname = a[0].Text; a = a.GetRange(2, a.Count - 2); }
            object v = a.Count == 1 && a[0].Is("DEFAULT") ? Missing : a.Count == 1 && a[0].Kind == K.Word && !a[0].Is("NULL") ? a[0].Text
                : a.Count == 1 && a[0].Kind == K.Ident ? a[0].Name : Eval(a, s); // a bare, [bracketed] or "quoted" word is a string, as on SQL Server
            if (output && a.Count == 1 && a[0].Kind == K.Var) outputs.Add((pname, a[0].Text, positional.Count));
            if (pname != null) named[pname] = v; else positional.Add(v);
        }
        var outVals = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        object rc;
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            // The EXEC form of sp_executesql never copies OUTPUT parameters back, because
            // ExecuteSql fills no outVals, and its return code is always 0. SQL Server copies the
            // outputs back.
            rc = ExecuteSql(positional, named, s.Depth + 1); 
        }
        else rc = CallProc(name, named, positional, s.Depth + 1, outVals);
        foreach (var o in outputs)
        {
            var proc = Procs.GetValueOrDefault(name);
            string pn = o.param ?? (proc != null && o.pos < proc.Params.Count ? proc.Params[o.pos].Name : null);
            if (pn != null && outVals.TryGetValue(pn, out var ov)) s.Set(o.var, ov);
        }
        if (rcVar != null) s.Set(rcVar, rc);
    }

    public static readonly object Missing = new object();

    object ExecuteSql(List<object> positional, Dictionary<string, object> named, int depth)
    {
        var sc = new Scope { Depth = depth };
        string sql = positional.Count > 0 ? S(positional[0]) : S(named.GetValueOrDefault("@stmt"));
        string decl = positional.Count > 1 ? S(positional[1]) : S(named.GetValueOrDefault("@params"));
        if (decl != null)
            foreach (var d in SqlRewriter.SplitCommas(SqlRewriter.Tokenize(decl)))
                if (d.Count > 1) { sc.Types[d[0].Text] = SqlType.Parse(SqlRewriter.Join(d.Skip(1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT")))); sc.Set(d[0].Text, DBNull.Value); }
        foreach (var kv in named) if (!kv.Key.Equals("@stmt", StringComparison.OrdinalIgnoreCase) && !kv.Key.Equals("@params", StringComparison.OrdinalIgnoreCase)) sc.Set(kv.Key, kv.Value);
        RunBatch(sql ?? "", sc);
        return 0L;
    }

    /// <summary>Runs the RPC form of sp_executesql: statement, declarations, then typed values.</summary>
    public void ExecuteSqlRpc(List<RpcParam> ps, Dictionary<string, object> outVals)
    {
        var sc = new Scope { Depth = 1 };
        if (ps.Count == 0) throw new StandInException(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
        string sql = S(ps[0].Value) ?? "";
        for (int k = 2; k < ps.Count; k++) sc.Set(ps[k].Name, ps[k].Value, ps[k].Type);
        try { RunBatch(sql, sc); } catch (ReturnSignal) { }
        // Only parameters from the third on are bound. The second, the declaration string, is
        // skipped, so each type comes from the RPC parameter itself and never from that text.
        for (int k = 2; k < ps.Count; k++) if (ps[k].Output) outVals[ps[k].Name] = sc.Vars[ps[k].Name];
    }

    public object CallProc(string name, Dictionary<string, object> named, List<object> positional, int depth, Dictionary<string, object> outVals)
    {
        if (depth > 32) throw new StandInException(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
        if (!Procs.TryGetValue(name, out var p)) throw new StandInException(2812, $"Could not find stored procedure '{name}'.");
        var sc = new Scope { Depth = depth, ProcName = p.Name };
        foreach (var k in named.Keys)
            if (!p.Params.Any(x => x.Name.Equals(k, StringComparison.OrdinalIgnoreCase)))
                throw new StandInException(8145, $"{k} is not a parameter for procedure {p.Name}.");
        if (positional.Count > p.Params.Count) throw new StandInException(8144, $"Procedure or function {p.Name} has too many arguments specified.");
        for (int k = 0; k < p.Params.Count; k++)
        {
            var pp = p.Params[k];
            object v = named.TryGetValue(pp.Name, out var nv) ? nv : k < positional.Count ? positional[k] : Missing;
            sc.Types[pp.Name] = SqlType.Parse(pp.Decl);
            if (v == Missing)
            {
                if (pp.Default == null)
                {
                    if (pp.Output) { sc.Set(pp.Name, DBNull.Value); continue; }
                    throw new StandInException(201, $"Procedure or function '{p.Name}' expects parameter '{pp.Name}', which was not supplied.");
                }
                v = pp.Default.Count == 1 && pp.Default[0].Kind == K.Word && !pp.Default[0].Is("NULL") ? pp.Default[0].Text : Eval(pp.Default, sc);
            }
            sc.Set(pp.Name, v);
        }
        object rc = 0L;
        try { RunList(p.Body, sc); }
        catch (ReturnSignal r) { rc = r.Value; }
        foreach (var pp in p.Params) if (pp.Output) outVals[pp.Name] = sc.Vars[pp.Name];
        return rc is DBNull ? 0L : rc;
    }

    public static SqlType ParamType(string proc, string param)
    {
        if (!Procs.TryGetValue(proc, out var p)) return null;
        var pp = p.Params.FirstOrDefault(x => x.Name.Equals(param, StringComparison.OrdinalIgnoreCase));
        return pp.Name == null ? null : SqlType.Parse(pp.Decl);
    }

    /// <summary>
    /// Only NOCOUNT and an open transaction are reset here. Temp tables, other SET options and
    /// variables of the connection survive. SQL Server's connection reset also drops temp tables
    /// and restores the SET options.
    /// </summary>
    public void ResetSession()
    {
        NoCount = false;
        if (TranCount > 0) RollbackTran();
    }
}
