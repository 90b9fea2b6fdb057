// Stand-in for SQL Server (local development and CI only): a small TDS server on 127.0.0.1 that
// answers Mono's System.Data.SqlClient and runs the T-SQL on a SQLite database file.
//
// Usage: SqlServerStandIn [--port N] [--data DIR] [--schema FILE] [--log FILE]
//   env: STANDIN_SQL_PORT (default 14330), STANDIN_SQL_DATA (default /tmp/erpweb-sql), STANDIN_SQL_SCHEMA
// At start it creates a new, empty database (DIR/erpweb.db) and runs the schema file (batches split on GO lines).
// --log FILE appends each SQL batch and RPC call it receives to FILE, one a line (line breaks in it become spaces, -- comments are left out).
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>
/// Main reads settings from the environment and then the arguments, deletes any old database files,
/// and loads the optional schema inside one transaction, where the first failing batch ends the
/// process. It then accepts loopback connections and gives each one a background thread and its own
/// Session. A Session reads one TDS message at a time, picks a handler by message type, buffers the
/// handler's tokens in a TdsWriter and sends them back split into packets.
/// </summary>
public static class Program
{
    static string Log;

    /// <summary>Appends a received batch or RPC call to the --log file, if one was given.</summary>
    public static void Logged(string text)
    {
        if (Log == null) return;
        text = Regex.Replace(text, @"'(?:[^']|'')*'|--[^\r\n]*", m => m.Value.StartsWith("--") ? "" : m.Value); // a -- comment ends at its line break
        lock (typeof(Program)) File.AppendAllText(Log, Regex.Replace(text, @"[\r\n]+", " ") + "\n");
    }

    public static int Main(string[] args)
    {
        int port = int.TryParse(Environment.GetEnvironmentVariable("STANDIN_SQL_PORT"), out var ep) ? ep : 14330;
        string data = Environment.GetEnvironmentVariable("STANDIN_SQL_DATA") ?? "/tmp/erpweb-sql";
        string schema = Environment.GetEnvironmentVariable("STANDIN_SQL_SCHEMA");
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                case "--log": Log = args[i + 1]; break;
                default: Console.Error.WriteLine($"unknown argument {args[i]}"); return 2;
            }
        }
        Directory.CreateDirectory(data);
        string db = Path.Combine(data, "erpweb.db");
        // Every start throws away the earlier data, unlike SQL Server, whose databases outlive a
        // restart.
        foreach (var f in new[] { db, db + "-wal", db + "-shm", db + "-journal" }) if (File.Exists(f)) File.Delete(f);
        SQLitePCL.Batteries_V2.Init();

        if (schema != null)
        {
            using var e = new Engine(db) { Sink = new ConsoleSink() };
            var text = File.ReadAllText(schema);
            int n = 0;
            e.BeginTran(); // one transaction: thousands of tables load in seconds
            foreach (var batch in Regex.Split(text, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                n++;
                try { e.RunBatch(batch, new Scope()); }
                catch (StandInException ex)
                {
                    Console.Error.WriteLine($"schema {schema}, batch {n}: Msg {ex.Number}: {ex.Message}");
                    return 1;
                }
            }
            e.CommitTran();
            Console.WriteLine($"schema {schema}: {n} batch(es) run");
        }

        // Only the loopback interface is bound, whereas SQL Server can listen on any address it is
        // configured for.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, database {db}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var th = new Thread(() => new Session(client, db).Run()) { IsBackground = true };
            th.Start();
        }
    }
}

sealed class ConsoleSink : ISink
{
    public void ResultSet(List<string> names, List<SqlType> types, List<object[]> rows) { }
    public void Done(int curCmd, long count, bool hasCount) { }
    public void Info(string message) => Console.WriteLine(message);
    public void Error(StandInException ex) => throw ex;
}

/// <summary>One client connection: login, then requests until the client closes.</summary>
sealed class Session : ISink
{
    readonly TcpClient _client; readonly string _db;
    NetworkStream _s; Engine _e; TdsWriter _w; int _packetSize = 4096;
    bool _inRpc;

    public Session(TcpClient c, string db) { _client = c; _db = db; }

    public void Run()
    {
        try
        {
            _client.NoDelay = true;
            _s = _client.GetStream();
            while (true)
            {
                var msg = TdsWriter.ReadMessage(_s, out byte type, out byte status);
                if (msg == null) break;
                _w = new TdsWriter();
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(msg); break;
                    case 0x01: Request(status, () => { var r = new TdsReader(msg); r.SkipAllHeaders(); var sql = r.UStr((msg.Length - r.Pos) / 2); Program.Logged("batch: " + sql); _e.RunBatch(sql, new Scope()); }, false); break;
                    case 0x03: Request(status, () => Rpc(msg), true); break;
                    case 0x0E: Request(status, () => TransactionManager(msg), false); break;
                    case 0x06: _w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                    default: return;
                }
                TdsWriter.Send(_s, _w.Ms.ToArray(), _packetSize);
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception ex) { Console.Error.WriteLine("session error: " + ex); }
        finally { _e?.Dispose(); _client.Close(); }
    }

    void PreLogin()
    {
        // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
        var opts = new (byte id, byte[] data)[]
        {
            (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
            (0x01, new byte[] { 0x02 }),
            (0x02, new byte[] { 0x00 }),
            (0x03, new byte[] { 0, 0, 0, 0 }),
            (0x04, new byte[] { 0x00 }),
        };
        int off = opts.Length * 5 + 1;
        foreach (var (id, data) in opts) { _w.U8(id); _w.U8(off >> 8); _w.U8(off); _w.U8(data.Length >> 8); _w.U8(data.Length); off += data.Length; }
        _w.U8(0xFF);
        foreach (var (_, data) in opts) _w.Bytes(data);
    }

    void Login(byte[] msg)
    {
        var r = new TdsReader(msg);
        r.Pos = 8; int size = r.I32();
        if (size >= 512 && size <= 32767) _packetSize = size;
        r.Pos = 68; int dbOff = r.U16(), dbLen = r.U16();
        // A login that names no database gets the fixed name ErpWeb here, while SQL Server would
        // use the login's default database.
        string database = dbLen > 0 ? Encoding.Unicode.GetString(msg, dbOff, dbLen * 2) : "ErpWeb";
        _e = new Engine(_db) { Sink = this, Database = database };
        _w.EnvChange(1, database, "master");
        _w.EnvChangeBytes(7, TdsWriter.Collation, null);
        _w.EnvChange(2, "us_english", "");
        _w.LoginAck();
        _w.EnvChange(4, _packetSize.ToString(), "4096");
        _w.Done(0xFD, 0, 0, 0);
    }

    void Request(byte status, Action body, bool rpc)
    {
        if (_e == null) throw new IOException("request before login");
        if ((status & 0x08) != 0 || (status & 0x10) != 0) _e.ResetSession();
        _inRpc = rpc;
        try
        {
            body();
            if (!rpc) _w.Done(0xFD, 0, 0, 0);
        }
        catch (StandInException ex)
        {
            _w.Message(true, ex.Number, ex.State, ex.Class, ex.Message);
            _w.Done(rpc ? 0xFE : 0xFD, TdsWriter.DoneError, 0, 0);
        }
        catch (Exception ex) when (ex is not IOException)
        {
            _w.Message(true, 50000, 1, 16, "Stand-in for SQL Server failed: " + ex.Message);
            _w.Done(rpc ? 0xFE : 0xFD, TdsWriter.DoneError, 0, 0);
        }
    }

    void Rpc(byte[] msg)
    {
        var r = new TdsReader(msg); r.SkipAllHeaders();
        int nameLen = r.U16(); string name; int procId = 0;
        if (nameLen == 0xFFFF) { procId = r.U16(); name = procId == 10 ? "sp_executesql" : "#" + procId; }
        else name = r.UStr(nameLen);
        string sent = name;
        r.U16(); // option flags
        var ps = new List<RpcParam>();
        while (!r.End)
        {
            byte peek = msg[r.Pos];
            if (peek == 0x80 || peek == 0xFF) throw new StandInException(50000, "The stand-in for SQL Server does not support batched RPC.");
            var p = new RpcParam { Name = r.BVarChar() };
            byte flags = r.U8(); p.Output = (flags & 1) != 0;
            p.Value = r.TypedValue(out p.Type);
            ps.Add(p);
        }
        name = SqlRewriter.StripSchema(SqlRewriter.Tokenize(name), true).LastOrDefault()?.Name ?? name;
        var outVals = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        Program.Logged("rpc: " + sent + " " + string.Join(", ", ps.Select(p => (p.Name.Length > 0 ? p.Name + "=" : "") + Literal(p.Value))));
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            _e.ExecuteSqlRpc(ps, outVals);
            _w.ReturnStatus(0);
        }
        else
        {
            // Of the system procedures called by id, only sp_executesql is handled here, while SQL
            // Server also accepts the others, such as sp_prepare.
            if (name.StartsWith("#")) throw new StandInException(50000, $"The stand-in for SQL Server does not support system procedure id {procId}.");
            var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var positional = new List<object>();
            foreach (var p in ps)
            {
                object v = p.Value;
                if (p.Name.Length == 0) positional.Add(v); else named[p.Name] = v;
            }
            var rc = _e.CallProc(name, named, positional, 1, outVals);
            _w.ReturnStatus((int)Convert.ToInt64(rc));
        }
        for (int k = 0; k < ps.Count; k++)
        {
            var p = ps[k]; if (!p.Output || !outVals.TryGetValue(p.Name, out var v)) continue;
            var ty = p.Type;
            _w.U8(0xAC); _w.U16(k); _w.BVarChar(p.Name); _w.U8(0x01);
            var tw = new TdsWriter(); tw.ColMetadata(new[] { "" }, new[] { ty });
            var meta = tw.Ms.ToArray(); // 0x81, count(2), usertype(4), flags(2), typeinfo..., name(1 byte = 0)
            _w.Ms.Write(meta, 3, meta.Length - 4);
            _w.Value(ty, Engine.ToClr(ty, v));
        }
        _w.Done(0xFE, 0, 0xE0, 0);
    }

    static string Literal(object v) => v switch
    {
        null or DBNull => "NULL",
        string t => "N'" + t.Replace("'", "''") + "'",
        DateTime d => "'" + d.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'",
        bool b => b ? "1" : "0",
        byte[] b => "0x" + Convert.ToHexString(b),
        Guid g => "'" + g + "'",
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };

    void TransactionManager(byte[] msg)
    {
        var r = new TdsReader(msg); r.SkipAllHeaders();
        int req = r.U16();
        switch (req)
        {
            case 5: // begin
                _e.BeginTran();
                _w.EnvChangeBytes(8, BitConverter.GetBytes(_e.TranId), null);
                break;
            case 7: // commit
                {
                    var old = BitConverter.GetBytes(_e.TranId);
                    while (_e.TranCount > 0) _e.CommitTran();
                    _w.EnvChangeBytes(9, null, old);
                    break;
                }
            case 8: // rollback
                {
                    var old = BitConverter.GetBytes(_e.TranId);
                    if (_e.TranCount > 0) _e.RollbackTran();
                    _w.EnvChangeBytes(10, null, old);
                    break;
                }
            // The save point request is answered but nothing is recorded, unlike SQL Server, which
            // keeps the save point for a later partial rollback.
            case 9: break; // save point: not kept
            default: throw new StandInException(50000, $"The stand-in for SQL Server does not support transaction request {req}.");
        }
    }

    // ISink: tokens go straight into the response
    public void ResultSet(List<string> names, List<SqlType> types, List<object[]> rows)
    {
        _w.ColMetadata(names, types);
        foreach (var row in rows)
        {
            _w.U8(0xD1);
            for (int i = 0; i < types.Count; i++) _w.Value(types[i], row[i]);
        }
    }

    public void Done(int curCmd, long count, bool hasCount) =>
        _w.Done(_inRpc ? 0xFF : 0xFD, TdsWriter.DoneMore | (hasCount ? TdsWriter.DoneCount : 0), curCmd, hasCount ? count : 0);

    public void Info(string message) => _w.Message(false, 0, 1, 0, message);

    public void Error(StandInException ex)
    {
        _w.Message(true, ex.Number, ex.State, ex.Class, ex.Message);
        _w.Done(_inRpc ? 0xFF : 0xFD, TdsWriter.DoneMore | TdsWriter.DoneError, 0, 0);
    }
}
