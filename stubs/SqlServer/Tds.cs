// Stand-in for SQL Server (local development and CI only): the TDS wire protocol part.
// Reads client packets (PRELOGIN, LOGIN7, SQL batch, RPC, transaction manager) and writes
// the response tokens (LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE, ERROR, ...).
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>A SQL Server column or parameter type, as reported to the client.</summary>
public sealed class SqlType
{
    public string Name;          // int, bigint, smallint, tinyint, bit, decimal, float, datetime, date, nvarchar, varbinary, uniqueidentifier
    public int Length;           // nvarchar/varbinary: characters/bytes, -1 = max
    public byte Precision = 18, Scale;

    public static SqlType Of(string name, int length = 0, int prec = 18, int scale = 0) =>
        new SqlType { Name = name, Length = length, Precision = (byte)prec, Scale = (byte)scale };

    public bool IsText => Name == "nvarchar";

    /// <summary>Maps a declared T-SQL type ("decimal(18,2)", "nvarchar(max)", "money") to what the stand-in reports.</summary>
    public static SqlType Parse(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        string d = decl.Trim().ToLowerInvariant().Replace("[", "").Replace("]", "");
        string baseName = d, args = "";
        int p = d.IndexOf('(');
        if (p >= 0) { baseName = d.Substring(0, p).Trim(); args = d.Substring(p + 1).TrimEnd(')', ' '); }
        baseName = baseName.Split(' ')[0];
        string[] a = args.Length > 0 ? args.Split(',') : Array.Empty<string>();
        int Arg(int i, int def) => i < a.Length && int.TryParse(a[i].Trim(), out var v) ? v : def;
        int Len(int def) => a.Length > 0 && a[0].Trim() == "max" ? -1 : Arg(0, def);
        switch (baseName)
        {
            case "int": case "integer": return Of("int");
            case "bigint": return Of("bigint");
            case "smallint": return Of("smallint");
            case "tinyint": return Of("tinyint");
            case "bit": return Of("bit");
            case "decimal": case "numeric": return Of("decimal", 0, Arg(0, 18), Arg(1, 0));
            case "money": return Of("decimal", 0, 19, 4);
            case "smallmoney": return Of("decimal", 0, 10, 4);
            case "float": case "real": case "double": return Of("float");
            // smalldatetime, datetime2 and datetimeoffset all map to datetime here, and time, xml,
            // text and ntext map to nvarchar(max). SQL Server reports each of these as its own
            // type, with its own precision and scale.
            case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return Of("datetime");
            case "date": return Of("date");
            // varchar, char and sysname become nvarchar in this stub. SQL Server keeps varchar and
            // char as non-Unicode types with their own collation.
            case "nvarchar": case "varchar": case "nchar": case "char": case "sysname":
                { int n = Len(1); return Of("nvarchar", n > 4000 ? -1 : n); }
            case "ntext": case "text": case "xml": case "time": return Of("nvarchar", -1);
            case "varbinary": case "binary": { int n = Len(1); return Of("varbinary", n > 8000 ? -1 : n); }
            case "image": case "rowversion": case "timestamp": return Of("varbinary", -1);
            case "uniqueidentifier": return Of("uniqueidentifier");
            default: return null;
        }
    }
}

/// <summary>A parameter value received in an RPC request.</summary>
public sealed class RpcParam
{
    public string Name;
    public object Value;     // long, bool, decimal, double, DateTime, string, byte[], Guid or DBNull
    public SqlType Type;
    public bool Output;
}

public sealed class TdsReader
{
    readonly byte[] _b; int _p;
    public TdsReader(byte[] b, int p = 0) { _b = b; _p = p; }
    public int Pos { get => _p; set => _p = value; }
    public bool End => _p >= _b.Length;
    public byte U8() => _b[_p++];
    public ushort U16() { var v = BitConverter.ToUInt16(_b, _p); _p += 2; return v; }
    public int I32() { var v = BitConverter.ToInt32(_b, _p); _p += 4; return v; }
    public uint U32() { var v = BitConverter.ToUInt32(_b, _p); _p += 4; return v; }
    public long I64() { var v = BitConverter.ToInt64(_b, _p); _p += 8; return v; }
    public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(_b, _p, r, 0, n); _p += n; return r; }
    public string UStr(int chars) { var s = Encoding.Unicode.GetString(_b, _p, chars * 2); _p += chars * 2; return s; }
    public string BVarChar() => UStr(U8());

    public void SkipAllHeaders()
    {
        // The ALL_HEADERS block is skipped unread, so any transaction descriptor in it is ignored.
        // SQL Server uses that descriptor to tie the request to an open transaction.
        int len = BitConverter.ToInt32(_b, _p);
        if (len >= 4 && len < _b.Length) _p += len;
    }

    byte[] Plp()
    {
        ulong total = (ulong)I64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(_b, _p, n); _p += n; }
        return ms.ToArray();
    }

    /// <summary>Reads TYPE_INFO and the value of one RPC parameter.</summary>
    public object TypedValue(out SqlType type)
    {
        byte t = U8();
        switch (t)
        {
            case 0x26: // INTN
                { int max = U8(); int n = U8(); type = Of(max == 8 ? "bigint" : max == 2 ? "smallint" : max == 1 ? "tinyint" : "int");
                  if (n == 0) return DBNull.Value;
                  return n switch { 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)I32(), _ => I64() }; }
            case 0x68: // BITN
                { U8(); int n = U8(); type = Of("bit"); if (n == 0) return DBNull.Value; return U8() != 0; }
            case 0x6D: // FLTN
                { U8(); int n = U8(); type = Of("float"); if (n == 0) return DBNull.Value;
                  return n == 4 ? (double)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0); }
            case 0x6E: // MONEYN
                { U8(); int n = U8(); type = SqlType.Of("decimal", 0, 19, 4); if (n == 0) return DBNull.Value;
                  if (n == 4) return I32() / 10000m; long hi = I32(); long lo = U32(); return ((hi << 32) | lo) / 10000m; }
            case 0x6F: // DATETIMN
                { U8(); int n = U8(); type = Of("datetime"); if (n == 0) return DBNull.Value;
                  if (n == 4) { int days = U16(); int mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
                  int d = I32(); uint ticks = U32(); return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0)); }
            case 0x6A: case 0x6C: // DECIMALN / NUMERICN
                { U8(); byte prec = U8(); byte scale = U8(); int n = U8(); type = SqlType.Of("decimal", 0, prec, scale);
                  if (n == 0) return DBNull.Value;
                  bool pos = U8() == 1; var m = Bytes(n - 1); var m16 = new byte[16]; Array.Copy(m, m16, Math.Min(16, m.Length));
                  decimal v = new decimal(BitConverter.ToInt32(m16, 0), BitConverter.ToInt32(m16, 4), BitConverter.ToInt32(m16, 8), !pos, scale);
                  return v; }
            case 0x24: // GUIDN
                { U8(); int n = U8(); type = Of("uniqueidentifier"); if (n == 0) return DBNull.Value; return new Guid(Bytes(16)); }
            case 0x28: // DATEN
                { int n = U8(); type = Of("date"); if (n == 0) return DBNull.Value; var b = Bytes(3);
                  return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16); }
            // A time parameter comes back as a string. For datetimeoffset, the offset is added to
            // the stored UTC time and then dropped, so no offset is kept. SQL Server keeps both
            // time and datetimeoffset as typed values.
            case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
                { byte scale = U8(); int n = U8(); type = t == 0x29 ? SqlType.Of("nvarchar", 16) : Of("datetime");
                  if (n == 0) return DBNull.Value;
                  int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5; var tb = Bytes(tl); long tv = 0;
                  for (int i = tl - 1; i >= 0; i--) tv = tv << 8 | tb[i];
                  for (int i = scale; i < 7; i++) tv *= 10;
                  var time = new TimeSpan(tv);
                  if (t == 0x29) return time.ToString();
                  var db = Bytes(3); var dt = new DateTime(1, 1, 1).AddDays(db[0] | db[1] << 8 | db[2] << 16).Add(time);
                  if (t == 0x2B) { short off = (short)U16(); dt = dt.AddMinutes(off); }
                  return dt; }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                { int max = U16(); Bytes(5); bool uni = t == 0xE7 || t == 0xEF;
                  type = SqlType.Of("nvarchar", max == 0xFFFF ? -1 : uni ? max / 2 : max);
                  byte[] data;
                  if (max == 0xFFFF) data = Plp();
                  else { int n = U16(); data = n == 0xFFFF ? null : Bytes(n); }
                  if (data == null) return DBNull.Value;
                  // Non-Unicode text is always decoded as Latin1, and the five collation bytes
                  // skipped above are ignored. SQL Server decodes such text with the code page of
                  // the sent collation.
                  return uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data); }
            case 0xA5: case 0xAD: // VARBINARY, BINARY
                { int max = U16(); type = SqlType.Of("varbinary", max == 0xFFFF ? -1 : max);
                  byte[] data;
                  if (max == 0xFFFF) data = Plp();
                  else { int n = U16(); data = n == 0xFFFF ? null : Bytes(n); }
                  return data == null ? DBNull.Value : data; }
            case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                { I32(); if (t != 0x22) Bytes(5);
                  int tp = U8(); type = t == 0x22 ? SqlType.Of("varbinary", -1) : SqlType.Of("nvarchar", -1);
                  if (tp == 0) return DBNull.Value; Bytes(tp); Bytes(8); int n = I32(); var data = Bytes(n);
                  return t == 0x22 ? data : t == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data); }
            default:
                throw new StandInException(8016, $"The stand-in for SQL Server does not support RPC parameter type 0x{t:X2}.");
        }
        static SqlType Of(string n) => SqlType.Of(n);
    }
}

/// <summary>Builds a response: a stream of tokens, later cut into packets.</summary>
public sealed class TdsWriter
{
    public readonly MemoryStream Ms = new MemoryStream();
    public void U8(int v) => Ms.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) => Ms.Write(BitConverter.GetBytes(v));
    public void I64(long v) => Ms.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] b) => Ms.Write(b);
    public void UStr(string s) => Ms.Write(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { U8(s.Length); UStr(s); }
    public void USVarChar(string s) { U16(s.Length); UStr(s); }

    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public void EnvChange(int type, string newV, string oldV)
    {
        var t = new TdsWriter(); t.U8(type); t.BVarChar(newV); t.BVarChar(oldV);
        U8(0xE3); U16((int)t.Ms.Length); Bytes(t.Ms.ToArray());
    }

    public void EnvChangeBytes(int type, byte[] newV, byte[] oldV)
    {
        var t = new TdsWriter(); t.U8(type);
        t.U8(newV?.Length ?? 0); if (newV != null) t.Bytes(newV);
        t.U8(oldV?.Length ?? 0); if (oldV != null) t.Bytes(oldV);
        U8(0xE3); U16((int)t.Ms.Length); Bytes(t.Ms.ToArray());
    }

    public void LoginAck()
    {
        var t = new TdsWriter();
        // The TDS version and the server version sent here are fixed bytes. A real SQL Server
        // reports its own versions.
        t.U8(1); t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        U8(0xAD); U16((int)t.Ms.Length); Bytes(t.Ms.ToArray());
    }

    public void Message(bool error, int number, int state, int cls, string text, string proc = "", int line = 1)
    {
        var t = new TdsWriter();
        // The server name in every error or info token is the fixed text STANDIN, not the name of
        // an actual server.
        t.I32(number); t.U8(state); t.U8(cls); t.USVarChar(text); t.BVarChar("STANDIN"); t.BVarChar(proc ?? ""); t.I32(line);
        U8(error ? 0xAA : 0xAB); U16((int)t.Ms.Length); Bytes(t.Ms.ToArray());
    }

    public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public void Done(int token, int status, int curCmd, long count) { U8(token); U16(status); U16(curCmd); I64(count); }
    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    public void ColMetadata(IList<string> names, IList<SqlType> types)
    {
        U8(0x81); U16(names.Count);
        for (int i = 0; i < names.Count; i++)
        {
            var ty = types[i];
            // Every column is marked nullable with the same fixed flags. SQL Server reports each
            // column's real nullability and updatability.
            I32(0); U16(0x0001 | 0x0008); // user type; flags: nullable, updatable-unknown
            switch (ty.Name)
            {
                case "int": U8(0x26); U8(4); break;
                case "bigint": U8(0x26); U8(8); break;
                case "smallint": U8(0x26); U8(2); break;
                case "tinyint": U8(0x26); U8(1); break;
                case "bit": U8(0x68); U8(1); break;
                case "float": U8(0x6D); U8(8); break;
                case "decimal": U8(0x6C); U8(DecLen(ty.Precision)); U8(ty.Precision); U8(ty.Scale); break;
                case "datetime": U8(0x6F); U8(8); break;
                case "date": U8(0x28); break;
                case "uniqueidentifier": U8(0x24); U8(16); break;
                case "varbinary": U8(0xA5); U16(ty.Length < 0 ? 0xFFFF : Math.Max(1, ty.Length)); break;
                default: U8(0xE7); U16(ty.Length < 0 ? 0xFFFF : Math.Max(1, ty.Length) * 2); Bytes(Collation); break;
            }
            BVarChar(names[i] ?? "");
        }
    }

    static int DecLen(int prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;

    /// <summary>Writes one value of a ROW token; the value is already converted by Values.ToClr.</summary>
    public void Value(SqlType ty, object v)
    {
        bool nul = v == null || v is DBNull;
        switch (ty.Name)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                { int n = ty.Name == "int" ? 4 : ty.Name == "bigint" ? 8 : ty.Name == "smallint" ? 2 : 1;
                  if (nul) { U8(0); break; }
                  long l = (long)v; U8(n);
                  if (n == 1) U8((int)l); else if (n == 2) U16((int)l); else if (n == 4) I32((int)l); else I64(l); break; }
            case "bit": if (nul) U8(0); else { U8(1); U8((bool)v ? 1 : 0); } break;
            case "float": if (nul) U8(0); else { U8(8); Bytes(BitConverter.GetBytes((double)v)); } break;
            case "decimal":
                { if (nul) { U8(0); break; }
                  decimal d = Math.Round((decimal)v, Math.Min((int)ty.Scale, 28), MidpointRounding.AwayFromZero);
                  var bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                  var mant = new System.Numerics.BigInteger(new byte[] {
                      (byte)bits[0], (byte)(bits[0] >> 8), (byte)(bits[0] >> 16), (byte)(bits[0] >> 24),
                      (byte)bits[1], (byte)(bits[1] >> 8), (byte)(bits[1] >> 16), (byte)(bits[1] >> 24),
                      (byte)bits[2], (byte)(bits[2] >> 8), (byte)(bits[2] >> 16), (byte)(bits[2] >> 24), 0 });
                  for (int i = sc; i < ty.Scale; i++) mant *= 10;
                  int len = DecLen(ty.Precision); var mb = mant.ToByteArray(); var outb = new byte[len - 1];
                  Array.Copy(mb, outb, Math.Min(mb.Length, outb.Length));
                  U8(len); U8(d < 0 ? 0 : 1); Bytes(outb); break; }
            case "datetime":
                { if (nul) { U8(0); break; }
                  var dt = (DateTime)v; var baseD = new DateTime(1900, 1, 1);
                  int days = (int)Math.Floor((dt - baseD).TotalDays);
                  double ms = (dt - baseD.AddDays(days)).TotalMilliseconds;
                  uint ticks = (uint)Math.Round(ms * 3 / 10.0);
                  if (ticks >= 25920000) { days++; ticks = 0; }
                  U8(8); I32(days); Bytes(BitConverter.GetBytes(ticks)); break; }
            case "date":
                { if (nul) { U8(0); break; }
                  int days = (int)((DateTime)v).Date.Subtract(new DateTime(1, 1, 1)).TotalDays;
                  U8(3); U8(days); U8(days >> 8); U8(days >> 16); break; }
            case "uniqueidentifier": if (nul) U8(0); else { U8(16); Bytes(((Guid)v).ToByteArray()); } break;
            case "varbinary": Var(ty, nul ? null : (byte[])v); break;
            default: Var(ty, nul ? null : Encoding.Unicode.GetBytes((string)v)); break;
        }
    }

    void Var(SqlType ty, byte[] data)
    {
        if (ty.Length >= 0)
        {
            if (data == null) U16(0xFFFF); else { U16(data.Length); Bytes(data); }
            return;
        }
        if (data == null) { I64(-1); return; }
        I64(data.Length);
        if (data.Length > 0) { I32(data.Length); Bytes(data); }
        I32(0);
    }

    /// <summary>Sends the tokens as packets of type 0x04 no larger than packetSize.</summary>
    public static void Send(NetworkStream s, byte[] payload, int packetSize, byte type = 0x04)
    {
        int max = packetSize - 8, off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, payload.Length - off);
            bool last = off + n >= payload.Length;
            var pkt = new byte[n + 8];
            pkt[0] = type; pkt[1] = (byte)(last ? 1 : 0);
            // Bytes 4–5 of every packet carry a fixed session id, where SQL Server puts the id of
            // the actual session.
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8); pkt[4] = 0; pkt[5] = 0x33; pkt[6] = id++; pkt[7] = 0;
            Array.Copy(payload, off, pkt, 8, n);
            s.Write(pkt, 0, pkt.Length);
            off += n;
        } while (off < payload.Length);
        s.Flush();
    }

    /// <summary>Reads one whole client message; returns null at end of stream. status gets the first packet's status.</summary>
    public static byte[] ReadMessage(NetworkStream s, out byte type, out byte status)
    {
        var ms = new MemoryStream(); var hdr = new byte[8]; type = 0; status = 0; bool first = true;
        while (true)
        {
            if (!ReadFull(s, hdr, 8)) return null;
            int len = hdr[2] << 8 | hdr[3];
            if (first) { type = hdr[0]; status = hdr[1]; first = false; }
            var body = new byte[len - 8];
            if (!ReadFull(s, body, body.Length)) return null;
            ms.Write(body);
            if ((hdr[1] & 1) != 0) return ms.ToArray();
        }
    }

    static bool ReadFull(NetworkStream s, byte[] b, int n)
    {
        int off = 0;
        while (off < n) { int r = s.Read(b, off, n - off); if (r <= 0) return false; off += r; }
        return true;
    }
}

/// <summary>An error to report as SQL Server would (number, severity 16).</summary>
public sealed class StandInException : Exception
{
    public int Number; public int Class = 16; public int State = 1;
    public StandInException(int number, string message, int cls = 16, int state = 1) : base(message) { Number = number; Class = cls; State = state; }
}
