// Part of the SQL Server stand-in (see Program.cs): one client connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Session
    {
        private readonly TcpClient client;
        private readonly Stream stream;
        private readonly Database db;
        private SqliteConnection conn;
        private SqliteTransaction tran;
        private long tranId;
        private int packetSize = 4096;
        /// <summary>
        /// The table and columns of an "insert bulk" that waits for its rows.
        /// </summary>
        private string bulkTable;
        private List<string> bulkColumns;

        public Session(TcpClient client, Database db)
        {
            this.client = client;
            this.db = db;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                conn = db.Open();
                int type;
                byte[] message;
                while ((message = ReadMessage(out type)) != null)
                {
                    TdsWriter w = new TdsWriter();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(w, message); break;
                        case 0x01: Batch(w, message); break;
                        case 0x03: Rpc(w, message); break;
                        case 0x0E: TransactionRequest(w, message); break;
                        case 0x07: BulkLoad(w, message); break;
                        case 0x06: w.Done(0xFD, 0x0020, 0); break;
                        default: w.Error(50000, "Unsupported TDS packet type " + type); w.Done(0xFD, 0x0002, 0); break;
                    }
                    Send(w);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                if (tran != null) tran.Dispose();
                if (conn != null) conn.Dispose();
                client.Close();
            }
        }

        private byte[] ReadMessage(out int type)
        {
            MemoryStream ms = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = ReadExact(8);
                if (header == null) return null;
                type = header[0];
                // On this status bit SQL Server resets the whole session; here only an open
                // transaction is undone.
                if ((header[1] & 0x08) != 0 && tran != null)
                {
                    // A connection reset ends what a pooled connection left open.
                    tran.Rollback();
                    tran.Dispose();
                    tran = null;
                }
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExact(length - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        private byte[] ReadExact(int n)
        {
            byte[] b = new byte[n];
            int read = 0;
            while (read < n)
            {
                int r = stream.Read(b, read, n - read);
                if (r <= 0) return null;
                read += r;
            }
            return b;
        }

        private void Send(TdsWriter w)
        {
            byte[] data = w.Stream.ToArray();
            int max = packetSize - 8;
            int offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                bool last = offset + n >= data.Length;
                byte[] header = { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, n);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }

        private static void PreLogin(TdsWriter w)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, then the data.
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.U8(i);
                w.U8(offset >> 8); w.U8(offset);
                w.U8(options[i].Length >> 8); w.U8(options[i].Length);
                offset += options[i].Length;
            }
            w.U8(0xFF);
            foreach (byte[] o in options) w.Bytes(o);
        }

        private void Login(TdsWriter w, byte[] message)
        {
            // The login record is read only for its packet size; user name and password are not
            // checked, unlike SQL Server, so every login succeeds.
            int requested = BitConverter.ToInt32(message, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            // The database is always reported as master, whatever database the connection string
            // names.
            w.EnvChange(1, "master", string.Empty);
            w.EnvChange(7, TdsWriter.Collation, new byte[0]);
            w.EnvChange(4, packetSize.ToString(), packetSize.ToString());
            const string name = "Microsoft SQL Server";
            w.U8(0xAD);
            w.U16(1 + 4 + 1 + 2 * name.Length + 4);
            w.U8(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar(name);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            w.Done(0xFD, 0, 0);
        }

        private void Batch(TdsWriter w, byte[] message)
        {
            TdsReader r = new TdsReader(message);
            r.SkipAllHeaders();
            string sql = r.Unicode((message.Length - r.Pos) / 2);
            RunStatements(w, sql, new Dictionary<string, object>(), 0xFD);
            w.Done(0xFD, 0, 0);
        }

        private void Rpc(TdsWriter w, byte[] message)
        {
            TdsReader r = new TdsReader(message);
            r.SkipAllHeaders();
            int nameLength = r.U16();
            string proc = nameLength == 0xFFFF ? "#" + r.U16() : r.Unicode(nameLength);
            r.U16();
            List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
            while (!r.AtEnd && message[r.Pos] != 0x80 && message[r.Pos] != 0xFF)
            {
                string name = r.BVarChar();
                r.U8();
                TdsType t = r.TypeInfo();
                args.Add(new KeyValuePair<string, object>(name, r.Value(t, true)));
            }
            // Only sp_executesql, by name or by its procedure id 10, is run; any other procedure
            // gets error 2812, where SQL Server would execute it.
            if ((proc == "#10" || proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)) && args.Count > 0)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // The first two arguments are the statement and its parameter declarations; the
                // declarations are not used, so values keep the types they arrived with.
                for (int i = 2; i < args.Count; i++) parameters[args[i].Key] = args[i].Value;
                if (RunStatements(w, (string)args[0].Value, parameters, 0xFF))
                {
                    // The return status is always 0.
                    w.U8(0x79); w.I32(0);
                    w.Done(0xFE, 0, 0);
                }
                else w.Done(0xFE, 0x0002, 0);
                return;
            }
            w.Error(2812, "Could not find stored procedure '" + proc + "'.");
            w.Done(0xFE, 0x0002, 0);
        }

        /// <summary>
        /// Runs the statements of a batch, each answered with its rows or count and a DONE token
        /// of the given kind; stops at the first error, which it answers. False after an error.
        /// </summary>
        private bool RunStatements(TdsWriter w, string sql, Dictionary<string, object> parameters, int doneToken)
        {
            foreach (string statement in Database.SplitStatements(sql))
            {
                if (Special(w, statement, doneToken)) continue;
                try
                {
                    Result result = db.Execute(conn, tran, statement, parameters);
                    if (result.HasColumns)
                    {
                        List<TdsType> types = new List<TdsType>();
                        for (int i = 0; i < result.Names.Count; i++) types.Add(TdsWriter.TypeFor(result.Types[i], result.Rows, i));
                        w.ColMetadata(result.Names, types);
                        foreach (object[] row in result.Rows) w.Row(row, types);
                        w.Done(doneToken, 0x0011, result.Rows.Count);
                    }
                    else
                    {
                        string verb = statement.TrimStart().Split(' ', '\n', '\t')[0].ToUpperInvariant();
                        w.Done(doneToken, 0x0011, result.RecordsAffected, verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : verb == "UPDATE" ? 0xC5 : 0xC1);
                    }
                }
                catch (SqliteException e)
                {
                    w.Error(ErrorNumber(e.Message), e.Message);
                    w.Done(doneToken, 0x0002, 0);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clients get SQLite's own message text, with a SQL Server error number picked by its
        /// wording; anything unmatched gets 50000.
        /// </summary>
        private static int ErrorNumber(string message)
        {
            if (message.Contains("UNIQUE constraint")) return 2627;
            if (message.Contains("FOREIGN KEY")) return 547;
            if (message.Contains("NOT NULL constraint")) return 515;
            if (message.Contains("no such table")) return 208;
            if (message.Contains("no such column")) return 207;
            if (message.Contains("syntax error")) return 102;
            return 50000;
        }

        /// <summary>
        /// Statements that SqlClient itself sends and SQLite has no form of: SET options,
        /// @@TRANCOUNT, the metadata queries of SqlBulkCopy and its "insert bulk".
        /// </summary>
        private bool Special(TdsWriter w, string statement, int doneToken)
        {
            string s = statement.Trim();
            Match bulk = Regex.Match(s, @"^insert\s+bulk\s+\[?([^\s(\]]+)\]?\s*\((.*)\)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (bulk.Success)
            {
                bulkTable = bulk.Groups[1].Value;
                bulkColumns = new List<string>();
                foreach (Match c in Regex.Matches(bulk.Groups[2].Value, @"\[([^\]]+)\]")) bulkColumns.Add(c.Groups[1].Value);
                w.Done(doneToken, 0x0001, 0);
                return true;
            }
            if (Regex.IsMatch(s, @"^select\s+@@trancount$", RegexOptions.IgnoreCase))
            {
                // @@TRANCOUNT is at most 1 here because nested transactions are not counted,
                // unlike SQL Server.
                SendSingle(w, "", tran == null ? 0 : 1, doneToken);
                return true;
            }
            Match fmtOnly = Regex.Match(s, @"^SET\s+FMTONLY\s+ON\s+(select\s+\*\s+from\s+.*?)\s+SET\s+FMTONLY\s+OFF\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (fmtOnly.Success)
            {
                Result result = db.Execute(conn, tran, fmtOnly.Groups[1].Value + " LIMIT 0", new Dictionary<string, object>());
                List<TdsType> types = new List<TdsType>();
                for (int i = 0; i < result.Names.Count; i++) types.Add(TdsWriter.TypeFor(result.Types[i], result.Rows, i));
                w.ColMetadata(result.Names, types);
                w.Done(doneToken, 0x0011, 0);
                // SqlBulkCopy sends its sp_tablecollations call in the same statement
                return fmtOnly.Groups[2].Value.Length == 0 || Special(w, fmtOnly.Groups[2].Value, doneToken);
            }
            Match collations = Regex.Match(s, @"^exec\s+\S*sp_tablecollations\w*\s+N'(.*)'$", RegexOptions.IgnoreCase);
            if (collations.Success)
            {
                string table = Regex.Replace(collations.Groups[1].Value, @"^.*\.|[\[\]]", string.Empty);
                TableCollations(w, table, doneToken);
                return true;
            }
            // Any other SET statement is acknowledged and has no effect, whereas SQL Server
            // changes the session option.
            if (Regex.IsMatch(s, @"^SET\s", RegexOptions.IgnoreCase))
            {
                w.Done(doneToken, 0x0001, 0);
                return true;
            }
            return false;
        }

        private void SendSingle(TdsWriter w, string name, int value, int doneToken)
        {
            List<TdsType> types = new List<TdsType> { new TdsType { Code = 0x26, MaxLength = 4 } };
            w.ColMetadata(new List<string> { name }, types);
            w.Row(new object[] { value }, types);
            w.Done(doneToken, 0x0011, 1);
        }

        /// <summary>
        /// The answer of sp_tablecollations_100: each column with the collation of text columns.
        /// </summary>
        private void TableCollations(TdsWriter w, string table, int doneToken)
        {
            Result info = db.Execute(conn, tran, "PRAGMA table_info(\"" + table.Replace("\"", "") + "\")", new Dictionary<string, object>());
            List<string> names = new List<string> { "colid", "name", "tds_collation", "collation_name" };
            List<TdsType> types = new List<TdsType>
            {
                new TdsType { Code = 0x26, MaxLength = 4 }, new TdsType { Code = 0xE7, MaxLength = 0xFFFF },
                new TdsType { Code = 0xA5, MaxLength = 0xFFFF }, new TdsType { Code = 0xE7, MaxLength = 0xFFFF }
            };
            w.ColMetadata(names, types);
            foreach (object[] row in info.Rows)
            {
                bool text = Convert.ToString(row[2]).ToLowerInvariant().Contains("char");
                // Every text column is reported with the same collation, whatever the table
                // declares.
                w.Row(new object[] { Convert.ToInt32(row[0]) + 1, row[1], text ? TdsWriter.Collation : null, text ? "Chinese_PRC_CI_AS" : null }, types);
            }
            w.Done(doneToken, 0x0011, info.Rows.Count);
        }

        /// <summary>
        /// The rows of an "insert bulk": COLMETADATA, then ROW tokens, inserted into its table.
        /// </summary>
        private void BulkLoad(TdsWriter w, byte[] message)
        {
            TdsReader r = new TdsReader(message);
            List<TdsType> types = new List<TdsType>();
            int count = 0;
            try
            {
                while (!r.AtEnd)
                {
                    int token = r.U8();
                    if (token == 0x81)
                    {
                        int columns = r.U16();
                        for (int i = 0; i < columns; i++)
                        {
                            r.I32(); r.U16();
                            types.Add(r.TypeInfo());
                            r.BVarChar();
                        }
                    }
                    else if (token == 0xD1)
                    {
                        Dictionary<string, object> values = new Dictionary<string, object>();
                        for (int i = 0; i < types.Count; i++) values["@c" + i] = r.Value(types[i]);
                        List<string> names = new List<string>();
                        for (int i = 0; i < types.Count; i++) names.Add("@c" + i);
                        db.Execute(conn, tran, string.Format("INSERT INTO [{0}] ([{1}]) VALUES ({2})", bulkTable,
                            string.Join("],[", bulkColumns.GetRange(0, types.Count)), string.Join(",", names)), values);
                        count++;
                    }
                    else break;
                }
                w.Done(0xFD, 0x0010, count);
            }
            catch (SqliteException e)
            {
                w.Error(ErrorNumber(e.Message), e.Message);
                w.Done(0xFD, 0x0002, 0);
            }
        }

        private void TransactionRequest(TdsWriter w, byte[] message)
        {
            TdsReader r = new TdsReader(message);
            r.SkipAllHeaders();
            int request = r.U16();
            byte[] id = BitConverter.GetBytes(tranId);
            if (request == 5)
            {
                tran = conn.BeginTransaction();
                id = BitConverter.GetBytes(++tranId);
                w.EnvChange(8, id, new byte[0]);
            }
            else if ((request == 7 || request == 8) && tran != null)
            {
                if (request == 7) tran.Commit(); else tran.Rollback();
                tran.Dispose();
                tran = null;
                w.EnvChange(request == 7 ? 9 : 10, new byte[0], id);
            }
            // A commit or rollback with no open transaction still gets a plain DONE here, where
            // SQL Server answers with an error.
            w.Done(0xFD, 0, 0);
        }
    }
}
