using System.Data;
using System.Data.SqlClient;

namespace Train_DBUtility
{
    /// <summary>
    /// Paging for the data classes: by ROW_NUMBER over an order, or over the rows of any query.
    /// </summary>
    public class SqlPagingHandler
    {
        /// <summary>
        /// Rows pageStart to pageEnd (row numbers from 1) of the query, numbered by order.
        /// </summary>
        public DataTable RowNumberPaging(string connectionString, string column, string from, string where, string order,
            SqlParameter[] param, int pageStart, int pageEnd)
        {
            string sql = string.Format(
                "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY {0}) AS RowNumber, {1} FROM {2} {3}) AS PageTable WHERE RowNumber BETWEEN @PageStart AND @PageEnd ORDER BY RowNumber",
                string.IsNullOrEmpty(order) ? "(SELECT 0)" : order, column, from, ToWhere(where));
            SqlParameter[] all = new SqlParameter[(param == null ? 0 : param.Length) + 2];
            if (param != null)
            {
                param.CopyTo(all, 0);
            }
            all[all.Length - 2] = new SqlParameter("@PageStart", SqlDbType.Int) { Value = pageStart };
            all[all.Length - 1] = new SqlParameter("@PageEnd", SqlDbType.Int) { Value = pageEnd };
            return SQLServerHelper.DataTable(connectionString, CommandType.Text, sql, all);
        }

        /// <summary>
        /// How many rows the query of RowNumberPaging has in all.
        /// </summary>
        public int RowNumberPageingCount(string connectionString, string where, string from, SqlParameter[] param)
        {
            string sql = string.Format("SELECT COUNT(*) FROM {0} {1}", from, ToWhere(where));
            return System.Convert.ToInt32(SQLServerHelper.ExecuteScalar(connectionString, CommandType.Text, sql, param));
        }

        /// <summary>
        /// Page pageindex (from 1) of pagesize rows of the result of execSql.
        /// </summary>
        public DataTable CursorPageInfo(string connectionString, string execSql, int pageindex, int pagesize, out int pageCount, out int recoredcount)
        {
            DataTable all = SQLServerHelper.DataTable(connectionString, CommandType.Text, execSql);
            recoredcount = all.Rows.Count;
            pageCount = pagesize > 0 ? (recoredcount + pagesize - 1) / pagesize : 0;
            DataTable page = all.Clone();
            for (int i = (pageindex - 1) * pagesize; i >= 0 && i < recoredcount && i < pageindex * pagesize; i++)
            {
                page.ImportRow(all.Rows[i]);
            }
            return page;
        }

        private static string ToWhere(string where)
        {
            return string.IsNullOrEmpty(where) ? string.Empty : "WHERE " + where;
        }
    }
}
