/*
 * Every public method builds its command with PrepareCommand and runs it through Run, whose
 * finally block empties the command's parameter list even when execution throws. The
 * connection-string overloads open a connection, compute the result and dispose the connection on
 * leaving the using block. The transaction overloads run on tran.Connection within tran and leave
 * both open, so committing or rolling back stays with the caller. DataRow reduces a DataTable call
 * to its first row.
 */
using System.Data;
using System.Data.SqlClient;

namespace Train_DBUtility
{
    /// <summary>
    /// Runs SQL on SQL Server, on a new connection from a connection string or on the connection
    /// of a transaction. Parameters are taken off the command afterwards so that callers may pass
    /// the same ones again.
    /// </summary>
    public static class SQLServerHelper
    {
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                return Run(PrepareCommand(conn, null, cmdType, cmdText, param), c => c.ExecuteNonQuery());
            }
        }

        public static int ExecuteNonQuery(SqlTransaction tran, CommandType cmdType, string cmdText, params SqlParameter[] param)
        {
            // tran must still be open; its connection is used as it is and is not opened here.
            return Run(PrepareCommand(tran.Connection, tran, cmdType, cmdText, param), c => c.ExecuteNonQuery());
        }

        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                return Run(PrepareCommand(conn, null, cmdType, cmdText, param), c => c.ExecuteScalar());
            }
        }

        public static object ExecuteScalar(SqlTransaction tran, CommandType cmdType, string cmdText, params SqlParameter[] param)
        {
            return Run(PrepareCommand(tran.Connection, tran, cmdType, cmdText, param), c => c.ExecuteScalar());
        }

        public static DataTable DataTable(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                return Run(PrepareCommand(conn, null, cmdType, cmdText, param), Fill);
            }
        }

        public static DataTable DataTable(SqlTransaction tran, CommandType cmdType, string cmdText, params SqlParameter[] param)
        {
            return Run(PrepareCommand(tran.Connection, tran, cmdType, cmdText, param), Fill);
        }

        /// <summary>
        /// The first row of the result, or null when there is none.
        /// </summary>
        public static DataRow DataRow(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] param)
        {
            DataTable dt = DataTable(connectionString, cmdType, cmdText, param);
            // An empty result gives null rather than throwing, so callers must check before
            // reading columns; any further rows are read and dropped.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        private static DataTable Fill(SqlCommand cmd)
        {
            DataTable dt = new DataTable();
            // The adapter reads through the connection the caller already opened, so the table is
            // complete before that connection is disposed.
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        private static T Run<T>(SqlCommand cmd, System.Func<SqlCommand, T> action)
        {
            try
            {
                return action(cmd);
            }
            finally
            {
                // SqlClient throws ArgumentException when an SqlParameter still in another
                // command's collection is added, so clearing frees the caller's parameter objects
                // for the next call.
                cmd.Parameters.Clear();
            }
        }

        private static SqlCommand PrepareCommand(SqlConnection conn, SqlTransaction tran, CommandType cmdType, string cmdText, SqlParameter[] param)
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn, tran);
            cmd.CommandType = cmdType;
            if (param != null)
            {
                foreach (SqlParameter p in param)
                {
                    // To SqlClient a parameter whose Value is null counts as not supplied, so it
                    // is sent as SQL NULL instead; this sets Value on the caller's own object.
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }
    }
}
