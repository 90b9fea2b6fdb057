// Stand-in for SQL Server (local development and CI only): T-SQL tokenizer, statement parser
// and the rewriting of T-SQL into SQLite's dialect (TOP, ISNULL, N'..', + on strings, dbo., IDENTITY, ...).
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

public enum K { Word, Ident, Str, Num, Var, Sym }

public sealed class Tok
{
    public K Kind; public string Text;
    public Tok(K k, string t) { Kind = k; Text = t; }
    public string U => Kind == K.Word ? Text.ToUpperInvariant() : Text;
    public bool Is(string s) => (Kind == K.Word || Kind == K.Sym) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
    public bool IsName => Kind == K.Word || Kind == K.Ident;
    /// <summary>Identifier without [brackets] or quotes.</summary>
    public string Name => Kind == K.Ident ? Text.Substring(1, Text.Length - 2).Replace("]]", "]") : Text;
    /// <summary>String literal value.</summary>
    public string StrValue => Text.Substring(1, Text.Length - 2).Replace("''", "'");
    public override string ToString() => Text;
}

public abstract class Stmt { }
public sealed class SimpleStmt : Stmt { public List<Tok> T; public SimpleStmt(List<Tok> t) { T = t; } }
public sealed class BlockStmt : Stmt { public List<Stmt> Body = new(); }
public sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
public sealed class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
public sealed class TryStmt : Stmt { public BlockStmt Try, Catch; }

public static class SqlRewriter
{
    // ---------------------------------------------------------------- tokenizer
    public static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                while (i < n)
                {
                    if (i + 1 < n && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
                    else if (i + 1 < n && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                    else i++;
                }
                continue;
            }
            // The N prefix is dropped, so N'abc' and 'abc' become the same literal here, where SQL
            // Server types the first as nvarchar and the second as varchar.
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; } // N'..' -> '..'
            if (c == '\'')
            {
                int st = i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else break; } else i++; }
                // A quote that is never closed makes the rest of the text one literal here, with
                // no error. SQL Server rejects such a batch for an unclosed quotation mark.
                i++; r.Add(new Tok(K.Str, s.Substring(st, Math.Min(i, n) - st))); continue;
            }
            if (c == '[')
            {
                int st = i++;
                while (i < n) { if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') i += 2; else break; } else i++; }
                i++; r.Add(new Tok(K.Ident, s.Substring(st, Math.Min(i, n) - st))); continue;
            }
            if (c == '"')
            {
                int st = i++; while (i < n && s[i] != '"') i++; i++;
                var inner = s.Substring(st + 1, Math.Max(0, Math.Min(i, n) - st - 2));
                r.Add(new Tok(K.Ident, "[" + inner.Replace("]", "]]") + "]")); continue;
            }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                int st = i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                var hex = s.Substring(st, i - st); if (hex.Length % 2 == 1) hex = "0" + hex;
                r.Add(new Tok(K.Num, "X'" + hex + "'")); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i;
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(K.Num, s.Substring(st, i - st))); continue;
            }
            if (c == '@')
            {
                int st = i++; if (i < n && s[i] == '@') i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                r.Add(new Tok(K.Var, s.Substring(st, i - st))); continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                var w = s.Substring(st, i - st);
                r.Add(w.StartsWith("#") ? new Tok(K.Ident, "[" + w + "]") : new Tok(K.Word, w)); continue;
            }
            if (i + 1 < n)
            {
                var two = s.Substring(i, 2);
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "+=" or "-=" or "*=" or "/=" or "::")
                { r.Add(new Tok(K.Sym, two)); i += 2; continue; }
            }
            r.Add(new Tok(K.Sym, c.ToString())); i++;
        }
        return r;
    }

    public static string Join(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder(); Tok prev = null;
        foreach (var t in toks)
        {
            if (prev != null && !(t.Text == "." || prev.Text == "." || (t.Text == "(" && prev.Kind == K.Word) || t.Text == "," || t.Text == ")" || prev.Text == "("))
                sb.Append(' ');
            sb.Append(t.Text); prev = t;
        }
        return sb.ToString();
    }

    // ---------------------------------------------------------------- statement parser
    static readonly HashSet<string> StmtStart = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "EXEC", "EXECUTE", "RETURN", "RAISERROR", "THROW", "PRINT",
        "IF", "WHILE", "BEGIN", "COMMIT", "ROLLBACK", "CREATE", "DROP", "ALTER", "TRUNCATE", "BREAK", "CONTINUE", "END", "ELSE", "MERGE", "SAVE"
    };

    public static List<Stmt> ParseBatch(List<Tok> t)
    {
        var list = new List<Stmt>(); int i = 0;
        while (true)
        {
            while (i < t.Count && t[i].Is(";")) i++;
            if (i >= t.Count) break;
            if (t[i].Is("END") || t[i].Is("ELSE")) throw new StandInException(156, $"Incorrect syntax near the keyword '{t[i].Text}'.");
            list.Add(ParseStmt(t, ref i));
        }
        return list;
    }

    static Stmt ParseStmt(List<Tok> t, ref int i)
    {
        while (i < t.Count && t[i].Is(";")) i++;
        if (i >= t.Count) throw new StandInException(102, "Incorrect syntax near the end of the batch.");
        var w = t[i];
        if (w.Is("BEGIN") && i + 1 < t.Count && (t[i + 1].Is("TRY") || t[i + 1].Is("CATCH")) && t[i + 1].Is("TRY"))
        {
            i += 2; var ts = new TryStmt { Try = Block(t, ref i, "TRY") };
            if (i + 1 < t.Count && t[i].Is("BEGIN") && t[i + 1].Is("CATCH")) { i += 2; ts.Catch = Block(t, ref i, "CATCH"); }
            else throw new StandInException(102, "Incorrect syntax: BEGIN TRY without BEGIN CATCH.");
            return ts;
        }
        if (w.Is("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION") || t[i + 1].Is("DISTRIBUTED"))))
        { i++; return Block(t, ref i, null); }
        if (w.Is("IF") || w.Is("WHILE"))
        {
            i++; int st = i, depth = 0;
            while (i < t.Count)
            {
                if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--;
                else if (depth == 0 && i > st && t[i].Kind == K.Word && StmtStart.Contains(t[i].Text)) break;
                i++;
            }
            var cond = t.GetRange(st, i - st);
            var body = ParseStmt(t, ref i);
            if (w.Is("WHILE")) return new WhileStmt { Cond = cond, Body = body };
            var ifs = new IfStmt { Cond = cond, Then = body };
            int save = i; while (i < t.Count && t[i].Is(";")) i++;
            if (i < t.Count && t[i].Is("ELSE")) { i++; ifs.Else = ParseStmt(t, ref i); } else i = save;
            return ifs;
        }
        // simple statement
        int start = i; string first = w.U;
        if (first == "CREATE" || first == "ALTER")
        {
            int k = i + 1; if (k + 1 < t.Count && t[k].Is("OR") && t[k + 1].Is("ALTER")) k += 2;
            if (k < t.Count && (t[k].Is("PROC") || t[k].Is("PROCEDURE") || t[k].Is("FUNCTION") || t[k].Is("TRIGGER") || t[k].Is("VIEW")))
            { i = t.Count; return new SimpleStmt(t.GetRange(start, i - start)); }
        }
        i++;
        int d = 0, caseDepth = 0; bool sawSelect = first == "SELECT", sawValues = false, sawSet = false; bool ddl = first == "CREATE" || first == "ALTER";
        while (i < t.Count)
        {
            var x = t[i];
            if (x.Is("(")) d++;
            else if (x.Is(")")) { if (d == 0) break; d--; }
            else if (d == 0 && x.Is(";")) break;
            else if (x.Is("CASE")) caseDepth++;
            else if (d == 0 && x.Kind == K.Word)
            {
                string u = x.U; var prev = t[i - 1];
                if (u == "END" && caseDepth > 0) { caseDepth--; i++; continue; }
                if (u == "ELSE" && caseDepth > 0) { i++; continue; }
                if (u == "VALUES") sawValues = true;
                if (StmtStart.Contains(u))
                {
                    bool cont = false;
                    if (u == "SELECT")
                        cont = prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("(")
                               || ((first == "INSERT" || first == "WITH") && !sawSelect && !sawValues)
                               || (first == "DECLARE" && prev.Is("FOR"));
                    else if (u == "SET") { cont = ((first == "UPDATE" || first == "MERGE") && !sawSet) || (first == "ALTER" && prev.Is("DEFAULT")) || (ddl && (prev.Is("DELETE") || prev.Is("UPDATE"))); if (cont) sawSet = true; }
                    else if (u == "UPDATE" || u == "DELETE" || u == "INSERT")
                        cont = (ddl && prev.Is("ON")) || first == "MERGE" || prev.Is("THEN") || (first == "WITH" && !sawSelect);
                    else if (u == "DROP" || u == "ALTER") cont = first == "ALTER" && i - start == 3;
                    if (u == "SELECT" && cont) sawSelect = true;
                    if (!cont) break;
                }
            }
            i++;
        }
        return new SimpleStmt(t.GetRange(start, i - start));
    }

    static BlockStmt Block(List<Tok> t, ref int i, string kind)
    {
        var b = new BlockStmt();
        while (true)
        {
            while (i < t.Count && t[i].Is(";")) i++;
            if (i >= t.Count) throw new StandInException(102, "Incorrect syntax: missing END.");
            if (t[i].Is("END")) { i++; if (kind != null && i < t.Count && t[i].Is(kind)) i++; return b; }
            b.Body.Add(ParseStmt(t, ref i));
        }
    }

    // ---------------------------------------------------------------- helpers
    public static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++) { if (t[i].Is("(")) d++; else if (t[i].Is(")") && --d == 0) return i; }
        return t.Count - 1;
    }

    public static List<List<Tok>> SplitCommas(List<Tok> t)
    {
        var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
        foreach (var x in t)
        {
            if (x.Is("(")) d++; else if (x.Is(")")) d--;
            if (d == 0 && x.Is(",")) { r.Add(cur); cur = new List<Tok>(); } else cur.Add(x);
        }
        if (cur.Count > 0 || r.Count > 0) r.Add(cur);
        return r;
    }

    static readonly HashSet<string> ObjectPlace = new(StringComparer.OrdinalIgnoreCase)
    { "FROM", "JOIN", "INTO", "UPDATE", "TABLE", "VIEW", "PROC", "PROCEDURE", "EXEC", "EXECUTE", "DELETE" };

    /// <summary>
    /// Removes dbo. / [dbo]. / Db.dbo. / Db.. prefixes. A name in another schema (Schema.Name, Db.Schema.Name) where an object
    /// is named (after FROM, JOIN, INTO, UPDATE, TABLE, VIEW, PROC, EXEC, DELETE; anywhere with allNames) becomes the one
    /// identifier [Schema.Name]: SQLite has no schemas, so the object of that schema is stored under that name.
    /// </summary>
    public static List<Tok> StripSchema(List<Tok> t, bool allNames = false)
    {
        var r = new List<Tok>();
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].IsName && i + 1 < t.Count && t[i + 1].Is(".") && i + 2 < t.Count && t[i + 2].IsName)
            {
                string n = t[i].Name.ToLowerInvariant();
                if (n == "dbo") { i++; continue; }
                // The database part is removed, so Db.dbo.T and Other.dbo.T both name table T
                // here, where SQL Server looks them up in two separate databases.
                if (i + 4 < t.Count && t[i + 2].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && t[i + 3].Is(".")) { i += 3; continue; }
                if (!allNames && i + 4 < t.Count && t[i + 3].Is(".") && t[i + 4].IsName && !(r.Count > 0 && ObjectPlace.Contains(r[^1].Text) && r[^1].Kind == K.Word))
                { r.Add(new Tok(K.Ident, "[" + (t[i].Name + "." + t[i + 2].Name).Replace("]", "]]") + "]")); i += 2; continue; } // Schema.Table.Column: the table as joined after FROM
                if (allNames || (r.Count > 0 && ObjectPlace.Contains(r[^1].Text) && r[^1].Kind == K.Word))
                {
                    int k = i + 4 < t.Count && t[i + 3].Is(".") && t[i + 4].IsName ? i + 2 : i; // Db.Schema.Name: the database goes
                    r.Add(new Tok(K.Ident, "[" + (t[k].Name + "." + t[k + 2].Name).Replace("]", "]]") + "]"));
                    i = k + 2; continue;
                }
            }
            else if (t[i].IsName && i + 3 < t.Count && t[i + 1].Is(".") && t[i + 2].Is(".") && t[i + 3].IsName) { i += 2; continue; } // Db..Table
            else if (t[i].Is(".") && i + 2 < t.Count && t[i + 1].Is(".") && t[i + 2].IsName && r.Count > 0 && ObjectPlace.Contains(r[^1].Text)) { i++; continue; } // ..Table
            r.Add(t[i]);
        }
        return r;
    }

    public static string SqliteTypeFor(string decl)
    {
        var st = SqlType.Parse(decl);
        if (st == null) return "TEXT";
        // decimal maps to REAL, so a CAST keeps binary floating-point digits here. CAST(1.005 AS
        // decimal(10,2)) stays near 1.005, where SQL Server rounds to the declared scale and gives
        // 1.01.
        return st.Name switch
        {
            "int" or "bigint" or "smallint" or "tinyint" or "bit" => "INTEGER",
            "decimal" or "float" => "REAL",
            "varbinary" => "BLOB",
            _ => "TEXT",
        };
    }

    static readonly HashSet<string> TableHints = new(StringComparer.OrdinalIgnoreCase)
    { "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "PAGLOCK", "READPAST", "XLOCK", "NOWAIT", "INDEX", "SERIALIZABLE", "REPEATABLEREAD", "READCOMMITTED", "FORCESEEK", "NOEXPAND" };

    static readonly HashSet<string> ExprBreak = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "FROM", "WHERE", "AND", "OR", "WHEN", "THEN", "ELSE", "END", "AS", "SET", "VALUES", "ON", "CASE", "LIKE", "IN", "IS", "NOT", "BY", "HAVING", "JOIN", "RETURN", "PRINT", "BETWEEN", "ORDER", "GROUP", "INTO", "EXISTS", "UNION", "LIMIT" };

    static readonly HashSet<string> StringFuncs = new(StringComparer.OrdinalIgnoreCase)
    { "UPPER", "LOWER", "LTRIM", "RTRIM", "TRIM", "SUBSTRING", "SUBSTR", "REPLACE", "SS_LEFT", "SS_RIGHT", "LEFT", "RIGHT", "CONCAT", "NEWID", "REPLICATE", "SPACE", "STR", "FORMAT", "DB_NAME", "SUSER_SNAME", "CHAR", "NCHAR", "QUOTENAME", "STUFF", "REVERSE" };

    static bool IsCharType(string w) => w != null && (w.Contains("char", StringComparison.OrdinalIgnoreCase) || w.Equals("text", StringComparison.OrdinalIgnoreCase) || w.Equals("ntext", StringComparison.OrdinalIgnoreCase) || w.Equals("sysname", StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Rewrites one T-SQL statement (tokens, schema prefixes already removed) into SQLite's dialect.
    /// isText tells whether a column or variable name holds text (for + on strings).
    /// </summary>
    public static List<Tok> Rewrite(List<Tok> src, Func<Tok, bool> isText)
    {
        var t = new List<Tok>(src);
        // T-SQL has no TRUE/FALSE: a bare one is a column name to SQL Server, where SQLite takes it as 1/0
        for (int i = 0; i < t.Count; i++)
            if ((t[i].Is("TRUE") || t[i].Is("FALSE")) && !(i > 0 && t[i - 1].Is(".")) && !(i + 1 < t.Count && (t[i + 1].Is(".") || t[i + 1].Is("("))))
                throw new StandInException(207, $"Invalid column name '{t[i].Text}'.");
        // table hints WITH (NOLOCK) and (NOLOCK)
        for (int i = 0; i < t.Count; i++)
        {
            bool withHint = t[i].Is("WITH") && i + 2 < t.Count && t[i + 1].Is("(") && TableHints.Contains(t[i + 2].Text);
            bool bareHint = t[i].Is("(") && i + 2 < t.Count && TableHints.Contains(t[i + 1].Text) && t[i + 2].Is(")") && i > 0 && t[i - 1].IsName;
            // Matching hints are removed and have no effect on locking here. SQL Server applies
            // NOLOCK, UPDLOCK and the other hints to the read or lock it takes.
            if (withHint) { int c = Close(t, i + 1); t.RemoveRange(i, c - i + 1); i--; }
            else if (bareHint) { t.RemoveRange(i, 3); i--; }
        }
        t = UpdateDeleteFrom(t);
        // UPDATE .. SET a.Col = ..: SQLite wants the bare column name
        if (t[0].Is("UPDATE"))
            for (int i = 1; i + 3 < t.Count; i++)
                if ((t[i].Is("SET") || t[i].Is(",")) && t[i + 1].IsName && t[i + 2].Is(".") && t[i + 3].IsName && i + 4 < t.Count && (t[i + 4].Is("=") || t[i + 4].Text.Length == 2 && t[i + 4].Text[1] == '='))
                    t.RemoveRange(i + 1, 2);
        // COLLATE x -> COLLATE NOCASE/BINARY
        for (int i = 0; i + 1 < t.Count; i++)
            if (t[i].Is("COLLATE") && t[i + 1].IsName)
                t[i + 1] = new Tok(K.Word, t[i + 1].Text.Contains("_CS", StringComparison.OrdinalIgnoreCase) || t[i + 1].Text.Contains("BIN", StringComparison.OrdinalIgnoreCase) ? "BINARY" : "NOCASE");
        // CONVERT(type, expr [, style]) -> CAST(expr AS type); TRY_CONVERT likewise
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if ((t[i].Is("CONVERT") || t[i].Is("TRY_CONVERT")) && t[i + 1].Is("("))
            {
                int c = Close(t, i + 1);
                var args = SplitCommas(t.GetRange(i + 2, c - i - 2));
                if (args.Count < 2) continue;
                var repl = new List<Tok> { new Tok(K.Word, "CAST"), new Tok(K.Sym, "(") };
                // Any third CONVERT argument is dropped, so a style that sets SQL Server's date or
                // number text format has no effect here.
                repl.AddRange(args[1]); repl.Add(new Tok(K.Word, "AS")); repl.AddRange(args[0]); repl.Add(new Tok(K.Sym, ")"));
                t.RemoveRange(i, c - i + 1); t.InsertRange(i, repl);
            }
        }
        // string + : decide before CAST types are changed
        MarkConcat(t, isText);
        // CAST(x AS type) -> SQLite type
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if ((t[i].Is("CAST") || t[i].Is("TRY_CAST")) && t[i + 1].Is("("))
            {
                // TRY_CAST becomes plain CAST, and SQLite's CAST does not fail. A text such as
                // 'abc' cast to INTEGER gives 0 here, where SQL Server's TRY_CAST gives NULL.
                t[i] = new Tok(K.Word, "CAST");
                int c = Close(t, i + 1); int d = 0, asAt = -1;
                for (int k = i + 2; k < c; k++) { if (t[k].Is("(")) d++; else if (t[k].Is(")")) d--; else if (d == 0 && t[k].Is("AS")) asAt = k; }
                if (asAt < 0) continue;
                string decl = Join(t.GetRange(asAt + 1, c - asAt - 1));
                t.RemoveRange(asAt + 1, c - asAt - 1); t.Insert(asAt + 1, new Tok(K.Word, SqliteTypeFor(decl)));
            }
        }
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i]; bool call = i + 1 < t.Count && t[i + 1].Is("(");
            if (x.Kind == K.Word && call)
            {
                switch (x.U)
                {
                    case "ISNULL": t[i] = new Tok(K.Word, "IFNULL"); break;
                    // The argument in parentheses is dropped, so IDENT_CURRENT('T') gives the last
                    // rowid inserted on this connection into any table. SQL Server returns the
                    // last identity value of T from any session.
                    case "SCOPE_IDENTITY": case "IDENT_CURRENT": { int c = Close(t, i + 1); t.RemoveRange(i, c - i + 1); t.Insert(i, new Tok(K.Word, "last_insert_rowid()")); break; }
                    case "LEFT": t[i] = new Tok(K.Word, "SS_LEFT"); break;
                    case "RIGHT": t[i] = new Tok(K.Word, "SS_RIGHT"); break;
                    case "SYSDATETIME": t[i] = new Tok(K.Word, "GETDATE"); break;
                    case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                        if (i + 2 < t.Count && t[i + 2].Kind == K.Word) t[i + 2] = new Tok(K.Str, "'" + t[i + 2].Text.ToLowerInvariant() + "'");
                        break;
                }
            }
            else if (x.Kind == K.Var && x.Text.StartsWith("@@"))
            {
                if (x.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) t[i] = new Tok(K.Word, "last_insert_rowid()");
                else t[i] = new Tok(K.Var, "@__" + x.Text.Substring(2).ToLowerInvariant());
            }
        }
        // TOP n -> LIMIT n
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("TOP")) continue;
            int s = i - 1; while (s >= 0 && (t[s].Is("DISTINCT") || t[s].Is("ALL"))) s--;
            // SQL Server also accepts TOP in INSERT, UPDATE, DELETE and MERGE. Here any TOP that
            // is not in a SELECT list raises this error.
            if (s < 0 || !t[s].Is("SELECT")) throw new StandInException(102, "The stand-in for SQL Server supports TOP only in SELECT.");
            List<Tok> n; int end;
            if (t[i + 1].Is("(")) { int c = Close(t, i + 1); n = t.GetRange(i + 2, c - i - 2); end = c; }
            else { n = new List<Tok> { t[i + 1] }; end = i + 1; }
            if (end + 1 < t.Count && t[end + 1].Is("PERCENT")) throw new StandInException(102, "The stand-in for SQL Server does not support TOP ... PERCENT.");
            // WITH TIES is dropped, so TOP (3) WITH TIES returns exactly 3 rows here. SQL Server
            // adds every further row that ties with the third on the ORDER BY values.
            if (end + 2 < t.Count && t[end + 1].Is("WITH") && t[end + 2].Is("TIES")) end += 2;
            t.RemoveRange(i, end - i + 1);
            int d = 0, k = i;
            for (; k < t.Count; k++)
            {
                if (t[k].Is("(")) d++;
                else if (t[k].Is(")")) { if (d == 0) break; d--; }
                else if (d == 0 && (t[k].Is("UNION") || t[k].Is("EXCEPT") || t[k].Is("INTERSECT") || t[k].Is(";"))) break;
            }
            var lim = new List<Tok> { new Tok(K.Word, "LIMIT"), new Tok(K.Sym, "(") }; lim.AddRange(n); lim.Add(new Tok(K.Sym, ")"));
            t.InsertRange(k, lim);
        }
        // OFFSET x ROWS FETCH NEXT y ROWS ONLY -> LIMIT y OFFSET x
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("OFFSET") || i + 2 >= t.Count || !(t[i + 2].Is("ROWS") || t[i + 2].Is("ROW"))) continue;
            var off = t[i + 1]; int end = i + 2; List<Tok> lim = new List<Tok> { new Tok(K.Num, "-1") };
            if (end + 1 < t.Count && t[end + 1].Is("FETCH"))
            {
                int k = end + 3; int st = k; while (k < t.Count && !(t[k].Is("ROWS") || t[k].Is("ROW"))) k++;
                if (k >= t.Count) throw new StandInException(102, "Incorrect syntax near the end of the batch.");
                lim = t.GetRange(st, k - st); end = k + 1;
            }
            t.RemoveRange(i, end - i + 1);
            var r = new List<Tok> { new Tok(K.Word, "LIMIT") }; r.AddRange(lim); r.Add(new Tok(K.Word, "OFFSET")); r.Add(off);
            t.InsertRange(i, r);
        }
        // INSERT without INTO, DELETE without FROM
        if (t.Count > 1 && t[0].Is("INSERT") && !t[1].Is("INTO")) t.Insert(1, new Tok(K.Word, "INTO"));
        if (t.Count > 1 && t[0].Is("DELETE") && !t[1].Is("FROM")) t.Insert(1, new Tok(K.Word, "FROM"));
        // OUTPUT INSERTED.x / DELETED.x -> RETURNING x
        int outAt = t.FindIndex(x => x.Is("OUTPUT"));
        if (outAt > 0 && (t[0].Is("INSERT") || t[0].Is("UPDATE") || t[0].Is("DELETE")))
        {
            int k = outAt + 1, d = 0;
            for (; k < t.Count; k++)
            {
                if (t[k].Is("(")) d++; else if (t[k].Is(")")) d--;
                else if (d == 0 && (t[k].Is("VALUES") || t[k].Is("SELECT") || t[k].Is("WHERE") || t[k].Is("DEFAULT") || t[k].Is("FROM"))) break;
            }
            var list = t.GetRange(outAt + 1, k - outAt - 1);
            t.RemoveRange(outAt, k - outAt);
            // Both the INSERTED and DELETED prefixes are removed, and SQLite's RETURNING gives the
            // values after an UPDATE. OUTPUT DELETED.Col therefore yields the new value here,
            // where SQL Server gives the old one.
            for (int j = 0; j + 1 < list.Count; j++)
                if ((list[j].Is("INSERTED") || list[j].Is("DELETED")) && list[j + 1].Is(".")) { list.RemoveRange(j, 2); j--; }
            t.Add(new Tok(K.Word, "RETURNING")); t.AddRange(list);
        }
        return t;
    }

    static readonly HashSet<string> JoinWords = new(StringComparer.OrdinalIgnoreCase)
    { "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "OUTER", "WHERE", "ON", "OPTION", "ORDER", "GROUP" };

    /// <summary>
    /// T-SQL "UPDATE a SET .. FROM T a [JOIN X ON c] WHERE .." and "DELETE a FROM T a .. WHERE .." into SQLite's forms.
    /// </summary>
    static List<Tok> UpdateDeleteFrom(List<Tok> t)
    {
        if (t.Count < 4 || !(t[0].Is("UPDATE") || t[0].Is("DELETE"))) return t;
        bool upd = t[0].Is("UPDATE");
        int ti = 1; if (!upd && t[1].Is("FROM")) ti = 2;
        if (!t[ti].IsName || (ti + 1 < t.Count && t[ti + 1].Is("."))) return t;
        string target = t[ti].Name;
        int from = -1, where = -1, end = t.Count, d = 0;
        for (int i = ti + 1; i < t.Count; i++)
        {
            if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
            else if (d == 0 && t[i].Is("FROM") && from < 0) from = i;
            else if (d == 0 && t[i].Is("WHERE") && from >= 0 && where < 0) where = i;
            else if (d == 0 && (t[i].Is("OUTPUT") || t[i].Is("OPTION") || t[i].Is("RETURNING"))) { end = i; break; }
        }
        if (from < 0 || (!upd && from != ti + 1)) return t;
        int fromEnd = where >= 0 ? where : end;
        var src = t.GetRange(from + 1, fromEnd - from - 1);
        if (src.Count == 0 || !src[0].IsName) return t;
        string table = src[0].Name; int k = 1; string alias = null;
        if (k < src.Count && src[k].Is("AS")) k++;
        if (k < src.Count && src[k].IsName && !JoinWords.Contains(src[k].Text)) { alias = src[k].Name; k++; }
        if (!string.Equals(alias ?? table, target, StringComparison.OrdinalIgnoreCase)) return t;
        var cond = where >= 0 ? t.GetRange(where + 1, end - where - 1) : new List<Tok>();
        var tail = t.GetRange(end, t.Count - end);
        var tableTok = new Tok(K.Ident, "[" + table + "]"); var aliasTok = new Tok(K.Ident, "[" + (alias ?? table) + "]");
        var r = new List<Tok>();
        if (!upd)
        {
            r.Add(new Tok(K.Word, "DELETE")); r.Add(new Tok(K.Word, "FROM")); r.Add(tableTok); r.Add(new Tok(K.Word, "WHERE")); r.Add(new Tok(K.Word, "rowid"));
            r.Add(new Tok(K.Word, "IN")); r.Add(new Tok(K.Sym, "(")); r.Add(new Tok(K.Word, "SELECT")); r.Add(aliasTok); r.Add(new Tok(K.Sym, ".")); r.Add(new Tok(K.Word, "rowid"));
            r.Add(new Tok(K.Word, "FROM")); r.AddRange(src);
            if (cond.Count > 0) { r.Add(new Tok(K.Word, "WHERE")); r.AddRange(cond); }
            r.Add(new Tok(K.Sym, ")")); r.AddRange(tail); return r;
        }
        r.Add(new Tok(K.Word, "UPDATE")); r.Add(tableTok); r.Add(new Tok(K.Word, "AS")); r.Add(aliasTok);
        r.AddRange(t.GetRange(ti + 1, from - ti - 1)); // SET list
        var rest = src.GetRange(k, src.Count - k);
        var conds = new List<List<Tok>>();
        if (cond.Count > 0) conds.Add(cond);
        if (rest.Count > 0)
        {
            int j = 0; if (rest[j].Is("INNER")) j++;
            if (!rest[j].Is("JOIN")) return t; // only an inner join after the target can move
            j++;
            int on = -1, dd = 0, next = rest.Count;
            for (int i = j; i < rest.Count; i++)
            {
                if (rest[i].Is("(")) dd++; else if (rest[i].Is(")")) dd--;
                else if (dd == 0 && rest[i].Is("ON") && on < 0) on = i;
                else if (dd == 0 && on >= 0 && (rest[i].Is("JOIN") || rest[i].Is("INNER") || rest[i].Is("LEFT") || rest[i].Is("CROSS") || rest[i].Is(","))) { next = i; break; }
            }
            if (on < 0) return t;
            r.Add(new Tok(K.Word, "FROM")); r.AddRange(rest.GetRange(j, on - j)); r.AddRange(rest.GetRange(next, rest.Count - next));
            conds.Insert(0, rest.GetRange(on + 1, next - on - 1));
        }
        for (int i = 0; i < conds.Count; i++)
        {
            r.Add(new Tok(K.Word, i == 0 ? "WHERE" : "AND")); r.Add(new Tok(K.Sym, "(")); r.AddRange(conds[i]); r.Add(new Tok(K.Sym, ")"));
        }
        r.AddRange(tail);
        return r;
    }

    /// <summary>Turns + into || where an operand of the same expression chain is text.</summary>
    static void MarkConcat(List<Tok> t, Func<Tok, bool> isText)
    {
        if (!t.Any(x => x.Is("+"))) return;
        var chains = new Dictionary<int, (List<int> plus, List<int> operands)>(); int d = 0;
        void Flush(int depth)
        {
            if (chains.TryGetValue(depth, out var ch) && ch.plus.Count > 0 && ch.operands.Any(o => OperandIsText(t, o, isText)))
                foreach (var p in ch.plus) t[p] = new Tok(K.Sym, "||");
            chains.Remove(depth);
        }
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.Is("(")) { d++; continue; }
            if (x.Is(")")) { Flush(d); d--; continue; }
            if (x.Is(",") || x.Is("=") || x.Is("<") || x.Is(">") || x.Is("<>") || x.Is("!=") || x.Is("<=") || x.Is(">=") || x.Is(";") || (x.Kind == K.Word && ExprBreak.Contains(x.Text)))
            { Flush(d); continue; }
            if (!chains.TryGetValue(d, out var chain)) chains[d] = chain = (new List<int>(), new List<int>());
            if (x.Is("+")) chain.plus.Add(i); else chain.operands.Add(i);
        }
        foreach (var k in chains.Keys.ToList()) Flush(k);
    }

    static bool OperandIsText(List<Tok> t, int i, Func<Tok, bool> isText)
    {
        var x = t[i];
        if (x.Kind == K.Str) return true;
        bool call = i + 1 < t.Count && t[i + 1].Is("(");
        if (x.Kind == K.Word && call)
        {
            if (StringFuncs.Contains(x.Text)) return true;
            if (x.Is("CAST") || x.Is("TRY_CAST"))
            {
                int c = Close(t, i + 1);
                for (int k = i + 2; k < c; k++) if (t[k].Is("AS") && k + 1 < c && IsCharType(t[k + 1].Text)) return true;
            }
            return false;
        }
        if ((x.IsName || x.Kind == K.Var) && !(i + 1 < t.Count && t[i + 1].Is(".")) && !(x.Kind == K.Word && ExprBreak.Contains(x.Text)))
            return isText(x);
        return false;
    }

    // ---------------------------------------------------------------- select list analysis
    public sealed class SelItem { public List<Tok> Expr; public string Alias; public bool Star; public bool Simple; }

    /// <summary>Finds the top-level select list of a SELECT statement; rewrites "alias = expr" into "expr AS alias" in place.</summary>
    public static List<SelItem> SelectList(List<Tok> t, out int listStart, out int listEnd)
    {
        listStart = listEnd = -1;
        if (t.Count == 0 || !t[0].Is("SELECT")) return null;
        int i = 1;
        while (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
        if (i < t.Count && t[i].Is("TOP")) { i++; if (i < t.Count && t[i].Is("(")) i = Close(t, i) + 1; else i++; if (i < t.Count && t[i].Is("PERCENT")) i++; if (i + 1 < t.Count && t[i].Is("WITH") && t[i + 1].Is("TIES")) i += 2; }
        int st = i, d = 0;
        for (; i < t.Count; i++)
        {
            if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
            else if (d == 0 && t[i].Kind == K.Word && (t[i].Is("FROM") || t[i].Is("INTO") || t[i].Is("WHERE") || t[i].Is("GROUP") || t[i].Is("ORDER") || t[i].Is("UNION") || t[i].Is("HAVING") || t[i].Is("EXCEPT") || t[i].Is("INTERSECT") || t[i].Is("OPTION") || t[i].Is("FOR"))) break;
            else if (d == 0 && t[i].Is(";")) break;
        }
        listStart = st; listEnd = i;
        var items = new List<SelItem>();
        foreach (var part in SplitCommas(t.GetRange(st, i - st)))
        {
            var it = new SelItem { Expr = part };
            if (part.Count == 0) { items.Add(it); continue; }
            if (part[part.Count - 1].Is("*")) it.Star = true;
            if (part.Count >= 3 && part[0].IsName && part[1].Is("=") ) { it.Alias = part[0].Name; it.Expr = part.GetRange(2, part.Count - 2); }
            else if (part.Count >= 3 && part[0].Kind == K.Str && part[1].Is("=")) { it.Alias = part[0].StrValue; it.Expr = part.GetRange(2, part.Count - 2); }
            else if (part.Count >= 2 && (part[^1].IsName || part[^1].Kind == K.Str) && part[^2].Is("AS")) { it.Alias = part[^1].Kind == K.Str ? part[^1].StrValue : part[^1].Name; it.Expr = part.GetRange(0, part.Count - 2); }
            else if (part.Count >= 2 && part[^1].IsName && !part[^2].Is(".") && !part[^1].Is("END") && !part[^1].Is("NULL")
                     && (part[^2].IsName || part[^2].Is(")") || part[^2].Kind == K.Str || part[^2].Kind == K.Num || part[^2].Kind == K.Var) && !(part[^2].Kind == K.Word && ExprBreak.Contains(part[^2].Text)))
            { it.Alias = part[^1].Name; it.Expr = part.GetRange(0, part.Count - 1); }
            var e = it.Expr;
            it.Simple = e.Count == 1 && e[0].IsName || e.Count == 3 && e[0].IsName && e[1].Is(".") && e[2].IsName;
            items.Add(it);
        }
        return items;
    }

    /// <summary>Rebuilds the select list with "expr AS [alias]" for every item that has an alias.</summary>
    public static List<Tok> NormalizeSelectList(List<Tok> t, List<SelItem> items, int st, int end)
    {
        var r = t.GetRange(0, st);
        for (int k = 0; k < items.Count; k++)
        {
            if (k > 0) r.Add(new Tok(K.Sym, ","));
            r.AddRange(items[k].Expr);
            if (items[k].Alias != null) { r.Add(new Tok(K.Word, "AS")); r.Add(new Tok(K.Ident, "[" + items[k].Alias.Replace("]", "]]") + "]")); }
        }
        r.AddRange(t.GetRange(end, t.Count - end));
        return r;
    }

    /// <summary>SQL Server's type of a select expression where it can be told from the text; colType looks a column name up.</summary>
    public static SqlType Hint(List<Tok> e, Func<string, string> colType)
    {
        if (e.Count == 0) return null;
        if (e.Count >= 2 && e[0].Is("(") && Close(e, 0) == e.Count - 1) return Hint(e.GetRange(1, e.Count - 2), colType);
        var f = e[0];
        if (e.Count == 1 && f.Kind == K.Var && f.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) return SqlType.Of("decimal", 0, 38, 0);
        if (e.Count == 1 && f.Kind == K.Var && f.Text.StartsWith("@@"))
            return f.Text.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) || f.Text.Equals("@@SERVERNAME", StringComparison.OrdinalIgnoreCase) ? SqlType.Of("nvarchar", 4000) : SqlType.Of("int");
        if (e.Count == 1 && f.IsName) return SqlType.Parse(colType(f.Name));
        if (e.Count == 1 && f.Kind == K.Var) return SqlType.Parse(colType(f.Text));
        if (e.Count == 1 && f.Kind == K.Num && !f.Text.StartsWith("X'"))
        {
            if (f.Text.Contains('e') || f.Text.Contains('E')) return SqlType.Of("float");
            int dot = f.Text.IndexOf('.');
            // Precision is always 38 here, where SQL Server counts the literal's digits:
            // 3000000000 is decimal(10,0) there and 1.25 is decimal(3,2).
            if (dot < 0) return long.TryParse(f.Text, out var lv) && lv <= int.MaxValue ? SqlType.Of("int") : SqlType.Of("decimal", 0, 38, 0);
            return SqlType.Of("decimal", 0, 38, f.Text.Length - dot - 1);
        }
        if (e.Count == 3 && f.IsName && e[1].Is(".") && e[2].IsName) return SqlType.Parse(colType(e[2].Name));
        if (f.Kind != K.Word || e.Count < 3 || !e[1].Is("(")) return null;
        int fc = Close(e, 1);
        if (fc != e.Count - 1 && !(fc + 2 < e.Count && e[fc + 1].Is("OVER") && e[fc + 2].Is("(") && Close(e, fc + 2) == e.Count - 1)) return null;
        var inner = e.GetRange(2, fc - 2);
        switch (f.U)
        {
            case "COUNT": case "LEN": case "DATALENGTH": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "OBJECT_ID": return SqlType.Of("int");
            case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": return SqlType.Of("bigint");
            case "SCOPE_IDENTITY": case "IDENT_CURRENT": return SqlType.Of("decimal", 0, 38, 0);
            // DATEADD and SYSDATETIME are typed datetime here. SQL Server's SYSDATETIME gives
            // datetime2(7), and its DATEADD keeps the type of the date argument, so DATEADD on a
            // date column stays date.
            case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "DATEADD": return SqlType.Of("datetime");
            case "NEWID": return SqlType.Of("uniqueidentifier");
            case "CAST": case "TRY_CAST":
                { int d = 0; for (int k = 0; k < inner.Count; k++) { if (inner[k].Is("(")) d++; else if (inner[k].Is(")")) d--; else if (d == 0 && inner[k].Is("AS")) return SqlType.Parse(Join(inner.GetRange(k + 1, inner.Count - k - 1))); } return null; }
            case "CONVERT": case "TRY_CONVERT":
                { var a = SplitCommas(inner); return a.Count > 0 ? SqlType.Parse(Join(a[0])) : null; }
            case "SUM":
                {
                    var h = Hint(StripDistinct(inner), colType);
                    if (h != null && h.Name == "decimal") return SqlType.Of("decimal", 0, 38, h.Scale);
                    // A bit operand sums to int here, where SQL Server rejects SUM over bit.
                    if (h != null && (h.Name == "smallint" || h.Name == "tinyint" || h.Name == "bit")) return SqlType.Of("int");
                    return h;
                }
            case "AVG": case "MAX": case "MIN": case "ABS": case "ROUND": case "FLOOR": case "CEILING":
                {
                    var a = SplitCommas(inner); var h = a.Count > 0 ? Hint(StripDistinct(a[0]), colType) : null;
                    if (h != null && f.U == "AVG" && h.Name == "decimal") return SqlType.Of("decimal", 0, 38, Math.Max(6, (int)h.Scale));
                    return h;
                }
            case "ISNULL": case "COALESCE": case "IFNULL": case "NULLIF":
                { var a = SplitCommas(inner); foreach (var x in a) { var h = Hint(x, colType); if (h != null) return h; } return null; }
            case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "SUBSTRING": case "REPLACE": case "LEFT": case "RIGHT": case "CONCAT":
                // These functions are typed nvarchar(4000) whatever the argument is. SQL Server
                // keeps the argument's type and length, so UPPER on a varchar(10) column gives
                // varchar(10) there.
                return SqlType.Of("nvarchar", 4000);
        }
        return null;
    }

    static List<Tok> StripDistinct(List<Tok> a) => a.Count > 0 && a[0].Is("DISTINCT") ? a.GetRange(1, a.Count - 1) : a;
}
