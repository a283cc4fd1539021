/*
 * STAND-IN TDS encoding: the tokens the session writes and the RPC parameter values it reads.
 */
using System.Text;

public class TdsWriter
{
    private readonly MemoryStream _buffer = new();

    public byte[] ToArray() => _buffer.ToArray();

    public TdsWriter Bytes(params byte[] bytes)
    {
        _buffer.Write(bytes);
        return this;
    }

    public TdsWriter UInt16(ushort value) => Bytes(BitConverter.GetBytes(value));

    public TdsWriter Int32(int value) => Bytes(BitConverter.GetBytes(value));

    private TdsWriter BVarChar(string value) => Bytes((byte)value.Length).Bytes(Encoding.Unicode.GetBytes(value));

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        var length = 1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2;
        Bytes(0xE3).UInt16((ushort)length).Bytes(type).BVarChar(newValue).BVarChar(oldValue);
    }

    public void Error(int number, string message)
    {
        var text = Encoding.Unicode.GetBytes(message);
        var server = "SQLSTANDIN";
        Bytes(0xAA).UInt16((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + server.Length * 2 + 1 + 4))
            .Int32(number).Bytes(1, 16).UInt16((ushort)message.Length).Bytes(text).BVarChar(server).BVarChar(string.Empty).Int32(1);
    }

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); command 0xC1 SELECT, 0xC3 INSERT.</summary>
    public void Done(byte token, ushort status, long rowCount, ushort command = 0)
        => Bytes(token).UInt16(status).UInt16(command).Bytes(BitConverter.GetBytes(rowCount));

    /// <summary>Columns of int (0x26), nvarchar (0xE7) or varbinary (0xA5).</summary>
    public void ColumnMetadata(string[] names, byte[] types, byte[] collation)
    {
        Bytes(0x81).UInt16((ushort)names.Length);
        for (var i = 0; i < names.Length; i++)
        {
            Int32(0).UInt16(0x0001).Bytes(types[i]);
            if (types[i] == 0x26) Bytes(4);
            else UInt16(8000);
            if (types[i] == 0xE7) Bytes(collation);
            BVarChar(names[i]);
        }
    }

    public void Row(object?[] values, byte[] types)
    {
        Bytes(0xD1);
        for (var i = 0; i < values.Length; i++)
        {
            var value = values[i];
            if (types[i] == 0x26)
            {
                if (value == null) Bytes(0);
                else Bytes(4).Int32(Convert.ToInt32(value));
                continue;
            }
            var bytes = value switch
            {
                null => null,
                byte[] binary => binary,
                _ when types[i] == 0xA5 => Encoding.UTF8.GetBytes(Convert.ToString(value)!),
                _ => Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)!)
            };
            if (bytes == null) UInt16(0xFFFF);
            else UInt16((ushort)bytes.Length).Bytes(bytes);
        }
    }
}

public class TdsReader
{
    private readonly byte[] _data;
    private int _position;

    public TdsReader(byte[] data, int position)
    {
        _data = data;
        _position = position;
    }

    public bool End => _position >= _data.Length;

    public byte Byte() => _data[_position++];

    public ushort UInt16()
    {
        _position += 2;
        return BitConverter.ToUInt16(_data, _position - 2);
    }

    private byte[] Take(int count)
    {
        _position += count;
        return _data[(_position - count).._position];
    }

    public string String(int characters) => Encoding.Unicode.GetString(Take(characters * 2));

    /// <summary>Reads a parameter's TYPE_INFO and value.</summary>
    public object? TypedValue()
    {
        var type = Byte();
        switch (type)
        {
            case 0x30: return (int)Byte();
            case 0x34: return (int)BitConverter.ToInt16(Take(2));
            case 0x38: return BitConverter.ToInt32(Take(4));
            case 0x7F: return BitConverter.ToInt64(Take(8));
            case 0x32: return Byte() != 0;
            case 0x26: case 0x68: case 0x6D:
            {
                Byte();
                var length = Byte();
                var bytes = Take(length);
                return length switch
                {
                    0 => null,
                    1 => type == 0x68 ? bytes[0] != 0 : bytes[0],
                    2 => BitConverter.ToInt16(bytes),
                    4 => type == 0x6D ? BitConverter.ToSingle(bytes) : BitConverter.ToInt32(bytes),
                    _ => type == 0x6D ? BitConverter.ToDouble(bytes) : BitConverter.ToInt64(bytes)
                };
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                var maxLength = UInt16();
                Take(5);
                var bytes = maxLength == 0xFFFF ? PartiallyLengthPrefixed() : Short();
                // The five skipped bytes are the collation. varchar and char values are decoded as
                // Latin-1 whatever that collation says, whereas SQL Server uses the collation's
                // code page.
                return bytes == null ? null : type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0xA5: case 0xAD:
                return UInt16() == 0xFFFF ? PartiallyLengthPrefixed() : Short();
            default:
                // Parameters of any other type, such as decimal, date and time types or GUIDs, are
                // not read at all here, while SQL Server accepts them.
                throw new NotSupportedException($"TDS type 0x{type:X2} is not supported.");
        }
    }

    private byte[]? Short()
    {
        var length = UInt16();
        return length == 0xFFFF ? null : Take(length);
    }

    private byte[]? PartiallyLengthPrefixed()
    {
        if (BitConverter.ToUInt64(Take(8)) == ulong.MaxValue) return null;
        var value = new MemoryStream();
        for (var length = BitConverter.ToInt32(Take(4)); length > 0; length = BitConverter.ToInt32(Take(4)))
        {
            value.Write(Take(length));
        }
        return value.ToArray();
    }
}
