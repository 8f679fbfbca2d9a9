// Stand-in for SQL Server, for tests and the example only: a TCP server that speaks the part of
// TDS 7.4 that System.Data.SqlClient uses, and runs each stored procedure of database.sql (and
// plain SQL batches and sp_executesql) on an in-memory SQLite database.
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace SqlServer
{
    public class Server
    {
        private readonly SqliteConnection _db = new SqliteConnection("Data Source=:memory:");
        private readonly Dictionary<string, string> _procedures = new Dictionary<string, string>();
        private readonly TcpListener _listener;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]));
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{server.Port}");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Loads database.sql (tables, then one section per procedure) and listens on 127.0.0.1.</summary>
        public Server(int port)
        {
            _db.Open();
            using (var reader = new StreamReader(typeof(Server).Assembly.GetManifestResourceStream("database.sql")))
            {
                var sections = Regex.Split(reader.ReadToEnd(), @"^-- PROCEDURE (.+)$", RegexOptions.Multiline);
                using (var command = new SqliteCommand(sections[0], _db)) command.ExecuteNonQuery();
                // A procedure is keyed only by the last dot-separated part of its name, with
                // brackets removed and in lower case. So dbo.X and other.X are one procedure here,
                // unlike SQL Server, where the schema keeps them apart.
                for (int i = 1; i < sections.Length; i += 2) _procedures[Key(sections[i])] = sections[i + 1];
            }
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Task.Run(async () => { while (true) { var client = await _listener.AcceptTcpClientAsync(); _ = Task.Run(() => Serve(client)); } });
        }

        private static string Key(string name) => name.Trim().Replace("[", "").Replace("]", "").Split('.').Last().ToLowerInvariant();

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    for (var (type, message) = Read(stream); message != null; (type, message) = Read(stream))
                        Send(stream, type switch
                        {
                            0x12 => new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 7, 0xD0, 0, 0, 2 },
                            0x10 => Login(),
                            0x01 => Batch(message),
                            0x03 => Rpc(message),
                            _ => Done(new MemoryStream(), 0xFD, type == 6 ? 0x20 : 0, 0)
                        });
                }
                catch (IOException) { }
            }
        }

        /// <summary>Reads one message: its packets up to the one whose status has bit 0x01.</summary>
        private static (int, byte[]) Read(Stream stream)
        {
            var message = new MemoryStream();
            int type = 0;
            while (true)
            {
                var header = ReadExactly(stream, 8);
                if (header == null) return (0, null);
                type = header[0];
                message.Write(ReadExactly(stream, (header[2] << 8 | header[3]) - 8));
                if ((header[1] & 1) != 0) return (type, message.ToArray());
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0) return null;
            return buffer;
        }

        private static void Send(Stream stream, byte[] data)
        {
            int offset = 0, id = 1;
            do
            {
                int size = Math.Min(4088, data.Length - offset);
                var packet = new byte[size + 8];
                packet[0] = 4;
                packet[1] = (byte)(offset + size == data.Length ? 1 : 0);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)(size + 8);
                packet[6] = (byte)id++;
                Array.Copy(data, offset, packet, 8, size);
                stream.Write(packet);
                offset += size;
            } while (offset < data.Length);
        }

        private static byte[] Login()
        {
            var buffer = new MemoryStream();
            Token(buffer, 0xE3, w => { w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0); });
            Token(buffer, 0xAD, w => { w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); Name(w, "SqlServer stand-in"); w.Write(new byte[] { 15, 0, 7, 0xD0 }); });
            return Done(buffer, 0xFD, 0, 0);
        }

        private static void Token(MemoryStream buffer, byte token, Action<BinaryWriter> body)
        {
            var content = new MemoryStream();
            body(new BinaryWriter(content));
            buffer.WriteByte(token);
            buffer.Write(BitConverter.GetBytes((ushort)content.Length));
            buffer.Write(content.ToArray());
        }

        private static void Name(BinaryWriter w, string name)
        {
            w.Write((byte)name.Length);
            w.Write(Encoding.Unicode.GetBytes(name));
        }

        private static byte[] Done(MemoryStream buffer, byte token, int status, long count)
        {
            var w = new BinaryWriter(buffer);
            w.Write(token);
            w.Write((ushort)status);
            w.Write((ushort)0xC1);
            w.Write(count);
            return buffer.ToArray();
        }

        private byte[] Batch(byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            return Run(Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<Parameter>(), "batch", 0xFD, 0xFD);
        }

        private class Parameter { public string Name; public byte Status; public byte[] TypeInfo; public object Value; }

        private byte[] Rpc(byte[] message)
        {
            var r = new BinaryReader(new MemoryStream(message));
            r.ReadBytes(r.ReadInt32() - 4);
            int nameLength = r.ReadUInt16();
            string name = nameLength == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            r.ReadUInt16();
            var parameters = new List<Parameter>();
            while (r.BaseStream.Position < message.Length) parameters.Add(ReadParameter(r, message));
            if (name == "#10")
                return Run((string)parameters[0].Value, parameters.Skip(2).ToList(), "sp_executesql", 0xFF, 0xFE);
            if (!_procedures.TryGetValue(Key(name), out var body))
                return Error($"Could not find stored procedure '{name}'.", 0xFE);
            return Run(body, parameters, name, 0xFF, 0xFE);
        }

        private static Parameter ReadParameter(BinaryReader r, byte[] message)
        {
            var p = new Parameter { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)), Status = r.ReadByte() };
            long start = r.BaseStream.Position;
            byte type = r.ReadByte();
            if (type == 0xE7)
            {
                int max = r.ReadUInt16();
                r.ReadBytes(5);
                p.TypeInfo = message[(int)start..(int)r.BaseStream.Position];
                if (max == 0xFFFF)
                {
                    if (r.ReadUInt64() == ulong.MaxValue) return p;
                    var text = new MemoryStream();
                    for (int n; (n = r.ReadInt32()) != 0;) text.Write(r.ReadBytes(n));
                    p.Value = Encoding.Unicode.GetString(text.ToArray());
                }
                else
                {
                    int length = r.ReadUInt16();
                    if (length != 0xFFFF) p.Value = Encoding.Unicode.GetString(r.ReadBytes(length));
                }
                return p;
            }
            r.ReadByte();
            p.TypeInfo = message[(int)start..(int)r.BaseStream.Position];
            var b = r.ReadBytes(r.ReadByte());
            if (b.Length == 0) return p;
            p.Value = type switch
            {
                0x26 => b.Length == 8 ? BitConverter.ToInt64(b) : b.Length == 4 ? BitConverter.ToInt32(b) : b.Length == 2 ? BitConverter.ToInt16(b) : b[0],
                0x68 => (long)b[0],
                0x6D => b.Length == 8 ? BitConverter.ToDouble(b) : BitConverter.ToSingle(b),
                0x6F => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToInt32(b, 4) * 10 / 3.0)).ToString("yyyy-MM-dd HH:mm:ss"),
                _ => throw new NotSupportedException($"TDS type 0x{type:X2}")
            };
            return p;
        }

        /// <summary>
        /// Runs SQL with the named parameters; each SELECT is a result set, except one whose columns
        /// are all named "@X", which sets those output parameters.
        /// </summary>
        private byte[] Run(string sql, List<Parameter> parameters, string name, byte doneInProc, byte done)
        {
            var buffer = new MemoryStream();
            var outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                // All connections share one in-memory SQLite database and run one call at a time
                // under this lock. Procedure bodies are therefore SQLite SQL, not T-SQL, and the
                // data lasts only as long as the process, unlike a SQL Server database.
                lock (_db)
                {
                    using (var command = new SqliteCommand(sql, _db))
                    {
                        foreach (var p in parameters)
                        {
                            var used = Regex.Match(sql, "@" + Regex.Escape(p.Name.TrimStart('@')) + @"\b", RegexOptions.IgnoreCase);
                            // SQL Server rejects an argument the procedure does not declare. This
                            // stub instead rejects one whose name appears nowhere in the SQL text,
                            // and accepts any name that appears anywhere, even inside a comment or
                            // a string.
                            if (!used.Success) throw new InvalidOperationException($"Procedure or function {name} has too many arguments specified ({p.Name}).");
                            if (!command.Parameters.Contains(used.Value)) command.Parameters.AddWithValue(used.Value, p.Value ?? DBNull.Value);
                        }
                        using (var reader = command.ExecuteReader())
                        {
                            do
                            {
                                if (reader.FieldCount == 0) continue;
                                var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                                var rows = new List<object[]>();
                                while (reader.Read())
                                {
                                    var row = new object[columns.Length];
                                    reader.GetValues(row);
                                    rows.Add(row);
                                }
                                if (columns.All(c => c.StartsWith("@")))
                                    for (int i = 0; i < columns.Length; i++) outputs[columns[i]] = rows.Count > 0 ? rows[0][i] : null;
                                else
                                    WriteResult(buffer, columns, rows, doneInProc);
                            } while (reader.NextResult());
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is SqliteException || ex is InvalidOperationException)
            {
                return Error(ex.Message, done);
            }
            var w = new BinaryWriter(buffer);
            for (int i = 0; i < parameters.Count; i++)
            {
                var p = parameters[i];
                if ((p.Status & 1) == 0) continue;
                w.Write((byte)0xAC);
                w.Write((ushort)i);
                Name(w, p.Name);
                w.Write((byte)1);
                w.Write(0);
                w.Write((ushort)1);
                w.Write(p.TypeInfo);
                outputs.TryGetValue(p.Name, out var value);
                WriteValue(w, p.TypeInfo[0], value, BitConverter.ToUInt16(p.TypeInfo, 1) == 0xFFFF);
            }
            return Done(buffer, done, 0, 0);
        }

        private static byte[] Error(string text, byte done)
        {
            var buffer = new MemoryStream();
            Token(buffer, 0xAA, w =>
            {
                // Every error goes out with number 50000, state 1 and class 16 whatever its cause,
                // unlike SQL Server, which sends the error's own number and severity.
                w.Write(50000);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)text.Length);
                w.Write(Encoding.Unicode.GetBytes(text));
                Name(w, "stand-in");
                Name(w, "");
                w.Write(1);
            });
            return Done(buffer, done, 2, 0);
        }

        /// <summary>Columns go out as FLTN(8) if any value is real, INTN(8) if all are whole, else NVARCHAR(4000).</summary>
        private static void WriteResult(MemoryStream buffer, string[] columns, List<object[]> rows, byte doneInProc)
        {
            var w = new BinaryWriter(buffer);
            var types = new byte[columns.Length];
            w.Write((byte)0x81);
            w.Write((ushort)columns.Length);
            for (int i = 0; i < columns.Length; i++)
            {
                var values = rows.Select(row => row[i]).Where(v => !(v is DBNull)).ToList();
                // Unlike SQL Server, declared column types play no part: a date stored as text
                // arrives as nvarchar, and a bit or small int arrives as bigint.
                types[i] = values.Count == 0 || values.Any(v => v is string || v is byte[]) ? (byte)0xE7 : values.Any(v => v is double) ? (byte)0x6D : (byte)0x26;
                w.Write(0);
                w.Write((ushort)1);
                w.Write(types[i]);
                if (types[i] == 0xE7) { w.Write((ushort)8000); w.Write(Collation); } else w.Write((byte)8);
                Name(w, columns[i]);
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < columns.Length; i++) WriteValue(w, types[i], row[i], false);
            }
            Done(buffer, doneInProc, 0x11, rows.Count);
        }

        private static void WriteValue(BinaryWriter w, byte type, object value, bool plp)
        {
            if (value == null || value is DBNull)
            {
                if (type != 0xE7) w.Write((byte)0);
                else if (plp) w.Write(ulong.MaxValue);
                else w.Write((ushort)0xFFFF);
            }
            else if (type == 0x6D) { w.Write((byte)8); w.Write(Convert.ToDouble(value)); }
            else if (type == 0x26) { w.Write((byte)8); w.Write(Convert.ToInt64(value)); }
            else
            {
                var text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                // Text over 4000 characters is cut to 4000, unlike SQL Server, which returns an
                // nvarchar(max) value in full.
                var bytes = Encoding.Unicode.GetBytes(text.Length > 4000 ? text.Substring(0, 4000) : text);
                if (plp) { w.Write((ulong)bytes.Length); if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); } w.Write(0); }
                else { w.Write((ushort)bytes.Length); w.Write(bytes); }
            }
        }
    }
}
