// Stand-in for SQL Server, for development and tests only: a small TDS server on loopback that runs the program's SQL on SQLite.
//
// It speaks only the part of TDS 7.4 (MS-TDS) that the program's SqlClient uses: PRELOGIN without TLS,
// LOGIN7 (any login is accepted), SQL batches, sp_executesql RPCs with int/bigint/nvarchar parameters,
// result sets, row counts, errors and attention. All connections share one in-memory SQLite database that
// is created from the schema file at start; statements run one at a time under a lock.
//
// Usage: SqlServerStandIn [--port N] [--schema PATH]     (defaults: 14330, src/FlexRayDB.sql found upwards)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class Program
{
    static SqliteConnection db;
    static readonly object dbLock = new object();

    public static int Main(string[] args)
    {
        int port = 14330;
        string schema = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i], CultureInfo.InvariantCulture);
            else if (args[i] == "--schema" && i + 1 < args.Length) schema = Path.GetFullPath(args[++i]);
            else { Console.Error.WriteLine("usage: SqlServerStandIn [--port N] [--schema PATH]"); return 2; }
        }
        schema ??= FindSchema();
        if (schema == null || !File.Exists(schema))
        {
            Console.Error.WriteLine("SqlServerStandIn: schema file not found: " + (schema ?? "src/FlexRayDB.sql"));
            return 2;
        }

        db = new SqliteConnection("Data Source=:memory:");
        db.Open();
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = File.ReadAllText(schema);
            cmd.ExecuteNonQuery();
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SqlServerStandIn listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    // Looks for src/FlexRayDB.sql in the folders above the binary, then above the working directory.
    static string FindSchema()
    {
        foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "src", "FlexRayDB.sql");
                if (File.Exists(path)) return path;
            }
        }
        return null;
    }

    // Runs one batch (SQL text, or the statement of sp_executesql with its parameters) and returns the token stream.
    // attentionWaiting tells whether the client has sent something meanwhile (only an attention can come then) or
    // has gone away; if so the running statement is interrupted, as SQL Server does on attention.
    public static byte[] Run(string sql, List<KeyValuePair<string, object>> parameters, bool rpc, Func<bool> attentionWaiting)
    {
        var t = new TokenWriter();
        byte doneToken = rpc ? TokenWriter.DoneInProc : TokenWriter.Done;
        bool failed = false;
        lock (dbLock)
        {
            bool running = true;
            var gate = new object();
            using var watch = new Timer(_ =>
            {
                lock (gate) if (running && attentionWaiting()) SQLitePCL.raw.sqlite3_interrupt(db.Handle);
            }, null, 200, 200);
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = sql;
                if (parameters != null)
                {
                    // SQL Server matches parameter names without regard to case; SQLite does not.
                    var inSql = Regex.Matches(sql, @"@\w+").Select(m => m.Value).Distinct().ToList();
                    foreach (var p in parameters)
                    {
                        string name = p.Key.StartsWith('@') ? p.Key : "@" + p.Key;
                        name = inSql.FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) ?? name;
                        cmd.Parameters.AddWithValue(name, p.Value ?? DBNull.Value);
                    }
                }
                using var reader = cmd.ExecuteReader();
                do
                {
                    if (reader.FieldCount > 0) WriteResultSet(t, reader, doneToken);
                } while (reader.NextResult());
                if (reader.RecordsAffected >= 0)
                    t.WriteDone(doneToken, TokenWriter.StatusMore | TokenWriter.StatusCount, CurCmd(sql), reader.RecordsAffected);
            }
            catch (Exception e)
            {
                failed = true;
                t.WriteError(e.Message);
            }
            finally
            {
                lock (gate) running = false;
            }
        }
        if (rpc)
        {
            t.WriteReturnStatus(failed ? 1 : 0);
            t.WriteDone(TokenWriter.DoneProc, failed ? TokenWriter.StatusError : 0, 0, 0);
        }
        else
        {
            t.WriteDone(TokenWriter.Done, failed ? TokenWriter.StatusError : 0, 0, 0);
        }
        return t.ToArray();
    }

    static void WriteResultSet(TokenWriter t, SqliteDataReader reader, byte doneToken)
    {
        int n = reader.FieldCount;
        var names = new string[n];
        var declared = new string[n];
        for (int i = 0; i < n; i++)
        {
            names[i] = reader.GetName(i);
            try { declared[i] = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant(); } catch { declared[i] = ""; }
        }
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var values = new object[n];
            reader.GetValues(values);
            rows.Add(values);
        }

        // Column kinds: 'i' INT (INTN 4), 'l' BIGINT (INTN 8), 's' NVARCHAR (the schema's only types).
        var kinds = new char[n];
        for (int i = 0; i < n; i++)
        {
            string d = declared[i];
            if (d.Contains("BIGINT")) kinds[i] = 'l';
            else if (d.Contains("INT"))
                kinds[i] = rows.Any(r => r[i] is long v && (v < int.MinValue || v > int.MaxValue)) ? 'l' : 'i';
            else kinds[i] = 's';
        }
        // Convert every value before anything is written, so a bad value ends in a clean ERROR token.
        foreach (var r in rows)
            for (int i = 0; i < n; i++)
                r[i] = r[i] is DBNull || r[i] == null ? null : kinds[i] switch
                {
                    'i' => Convert.ToInt32(r[i], CultureInfo.InvariantCulture),
                    'l' => Convert.ToInt64(r[i], CultureInfo.InvariantCulture),
                    _ => r[i] is byte[] b ? Convert.ToHexString(b) : Convert.ToString(r[i], CultureInfo.InvariantCulture),
                };

        t.WriteColMetadata(names, kinds);
        foreach (var r in rows) t.WriteRow(kinds, r);
        t.WriteDone(doneToken, TokenWriter.StatusMore | TokenWriter.StatusCount, 0xC1, rows.Count);
    }

    // The CurCmd value of the DONE token that carries a row count (SqlClient ignores counts of SELECT, 0xC1).
    static int CurCmd(string sql)
    {
        string s = sql.TrimStart();
        if (s.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase)) return 0xC3;
        if (s.StartsWith("DELETE", StringComparison.OrdinalIgnoreCase)) return 0xC4;
        if (s.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase)) return 0xC5;
        return 0;
    }
}

// One client connection: reads TDS messages (possibly split over several packets) and answers each one.
sealed class Session
{
    const byte TypeBatch = 0x01, TypeRpc = 0x03, TypeReply = 0x04, TypeAttention = 0x06, TypeLogin7 = 0x10, TypePreLogin = 0x12;

    readonly TcpClient client;
    readonly NetworkStream stream;
    int packetSize = 4096;
    byte packetId;

    // True once the client sent something (an attention) or closed the connection while a statement runs.
    bool AttentionWaiting() => client.Client.Poll(0, SelectMode.SelectRead);

    public Session(TcpClient client)
    {
        this.client = client;
        client.NoDelay = true;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte[] message = ReadMessage(out byte type);
                if (message == null) break;
                switch (type)
                {
                    case TypePreLogin: Send(PreLoginReply()); break;
                    case TypeLogin7: Login(message); break;
                    case TypeBatch: Send(Program.Run(Encoding.Unicode.GetString(message, SkipAllHeaders(message), message.Length - SkipAllHeaders(message)), null, false, AttentionWaiting)); break;
                    case TypeRpc: Send(Rpc(message)); break;
                    case TypeAttention:
                        var t = new TokenWriter();
                        t.WriteDone(TokenWriter.Done, TokenWriter.StatusAttention, 0, 0);
                        Send(t.ToArray());
                        break;
                    default: Send(TokenWriter.ErrorReply($"TDS packet type 0x{type:X2} is not supported by the stand-in")); break;
                }
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("SqlServerStandIn: connection dropped: " + e.Message); }
        finally { client.Close(); }
    }

    // Reads packets until the one with the end-of-message bit; the reset-connection bits are ignored.
    byte[] ReadMessage(out byte type)
    {
        var header = new byte[8];
        var body = new MemoryStream();
        type = 0;
        while (true)
        {
            if (!ReadExactly(header)) return null;
            type = header[0];
            int length = (header[2] << 8) | header[3];
            if (length < 8) return null;
            var data = new byte[length - 8];
            if (!ReadExactly(data)) return null;
            body.Write(data, 0, data.Length);
            if ((header[1] & 0x01) != 0) return body.ToArray();
        }
    }

    bool ReadExactly(byte[] buffer)
    {
        int done = 0;
        while (done < buffer.Length)
        {
            int n = stream.Read(buffer, done, buffer.Length - done);
            if (n <= 0) return false;
            done += n;
        }
        return true;
    }

    // Sends a reply message, split into packets no larger than the negotiated packet size.
    void Send(byte[] payload)
    {
        int max = packetSize - 8, offset = 0;
        do
        {
            int n = Math.Min(max, payload.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = TypeReply;
            packet[1] = (byte)(offset + n >= payload.Length ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[4] = 0; packet[5] = 51;   // SPID
            packet[6] = ++packetId;
            Buffer.BlockCopy(payload, offset, packet, 8, n);
            stream.Write(packet, 0, packet.Length);
            offset += n;
        } while (offset < payload.Length);
    }

    // PRELOGIN reply: VERSION 16.0.2000.0 and ENCRYPTION = ENCRYPT_NOT_SUP, so the client goes on without TLS.
    static byte[] PreLoginReply() => new byte[]
    {
        0x00, 0, 11, 0, 6,      // VERSION at offset 11, 6 bytes
        0x01, 0, 17, 0, 1,      // ENCRYPTION at offset 17, 1 byte
        0xFF,                   // terminator
        16, 0, 0x07, 0xD0, 0, 0,
        0x02,                   // ENCRYPT_NOT_SUP
    };

    void Login(byte[] login)
    {
        int requested = BitConverter.ToInt32(login, 8);
        int newSize = requested <= 0 ? 4096 : Math.Clamp(requested, 512, 32767);
        string database = LoginString(login, 68);
        if (database.Length == 0) database = "FlexRayDB";

        var t = new TokenWriter();
        t.WriteEnvChange(1, database, "master");
        t.WriteCollationEnvChange();
        t.WriteEnvChange(2, "us_english", "");
        t.WriteLoginAck();
        t.WriteEnvChange(4, newSize.ToString(CultureInfo.InvariantCulture), packetSize.ToString(CultureInfo.InvariantCulture));
        t.WriteDone(TokenWriter.Done, 0, 0, 0);
        Send(t.ToArray());
        packetSize = newSize;
    }

    // A LOGIN7 variable field: offset and length in characters, both USHORT, at the given place of the fixed part.
    static string LoginString(byte[] login, int at)
    {
        if (login.Length < at + 4) return "";
        int offset = BitConverter.ToUInt16(login, at), chars = BitConverter.ToUInt16(login, at + 2);
        if (offset + chars * 2 > login.Length) return "";
        return Encoding.Unicode.GetString(login, offset, chars * 2);
    }

    // SQL batches and RPCs start with ALL_HEADERS (TDS 7.2+): a DWORD total length, then the headers.
    static int SkipAllHeaders(byte[] m)
    {
        if (m.Length < 4) return 0;
        uint total = BitConverter.ToUInt32(m, 0);
        return total >= 4 && total <= m.Length ? (int)total : 0;
    }

    byte[] Rpc(byte[] m)
    {
        string sql;
        var parameters = new List<KeyValuePair<string, object>>();
        try
        {
            var r = new PayloadReader(m, SkipAllHeaders(m));
            int nameLength = r.U16();
            string proc = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "") : r.Text(nameLength * 2, Encoding.Unicode);
            r.U16(); // option flags
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                return TokenWriter.ErrorReply($"RPC '{proc}' is not supported by the stand-in (only sp_executesql)", true);
            var values = new List<KeyValuePair<string, object>>();
            while (!r.AtEnd && r.Peek() != 0xFF && r.Peek() != 0xFE)   // 0xFF / 0xFE start a further RPC (not used)
            {
                string name = r.Text(r.U8() * 2, Encoding.Unicode);
                r.U8(); // status flags
                values.Add(new KeyValuePair<string, object>(name, r.ParamValue()));
            }
            sql = values.Count > 0 ? values[0].Value as string : null;
            if (sql == null) return TokenWriter.ErrorReply("sp_executesql without a statement", true);
            parameters.AddRange(values.Skip(2));   // [0] statement, [1] parameter declarations
        }
        catch (Exception e) when (e is NotSupportedException || e is ArgumentException || e is IndexOutOfRangeException)
        {
            return TokenWriter.ErrorReply("cannot read the RPC request: " + e.Message, true);
        }
        return Program.Run(sql, parameters, true, AttentionWaiting);
    }
}

// Reads the parts of a request payload (little-endian).
sealed class PayloadReader
{
    readonly byte[] b;
    int pos;
    public PayloadReader(byte[] bytes, int start) { b = bytes; pos = start; }
    public bool AtEnd => pos >= b.Length;
    public byte Peek() => b[pos];
    public byte U8() => b[pos++];
    public int U16() { int v = BitConverter.ToUInt16(b, pos); pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(b, pos); pos += 4; return v; }
    public byte[] Bytes(int n) { if (n < 0 || pos + n > b.Length) throw new IndexOutOfRangeException(); var v = b.AsSpan(pos, n).ToArray(); pos += n; return v; }
    public string Text(int byteCount, Encoding e) => e.GetString(Bytes(byteCount));

    // One RPC parameter value: TYPE_INFO followed by the data. SqlClient sends SqlDbType.Int and BigInt
    // as INTN and NVarChar as NVARCHAR, the only types the program uses. Returns long, string or null.
    public object ParamValue()
    {
        byte type = U8();
        switch (type)
        {
            case 0x26:                                          // INTN: max length, then length + data
            {
                U8();
                int len = U8();
                byte[] d = Bytes(len);
                return len switch { 0 => null, 4 => (long)BitConverter.ToInt32(d, 0), _ => BitConverter.ToInt64(d, 0) };
            }
            case 0xE7:                                          // NVARCHAR
            {
                int max = U16();
                Bytes(5);                                       // collation
                byte[] data = max == 0xFFFF ? Plp() : ShortData();
                return data == null ? null : Encoding.Unicode.GetString(data);
            }
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    byte[] ShortData() { int n = U16(); return n == 0xFFFF ? null : Bytes(n); }

    // PLP data (the MAX types): total length (or all ones for NULL), then chunks until a zero-length one.
    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(Bytes(8), 0);
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n = I32(); n != 0; n = I32()) ms.Write(Bytes(n));
        return ms.ToArray();
    }
}

// Builds the token stream of a reply (little-endian).
sealed class TokenWriter
{
    public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public const int StatusMore = 0x01, StatusError = 0x02, StatusCount = 0x10, StatusAttention = 0x20;
    // SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly MemoryStream ms = new MemoryStream();

    public byte[] ToArray() => ms.ToArray();

    void B(int v) => ms.WriteByte((byte)v);
    void U16(int v) { B(v); B(v >> 8); }
    void I32(int v) { U16(v); U16(v >> 16); }
    void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    void Raw(byte[] v) => ms.Write(v, 0, v.Length);
    void Chars(string s) => Raw(Encoding.Unicode.GetBytes(s));
    void BVarChar(string s) { B(s.Length); Chars(s); }

    public void WriteDone(byte token, int status, int curCmd, long count)
    {
        B(token); U16(status); U16(curCmd); I64(count);
    }

    public void WriteEnvChange(int type, string newValue, string oldValue)
    {
        B(0xE3); U16(3 + 2 * (newValue.Length + oldValue.Length)); B(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void WriteCollationEnvChange()
    {
        B(0xE3); U16(8); B(7); B(5); Raw(Collation); B(0);
    }

    public void WriteLoginAck()
    {
        const string name = "SqlServerStandIn";
        B(0xAD); U16(1 + 4 + 1 + 2 * name.Length + 4);
        B(1);                                   // SQL_TSQL
        Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
        BVarChar(name);
        Raw(new byte[] { 16, 0, 0x07, 0xD0 });  // 16.0.2000
    }

    public void WriteReturnStatus(int value) { B(0x79); I32(value); }

    public void WriteError(string message)
    {
        const string server = "SqlServerStandIn";
        if (message.Length > 2000) message = message.Substring(0, 2000);
        B(0xAA); U16(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
        I32(50000); B(1); B(16);                // number, state, class 16 (user error)
        U16(message.Length); Chars(message);
        BVarChar(server); BVarChar("");         // server, procedure
        I32(1);                                 // line
    }

    public static byte[] ErrorReply(string message, bool rpc = false)
    {
        var t = new TokenWriter();
        t.WriteError(message);
        t.WriteDone(rpc ? DoneProc : Done, StatusError, 0, 0);
        return t.ToArray();
    }

    public void WriteColMetadata(string[] names, char[] kinds)
    {
        B(0x81); U16(names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            I32(0);                             // user type
            U16(0x0001);                        // flags: nullable
            switch (kinds[i])
            {
                case 'i': B(0x26); B(4); break;
                case 'l': B(0x26); B(8); break;
                default: B(0xE7); U16(8000); Raw(Collation); break;
            }
            string name = names[i].Length > 128 ? names[i].Substring(0, 128) : names[i];
            BVarChar(name);
        }
    }

    public void WriteRow(char[] kinds, object[] values)
    {
        B(0xD1);
        for (int i = 0; i < kinds.Length; i++)
        {
            object v = values[i];
            switch (kinds[i])
            {
                case 'i': if (v == null) B(0); else { B(4); I32((int)v); } break;
                case 'l': if (v == null) B(0); else { B(8); I64((long)v); } break;
                default:
                    if (v == null) { U16(0xFFFF); break; }
                    byte[] text = Encoding.Unicode.GetBytes((string)v);
                    U16(Math.Min(text.Length, 0xFFFE)); ms.Write(text, 0, Math.Min(text.Length, 0xFFFE));
                    break;
            }
        }
    }
}
