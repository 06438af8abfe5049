// The TDS 7.4 side of the SQL Server stand-in: pre-login (no encryption), login, SQL batches,
// RPC requests (sp_executesql and stored procedures) and their answers as TDS tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>The type of a result column as it goes over the wire.</summary>
    enum ColumnType { Int, BigInt, Float, NVarChar, VarBinary, DateTime }

    class ResultSet
    {
        public string[] Names;
        public ColumnType[] Types;
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>What one statement gave: a result set, or only the number of rows it touched.</summary>
    class StatementResult
    {
        public ResultSet Rows;
        public int Count;
    }

    class TdsSession
    {
        const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Reply = 0x04;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

        readonly TcpClient client;
        readonly Stream stream;
        readonly Database database;
        int packetSize = 4096;

        public TdsSession(TcpClient client, Database database)
        {
            this.client = client;
            this.database = database;
            stream = client.GetStream();
        }

        public void Run()
        {
            using (client)
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(out type)) != null)
                        Handle(type, message);
                }
                catch (IOException)
                {
                }
            }
        }

        byte[] ReadMessage(out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadExactly(header))
                    return null;
                type = header[0];
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExactly(body))
                    return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        bool ReadExactly(byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                    return false;
            return true;
        }

        void Send(byte type, byte[] payload)
        {
            int chunk = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(chunk, payload.Length - offset);
                bool last = offset + length == payload.Length;
                var header = new byte[] { type, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(payload, offset, length);
                offset += length;
            } while (offset < payload.Length);
            stream.Flush();
        }

        void Handle(byte type, byte[] message)
        {
            var output = new MemoryStream();
            var w = new BinaryWriter(output, Encoding.Unicode);
            switch (type)
            {
                case PreLogin:
                    // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID and MARS, then their data.
                    byte[] options = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 4, 0x04, 0, 38, 0, 1, 0xFF };
                    w.Write(options);
                    w.Write(new byte[] { 15, 0, 0x07, 0xD0, 0, 0, 0x02, 0, 0, 0, 0, 0, 0 });
                    break;
                case Login7:
                    packetSize = Math.Max(512, BitConverter.ToInt32(message, 8));
                    // No user name or password is checked, so any login succeeds, and the database
                    // is always reported as DBA_LIST, whatever the login asks for.
                    WriteLoginAck(w);
                    WriteEnvChange(w, 1, Encoding.Unicode.GetBytes("DBA_LIST"), true);
                    WriteEnvChange(w, 7, Collation, false);
                    WriteEnvChange(w, 4, Encoding.Unicode.GetBytes(packetSize.ToString()), true);
                    WriteDone(w, 0xFD, 0, 0);
                    break;
                case SqlBatch:
                    RunBatch(w, Encoding.Unicode.GetString(message, HeadersLength(message), message.Length - HeadersLength(message)));
                    break;
                case Rpc:
                    RunRpc(w, message);
                    break;
                case Attention:
                    WriteDone(w, 0xFD, DoneAttention, 0);
                    break;
                default:
                    throw new IOException("Unsupported TDS message type " + type);
            }
            Send(Reply, output.ToArray());
        }

        static int HeadersLength(byte[] message)
        {
            return BitConverter.ToInt32(message, 0);
        }

        void RunBatch(BinaryWriter w, string sql)
        {
            try
            {
                // A failing statement throws away the results of the batch's earlier statements,
                // although those statements have already run; SQL Server would send those results
                // before the error.
                List<StatementResult> results = database.Execute(sql, new Dictionary<string, object>());
                for (int i = 0; i < results.Count; i++)
                    WriteResult(w, results[i], 0xFD, i < results.Count - 1 ? DoneMore : (ushort)0);
                if (results.Count == 0)
                    WriteDone(w, 0xFD, 0, 0);
            }
            catch (Exception e)
            {
                WriteError(w, e.Message);
                WriteDone(w, 0xFD, DoneError, 0);
            }
        }

        void RunRpc(BinaryWriter w, byte[] message)
        {
            var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            r.BaseStream.Position = HeadersLength(message);
            int nameLength = r.ReadUInt16();
            // Only procedure ID 10, sp_executesql, is run by ID; any other ID becomes a name such
            // as #11 that no stored procedure matches, where SQL Server would run the system
            // procedure it stands for.
            string procedure = nameLength == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            r.ReadUInt16(); // option flags
            var names = new List<string>();
            var values = new List<object>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                names.Add(Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)));
                r.ReadByte(); // status flags
                values.Add(ReadValue(r));
            }
            try
            {
                var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                List<StatementResult> results;
                if (procedure == "#10") // sp_executesql: the statement, the parameter declarations, then the values
                {
                    for (int i = 2; i < names.Count; i++)
                        parameters[names[i]] = values[i];
                    results = database.Execute((string)values[0], parameters);
                }
                else
                {
                    for (int i = 0; i < names.Count; i++)
                        parameters[names[i]] = values[i];
                    results = database.ExecuteProcedure(procedure, parameters);
                }
                foreach (StatementResult result in results)
                    WriteResult(w, result, 0xFF, DoneMore);
                // The return status is always 0 and no output parameter values are sent back,
                // where SQL Server returns a procedure's RETURN value and its OUTPUT parameters.
                w.Write((byte)0x79); // RETURNSTATUS
                w.Write(0);
                WriteDone(w, 0xFE, 0, 0);
            }
            catch (Exception e)
            {
                WriteError(w, e.Message);
                WriteDone(w, 0xFE, DoneError, 0);
            }
        }

        /// <summary>Reads one RPC parameter: its TYPE_INFO, then its value.</summary>
        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLOATN
                case 0x6F: // DATETIMEN
                    r.ReadByte();
                    byte[] data = r.ReadBytes(r.ReadByte());
                    if (data.Length == 0)
                        return null;
                    if (type == 0x6D)
                        return data.Length == 4 ? BitConverter.ToSingle(data, 0) : BitConverter.ToDouble(data, 0);
                    if (type == 0x6F)
                        return data.Length == 4
                            ? Database.FormatDate(BaseDate.AddDays(BitConverter.ToUInt16(data, 0)).AddMinutes(BitConverter.ToUInt16(data, 2)))
                            : Database.FormatDate(BaseDate.AddDays(BitConverter.ToInt32(data, 0)).AddMilliseconds(BitConverter.ToUInt32(data, 4) / 0.3));
                    var whole = new byte[8];
                    Array.Copy(data, whole, data.Length);
                    return BitConverter.ToInt64(whole, 0);
                case 0xE7: // NVARCHAR
                case 0xA7: // VARCHAR
                case 0xA5: // VARBINARY
                    int maxLength = r.ReadUInt16();
                    if (type != 0xA5)
                        r.ReadBytes(5);
                    byte[] bytes = maxLength == 0xFFFF ? ReadPlp(r) : ReadShortValue(r);
                    if (bytes == null || type == 0xA5)
                        return bytes;
                    return type == 0xE7 ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                case 0x63: // NTEXT
                    r.ReadInt32();
                    r.ReadBytes(5);
                    int length = r.ReadInt32();
                    return length < 0 ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
                default:
                    // Parameter types not listed above, such as DECIMAL, MONEY, UNIQUEIDENTIFIER
                    // or DATETIME2, are refused here, though SQL Server accepts them.
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }

        static byte[] ReadShortValue(BinaryReader r)
        {
            int length = r.ReadUInt16();
            return length == 0xFFFF ? null : r.ReadBytes(length);
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue)
                return null;
            var value = new MemoryStream();
            for (int chunk; (chunk = r.ReadInt32()) > 0;)
                value.Write(r.ReadBytes(chunk));
            return value.ToArray();
        }

        static void WriteLoginAck(BinaryWriter w)
        {
            byte[] name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write((byte)(name.Length / 2));
            w.Write(name);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        static void WriteEnvChange(BinaryWriter w, byte type, byte[] value, bool chars)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + value.Length + 1));
            w.Write(type);
            w.Write((byte)(chars ? value.Length / 2 : value.Length));
            w.Write(value);
            w.Write((byte)0);
        }

        static void WriteDone(BinaryWriter w, byte token, ushort status, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(count);
        }

        static void WriteError(BinaryWriter w, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message), server = Encoding.Unicode.GetBytes("127.0.0.1");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4));
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)(text.Length / 2));
            w.Write(text);
            w.Write((byte)(server.Length / 2));
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
        }

        static void WriteResult(BinaryWriter w, StatementResult result, byte doneToken, ushort status)
        {
            ResultSet set = result.Rows;
            if (set == null)
            {
                WriteDone(w, doneToken, (ushort)(status | DoneCount), result.Count);
                return;
            }
            w.Write((byte)0x81); // COLMETADATA
            w.Write((ushort)set.Names.Length);
            for (int i = 0; i < set.Names.Length; i++)
            {
                w.Write(0);           // user type
                // Every column is declared nullable, where SQL Server reports each column's own
                // nullability.
                w.Write((ushort)1);   // nullable
                WriteTypeInfo(w, set.Types[i]);
                w.Write((byte)set.Names[i].Length);
                w.Write(Encoding.Unicode.GetBytes(set.Names[i]));
            }
            foreach (object[] row in set.Rows)
            {
                w.Write((byte)0xD1); // ROW
                for (int i = 0; i < row.Length; i++)
                    WriteColumnValue(w, set.Types[i], row[i]);
            }
            WriteDone(w, doneToken, (ushort)(status | DoneCount), set.Rows.Count);
        }

        static void WriteTypeInfo(BinaryWriter w, ColumnType type)
        {
            switch (type)
            {
                case ColumnType.Int: w.Write(new byte[] { 0x26, 4 }); break;
                case ColumnType.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
                case ColumnType.Float: w.Write(new byte[] { 0x6D, 8 }); break;
                case ColumnType.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                case ColumnType.VarBinary: w.Write((byte)0xA5); w.Write((ushort)8000); break;
                default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
            }
        }

        static void WriteColumnValue(BinaryWriter w, ColumnType type, object value)
        {
            if (type == ColumnType.NVarChar || type == ColumnType.VarBinary)
            {
                if (value == null)
                {
                    w.Write((ushort)0xFFFF);
                    return;
                }
                byte[] bytes = value as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                // Text or binary longer than 8000 bytes is cut to 8000, where SQL Server sends
                // max-typed values whole.
                w.Write((ushort)Math.Min(bytes.Length, 8000));
                w.Write(bytes, 0, Math.Min(bytes.Length, 8000));
                return;
            }
            if (value == null)
            {
                w.Write((byte)0);
                return;
            }
            switch (type)
            {
                case ColumnType.Int: w.Write((byte)4); w.Write(Convert.ToInt32(value)); break;
                case ColumnType.BigInt: w.Write((byte)8); w.Write(Convert.ToInt64(value)); break;
                case ColumnType.Float: w.Write((byte)8); w.Write(Convert.ToDouble(value)); break;
                default:
                    var date = (DateTime)value;
                    long ticks = (long)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3);
                    int days = (date.Date - BaseDate).Days;
                    if (ticks >= 300L * 86400)
                    {
                        ticks = 0;
                        days++;
                    }
                    w.Write((byte)8);
                    w.Write(days);
                    w.Write((uint)ticks);
                    break;
            }
        }
    }
}
