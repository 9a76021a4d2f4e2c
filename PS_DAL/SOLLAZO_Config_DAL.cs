/*
 * Builds and runs parameterized SQL text against the SOLLAZO_Config table. Each call runs either
 * inside the given transaction or on a new connection from WebConnection.ConnectionString. Insert
 * and update statements are assembled from the model properties whose IsAssignment flag is set.
 * The per-column factory methods supply typed SqlParameter objects whose names match the @column
 * placeholders in that text. Reads come back from SQLServerHelper as a DataRow, DataTable or
 * scalar, paging is handed to the SqlPagingHandler base class, and methods taking a where string
 * splice it into the statement as written, so values in it belong in the matching param array.
 */
using System;
using System.Data.SqlClient;
using Train_DBUtility;
using System.Data;
using System.Collections.Generic;
using System.Text;
using SoltaRix;
namespace PS_DAL
{
    /// <summary>
    /// SOLLAZO_Config DAL
    /// </summary>
    public class SOLLAZO_Config_DAL : SqlPagingHandler
    {
        /// <summary>
        /// Static and not readonly. Add, Update, GetModelData, isExist, DeleteWhere and GetScalar
        /// use it. GetKeyModel and UpdateValue write the table name literally, and GetData and
        /// Pageing take the table from their From argument.
        /// </summary>
        public static string TableName = "SOLLAZO_Config";

        #region 列名常量
        
        /// <summary>
        /// c_id
        /// </summary>
        public const string c_id = "c_id";

        /// <summary>
        /// c_index
        /// </summary>
        public const string c_index = "c_index";

        /// <summary>
        /// c_key
        /// </summary>
        public const string c_key = "c_key";

        /// <summary>
        /// c_value
        /// </summary>
        public const string c_value = "c_value";

        /// <summary>
        /// c_cdate
        /// </summary>
        public const string c_cdate = "c_cdate";

        /// <summary>
        /// c_udate
        /// </summary>
        public const string c_udate = "c_udate";
        #endregion

        #region 返回参数
        /// <summary>
        /// @c_id
        /// </summary>
        /// <param name="value">c_id</param>
        /// <returns>@c_id</returns>
        public SqlParameter c_idParam(object value)
        {
            // Each factory names its parameter as the column prefixed with @ and sets SourceColumn
            // to the column constant. Add and Update depend on that naming when they write @column
            // placeholders.
            return new SqlParameter("@c_id", System.Data.SqlDbType.UniqueIdentifier) { SourceColumn = c_id, Value = value };
        }

        /// <summary>
        /// @c_index
        /// </summary>
        /// <param name="value">c_index</param>
        /// <returns>@c_index</returns>
        public SqlParameter c_indexParam(object value)
        {
            // c_index is sent as SQL int, and GetAllColumn reads it back.
            return new SqlParameter("@c_index", System.Data.SqlDbType.Int) { SourceColumn = c_index, Value = value };
        }

        /// <summary>
        /// @c_key
        /// </summary>
        /// <param name="value">c_key</param>
        /// <returns>@c_key</returns>
        public SqlParameter c_keyParam(object value)
        {
            // Typed Int, the same type GetKeyModel and UpdateValue give their own hand-built
            // @c_key parameter.
            return new SqlParameter("@c_key", System.Data.SqlDbType.Int) { SourceColumn = c_key, Value = value };
        }

        /// <summary>
        /// @c_value
        /// </summary>
        /// <param name="value">c_value</param>
        /// <returns>@c_value</returns>
        public SqlParameter c_valueParam(object value)
        {
            // NVarChar with no Size set, so SqlClient infers the length from the value it is
            // given.
            return new SqlParameter("@c_value", System.Data.SqlDbType.NVarChar) { SourceColumn = c_value, Value = value };
        }

        /// <summary>
        /// @c_cdate
        /// </summary>
        /// <param name="value">c_cdate</param>
        /// <returns>@c_cdate</returns>
        public SqlParameter c_cdateParam(object value)
        {
            // Typed DateTime rather than DateTime2, so values are sent at DateTime precision.
            return new SqlParameter("@c_cdate", System.Data.SqlDbType.DateTime) { SourceColumn = c_cdate, Value = value };
        }

        /// <summary>
        /// @c_udate
        /// </summary>
        /// <param name="value">c_udate</param>
        /// <returns>@c_udate</returns>
        public SqlParameter c_udateParam(object value)
        {
            // Same DateTime typing as c_cdateParam.
            return new SqlParameter("@c_udate", System.Data.SqlDbType.DateTime) { SourceColumn = c_udate, Value = value };
        }
        #endregion

        #region [Method]
        #region 增删改
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="model">SOLLAZO_Config_Model</param>
        /// <param name="tran">SqlTransaction</param>
        /// <returns>bool</returns>
        public bool Add(SOLLAZO_Config_Model model, SqlTransaction tran)
        {
            // param and columnList grow together, so the nth placeholder written below names the
            // nth parameter.
            List<SqlParameter> param = new List<SqlParameter>();
            List<string> columnList = new List<string>();
            // Only assigned properties become columns. An assigned property whose DBNull flag is
            // set is sent as DBNull.Value, which writes SQL NULL into that column.
            if (model.IsAssignment_c_id)
            {
                columnList.Add(c_id);
                param.Add(c_idParam(model.DBNull_c_id ? Convert.DBNull : model.c_id));
            }
            if (model.IsAssignment_c_key)
            {
                columnList.Add(c_key);
                param.Add(c_keyParam(model.DBNull_c_key ? Convert.DBNull : model.c_key));
            }
            if (model.IsAssignment_c_value)
            {
                columnList.Add(c_value);
                param.Add(c_valueParam(model.DBNull_c_value ? Convert.DBNull : model.c_value));
            }
            // Columns left unassigned are absent from the column list, so the database supplies
            // their values for the new row.
            if (model.IsAssignment_c_cdate)
            {
                columnList.Add(c_cdate);
                param.Add(c_cdateParam(model.DBNull_c_cdate ? Convert.DBNull : model.c_cdate));
            }
            if (model.IsAssignment_c_udate)
            {
                columnList.Add(c_udate);
                param.Add(c_udateParam(model.DBNull_c_udate ? Convert.DBNull : model.c_udate));
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO ");
            strSql.Append(TableName);
            strSql.Append('(');
            // Example: if c_id and c_key are assigned, this produces "INSERT INTO
            // SOLLAZO_Config(c_id,c_key) VALUES (@c_id,@c_key)".
            strSql.Append(string.Join(",", columnList.ToArray()));
            strSql.Append(") VALUES (");
            // Writes one @column placeholder per listed column, each followed by a comma.
            foreach (string column in columnList)
            {
                strSql.Append('@');
                strSql.Append(column);
                strSql.Append(",");
            }
            // Drops the comma left after the last placeholder before the list is closed. For
            // example, "(@c_id,@c_key," becomes "(@c_id,@c_key" and then "(@c_id,@c_key)".
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(')');
            int result = 0;
            // With a transaction the insert joins it and commits or rolls back with the caller's
            // work. Without one it runs on its own connection.
            if (tran != null)
            {

                result = SQLServerHelper.ExecuteNonQuery(tran,
                                                 CommandType.Text,
                                                 strSql.ToString(), param.ToArray());

            }
            else
            {
                result = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString,
                                                        CommandType.Text,
                                                        strSql.ToString(), param.ToArray());
            }

            // True only when the database reports at least one affected row.
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据SQL更新
        /// </summary>
        /// <param name="model">SOLLAZO_Config_Model</param>
        /// <param name="tran">SqlTransaction</param>
        /// <returns>bool</returns>
        public bool Update(SOLLAZO_Config_Model model, SqlTransaction tran)
        {

            // The SET list never includes c_id, because that column is reserved for the WHERE
            // clause below.
            List<SqlParameter> param = new List<SqlParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("Update {0} Set ", TableName));            
            // Each assigned property appends "col = @col," and adds its parameter. A property
            // whose DBNull flag is set is written as NULL.
            if (model.IsAssignment_c_key)
            {
                strSql.Append(string.Format("{0} = @{0},", c_key));
                param.Add(c_keyParam(model.DBNull_c_key ? Convert.DBNull : model.c_key));
            }
            if (model.IsAssignment_c_value)
            {
                strSql.Append(string.Format("{0} = @{0},", c_value));
                param.Add(c_valueParam(model.DBNull_c_value ? Convert.DBNull : model.c_value));
            }
            if (model.IsAssignment_c_cdate)
            {
                strSql.Append(string.Format("{0} = @{0},", c_cdate));
                param.Add(c_cdateParam(model.DBNull_c_cdate ? Convert.DBNull : model.c_cdate));
            }
            if (model.IsAssignment_c_udate)
            {
                strSql.Append(string.Format("{0} = @{0},", c_udate));
                param.Add(c_udateParam(model.DBNull_c_udate ? Convert.DBNull : model.c_udate));
            }
            // With no assigned property there is no SET list. The method returns false without
            // sending anything to the database.
            if (param.Count == 0) return false;
            // Removes the comma after the last SET item. The length test always passes here,
            // because the "Update ... Set " prefix is already in the builder.
            strSql = strSql.Length > 0 ? strSql.Remove(strSql.Length - 1, 1) : strSql;
            // The row is matched by c_id, which is read from the model regardless of its
            // assignment or DBNull flags.
            strSql.Append(" Where c_id=@c_id  "); 
            // Appended after the SET parameters. SqlClient binds text-command parameters by name,
            // so their order in the array does not matter.
            param.Add(c_idParam(model.c_id));
            int result = 0;
            if (tran != null)
            {
                result = SQLServerHelper.ExecuteNonQuery(tran,
                                                 CommandType.Text,
                                                 strSql.ToString(), param.ToArray());

            }
            else
            {
                result = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString,
                                                        CommandType.Text,
                                                        strSql.ToString(), param.ToArray());
            }

            // False also results when no row has the given c_id.
            if (result > 0)
            {
                return true;
            }
            return false;
        }



        #endregion

        #region 查询记录
        /// <summary>
        /// 获取一条Model数据
        /// </summary>
        /// <param name="key">key</param>
       /// <param name="tran">SqlTransaction</param>
        /// <returns>DataRow</returns>
        public DataRow GetModelData(Guid key, SqlTransaction tran)
        {
            // Selects the GetAllColumn list for the row whose c_id equals key.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select ");
            strSql.Append(GetAllColumn());
            strSql.Append(string.Format(" From {0} ", TableName));
            strSql.Append(string.Format(" Where {0}=@{0} ",c_id));
            DataTable dt = null;
            if (tran == null)
            {
                dt = SQLServerHelper.DataTable(WebConnection.ConnectionString,
                                                       CommandType.Text,
                                                       strSql.ToString(), c_idParam(key));
            }
            else
            {
                dt = SQLServerHelper.DataTable(tran,
                                                      CommandType.Text,
                                                      strSql.ToString(), c_idParam(key));
            }
            // Returns only the first row, or null when nothing matches, so callers must check for
            // null before reading columns.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }



        /// <summary>
        /// 获取全字段
        /// </summary>       
        /// <returns>全字段string</returns>
        public string GetAllColumn()
        {
            // Fixed column text shared by GetModelData and GetKeyModel. Keep it in step with the
            // column constants if the table's columns change.
            return "c_id, c_index, c_key, c_value, c_cdate, c_udate";
        }
        #endregion

        #region 分页
        /// <summary>
        /// 游标分页
        /// </summary>
        /// <param name="execSql">执行的SQL语句</param>
        /// <param name="pageindex">当前的数据页</param>
        /// <param name="pagesize">每页显示的数量</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="recoredcount">总数据数</param>
        /// <returns></returns>
        public DataTable CursorPageingQuery(string execSql, int pageindex, int pagesize, out int pageCount, out int recoredcount)
        {
            // Has no transaction argument and always runs on a new connection. The page slice and
            // the pageCount and recoredcount outputs come from the base class's CursorPageInfo.
            return base.CursorPageInfo(WebConnection.ConnectionString, execSql, pageindex, pagesize, out pageCount, out recoredcount);
        }


        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="Column">查询字段</param>
        /// <param name="From">表</param>
        /// <param name="Where">条件</param>
        /// <param name="Order">排序</param>
        /// <param name="param">参数</param>
        /// <param name="pageStart">起始页</param>
        /// <param name="pageEnd">结束页</param>
        /// <param name="count">数量</param>
        /// <returns></returns>
        public DataTable Pageing(string Column, string From, string Where, string Order,
                                               SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            // Counts the matching rows first, so an empty result skips the paged query. The table
            // and condition come from From and Where, not from TableName.
            count = RowNumberPageingCount(WebConnection.ConnectionString, Where, From, param);
            if (count == 0)
            {
                // With count 0 this returns a DataTable with no columns and no rows.
                return new DataTable();
            }
            // pageStart and pageEnd are passed unchanged to the base RowNumberPaging.
            return base.RowNumberPaging(WebConnection.ConnectionString, Column, From, Where, Order, param, pageStart, pageEnd);
        }
        #endregion
        #region 其他
        /// <summary>
        /// 判读条件数据是否存在
        /// </summary>
        /// <param name="where">判断条件，判读参数</param>
        /// <param name="param">Sql语句参数</param>
        /// <returns></returns>
        public bool isExist(string where, params SqlParameter[] param)
        {
            // An empty where drops the WHERE keyword, and the test becomes whether the table has
            // any row at all. With where "c_key=@c_key" the text reads "Select 1 Where Exists
            // (Select 1 From SOLLAZO_Config WHERE c_key=@c_key )".
            string strSql = string.Format("Select 1 Where Exists (Select 1 From {0} {1} {2} )", TableName, (where != string.Empty ? "WHERE" : string.Empty), where);
            // The outer SELECT returns no row when nothing matches, and a null scalar is read as
            // not found. This check never joins a transaction.
            if (SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, strSql, param) != null)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="where">Where条件（不带where）</param>
        /// <param name="param">参数</param>
        /// <returns>影响的行数</returns>
        public int DeleteWhere(string where,SqlTransaction tran, params SqlParameter[] param)
        {
            // An empty where leaves the DELETE without a condition, so every row in SOLLAZO_Config
            // is removed.
            string strSql = string.Format("Delete From {0} {1} {2} ", TableName, (where != string.Empty ? "Where" : string.Empty), where);
            int rev =0;
            if(tran!=null){
               rev = SQLServerHelper.ExecuteNonQuery(tran,CommandType.Text, strSql, param);
           }else{
              rev = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, strSql, param);
            }
            // Returns the affected row count, which Delete reduces to a bool.
            return rev;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="where">Where条件（不带where）</param>
        /// <param name="param">参数</param>
        /// <returns>是否成功</returns>
        public bool Delete(string where,SqlTransaction tran, params SqlParameter[] param)
        {
            // True when at least one row was deleted. A where that matches nothing gives false
            // rather than an error.
            if (DeleteWhere(where,tran, param) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 查询
        /// <summary>
        /// 获取首行首列
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="where">条件（不带where）</param>
        /// <param name="param">SqlParameter</param>
        /// <returns>object</returns>
        public object GetScalar(string column, string where,SqlTransaction tran, params SqlParameter[] param)
        {
            // column is inserted as written, so it may be an expression as well as a column name.
            // The result is the first column of the first row.
            string strSql = string.Format("Select {0} From {1} {2} {3} ", column, TableName, (where != string.Empty ? "WHERE" : string.Empty), where);
            object rev =null;
            if(tran!=null){
                rev = SQLServerHelper.ExecuteScalar(tran, CommandType.Text, strSql, param);
            }else{
              rev = SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, strSql, param);
            }
            return rev;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="Column">查询字段</param>
        /// <param name="From">表</param>
        /// <param name="Where">条件</param>
        /// <param name="Order">排序</param>
        /// <param name="param">SqlParameter</param>
        /// <returns>DataTable</returns>
        public DataTable GetData(string Column,string From,string Where,string Order, SqlTransaction tran,params SqlParameter[] param)
        {
            // Where and Order each get their keyword only when non-empty. For example, Column
            // "c_key, c_value", From "SOLLAZO_Config", an empty Where and Order "c_index" give a
            // SELECT with no WHERE clause ending in ORDER BY c_index.
            string strSql = string.Format("Select {0} From {1} {2} {3} {4} {5}  ", Column, From, (Where != string.Empty ? "WHERE " : string.Empty), Where, (Order != string.Empty ? "ORDER BY " : string.Empty), Order);
            DataTable dt = null;
            if(tran!=null){
              dt = SQLServerHelper.DataTable(tran, CommandType.Text, strSql, param);
            }else{
                dt = SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, strSql, param);
            }
            return dt;
        }


        /// <summary>
        /// Looks up rows whose c_key equals v, selecting the GetAllColumn list, always on a new
        /// connection. Which row is returned, and what comes back when none match, is decided by
        /// SQLServerHelper.DataRow.
        /// </summary>
        public DataRow GetKeyModel(int v)
        {
            string strSql = string.Format("Select {0} From SOLLAZO_Config Where c_key=@c_key ",GetAllColumn());
            // A local SqlParameter built here instead of through c_keyParam. Inside this method
            // its name hides the c_key column constant.
            SqlParameter c_key = new SqlParameter("@c_key",System.Data.SqlDbType.Int);
            c_key.Value=v;
            return SQLServerHelper.DataRow(WebConnection.ConnectionString,CommandType.Text,strSql,c_key);
        }

        /// <summary>
        /// Sets c_value on every row with the given c_key, always outside any transaction, and
        /// leaves c_udate and the other columns unchanged. Returns true when at least one row
        /// changed.
        /// </summary>
        public bool UpdateValue(int key, string value)
        {
            string strSql = "Update SOLLAZO_Config Set c_value=@c_value Where c_key=@c_key";
            // NVarChar with no Size, matching c_valueParam. Both parameters are bound by name, so
            // passing c_value before c_key is not significant.
            SqlParameter c_value = new SqlParameter("@c_value",SqlDbType.NVarChar);
            c_value.Value = value;
            SqlParameter c_key = new SqlParameter("@c_key",SqlDbType.Int);
            c_key.Value = key;
            int rev = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString,CommandType.Text,strSql,c_value,c_key);
            if(rev>0){
                return true;
            }
            return false;
        }
        #endregion
        #endregion

       
    }
}
