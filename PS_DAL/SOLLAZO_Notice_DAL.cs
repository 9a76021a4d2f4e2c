/*
 * Data access for the SOLLAZO_Notice table, turning a notice model into INSERT and UPDATE
 * statements and running reads, deletes and paged queries through SQLServerHelper or the paging
 * base class. Add and Update write only the fields the model marks as assigned, so each statement
 * holds just those columns. Each command runs inside the caller's SqlTransaction when one is
 * passed, and otherwise on its own connection from WebConnection.ConnectionString. The column
 * constants serve as SQL column names, and the same names prefixed with '@' are the parameter
 * names, so SQL text and parameters always agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Train_DBUtility;
using System.Data.SqlClient;
using SoltaRix;
namespace PS_DAL
{
    /// <summary>
    /// Inherits CursorPageInfo, RowNumberPageingCount and RowNumberPaging, which the two paging
    /// methods below forward to.
    /// </summary>
    public class SOLLAZO_Notice_DAL : SqlPagingHandler
    {
        public SOLLAZO_Notice_DAL() { }

        #region 参数
        /// <summary>
        /// Table name placed into the SQL built by Add, Update, GetModelData, isExist, DeleteWhere
        /// and GetScalar; GetData and Pageing take their source from the caller instead.
        /// </summary>
        public static string TableName = "SOLLAZO_Notice";
        /// <summary>
        /// Each constant is both a column name and, with '@' in front, the name of the parameter
        /// its factory method below creates.
        /// </summary>
        public const string n_id = "n_id";
        public const string n_title = "n_title";
        public const string n_introd = "n_introd";
        public const string n_content = "n_content";
        public const string n_date = "n_date";
        public const string n_index = "n_index";
        public const string n_cdate = "n_cdate";
        public const string n_udate = "n_udate";


        /// <summary>
        /// Each factory ties the parameter to its column through SourceColumn and fixes its SQL
        /// type: UniqueIdentifier for the key, NVarChar for title and intro, Text for content, Int
        /// for index, DateTime for the dates.
        /// </summary>
        public System.Data.SqlClient.SqlParameter n_idParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_id", System.Data.SqlDbType.UniqueIdentifier) { SourceColumn = n_id, Value = value };
        }

        public System.Data.SqlClient.SqlParameter n_titleParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_title", System.Data.SqlDbType.NVarChar) { SourceColumn = n_title, Value = value };
        }

        public System.Data.SqlClient.SqlParameter n_introdParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_introd", System.Data.SqlDbType.NVarChar) { SourceColumn = n_introd, Value = value };
        }

        public System.Data.SqlClient.SqlParameter n_contentParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_content", System.Data.SqlDbType.Text) { SourceColumn = n_content, Value = value };
        }

        public System.Data.SqlClient.SqlParameter n_dateParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_date", System.Data.SqlDbType.DateTime) { SourceColumn = n_date, Value = value };
        }

        public System.Data.SqlClient.SqlParameter n_indexParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_index", System.Data.SqlDbType.Int) { SourceColumn = n_index, Value = value };
        }

        public System.Data.SqlClient.SqlParameter n_cdateParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_cdate", System.Data.SqlDbType.DateTime) { SourceColumn = n_cdate, Value = value };
        }

        public System.Data.SqlClient.SqlParameter n_udateParam(object value)
        {
            return new System.Data.SqlClient.SqlParameter("@n_udate", System.Data.SqlDbType.DateTime) { SourceColumn = n_udate, Value = value };
        }
        #endregion

        #region 方法
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="model">实体模型</param>
        /// <returns>true:成功，false：失败</returns>
        public bool Add(SOLLAZO_Notice_Model model, SqlTransaction tran)
        {
            // The two lists grow in step, so the Nth column name always pairs with the Nth
            // parameter.
            List<System.Data.SqlClient.SqlParameter> param = new List<System.Data.SqlClient.SqlParameter>();
            List<string> columns = new List<string>();

            // A field becomes part of the INSERT only if the model marks it as assigned; a field
            // that is assigned and also flagged DBNull is sent as SQL NULL.
            if (model.IsAssignment_n_id)
            {
                columns.Add(n_id);
                // The cast to object lets the ternary return either DBNull.Value or the key value.
                param.Add(n_idParam(model.DBNull_n_id ? DBNull.Value : (object)model.n_id));

            }
            if (model.IsAssignment_n_title)
            {
                columns.Add(n_title);
                param.Add(n_titleParam(model.DBNull_n_title ? DBNull.Value : model.n_title));

            }
            if (model.IsAssignment_n_introd)
            {
                columns.Add(n_introd);
                param.Add(n_introdParam(model.DBNull_n_introd ? DBNull.Value : model.n_introd));

            }
            if (model.IsAssignment_n_content)
            {
                columns.Add(n_content);
                param.Add(n_contentParam(model.DBNull_n_content ? DBNull.Value : model.n_content));

            }
            if (model.IsAssignment_n_date)
            {
                columns.Add(n_date);
                param.Add(n_dateParam(model.DBNull_n_date ? DBNull.Value : (object)model.n_date));

            }
            if (model.IsAssignment_n_cdate)
            {
                columns.Add(n_cdate);
                param.Add(n_cdateParam(model.DBNull_n_cdate ? DBNull.Value : (object)model.n_cdate));

            }
            // n_index has no branch here, so Add never writes that column.
            if (model.IsAssignment_n_udate)
            {
                columns.Add(n_udate);
                param.Add(n_udateParam(model.DBNull_n_udate ? DBNull.Value : (object)model.n_udate));

            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO ");
            strSql.Append(TableName);
            strSql.Append('(');
            strSql.Append(string.Join(",", columns.ToArray()));
            strSql.Append(") VALUES (");
            // Each column gets a '@' placeholder and a trailing comma, so with n_id and n_title
            // assigned the text becomes "INSERT INTO SOLLAZO_Notice(n_id,n_title) VALUES
            // (@n_id,@n_title," before the next step.
            foreach (string column in columns)
            {
                strSql.Append('@');
                strSql.Append(column);
                strSql.Append(",");
            }
            // Removes the last comma left by the loop, so the closing ')' follows the last
            // placeholder.
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(')');
            int result = 0;
            // With a transaction the insert joins the caller's transaction; without one it runs on
            // its own connection.
            if (tran != null)
            {
                result = SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString(), param.ToArray());
            }
            else
            {
                result = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, strSql.ToString(), param.ToArray());
            }
            // Success means at least one affected row as reported by ExecuteNonQuery.
            if (result > 0)
            { return true;}
               
            return false;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model">实体模型</param>
        /// <returns>true:成功，false：失败</returns>
        public bool Update(SOLLAZO_Notice_Model model, SqlTransaction tran)
        {
            // Update gives SET entries only to assigned fields; n_id is used only in the WHERE
            // clause and n_index has no branch, so neither is ever changed here.
            List<System.Data.SqlClient.SqlParameter> param = new List<System.Data.SqlClient.SqlParameter>();

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("Update {0} Set ", TableName));
            if (model.IsAssignment_n_title)
            {
                // Every entry ends in a comma, e.g. "n_title = @n_title," for the column n_title.
                strSql.Append(string.Format("{0} = @{0},", n_title));
                param.Add(n_titleParam(model.DBNull_n_title ? DBNull.Value : model.n_title));
            }
            if (model.IsAssignment_n_introd)
            {
                strSql.Append(string.Format("{0} = @{0},", n_introd));
                param.Add(n_introdParam(model.DBNull_n_introd ? DBNull.Value : model.n_introd));
            }
            if (model.IsAssignment_n_content)
            {
                strSql.Append(string.Format("{0} = @{0},", n_content));
                param.Add(n_contentParam(model.DBNull_n_content ? DBNull.Value : model.n_content));
            }
            if (model.IsAssignment_n_date)
            {
                strSql.Append(string.Format("{0} = @{0},", n_date));
                param.Add(n_dateParam(model.DBNull_n_date ? DBNull.Value : (object)model.n_date));
            }
            if (model.IsAssignment_n_cdate)
            {
                strSql.Append(string.Format("{0} = @{0},", n_cdate));
                param.Add(n_cdateParam(model.DBNull_n_cdate ? DBNull.Value : (object)model.n_cdate));
            }
            if (model.IsAssignment_n_udate)
            {
                strSql.Append(string.Format("{0} = @{0},", n_udate));
                param.Add(n_udateParam(model.DBNull_n_udate ? DBNull.Value : (object)model.n_udate));
            }
            // If no field is assigned there is nothing to set, so the method returns false without
            // touching the database.
            if (param.Count == 0) return false;
            // Removes the trailing comma; the builder already holds the "Update ... Set " prefix,
            // so its length is always above zero here.
            strSql = strSql.Length > 0 ? strSql.Remove(strSql.Length - 1, 1) : strSql;
            // With only n_title assigned the final text is "Update SOLLAZO_Notice Set n_title =
            // @n_title Where n_id=@n_id".
            strSql.Append(" Where n_id=@n_id  ");

            // The key parameter is added after the count check and uses model.n_id as is, with no
            // DBNull test.
            param.Add(n_idParam(model.n_id));
            int result = 0;
            if (tran != null)
            {
                result = SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString(), param.ToArray());
            }
            else
            {
                result = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, strSql.ToString(), param.ToArray());
            }

            // Returns false when no row matches the key, since zero rows are affected.
            if (result > 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// Reads one notice by key with every column from GetAllColumn and returns its first row,
        /// or null when no row matches.
        /// </summary>
        public DataRow GetModelData(Guid key, SqlTransaction tran)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select ");
            strSql.Append(GetAllColumn());
            strSql.Append(string.Format(" From {0} ", TableName));
            strSql.Append(string.Format(" Where {0}=@{0} ", n_id));
            DataTable dt = null;
            if (tran == null)
            {
                dt = SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, strSql.ToString(), n_idParam(key));
            }
            else
            {
                dt = SQLServerHelper.DataTable(tran, CommandType.Text, strSql.ToString(), n_idParam(key));
            }

            if (dt.Rows.Count > 0)
            { return dt.Rows[0]; }
            return null;
        }

        public string GetAllColumn()
        {
            // Lists all eight columns, n_index included, in the order of the constants above.
            return "n_id, n_title, n_introd, n_content, n_date, n_index, n_cdate, n_udate";
        }

        /// <summary>
        /// 游标分页查询
        /// </summary>
        /// <param name="execSql">查询语句</param>
        /// <param name="pageindex">页索引</param>
        /// <param name="pagesize">页大小</param>
        /// <param name="pageCount">返回总页数</param>
        /// <param name="recoredcount">记录总数</param>
        /// <returns></returns>
        public DataTable CursorPageingQuery(string execSql, int pageindex, int pagesize, out int pageCount, out int recoredcount)
        {
            // Always uses the default connection string; there is no transaction parameter.
            return base.CursorPageInfo(WebConnection.ConnectionString, execSql, pageindex, pagesize, out pageCount, out recoredcount);
        }
        /// <summary>
        /// 基于ROW_NUMBER() OVER()分页查询
        /// </summary>
        /// <param name="Column">查询的列</param>
        /// <param name="From">数据表查询来源</param>
        /// <param name="Where">查询条件</param>
        /// <param name="Order">排序字段</param>
        /// <param name="param">查询的参数</param>
        /// <param name="pageStart">开始位置</param>
        /// <param name="pageEnd">结束位置</param>
        /// <param name="count">返回数据总数</param>
        /// <returns></returns>
        public DataTable Pageing(string Column, string From, string Where, string Order, System.Data.SqlClient.SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            // The total is counted first; a zero count returns an empty DataTable with no columns
            // and skips the page query.
            count = base.RowNumberPageingCount(WebConnection.ConnectionString, Where, From,param);
            if (count==0)
            {
                return new DataTable();
            }
            // pageStart and pageEnd go unchanged to the base class, which builds the ROW_NUMBER()
            // page query.
            return base.RowNumberPaging(WebConnection.ConnectionString, Column, From, Where, Order, param, pageStart, pageEnd);
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="where">where(不用包含where关键字)</param>
        /// <param name="param">参数集</param>
        /// <returns>true是存在，false不存在</returns>
        public bool isExist(string where, params System.Data.SqlClient.SqlParameter[] param)
        {
            // An empty where leaves out the WHERE keyword, so the check becomes whether the table
            // holds any row. The outer "Select 1 Where Exists" returns no row when nothing
            // matches, and the method treats a null scalar as absence.
            string sql = string.Format("Select 1 Where Exists (Select 1 From {0} {1} {2} )", TableName, where != string.Empty ? "WHERE" : string.Empty, where);
            if (SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, sql, param) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 带where条件的删除数据
        /// </summary>
        /// <param name="where">不包含where关键字，直接传条件值</param>
        /// <param name="tran">事务，没有的话传null</param>
        /// <param name="param">参数，没参数传null</param>
        /// <returns>返回删除行数</returns>
        public int DeleteWhere(string where, SqlTransaction tran, params System.Data.SqlClient.SqlParameter[] param)
        {
            // The WHERE keyword is added only for a non-empty condition; with an empty string the
            // statement has no filter and removes every row in the table.
            string sql = string.Format("Delete From {0} {1} {2} ", TableName, where != string.Empty ? "Where" : string.Empty, where);
            int n = 0;
            if (tran != null)
            {
                n = SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, sql, param);
            }
            else
            {
                n = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, sql, param);
            }
            // Returns the affected-row count reported by ExecuteNonQuery.
            return n;
        }

        /// <summary>
        /// 带条件删除
        /// </summary>
        /// <param name="where">不包含where关键字，直接传条件值</param>
        /// <param name="tran">事务，没有的话传null</param>
        /// <param name="param">参数，没参数传null</param>
        /// <returns>true成功，false表示失败</returns>
        public bool Delete(string where, SqlTransaction tran, params System.Data.SqlClient.SqlParameter[] param)
        {
            // True when at least one row was removed; a condition that matches nothing gives
            // false, not an error.
            if (DeleteWhere(where, tran, param) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 返回单列数据
        /// </summary>
        /// <param name="column">要查询的列名</param>
        /// <param name="where">条件</param>
        /// <param name="tran">不要用事务传null，需要事务传tran</param>
        /// <param name="param">参数</param>
        /// <returns>返回单列数据</returns>
        public object GetScalar(string column, string where, SqlTransaction tran, params System.Data.SqlClient.SqlParameter[] param)
        {
            // Reads the given column from this class's table and returns the scalar
            // SQLServerHelper gives back, usually the first column of the first row, without
            // conversion.
            string sql = string.Format("Select {0} From {1} {2} {3} ", column, TableName, where != string.Empty ? "WHERE" : string.Empty, where);
            object o = null;
            if (tran != null)
            {
                o = SQLServerHelper.ExecuteScalar(tran, CommandType.Text, sql, param);
            }
            else
            {
                o = SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, sql, param);
            }
            return o;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="Column">要查询的列</param>
        /// <param name="From">数据来源表</param>
        /// <param name="Where">条件</param>
        /// <param name="Order">不包含Order关键字，直接传排序的列名可多列</param>
        /// <param name="tran">没事务传null,需要事传tran</param>
        /// <param name="param">参数，不需要传null</param>
        /// <returns></returns>
        public DataTable GetData(string Column, string From, string Where, string Order, SqlTransaction tran, params System.Data.SqlClient.SqlParameter[] param)
        {

            // Unlike GetScalar, the source comes from From, so joins or other tables can be used.
            // WHERE and ORDER BY are each added only when their text is non-empty, e.g. Order
            // "n_date desc" yields "ORDER BY n_date desc".
            string sql = string.Format("Select {0} From {1} {2} {3} {4} {5}  ", Column, From, Where != string.Empty ? "WHERE " : string.Empty, Where, Order != string.Empty ? "ORDER BY " : string.Empty, Order);
            DataTable table = null;
            if (tran != null)
            {
                table = SQLServerHelper.DataTable(tran, CommandType.Text, sql, param);
            }
            else
            {
                // Without a transaction the query runs on the default connection string; the
                // result table is returned as SQLServerHelper builds it.
                table = SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sql, param);
            }
            return table;

        }
        #endregion
    }
}
