// SQL Server stand-in for this project's tests and examples: a small MS-TDS 7.4 server on
// 127.0.0.1 that hands every statement it gets to PostgreSQL (through Npgsql) and sends the
// results back. It handles only what this project sends: PRELOGIN, LOGIN7, SQL batches,
// sp_executesql RPC calls and transaction manager requests. It is not SQL Server.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

static class Program
{
    public static string PgBase = Environment.GetEnvironmentVariable("SQLSTUB_PG")
        ?? "Host=127.0.0.1;Port=5432;Username=sqlstub;Password=sqlstub;Pooling=false";

    static async Task Main()
    {
        int port = int.Parse(Environment.GetEnvironmentVariable("SQLSTUB_PORT") ?? "1433");
        using (var pg = new NpgsqlConnection(PgBase + ";Database=postgres"))
        {
            pg.Open();
            using var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname='master'", pg);
            if (cmd.ExecuteScalar() == null)
                new NpgsqlCommand("CREATE DATABASE master", pg).ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        while (true)
        {
            var client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() =>
            {
                try { new TdsSession(client).Run(); }
                catch (Exception e) { Console.WriteLine("session ended: " + e.Message); }
                finally { client.Close(); }
            });
        }
    }
}

/// <summary>One client connection: reads TDS messages and answers them.</summary>
class TdsSession
{
    const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly NetworkStream net;
    int packetSize = 4096;
    string loginDb = "master", db;
    NpgsqlConnection pg;
    bool inTx;
    long txId;

    public TdsSession(TcpClient c) { net = c.GetStream(); }

    public void Run()
    {
        try { Serve(); }
        finally { pg?.Dispose(); }
    }

    void Serve()
    {
        while (ReadMessage(out byte type, out byte status, out byte[] msg))
        {
            if ((status & 0x08) != 0) ResetConnection();
            var w = new TdsWriter();
            switch (type)
            {
                case 0x12: PreLogin(w); break;
                case 0x10: Login(w, msg); break;
                case 0x01: Batch(w, msg); break;
                case 0x03: Rpc(w, msg); break;
                case 0x0E: TransactionRequest(w, msg); break;
                case 0x06: w.Done(DONE, DoneAttn, 0, 0); break;
                default: throw new InvalidDataException("unsupported TDS message type " + type);
            }
            Send(w.ToArray());
        }
    }

    bool ReadMessage(out byte type, out byte status, out byte[] msg)
    {
        var body = new MemoryStream();
        type = 0; status = 0; msg = null;
        byte first = 0;
        while (true)
        {
            var head = new byte[8];
            if (!ReadExact(head, 8)) return false;
            type = head[0];
            if (body.Length == 0) first = head[1];
            int len = (head[2] << 8) | head[3];
            var payload = new byte[len - 8];
            if (!ReadExact(payload, payload.Length)) return false;
            body.Write(payload);
            if ((head[1] & 0x01) != 0) break;
        }
        status = first;
        msg = body.ToArray();
        return true;
    }

    bool ReadExact(byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = net.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var head = new byte[] { 0x04, (byte)(off + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 };
            net.Write(head);
            net.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        net.Flush();
    }

    void PreLogin(TdsWriter w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator.
        byte[][] opts = { new byte[] { 10, 0, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            w.Byte((byte)i); w.UShortBE(off); w.UShortBE(opts[i].Length);
            off += opts[i].Length;
        }
        w.Byte(0xFF);
        foreach (var o in opts) w.Bytes(o);
    }

    /// <summary>
    /// Only the packet size and database name are read from the login. The user name and password
    /// are never checked, so any login succeeds if the database opens, whereas SQL Server rejects
    /// wrong credentials.
    /// </summary>
    void Login(TdsWriter w, byte[] m)
    {
        int requested = BitConverter.ToInt32(m, 8);
        int dbOff = BitConverter.ToUInt16(m, 68), dbLen = BitConverter.ToUInt16(m, 70);
        string name = Encoding.Unicode.GetString(m, dbOff, dbLen * 2);
        if (name.Length > 0) loginDb = name;
        try { Connect(loginDb); }
        catch (Exception e)
        {
            w.Error(4060, "Cannot open database \"" + loginDb + "\" requested by the login. The login failed. " + e.Message);
            w.Done(DONE, DoneError, 0, 0);
            return;
        }
        packetSize = requested >= 512 && requested <= 32767 ? requested : 4096;
        w.EnvChange(1, db, "master");
        w.EnvChangeBytes(7, Collation, new byte[0]);
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Byte(0xAD);
        var prog = Encoding.Unicode.GetBytes("Microsoft SQL Server");
        w.UShort(1 + 4 + 1 + prog.Length + 4);
        w.Byte(1);
        w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        w.Byte((byte)(prog.Length / 2)); w.Bytes(prog);
        w.Bytes(new byte[] { 10, 0, 0x06, 0x40 });
        w.Done(DONE, 0, 0, 0);
    }

    void Connect(string name)
    {
        var c = new NpgsqlConnection(Program.PgBase + ";Database=" + name.ToLowerInvariant());
        c.Open();
        pg?.Dispose();
        pg = c;
        db = name;
        inTx = false;
    }

    void ResetConnection()
    {
        if (inTx) { Exec("ROLLBACK"); inTx = false; }
        if (!string.Equals(db, loginDb, StringComparison.OrdinalIgnoreCase)) Connect(loginDb);
    }

    static int SkipAllHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

    void Batch(TdsWriter w, byte[] m)
    {
        int off = SkipAllHeaders(m);
        string sql = Encoding.Unicode.GetString(m, off, m.Length - off);
        Run(w, sql, new List<NpgsqlParameter>(), false);
    }

    void Rpc(TdsWriter w, byte[] m)
    {
        var r = new TdsReader(m, SkipAllHeaders(m));
        int nameLen = r.UShort();
        string proc = nameLen == 0xFFFF ? "#" + r.UShort() : r.Str(nameLen);
        r.UShort();
        var args = new List<(string name, object value, NpgsqlDbType type)>();
        while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
            args.Add(r.Param());
        // Only sp_executesql, by name or by its numbered form, is run. SQL Server would also run
        // other system and user procedures, which get error 2812 here.
        if (proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            w.Error(2812, "Could not find stored procedure '" + proc + "'.");
            w.Done(DONEPROC, DoneError, 0, 0);
            return;
        }
        var ps = new List<NpgsqlParameter>();
        for (int i = 2; i < args.Count; i++)
            ps.Add(new NpgsqlParameter(args[i].name.TrimStart('@'), args[i].type) { Value = args[i].value ?? DBNull.Value });
        Run(w, (string)args[0].value, ps, true);
    }

    void TransactionRequest(TdsWriter w, byte[] m)
    {
        int off = SkipAllHeaders(m);
        int kind = BitConverter.ToUInt16(m, off);
        var old = BitConverter.GetBytes(txId);
        // Only three request kinds are handled: begin, commit and rollback. Savepoints and the
        // other transaction manager requests that SQL Server accepts get error 50000 here.
        switch (kind)
        {
            case 5:
                Exec("BEGIN"); inTx = true;
                w.EnvChangeBytes(8, BitConverter.GetBytes(++txId), new byte[0]);
                break;
            case 7:
            case 8:
                Exec(kind == 7 ? "COMMIT" : "ROLLBACK"); inTx = false;
                w.EnvChangeBytes((byte)(kind == 7 ? 9 : 10), new byte[0], old);
                break;
            default:
                w.Error(50000, "unsupported transaction request " + kind);
                w.Done(DONE, DoneError, 0, 0);
                return;
        }
        w.Done(DONE, 0, 0, 0);
    }

    void Exec(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
    }

    /// <summary>Runs each statement of a T-SQL command and writes its results.</summary>
    void Run(TdsWriter w, string sql, List<NpgsqlParameter> ps, bool rpc)
    {
        byte doneToken = rpc ? DONEINPROC : DONE;
        var statements = TSql.Split(sql);
        try
        {
            for (int i = 0; i < statements.Count; i++)
            {
                bool last = i == statements.Count - 1;
                Statement(w, statements[i], ps, doneToken, rpc || !last ? DoneMore : (ushort)0);
            }
        }
        catch (Exception e) when (!(e is IOException))
        {
            string msg = e is PostgresException pe ? pe.MessageText : e.Message;
            Console.WriteLine("error: " + msg + "\n  in: " + sql);
            // PostgreSQL aborts the open transaction on any statement error, so the transaction is
            // rolled back and closed here. SQL Server leaves the transaction open after many
            // statement errors.
            if (inTx && e is PostgresException) { Exec("ROLLBACK"); inTx = false; }
            // Every failure carries number 50000 and PostgreSQL's message text, not the error
            // number SQL Server would report.
            w.Error(50000, msg);
            w.Done(rpc ? DONEPROC : DONE, DoneError, 0, 0);
            return;
        }
        if (rpc)
        {
            w.Byte(0x79); w.Int(0);
            w.Done(DONEPROC, 0, 0, 0);
        }
    }

    void Statement(TdsWriter w, List<Token> st, List<NpgsqlParameter> ps, byte doneToken, ushort more)
    {
        string head = st[0].Upper;
        if (head == "USE")
        {
            string old = db;
            Connect(st[1].Name);
            w.EnvChange(1, db, old);
            w.Done(doneToken, more, 0, 0);
            return;
        }
        if (head == "IF")
        {
            int i = 1;
            bool not = st[i].Upper == "NOT";
            if (not) i++;
            // SQL Server accepts any condition after IF, including BEGIN...END blocks and ELSE.
            // Here only an EXISTS test guarding a single statement is accepted.
            if (st[i].Upper != "EXISTS") throw new FormatException("only IF [NOT] EXISTS (query) is supported");
            int close = TSql.Match(st, i + 1);
            string query = "SELECT EXISTS(" + TSql.Translate(st.GetRange(i + 2, close - i - 2)) + ")";
            bool exists = (bool)Command(query, ps).ExecuteScalar();
            if (exists != not) Statement(w, st.GetRange(close + 1, st.Count - close - 1), ps, doneToken, more);
            else w.Done(doneToken, more, 0, 0);
            return;
        }
        string text = TSql.Translate(st);
        // SQL Server refuses to drop a database that other sessions are using. FORCE makes
        // PostgreSQL end those sessions and drop it anyway.
        if (head == "DROP" && st.Count > 1 && st[1].Upper == "DATABASE") text += " WITH (FORCE)";
        ushort cmdKind = head switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
        using var cmd = Command(text, ps);
        using var rd = cmd.ExecuteReader();
        long count = 0;
        if (rd.FieldCount > 0)
        {
            var kinds = w.ColMetadata(rd);
            while (rd.Read())
            {
                w.Row(rd, kinds);
                count++;
            }
        }
        else count = rd.RecordsAffected;
        ushort status = (ushort)(more | (cmdKind != 0 ? DoneCount : 0));
        w.Done(doneToken, status, cmdKind, count < 0 ? 0 : count);
    }

    NpgsqlCommand Command(string text, List<NpgsqlParameter> ps)
    {
        var cmd = new NpgsqlCommand(text, pg);
        foreach (var p in ps)
            if (text.Contains("@" + p.ParameterName, StringComparison.OrdinalIgnoreCase))
                cmd.Parameters.Add(p.Clone());
        return cmd;
    }
}

/// <summary>Reads the parts of an RPC request.</summary>
class TdsReader
{
    readonly byte[] m;
    public int Pos;
    public TdsReader(byte[] m, int pos) { this.m = m; Pos = pos; }
    public byte Byte() => m[Pos++];
    public ushort UShort() { var v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
    public int Int() { var v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
    public byte[] Take(int n) { var b = m.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

    public (string, object, NpgsqlDbType) Param()
    {
        string name = Str(Byte());
        Byte();
        byte type = Byte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x38: case 0x34: case 0x30: case 0x7F:
                {
                    int len = type == 0x26 ? (Byte() > 0 ? Byte() : 0) : type == 0x38 ? 4 : type == 0x34 ? 2 : type == 0x30 ? 1 : 8;
                    if (type == 0x26 && len == 0) return (name, null, NpgsqlDbType.Integer);
                    var b = Take(len);
                    long v = len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b) : len == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
                    return len == 8 ? (name, v, NpgsqlDbType.Bigint) : (name, (int)v, NpgsqlDbType.Integer);
                }
            case 0x68: // BITN
                {
                    Byte();
                    int len = Byte();
                    return (name, len == 0 ? null : Byte() != 0, NpgsqlDbType.Boolean);
                }
            case 0x6F: // DATETIMN
                {
                    Byte();
                    int len = Byte();
                    if (len == 0) return (name, null, NpgsqlDbType.Timestamp);
                    if (len == 4)
                        return (name, new DateTime(1900, 1, 1).AddDays(UShort()).AddMinutes(UShort()), NpgsqlDbType.Timestamp);
                    int days = Int();
                    uint ticks = (uint)Int();
                    return (name, TdsWriter.DateFromTds(days, ticks), NpgsqlDbType.Timestamp);
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                {
                    int max = UShort();
                    Take(5);
                    bool wide = type == 0xE7 || type == 0xEF;
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(Take(8));
                        if (total == ulong.MaxValue) return (name, null, NpgsqlDbType.Text);
                        var ms = new MemoryStream();
                        for (int n = Int(); n != 0; n = Int()) ms.Write(Take(n));
                        data = ms.ToArray();
                    }
                    else
                    {
                        int len = UShort();
                        if (len == 0xFFFF) return (name, null, NpgsqlDbType.Text);
                        data = Take(len);
                    }
                    return (name, wide ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data), NpgsqlDbType.Text);
                }
            case 0x63: case 0x23: // NTEXT, TEXT
                {
                    Int();
                    Take(5);
                    int len = Int();
                    if (len == -1) return (name, null, NpgsqlDbType.Text);
                    var data = Take(len);
                    return (name, type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data), NpgsqlDbType.Text);
                }
            default:
                throw new FormatException("unsupported parameter type 0x" + type.ToString("X2") + " for " + name);
        }
    }
}

/// <summary>Builds the tokens of a response.</summary>
class TdsWriter
{
    readonly MemoryStream s = new MemoryStream();
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    public byte[] ToArray() => s.ToArray();
    public void Byte(byte b) => s.WriteByte(b);
    public void Bytes(byte[] b) => s.Write(b);
    public void UShort(int v) => s.Write(BitConverter.GetBytes((ushort)v));
    public void UShortBE(int v) { Byte((byte)(v >> 8)); Byte((byte)v); }
    public void Int(int v) => s.Write(BitConverter.GetBytes(v));
    void BVarChar(string v) { Byte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

    public void EnvChange(byte type, string now, string old)
    {
        Byte(0xE3);
        UShort(3 + 2 * (now.Length + old.Length));
        Byte(type); BVarChar(now); BVarChar(old);
    }

    public void EnvChangeBytes(byte type, byte[] now, byte[] old)
    {
        Byte(0xE3);
        UShort(3 + now.Length + old.Length);
        Byte(type); Byte((byte)now.Length); Bytes(now); Byte((byte)old.Length); Bytes(old);
    }

    public void Done(byte token, ushort status, ushort cmd, long count)
    {
        Byte(token); UShort(status); UShort(cmd); s.Write(BitConverter.GetBytes(count));
    }

    public void Error(int number, string msg)
    {
        var text = Encoding.Unicode.GetBytes(msg);
        var server = Encoding.Unicode.GetBytes("stand-in");
        Byte(0xAA);
        UShort(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4);
        Int(number); Byte(1); Byte(16);
        UShort(msg.Length); Bytes(text);
        Byte((byte)(server.Length / 2)); Bytes(server);
        Byte(0);
        Int(1);
    }

    /// <summary>Writes COLMETADATA and returns each column's kind: i (int), b (bit), d (datetime), s (string).</summary>
    public char[] ColMetadata(NpgsqlDataReader rd)
    {
        var kinds = new char[rd.FieldCount];
        Byte(0x81); UShort(rd.FieldCount);
        for (int i = 0; i < rd.FieldCount; i++)
        {
            var t = rd.GetFieldType(i);
            Int(0); UShort(0x0009); // nullable, updatable unknown
            // Smallint and bigint columns are both described as a 4-byte int, and every text
            // column as nvarchar(max). SQL Server sends each column's declared type instead, and
            // here a bigint value outside the int range makes the row write throw.
            if (t == typeof(int) || t == typeof(long) || t == typeof(short)) { kinds[i] = 'i'; Byte(0x26); Byte(4); }
            else if (t == typeof(bool)) { kinds[i] = 'b'; Byte(0x68); Byte(1); }
            else if (t == typeof(DateTime)) { kinds[i] = 'd'; Byte(0x6F); Byte(8); }
            else if (t == typeof(string) || t == typeof(char)) { kinds[i] = 's'; Byte(0xE7); UShort(0xFFFF); Bytes(TdsSession.Collation); }
            else throw new FormatException("unsupported result type " + rd.GetDataTypeName(i));
            BVarChar(rd.GetName(i));
        }
        return kinds;
    }

    public void Row(NpgsqlDataReader rd, char[] kinds)
    {
        Byte(0xD1);
        for (int i = 0; i < kinds.Length; i++)
        {
            bool nul = rd.IsDBNull(i);
            switch (kinds[i])
            {
                case 'i':
                    if (nul) Byte(0);
                    else { Byte(4); Int(Convert.ToInt32(rd.GetValue(i))); }
                    break;
                case 'b':
                    if (nul) Byte(0);
                    else { Byte(1); Byte((byte)(rd.GetBoolean(i) ? 1 : 0)); }
                    break;
                case 'd':
                    if (nul) Byte(0);
                    else
                    {
                        var d = rd.GetDateTime(i);
                        int days = (int)(d.Date - Epoch).TotalDays;
                        long ticks = (long)Math.Round((d - d.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks == 300L * 86400) { days++; ticks = 0; }
                        Byte(8); Int(days); Int((int)ticks);
                    }
                    break;
                default:
                    if (nul) { s.Write(BitConverter.GetBytes(ulong.MaxValue)); break; }
                    var b = Encoding.Unicode.GetBytes(rd.GetValue(i).ToString());
                    s.Write(BitConverter.GetBytes((ulong)b.Length));
                    if (b.Length > 0) { Int(b.Length); Bytes(b); }
                    Int(0);
                    break;
            }
        }
    }

    /// <summary>SQL Server datetime: days since 1900-01-01 and 1/300 s since midnight, kept to the millisecond.</summary>
    public static DateTime DateFromTds(int days, uint ticks) =>
        Epoch.AddDays(days).AddMilliseconds(Math.Round(ticks * 10.0 / 3));
}
