// Part of the SQL Server stand-in (see Program.cs): the SQLite side and the T-SQL it translates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// One result of a statement: columns with their declared types and rows, or a row count.
    /// </summary>
    public class Result
    {
        public List<string> Names = new List<string>();
        public List<string> Types = new List<string>();
        public List<object[]> Rows = new List<object[]>();
        public bool HasColumns;
        public int RecordsAffected;
    }

    public class Database
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        private readonly string connectionString;
        public readonly bool IsNew;

        public Database(string file)
        {
            IsNew = !File.Exists(file);
            connectionString = new SqliteConnectionStringBuilder { DataSource = file, DefaultTimeout = 30 }.ToString();
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA journal_mode=WAL", conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection(connectionString);
            conn.Open();
            // Unlike SQL Server's getdate(), which gives a datetime, this gives the local time as
            // text in DateFormat.
            conn.CreateFunction("getdate", () => DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture));
            // newid() gives the GUID as upper-case text, where SQL Server gives a
            // uniqueidentifier.
            conn.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            return conn;
        }

        /// <summary>
        /// Runs a T-SQL script whose batches are parted by GO lines.
        /// </summary>
        public void RunScript(string script)
        {
            using (SqliteConnection conn = Open())
            {
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    foreach (string statement in SplitStatements(batch))
                    {
                        Execute(conn, null, statement, new Dictionary<string, object>());
                    }
                }
            }
        }

        /// <summary>
        /// The statements of a batch, parted at semicolons outside quotes and brackets.
        /// </summary>
        public static List<string> SplitStatements(string sql)
        {
            List<string> list = new List<string>();
            StringBuilder sb = new StringBuilder();
            char quote = '\0';
            foreach (char c in sql)
            {
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '[') quote = ']';
                else if (c == ';')
                {
                    Add(list, sb);
                    continue;
                }
                sb.Append(c);
            }
            Add(list, sb);
            return list;
        }

        private static void Add(List<string> list, StringBuilder sb)
        {
            // Comment lines ahead of a statement go; comment lines alone are no statement.
            string s = Regex.Replace(sb.ToString(), @"^(\s*--[^\n]*(\n|$))*", string.Empty).Trim();
            if (s.Length > 0) list.Add(s);
            sb.Clear();
        }

        public Result Execute(SqliteConnection conn, SqliteTransaction tran, string tsql, Dictionary<string, object> parameters)
        {
            using (SqliteCommand cmd = new SqliteCommand(Translate(tsql), conn, tran))
            {
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    if (cmd.CommandText.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                    }
                }
                Result result = new Result();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    result.HasColumns = reader.FieldCount > 0;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        result.Names.Add(reader.GetName(i));
                        string type = null;
                        try { type = reader.GetDataTypeName(i); } catch (InvalidOperationException) { }
                        result.Types.Add(type);
                    }
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        result.Rows.Add(row);
                    }
                    result.RecordsAffected = Math.Max(reader.RecordsAffected, 0);
                }
                return result;
            }
        }

        /// <summary>
        /// The T-SQL this project writes, as SQLite reads it: TOP becomes LIMIT, N'' loses its N, '+' beside a
        /// string literal becomes '||', IDENTITY columns get a trigger that numbers new rows, and
        /// (max) lengths go. Brackets, getdate() and newid() SQLite takes as they are.
        /// </summary>
        public static string Translate(string sql)
        {
            // Only a TOP that opens the statement is rewritten, with LIMIT put at the very end; a
            // TOP inside a subquery stays as it is, which SQL Server accepts and SQLite does not.
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(?\s*(@\w+|\d+)\s*\)?", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            sql = Regex.Replace(sql, @"\(\s*max\s*\)", string.Empty, RegexOptions.IgnoreCase);
            Match identity = Regex.Match(sql, @"^\s*CREATE\s+TABLE\s+\[?(\w+)\]?[\s\S]*?\[?(\w+)\]?\s+int\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", RegexOptions.IgnoreCase);
            if (identity.Success)
            {
                string table = identity.Groups[1].Value, column = identity.Groups[2].Value;
                // The trigger fills the column with the new row's rowid, so the seed and increment
                // of IDENTITY are ignored, unlike SQL Server, and only the first IDENTITY column
                // of the table gets a trigger.
                sql = Regex.Replace(sql, @"IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?", string.Empty, RegexOptions.IgnoreCase)
                    + string.Format("; CREATE TRIGGER {0}_{1}_identity AFTER INSERT ON {0} WHEN NEW.{1} IS NULL BEGIN UPDATE {0} SET {1} = NEW.rowid WHERE rowid = NEW.rowid; END", table, column);
            }
            return ConcatStrings(sql);
        }

        private static string ConcatStrings(string sql)
        {
            StringBuilder sb = new StringBuilder();
            bool inString = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') inString = !inString;
                // N'...' literals are plain strings to SQLite.
                if (!inString && (c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''
                    && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_')) continue;
                if (!inString && c == '+' && (PrevNonSpace(sql, i) == '\'' || NextNonSpace(sql, i) == '\''))
                {
                    sb.Append("||");
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private static char PrevNonSpace(string s, int i)
        {
            while (--i >= 0) if (!char.IsWhiteSpace(s[i])) return s[i];
            return '\0';
        }

        private static char NextNonSpace(string s, int i)
        {
            while (++i < s.Length) if (!char.IsWhiteSpace(s[i])) return s[i];
            return '\0';
        }
    }
}
