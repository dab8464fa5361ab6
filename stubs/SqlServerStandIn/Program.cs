// Stand-in for Microsoft SQL Server (stubs/): a small TDS server for SoldeTro's SqlClient.
// It speaks the part of TDS 7.4 that SqlClient uses (PRELOGIN without encryption, LOGIN7 with a
// SQL login, SQL batch and RPC sp_executesql) and runs each statement for real on SQLite, in the
// database named at login, loaded from data/<database>.sql.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 1433;
            string dataFolder = Path.Combine(AppContext.BaseDirectory, "data");
            // Binds only to the loopback address, so only clients on the same machine can connect,
            // whereas SQL Server can also accept connections from other machines.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", databases in " + dataFolder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new TdsSession(client, dataFolder).Run()) { IsBackground = true }.Start();
            }
        }
    }

    internal enum ColumnType
    {
        NVarChar,
        Int,
        BigInt,
        Float,
        DateTime
    }

    internal sealed class TdsSession
    {
        private const byte PacketSqlBatch = 0x01;
        private const byte PacketRpc = 0x03;
        private const byte PacketReply = 0x04;
        private const byte PacketAttention = 0x06;
        private const byte PacketLogin7 = 0x10;
        private const byte PacketPreLogin = 0x12;

        private const ushort DoneMore = 0x01;
        private const ushort DoneError = 0x02;
        private const ushort DoneCount = 0x10;
        private const ushort DoneAttention = 0x20;

        private const int ReplyPacketSize = 4096;

        private static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        private static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd" };
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly string _dataFolder;
        private SqliteConnection _database;

        public TdsSession(TcpClient client, string dataFolder)
        {
            _client = client;
            _stream = client.GetStream();
            _dataFolder = dataFolder;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case PacketPreLogin:
                            Send(PreLoginReply());
                            break;
                        case PacketLogin7:
                            Send(Login(message));
                            break;
                        case PacketSqlBatch:
                            int headers = BitConverter.ToInt32(message, 0);
                            Send(Execute(Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<KeyValuePair<string, object>>(), false));
                            break;
                        case PacketRpc:
                            Send(Rpc(message));
                            break;
                        // Each request is fully answered before the next message is read, so an
                        // attention only gets a DONE with the attention flag; SQL Server would
                        // stop the request still running.
                        case PacketAttention:
                            var reply = new MemoryStream();
                            WriteDone(reply, 0xFD, DoneAttention, 0);
                            Send(reply.ToArray());
                            break;
                        // Any other packet type, such as a transaction manager request sent for a
                        // client-side transaction, ends the connection, whereas SQL Server handles
                        // these requests.
                        default:
                            throw new NotSupportedException("TDS packet type 0x" + type.ToString("X2"));
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Connection closed: " + e.Message);
            }
            finally
            {
                _database?.Dispose();
                _client.Close();
            }
        }

        //------------------------------------------------------------------
        //  Packets
        //------------------------------------------------------------------

        private byte[] ReadMessage(out byte type)
        {
            type = 0;
            var message = new MemoryStream();
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null)
                {
                    return null;
                }
                type = header[0];
                int length = header[2] << 8 | header[3];
                byte[] body = ReadExactly(length - 8);
                if (body == null)
                {
                    return null;
                }
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return message.ToArray();
                }
            }
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }

        private void Send(byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int size = Math.Min(ReplyPacketSize - 8, data.Length - offset);
                bool last = offset + size == data.Length;
                int length = size + 8;
                var packet = new byte[length];
                packet[0] = PacketReply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(length >> 8);
                packet[3] = (byte)length;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, size);
                _stream.Write(packet, 0, length);
                offset += size;
            }
            while (offset < data.Length);
        }

        //------------------------------------------------------------------
        //  Login
        //------------------------------------------------------------------

        private static byte[] PreLoginReply()
        {
            // options VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS; then their data
            return new byte[]
            {
                0x00, 0x00, 0x15, 0x00, 0x06,
                0x01, 0x00, 0x1B, 0x00, 0x01,
                0x02, 0x00, 0x1C, 0x00, 0x01,
                0x04, 0x00, 0x1D, 0x00, 0x01,
                0xFF,
                0x10, 0x00, 0x07, 0xD0, 0x00, 0x00,
                0x02,
                0x00,
                0x00
            };
        }

        /// <summary>
        /// The user name and password in LOGIN7 are never read, so any SQL login succeeds, whereas
        /// SQL Server checks them. Only the packet size and the database name are used.
        /// </summary>
        private byte[] Login(byte[] login)
        {
            int packetSize = BitConverter.ToInt32(login, 8);
            string database = LoginString(login, 68);
            var reply = new MemoryStream();
            string file = Directory.GetFiles(_dataFolder, "*.sql")
                .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), database, StringComparison.OrdinalIgnoreCase));
            if (file == null)
            {
                WriteError(reply, 4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                WriteDone(reply, 0xFD, DoneError, 0);
                return reply.ToArray();
            }

            // Each connection loads its own in-memory copy of the script, so changes are lost when
            // the connection closes and other connections never see them, unlike SQL Server, where
            // committed changes persist and are shared.
            _database = new SqliteConnection("Data Source=:memory:");
            _database.Open();
            using (var load = _database.CreateCommand())
            {
                load.CommandText = File.ReadAllText(file);
                load.ExecuteNonQuery();
            }

            WriteToken(reply, 0xE3, t =>
            {
                t.WriteByte(1);
                WriteBVarChar(t, database);
                WriteBVarChar(t, "master");
            });
            WriteToken(reply, 0xE3, t =>
            {
                t.WriteByte(7);
                t.WriteByte((byte)Collation.Length);
                t.Write(Collation, 0, Collation.Length);
                t.WriteByte(0);
            });
            WriteToken(reply, 0xE3, t =>
            {
                t.WriteByte(4);
                WriteBVarChar(t, packetSize.ToString(CultureInfo.InvariantCulture));
                WriteBVarChar(t, "4096");
            });
            WriteToken(reply, 0xAD, t =>
            {
                t.WriteByte(1);
                t.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
                WriteBVarChar(t, "Microsoft SQL Server");
                t.Write(new byte[] { 16, 0, 0x07, 0xD0 }, 0, 4);
            });
            WriteDone(reply, 0xFD, 0, 0);
            return reply.ToArray();
        }

        private static string LoginString(byte[] login, int position)
        {
            int offset = BitConverter.ToUInt16(login, position);
            int length = BitConverter.ToUInt16(login, position + 2);
            return Encoding.Unicode.GetString(login, offset, length * 2);
        }

        //------------------------------------------------------------------
        //  RPC sp_executesql
        //------------------------------------------------------------------

        private byte[] Rpc(byte[] rpc)
        {
            int position = BitConverter.ToInt32(rpc, 0);
            int nameLength = BitConverter.ToUInt16(rpc, position);
            position += 2;
            string procedure;
            if (nameLength == 0xFFFF)
            {
                procedure = BitConverter.ToUInt16(rpc, position) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(rpc, position);
                position += 2;
            }
            else
            {
                procedure = Encoding.Unicode.GetString(rpc, position, nameLength * 2);
                position += nameLength * 2;
            }
            position += 2;

            var parameters = new List<KeyValuePair<string, object>>();
            while (position < rpc.Length)
            {
                int length = rpc[position++];
                string name = Encoding.Unicode.GetString(rpc, position, length * 2);
                position += length * 2 + 1;
                parameters.Add(new KeyValuePair<string, object>(name, ReadParameterValue(rpc, ref position)));
            }

            // Only sp_executesql is run. Any other procedure name gets error 2812, which SQL
            // Server returns only for a procedure that does not exist.
            if (!string.Equals(procedure, "sp_executesql", StringComparison.OrdinalIgnoreCase) || parameters.Count == 0)
            {
                var reply = new MemoryStream();
                WriteError(reply, 2812, "Could not find stored procedure '" + procedure + "'.");
                WriteDone(reply, 0xFE, DoneError, 0);
                return reply.ToArray();
            }
            // The second parameter, the parameter definition list, is skipped, so the values are
            // bound with the types they arrived in, whereas SQL Server converts them to the types
            // declared in that list.
            return Execute((string)parameters[0].Value, parameters.Skip(2).ToList(), true);
        }

        private static object ReadParameterValue(byte[] data, ref int position)
        {
            byte type = data[position++];
            switch (type)
            {
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // VARCHAR
                case 0xAF: // CHAR
                {
                    int maxLength = BitConverter.ToUInt16(data, position);
                    position += 2 + 5;
                    byte[] bytes = maxLength == 0xFFFF ? ReadPlp(data, ref position) : ReadShortLengthBytes(data, ref position);
                    if (bytes == null)
                    {
                        return null;
                    }
                    return (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(bytes);
                }
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6F: // DATETIMN
                {
                    position++;
                    int length = data[position++];
                    int start = position;
                    position += length;
                    if (length == 0)
                    {
                        return null;
                    }
                    if (type == 0x68)
                    {
                        return data[start] != 0 ? 1L : 0L;
                    }
                    if (type == 0x6D)
                    {
                        return length == 4 ? BitConverter.ToSingle(data, start) : BitConverter.ToDouble(data, start);
                    }
                    if (type == 0x6F)
                    {
                        DateTime value = length == 4
                            ? SqlEpoch.AddDays(BitConverter.ToUInt16(data, start)).AddMinutes(BitConverter.ToUInt16(data, start + 2))
                            : SqlEpoch.AddDays(BitConverter.ToInt32(data, start)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(data, start + 4) / 0.3));
                        return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                    switch (length)
                    {
                        case 1: return (long)data[start];
                        case 2: return (long)BitConverter.ToInt16(data, start);
                        case 4: return (long)BitConverter.ToInt32(data, start);
                        default: return BitConverter.ToInt64(data, start);
                    }
                }
                default:
                    throw new NotSupportedException("RPC parameter type 0x" + type.ToString("X2"));
            }
        }

        private static byte[] ReadShortLengthBytes(byte[] data, ref int position)
        {
            int length = BitConverter.ToUInt16(data, position);
            position += 2;
            if (length == 0xFFFF)
            {
                return null;
            }
            byte[] bytes = data.Skip(position).Take(length).ToArray();
            position += length;
            return bytes;
        }

        private static byte[] ReadPlp(byte[] data, ref int position)
        {
            ulong total = BitConverter.ToUInt64(data, position);
            position += 8;
            if (total == ulong.MaxValue)
            {
                return null;
            }
            var bytes = new MemoryStream();
            int chunk;
            while ((chunk = BitConverter.ToInt32(data, position)) != 0)
            {
                bytes.Write(data, position + 4, chunk);
                position += 4 + chunk;
            }
            position += 4;
            return bytes.ToArray();
        }

        //------------------------------------------------------------------
        //  Statements on SQLite
        //------------------------------------------------------------------

        private byte[] Execute(string sql, List<KeyValuePair<string, object>> parameters, bool rpc)
        {
            var reply = new MemoryStream();
            byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
            try
            {
                var results = new MemoryStream();
                using (var command = _database.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (var parameter in parameters.Where(p => p.Key.Length > 0))
                    {
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                    }
                    using (var reader = command.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                int rowCount = WriteResult(results, reader);
                                WriteDone(results, doneToken, DoneMore | DoneCount, rowCount);
                            }
                        }
                        while (reader.NextResult());
                    }
                }
                results.WriteTo(reply);
                if (rpc)
                {
                    reply.WriteByte(0x79);
                    reply.Write(BitConverter.GetBytes(0), 0, 4);
                    WriteDone(reply, 0xFE, 0, 0);
                }
                else
                {
                    WriteDone(reply, 0xFD, 0, 0);
                }
            }
            catch (SqliteException e)
            {
                Console.WriteLine("Statement failed: " + e.Message);
                reply.SetLength(0);
                // Every SQLite failure is reported as error 50000 with SQLite's own message, not
                // with the number and text SQL Server would give for the same fault.
                WriteError(reply, 50000, e.Message);
                WriteDone(reply, rpc ? (byte)0xFE : (byte)0xFD, DoneError, 0);
            }
            return reply.ToArray();
        }

        private static int WriteResult(Stream output, SqliteDataReader reader)
        {
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }

            var schema = reader.GetSchemaTable();
            var types = new ColumnType[reader.FieldCount];
            for (int i = 0; i < types.Length; i++)
            {
                var column = schema.Rows[i];
                // Column types are inferred from the SQLite declared type name, or from the
                // returned values for expressions, whereas SQL Server reports the real type of
                // each column, so a result can come back with a different type.
                types[i] = true.Equals(column["IsExpression"])
                    ? TypeFromValues(rows.Select(r => r[i]).Where(v => !(v is DBNull)).ToList())
                    : TypeFromDeclared((string)column["DataTypeName"]);
                if (types[i] == ColumnType.Int && rows.Any(r => r[i] is long l && (l < int.MinValue || l > int.MaxValue)))
                {
                    types[i] = ColumnType.BigInt;
                }
            }

            output.WriteByte(0x81);
            output.Write(BitConverter.GetBytes((ushort)types.Length), 0, 2);
            for (int i = 0; i < types.Length; i++)
            {
                output.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00 }, 0, 6);
                switch (types[i])
                {
                    case ColumnType.Int: output.Write(new byte[] { 0x26, 4 }, 0, 2); break;
                    case ColumnType.BigInt: output.Write(new byte[] { 0x26, 8 }, 0, 2); break;
                    case ColumnType.Float: output.Write(new byte[] { 0x6D, 8 }, 0, 2); break;
                    case ColumnType.DateTime: output.Write(new byte[] { 0x6F, 8 }, 0, 2); break;
                    default:
                        output.Write(new byte[] { 0xE7, 0x40, 0x1F }, 0, 3);
                        output.Write(Collation, 0, Collation.Length);
                        break;
                }
                WriteBVarChar(output, reader.GetName(i));
            }

            foreach (var row in rows)
            {
                output.WriteByte(0xD1);
                for (int i = 0; i < types.Length; i++)
                {
                    WriteValue(output, types[i], row[i]);
                }
            }
            return rows.Count;
        }

        private static ColumnType TypeFromDeclared(string declared)
        {
            declared = (declared ?? "").ToUpperInvariant();
            if (declared.Contains("DATE") || declared.Contains("TIME"))
            {
                return ColumnType.DateTime;
            }
            if (declared.Contains("INT"))
            {
                return ColumnType.Int;
            }
            if (declared.Contains("REAL") || declared.Contains("FLOA") || declared.Contains("DOUB"))
            {
                return ColumnType.Float;
            }
            return ColumnType.NVarChar;
        }

        private static ColumnType TypeFromValues(List<object> values)
        {
            if (values.Count == 0)
            {
                return ColumnType.NVarChar;
            }
            if (values.All(v => v is long))
            {
                return ColumnType.Int;
            }
            if (values.All(v => v is long || v is double))
            {
                return ColumnType.Float;
            }
            if (values.All(v => v is string s && TryParseDate(s, out _)))
            {
                return ColumnType.DateTime;
            }
            return ColumnType.NVarChar;
        }

        private static bool TryParseDate(string text, out DateTime value)
        {
            return DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }

        private static void WriteValue(Stream output, ColumnType type, object value)
        {
            if (value is DBNull)
            {
                if (type == ColumnType.NVarChar)
                {
                    output.Write(new byte[] { 0xFF, 0xFF }, 0, 2);
                }
                else
                {
                    output.WriteByte(0);
                }
                return;
            }
            switch (type)
            {
                case ColumnType.Int:
                    output.WriteByte(4);
                    output.Write(BitConverter.GetBytes(Convert.ToInt32(value, CultureInfo.InvariantCulture)), 0, 4);
                    break;
                case ColumnType.BigInt:
                    output.WriteByte(8);
                    output.Write(BitConverter.GetBytes(Convert.ToInt64(value, CultureInfo.InvariantCulture)), 0, 8);
                    break;
                case ColumnType.Float:
                    output.WriteByte(8);
                    output.Write(BitConverter.GetBytes(Convert.ToDouble(value, CultureInfo.InvariantCulture)), 0, 8);
                    break;
                case ColumnType.DateTime:
                    DateTime date;
                    if (!TryParseDate(Convert.ToString(value, CultureInfo.InvariantCulture), out date))
                    {
                        throw new SqliteException("Conversion failed when converting date and/or time from character string.", 241);
                    }
                    output.WriteByte(8);
                    output.Write(BitConverter.GetBytes((date.Date - SqlEpoch).Days), 0, 4);
                    output.Write(BitConverter.GetBytes((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3)), 0, 4);
                    break;
                default:
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    output.Write(BitConverter.GetBytes((ushort)text.Length), 0, 2);
                    output.Write(text, 0, text.Length);
                    break;
            }
        }

        //------------------------------------------------------------------
        //  Tokens
        //------------------------------------------------------------------

        private static void WriteToken(Stream output, byte token, Action<Stream> body)
        {
            var data = new MemoryStream();
            body(data);
            output.WriteByte(token);
            output.Write(BitConverter.GetBytes((ushort)data.Length), 0, 2);
            data.WriteTo(output);
        }

        private static void WriteError(Stream output, int number, string message)
        {
            WriteToken(output, 0xAA, t =>
            {
                t.Write(BitConverter.GetBytes(number), 0, 4);
                t.WriteByte(1);
                t.WriteByte(16);
                byte[] text = Encoding.Unicode.GetBytes(message);
                t.Write(BitConverter.GetBytes((ushort)message.Length), 0, 2);
                t.Write(text, 0, text.Length);
                WriteBVarChar(t, "SqlServerStandIn");
                WriteBVarChar(t, "");
                t.Write(BitConverter.GetBytes(1), 0, 4);
            });
        }

        private static void WriteDone(Stream output, byte token, ushort status, long rowCount)
        {
            output.WriteByte(token);
            output.Write(BitConverter.GetBytes(status), 0, 2);
            output.Write(BitConverter.GetBytes((ushort)0xC1), 0, 2);
            output.Write(BitConverter.GetBytes(rowCount), 0, 8);
        }

        private static void WriteBVarChar(Stream output, string text)
        {
            output.WriteByte((byte)text.Length);
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
        }
    }
}
