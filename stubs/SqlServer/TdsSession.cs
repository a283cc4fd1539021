/*
 * STAND-IN TDS session: reads the client's messages, answers the login and runs its statements on
 * the SQLite file of the database it logged in to.
 */
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

public class TdsSession
{
    private const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06;
    private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    private readonly TcpClient _client;
    private readonly NetworkStream _stream;
    private readonly string _dataDirectory;
    private string _database = "master";
    private byte _packetId;

    public TdsSession(TcpClient client, string dataDirectory)
    {
        _client = client;
        _stream = client.GetStream();
        _dataDirectory = dataDirectory;
    }

    public void Run()
    {
        try
        {
            while (ReadMessage() is var (type, payload) && payload != null)
            {
                var response = new TdsWriter();
                switch (type)
                {
                    case PreLogin: WritePreLogin(response); break;
                    case Login7: WriteLogin(response, payload); break;
                    case SqlBatch: Execute(response, Encoding.Unicode.GetString(payload, AllHeadersLength(payload), payload.Length - AllHeadersLength(payload)), new(), false); break;
                    case Rpc: ExecuteRpc(response, payload); break;
                    case Attention: response.Done(0xFD, 0x20, 0); break;
                    default: response.Done(0xFD, 0, 0); break;
                }
                Send(response.ToArray());
            }
        }
        catch (IOException)
        {
        }
        finally
        {
            _client.Close();
        }
    }

    private (byte Type, byte[]? Payload) ReadMessage()
    {
        var message = new MemoryStream();
        byte type;
        while (true)
        {
            var header = new byte[8];
            if (_stream.ReadAtLeast(header, 8, false) < 8) return (0, null);
            type = header[0];
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            _stream.ReadExactly(body);
            message.Write(body);
            if ((header[1] & 0x01) != 0) return (type, message.ToArray());
        }
    }

    private void Send(byte[] data)
    {
        // Responses are always split into 4096-byte packets, even though the login echoes the
        // client's requested packet size back as the negotiated one. SQL Server sizes its response
        // packets by the negotiated size.
        const int chunk = 4096 - 8;
        for (var offset = 0; offset == 0 || offset < data.Length; offset += chunk)
        {
            var length = Math.Min(chunk, data.Length - offset);
            var last = offset + length >= data.Length;
            var packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = ++_packetId;
            Array.Copy(data, offset, packet, 8, length);
            _stream.Write(packet);
        }
    }

    private static int AllHeadersLength(byte[] payload) => BitConverter.ToInt32(payload, 0);

    /// <summary>VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off).</summary>
    private static void WritePreLogin(TdsWriter response)
    {
        byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, Array.Empty<byte>(), new byte[] { 0x00 } };
        var offset = options.Length * 5 + 1;
        for (var i = 0; i < options.Length; i++)
        {
            response.Bytes((byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length);
            offset += options[i].Length;
        }
        response.Bytes(0xFF);
        foreach (var option in options) response.Bytes(option);
    }

    private void WriteLogin(TdsWriter response, byte[] login)
    {
        int Offset(int at) => BitConverter.ToUInt16(login, at);
        var database = Encoding.Unicode.GetString(login, Offset(68), Offset(70) * 2);
        // Only the database name is checked. The user name and password in the login are never
        // compared with anything, unlike SQL Server, which refuses a login with wrong credentials.
        if (database.Length > 0 && !File.Exists(DatabasePath(database)))
        {
            response.Error(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            response.Done(0xFD, 0x02, 0);
            return;
        }
        if (database.Length > 0) _database = database;

        response.EnvChange(1, _database, "master");
        response.EnvChange(4, BitConverter.ToInt32(login, 8).ToString(), "4096");
        response.Bytes(0xE3).UInt16(8).Bytes(7, 5).Bytes(Collation).Bytes(0);
        var programName = Encoding.Unicode.GetBytes("Microsoft SQL Server");
        response.Bytes(0xAD).UInt16((ushort)(1 + 4 + 1 + programName.Length + 4)).Bytes(1, 0x74, 0x00, 0x00, 0x04)
            .Bytes((byte)(programName.Length / 2)).Bytes(programName).Bytes(15, 0, 0x07, 0xD0);
        response.Done(0xFD, 0, 0);
    }

    private void ExecuteRpc(TdsWriter response, byte[] payload)
    {
        var reader = new TdsReader(payload, AllHeadersLength(payload));
        var nameLength = reader.UInt16();
        var procedure = nameLength == 0xFFFF ? reader.UInt16().ToString() : reader.String(nameLength);
        reader.UInt16();
        var parameters = new List<(string Name, object? Value)>();
        while (!reader.End)
        {
            var name = reader.String(reader.Byte());
            reader.Byte();
            parameters.Add((name, reader.TypedValue()));
        }
        // Only sp_executesql runs, whether named or given by its procedure id 10. SQL Server would
        // run any stored procedure the login may call.
        if (procedure != "10" && procedure != "sp_executesql")
        {
            response.Error(2812, $"Could not find stored procedure '{procedure}'.");
            response.Done(0xFE, 0x02, 0);
            return;
        }
        Execute(response, (string)parameters[0].Value!, parameters.Skip(2).ToList(), true);
        response.Bytes(0x79).Int32(0);
        response.Done(0xFE, 0, 0);
    }

    private string DatabasePath(string database) => Path.Combine(_dataDirectory, database + ".sqlite");

    private void Execute(TdsWriter response, string sql, List<(string Name, object? Value)> parameters, bool inProcedure)
    {
        var done = inProcedure ? (byte)0xFF : (byte)0xFD;
        try
        {
            // A new SQLite connection per statement means no transaction, temporary table or SET
            // option outlives a batch, unlike a SQL Server session, which keeps them for its
            // connection.
            using var connection = new SqliteConnection(_database == "master" ? "Data Source=:memory:" : $"Data Source={DatabasePath(_database)}");
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = Translate(sql, connection);
            foreach (var (name, value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            if (!Regex.IsMatch(command.CommandText, @"^\s*SELECT\b", RegexOptions.IgnoreCase))
            {
                // Every statement not starting with SELECT is reported with the INSERT command
                // code, while SQL Server reports UPDATE, DELETE and other statements with their
                // own codes.
                response.Done(done, 0x10, command.ExecuteNonQuery(), 0xC3);
                return;
            }
            using var reader = command.ExecuteReader();
            var rows = new List<object?[]>();
            while (reader.Read())
            {
                var row = new object?[reader.FieldCount];
                for (var i = 0; i < row.Length; i++) row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                rows.Add(row);
            }
            var types = Enumerable.Range(0, reader.FieldCount).Select(i => ColumnType(reader.GetDataTypeName(i), rows.Select(r => r[i]).FirstOrDefault(v => v != null))).ToArray();
            response.ColumnMetadata(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray(), types, Collation);
            foreach (var row in rows) response.Row(row, types);
            response.Done(done, 0x10, rows.Count, 0xC1);
        }
        catch (SqliteException ex)
        {
            // Every SQLite failure becomes error 208, which SQL Server raises only for an invalid
            // object name.
            response.Error(208, ex.Message);
            response.Done(done, 0x02, 0);
        }
    }

    /// <summary>The type of the column's first value, else its declared type; nvarchar otherwise.</summary>
    private static byte ColumnType(string declaredType, object? value) => value switch
    {
        long => 0x26,
        byte[] => 0xA5,
        string => 0xE7,
        _ => declaredType.ToUpperInvariant() switch { "INTEGER" => 0x26, "BLOB" => 0xA5, _ => 0xE7 }
    };

    /// <summary>
    /// Rewrites the T-SQL forms the connector's statements use: [db].[dbo].[table] (the database is
    /// attached), [dbo]., bracketed names, TOP n and + joining strings.
    /// </summary>
    private string Translate(string sql, SqliteConnection connection)
    {
        sql = Regex.Replace(sql, @"\[((?:[^\]]|\]\])+)\]\.\[dbo\]\.", m =>
        {
            var database = m.Groups[1].Value.Replace("]]", "]");
            using var attach = connection.CreateCommand();
            attach.CommandText = "ATTACH DATABASE $path AS $name";
            attach.Parameters.AddWithValue("$path", File.Exists(DatabasePath(database)) ? DatabasePath(database) : ":memory:");
            attach.Parameters.AddWithValue("$name", database);
            attach.ExecuteNonQuery();
            return "\"" + database.Replace("\"", "\"\"") + "\".";
        });
        sql = sql.Replace("[dbo].", string.Empty);
        sql = Regex.Replace(sql, @"\[((?:[^\]]|\]\])+)\]", m => "\"" + m.Groups[1].Value.Replace("]]", "]") + "\"");
        sql = Regex.Replace(sql, @"'\s*\+\s*", "' || ");
        sql = Regex.Replace(sql, @"\s*\+\s*'", " || '");
        var top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        return top.Success ? "SELECT " + sql[top.Length..] + " LIMIT " + top.Groups[1].Value : sql;
    }
}
