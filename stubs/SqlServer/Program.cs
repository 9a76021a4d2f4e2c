// Stand-in for Microsoft SQL Server, which no server of these machines runs and no registry serves.
// A small TDS 7.4 listener on 127.0.0.1 (port 1433 unless given) that takes the connections that
// System.Data.SqlClient makes without encryption: prelogin, login, SQL batches, RPC sp_executesql
// with parameters, begin/commit/rollback of transactions and bulk loads (SqlBulkCopy). It runs the
// statements on SQLite (Microsoft.Data.Sqlite), translating only the T-SQL this project uses, and
// answers column metadata, rows, row counts and errors. A new database file gets the schema script.
// Usage: dotnet SqlServerStandIn.dll DATABASE_FILE SCHEMA_SCRIPT [PORT]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn DATABASE_FILE SCHEMA_SCRIPT [PORT]");
                return 2;
            }
            string dbFile = Path.GetFullPath(args[0]);
            int port = args.Length > 2 ? int.Parse(args[2]) : 1433;
            Database db = new Database(dbFile);
            if (db.IsNew)
            {
                db.RunScript(File.ReadAllText(args[1]));
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", database " + dbFile);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => new Session(client, db).Run()) { IsBackground = true };
                thread.Start();
            }
        }
    }
}
