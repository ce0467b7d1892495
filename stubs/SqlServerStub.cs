// Stand-in for SQL Server: a small TDS 7.4 server on 127.0.0.1:1433 that keeps its tables in memory.
// At start it runs the .sql files named on its command line (schema, then seed data). It executes for real
// the statement forms that DocTester sends, no more: CREATE TABLE; SELECT col FROM t WHERE col = v;
// UPDATE t SET col = v WHERE col = v; INSERT INTO t (cols) VALUES (vs); IF EXISTS (select) statement ELSE statement.
// A value is an @parameter or an N'...' / '...' literal. Anything else answers an ERROR token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

class SqlServerStub
{
    class Table
    {
        public List<string> Columns = new List<string>();
        public List<string[]> Rows = new List<string[]>();

        public int Index(string column)
        {
            int i = Columns.FindIndex(c => c.Equals(column, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new Exception("Invalid column name '" + column + "'.");
            return i;
        }
    }

    // What one statement gives: the values of a SELECT's column, or the count of rows a change affected.
    class Result
    {
        public string Column;
        public List<string> Values;
        public int Count;
    }

    static readonly Dictionary<string, Table> tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);

    // SQL_Latin1_General_CP1_CI_AS: comparisons ignore case.
    static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void Main(string[] args)
    {
        foreach (string file in args)
            Execute(File.ReadAllText(file), new Dictionary<string, string>());
        TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(stream, out type)) != null)
                {
                    MemoryStream reply = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(reply);
                    if (type == 0x12) Prelogin(writer);
                    else if (type == 0x10) Login(writer);
                    else if (type == 0x03) Rpc(message, writer);
                    else Error(writer, "Unsupported TDS message type " + type + ".");
                    Send(stream, reply.ToArray());
                }
            }
            catch (IOException)
            {
            }
        }
    }

    // A message is one or more packets; the last has status bit 0x01.
    static byte[] ReadMessage(Stream stream, out byte type)
    {
        MemoryStream message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFully(stream, header)) return null;
            type = header[0];
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(stream, body)) return null;
            message.Write(body, 0, body.Length);
        } while ((header[1] & 0x01) == 0);
        return message.ToArray();
    }

    static bool ReadFully(Stream stream, byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) <= 0) return false;
        return true;
    }

    // Replies go out as tabular result packets (type 0x04) of at most 4096 bytes.
    static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        byte packet = 1;
        do
        {
            int size = Math.Min(4096 - 8, data.Length - offset);
            bool last = offset + size == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packet++, 0 }, 0, 8);
            stream.Write(data, offset, size);
            offset += size;
        } while (offset < data.Length);
    }

    static void Prelogin(BinaryWriter w)
    {
        // Options VERSION (at 11, 6 bytes) and ENCRYPTION (at 17, 1 byte: 0x02, not supported), then their data.
        w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 0x02 });
    }

    /// <summary>
    /// Any login is accepted with no check of user or password, unlike SQL Server, which rejects
    /// wrong credentials with an error token.
    /// </summary>
    static void Login(BinaryWriter w)
    {
        w.Write(new byte[] { 0xE3, 8, 0, 7, 5 });   // ENVCHANGE: SQL collation
        w.Write(collation);
        w.Write((byte)0);
        byte[] name = Encoding.Unicode.GetBytes("SQL Server stand-in");
        w.Write((byte)0xAD);                        // LOGINACK: interface 1, TDS 7.4, name, version
        w.Write((short)(1 + 4 + 1 + name.Length + 4));
        w.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04, (byte)(name.Length / 2) });
        w.Write(name);
        w.Write(new byte[] { 16, 0, 0, 0 });
        Done(w, 0, 0, 0);
    }

    static void Done(BinaryWriter w, int status, int command, long count)
    {
        w.Write((byte)0xFD);
        w.Write((short)status);
        w.Write((short)command);
        w.Write(count);
    }

    /// <summary>
    /// Every error goes out as number 50000, state 1, class 16, unlike SQL Server, which gives each
    /// error its own number, such as 208 for an invalid object name.
    /// </summary>
    static void Error(BinaryWriter w, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        w.Write((byte)0xAA);
        w.Write((short)(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4));
        w.Write(50000);                             // number, state, class 16
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((short)(text.Length / 2));
        w.Write(text);
        w.Write((byte)0);                           // server name, procedure name, line
        w.Write((byte)0);
        w.Write(1);
        Done(w, 0x02, 0, 0);
    }

    // sp_executesql: ALL_HEADERS, ProcID 0xFFFF + 10, option flags, the statement, its declarations, the named values.
    static void Rpc(byte[] message, BinaryWriter w)
    {
        List<Result> results;
        try
        {
            BinaryReader r = new BinaryReader(new MemoryStream(message));
            r.ReadBytes(r.ReadInt32() - 4);
            if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10)
                throw new Exception("Only sp_executesql is supported.");
            r.ReadUInt16();
            string name;
            string sql = ReadParameter(r, out name);
            ReadParameter(r, out name);
            Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            while (r.BaseStream.Position < message.Length)
            {
                string value = ReadParameter(r, out name);
                parameters[name] = value;
            }
            results = Execute(sql, parameters);
        }
        catch (Exception e)
        {
            Error(w, e.Message);
            return;
        }
        for (int i = 0; i < results.Count; i++)
        {
            int more = i < results.Count - 1 ? 0x01 : 0;
            Result result = results[i];
            if (result.Values == null)
            {
                Done(w, 0x10 | more, 0, result.Count);
                continue;
            }
            byte[] column = Encoding.Unicode.GetBytes(result.Column);
            // Every selected column is typed NVARCHAR(MAX) whatever its CREATE TABLE type, and a
            // number such as 1 in place of a column comes back as that text under that name. SQL
            // Server instead sends the declared type, and an unnamed int column for such a
            // literal.
            w.Write((byte)0x81);                    // COLMETADATA: one nullable NVARCHAR(MAX) column
            w.Write((short)1);
            w.Write(0);
            w.Write((short)0x0001);
            w.Write(new byte[] { 0xE7, 0xFF, 0xFF });
            w.Write(collation);
            w.Write((byte)(column.Length / 2));
            w.Write(column);
            foreach (string value in result.Values)
            {
                w.Write((byte)0xD1);                // ROW with a PLP value
                if (value == null)
                {
                    w.Write(ulong.MaxValue);
                    continue;
                }
                byte[] data = Encoding.Unicode.GetBytes(value);
                w.Write((long)data.Length);
                if (data.Length > 0)
                {
                    w.Write(data.Length);
                    w.Write(data);
                }
                w.Write(0);
            }
            Done(w, 0x10 | more, 0xC1, result.Values.Count);
        }
    }

    // An NVARCHAR parameter: up to 4000 characters with a u16 length, longer ones (max length 0xFFFF) as PLP chunks.
    static string ReadParameter(BinaryReader r, out string name)
    {
        name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
        r.ReadByte();
        byte type = r.ReadByte();
        if (type != 0xE7)
            throw new Exception("Unsupported parameter type 0x" + type.ToString("X2") + ".");
        ushort max = r.ReadUInt16();
        r.ReadBytes(5);
        if (max != 0xFFFF)
        {
            ushort length = r.ReadUInt16();
            return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
        }
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        MemoryStream value = new MemoryStream();
        for (int chunk; (chunk = r.ReadInt32()) != 0; )
            value.Write(r.ReadBytes(chunk), 0, chunk);
        return Encoding.Unicode.GetString(value.ToArray());
    }

    static List<Result> Execute(string sql, Dictionary<string, string> parameters)
    {
        lock (tables)
        {
            Parser parser = new Parser(sql, parameters);
            List<Result> results = new List<Result>();
            while (!parser.AtEnd)
            {
                if (!parser.Accept(";"))
                    results.Add(parser.Statement()());
            }
            return results;
        }
    }

    // Parses a statement into what runs it, so that IF EXISTS runs only the branch it takes.
    class Parser
    {
        static readonly Regex token = new Regex(@"--[^\n]*|N?'(?:[^']|'')*'|@?\w+|\S");
        readonly List<string> tokens;
        readonly Dictionary<string, string> parameters;
        int position;

        public Parser(string sql, Dictionary<string, string> parameters)
        {
            tokens = token.Matches(sql).Cast<Match>().Select(m => m.Value).Where(t => !t.StartsWith("--")).ToList();
            this.parameters = parameters;
        }

        public bool AtEnd
        {
            get { return position == tokens.Count; }
        }

        string Peek()
        {
            return AtEnd ? "" : tokens[position];
        }

        string Next()
        {
            if (AtEnd) throw new Exception("Incorrect syntax near the end of the statement.");
            return tokens[position++];
        }

        public bool Accept(string word)
        {
            if (!Peek().Equals(word, StringComparison.OrdinalIgnoreCase)) return false;
            position++;
            return true;
        }

        void Expect(string word)
        {
            if (!Accept(word)) throw new Exception("Incorrect syntax near '" + Peek() + "'.");
        }

        string Value()
        {
            string t = Next();
            if (t.StartsWith("@"))
            {
                string value;
                if (!parameters.TryGetValue(t, out value))
                    throw new Exception("Must declare the scalar variable \"" + t + "\".");
                return value;
            }
            int quote = t.IndexOf('\'');
            if (quote < 0 || quote > 1) throw new Exception("Incorrect syntax near '" + t + "'.");
            return t.Substring(quote + 1, t.Length - quote - 2).Replace("''", "'");
        }

        List<string> List(Func<string> item)
        {
            Expect("(");
            List<string> items = new List<string> { item() };
            while (Accept(",")) items.Add(item());
            Expect(")");
            return items;
        }

        static Table Find(string name)
        {
            Table table;
            if (!tables.TryGetValue(name, out table)) throw new Exception("Invalid object name '" + name + "'.");
            return table;
        }

        static bool Same(string a, string b)
        {
            // Case is ignored, as the CI collation does, but trailing spaces are not, unlike SQL
            // Server's = comparison, which ignores them. A null on either side never matches, as
            // with SQL's = on NULL.
            return a != null && b != null && a.Equals(b, StringComparison.OrdinalIgnoreCase);
        }

        public Func<Result> Statement()
        {
            if (Accept("CREATE")) return CreateTable();
            if (Accept("SELECT")) return Select();
            if (Accept("UPDATE")) return Update();
            if (Accept("INSERT")) return Insert();
            if (Accept("IF")) return IfExists();
            throw new Exception("Incorrect syntax near '" + Peek() + "'.");
        }

        // CREATE TABLE t (col type ..., ...): each column is named by the first word of its definition.
        Func<Result> CreateTable()
        {
            Expect("TABLE");
            string name = Next();
            Table table = new Table();
            Expect("(");
            do
            {
                table.Columns.Add(Next());
                // The rest of each column definition, type and constraints alike, is skipped, so
                // no NOT NULL, key or default is ever enforced, unlike SQL Server.
                for (int depth = 0; depth > 0 || (Peek() != "," && Peek() != ")"); )
                {
                    string t = Next();
                    if (t == "(") depth++;
                    if (t == ")") depth--;
                }
            } while (Accept(","));
            Expect(")");
            return () =>
            {
                if (tables.ContainsKey(name)) throw new Exception("There is already an object named '" + name + "' in the database.");
                tables[name] = table;
                return new Result();
            };
        }

        // SELECT col FROM t WHERE col = v; a number in place of col is returned as it stands.
        Func<Result> Select()
        {
            string item = Next();
            Expect("FROM");
            string name = Next();
            Expect("WHERE");
            string column = Next();
            Expect("=");
            string value = Value();
            return () =>
            {
                Table table = Find(name);
                int where = table.Index(column);
                int selected = char.IsDigit(item[0]) ? -1 : table.Index(item);
                List<string> values = table.Rows.Where(row => Same(row[where], value))
                    .Select(row => selected < 0 ? item : row[selected]).ToList();
                return new Result { Column = item, Values = values };
            };
        }

        Func<Result> Update()
        {
            string name = Next();
            Expect("SET");
            string column = Next();
            Expect("=");
            string value = Value();
            Expect("WHERE");
            string whereColumn = Next();
            Expect("=");
            string whereValue = Value();
            return () =>
            {
                Table table = Find(name);
                int set = table.Index(column), where = table.Index(whereColumn);
                int count = 0;
                foreach (string[] row in table.Rows.Where(row => Same(row[where], whereValue)))
                {
                    row[set] = value;
                    count++;
                }
                return new Result { Count = count };
            };
        }

        Func<Result> Insert()
        {
            Expect("INTO");
            string name = Next();
            List<string> columns = List(Next);
            Expect("VALUES");
            List<string> values = List(Value);
            if (columns.Count != values.Count)
                throw new Exception("The INSERT statement has not as many values as columns.");
            return () =>
            {
                Table table = Find(name);
                // Columns the INSERT does not name stay null, where SQL Server would fill a
                // default or reject a NOT NULL column.
                string[] row = new string[table.Columns.Count];
                for (int i = 0; i < columns.Count; i++) row[table.Index(columns[i])] = values[i];
                table.Rows.Add(row);
                return new Result { Count = 1 };
            };
        }

        Func<Result> IfExists()
        {
            Expect("EXISTS");
            Expect("(");
            Expect("SELECT");
            Func<Result> condition = Select();
            Expect(")");
            Func<Result> then = Statement();
            Expect("ELSE");
            Func<Result> otherwise = Statement();
            return () => condition().Values.Count > 0 ? then() : otherwise();
        }
    }
}
