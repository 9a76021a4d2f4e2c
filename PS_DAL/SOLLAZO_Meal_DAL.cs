/*
 * Builds and runs parameterized SQL text against the SOLLAZO_Meal table. Each call runs inside the
 * given transaction or on a new connection from WebConnection.ConnectionString. Add and Update
 * assemble their statements from the model properties whose IsAssignment flag is set, using the
 * per-column factories for typed parameters named after each column. Reads return a DataRow,
 * DataTable or scalar from SQLServerHelper, and paging goes through the SqlPagingHandler base
 * class. GetMeal is a fixed query that lists active meals whose type contains a given text, and
 * where strings passed to the other methods are spliced into the SQL as written.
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
    /// SOLLAZO_Meal DAL
    /// </summary>
    public class SOLLAZO_Meal_DAL : SqlPagingHandler
    {
        /// <summary>
        /// Static and not readonly. Add, Update, GetModelData, isExist, DeleteWhere and GetScalar
        /// use it. GetMeal spells the table name literally, and GetData and Pageing take the table
        /// from their From argument.
        /// </summary>
        public static string TableName = "SOLLAZO_Meal";

        #region 列名常量
        
        /// <summary>
        /// m_id
        /// </summary>
        public const string m_id = "m_id";

        /// <summary>
        /// m_name
        /// </summary>
        public const string m_name = "m_name";

        /// <summary>
        /// m_type
        /// </summary>
        public const string m_type = "m_type";

        /// <summary>
        /// m_state
        /// </summary>
        public const string m_state = "m_state";

        /// <summary>
        /// m_index
        /// </summary>
        public const string m_index = "m_index";

        /// <summary>
        /// m_cdate
        /// </summary>
        public const string m_cdate = "m_cdate";

        /// <summary>
        /// m_udate
        /// </summary>
        public const string m_udate = "m_udate";
        #endregion

        #region 返回参数
        /// <summary>
        /// @m_id
        /// </summary>
        /// <param name="value">m_id</param>
        /// <returns>@m_id</returns>
        public SqlParameter m_idParam(object value)
        {
            // Every factory names its parameter as the column prefixed with @ and sets
            // SourceColumn to that column. Add and Update rely on this to match their @column
            // placeholders.
            return new SqlParameter("@m_id", System.Data.SqlDbType.UniqueIdentifier) { SourceColumn = m_id, Value = value };
        }

        /// <summary>
        /// @m_name
        /// </summary>
        /// <param name="value">m_name</param>
        /// <returns>@m_name</returns>
        public SqlParameter m_nameParam(object value)
        {
            // NVarChar with no Size, so SqlClient infers the length from each value.
            return new SqlParameter("@m_name", System.Data.SqlDbType.NVarChar) { SourceColumn = m_name, Value = value };
        }

        /// <summary>
        /// @m_type
        /// </summary>
        /// <param name="value">m_type</param>
        /// <returns>@m_type</returns>
        public SqlParameter m_typeParam(object value)
        {
            // GetMeal passes its search text through this factory, so the text is sent as
            // NVarChar.
            return new SqlParameter("@m_type", System.Data.SqlDbType.NVarChar) { SourceColumn = m_type, Value = value };
        }

        /// <summary>
        /// @m_state
        /// </summary>
        /// <param name="value">m_state</param>
        /// <returns>@m_state</returns>
        public SqlParameter m_stateParam(object value)
        {
            // Typed Int. GetMeal compares this column with the literal 1.
            return new SqlParameter("@m_state", System.Data.SqlDbType.Int) { SourceColumn = m_state, Value = value };
        }

        /// <summary>
        /// @m_index
        /// </summary>
        /// <param name="value">m_index</param>
        /// <returns>@m_index</returns>
        public SqlParameter m_indexParam(object value)
        {
            // Typed Int. GetMeal orders its result by this column, highest first.
            return new SqlParameter("@m_index", System.Data.SqlDbType.Int) { SourceColumn = m_index, Value = value };
        }

        /// <summary>
        /// @m_cdate
        /// </summary>
        /// <param name="value">m_cdate</param>
        /// <returns>@m_cdate</returns>
        public SqlParameter m_cdateParam(object value)
        {
            // Typed DateTime, so values are sent at DateTime precision.
            return new SqlParameter("@m_cdate", System.Data.SqlDbType.DateTime) { SourceColumn = m_cdate, Value = value };
        }

        /// <summary>
        /// @m_udate
        /// </summary>
        /// <param name="value">m_udate</param>
        /// <returns>@m_udate</returns>
        public SqlParameter m_udateParam(object value)
        {
            // Same DateTime typing as m_cdateParam.
            return new SqlParameter("@m_udate", System.Data.SqlDbType.DateTime) { SourceColumn = m_udate, Value = value };
        }
        #endregion

        #region [Method]
        #region 增删改
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="model">SOLLAZO_Meal_Model</param>
        /// <param name="tran">SqlTransaction</param>
        /// <returns>bool</returns>
        public bool Add(SOLLAZO_Meal_Model model, SqlTransaction tran)
        {
            // The two lists grow together, so each placeholder written below names the parameter
            // at the same position.
            List<SqlParameter> param = new List<SqlParameter>();
            List<string> columnList = new List<string>();
            // m_id is inserted only when assigned. A property flagged DBNull is sent as
            // DBNull.Value and stored as NULL.
            if (model.IsAssignment_m_id)
            {
                columnList.Add(m_id);
                param.Add(m_idParam(model.DBNull_m_id ? Convert.DBNull : model.m_id));
            }
            if (model.IsAssignment_m_name)
            {
                columnList.Add(m_name);
                param.Add(m_nameParam(model.DBNull_m_name ? Convert.DBNull : model.m_name));
            }
            if (model.IsAssignment_m_type)
            {
                columnList.Add(m_type);
                param.Add(m_typeParam(model.DBNull_m_type ? Convert.DBNull : model.m_type));
            }
            if (model.IsAssignment_m_state)
            {
                columnList.Add(m_state);
                param.Add(m_stateParam(model.DBNull_m_state ? Convert.DBNull : model.m_state));
            }
          
            // Unassigned columns stay out of the INSERT column list, so the database fills them
            // for the new row.
            if (model.IsAssignment_m_cdate)
            {
                columnList.Add(m_cdate);
                param.Add(m_cdateParam(model.DBNull_m_cdate ? Convert.DBNull : model.m_cdate));
            }
            if (model.IsAssignment_m_udate)
            {
                columnList.Add(m_udate);
                param.Add(m_udateParam(model.DBNull_m_udate ? Convert.DBNull : model.m_udate));
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO ");
            strSql.Append(TableName);
            strSql.Append('(');
            // Example: if m_name and m_type are assigned, this produces "INSERT INTO
            // SOLLAZO_Meal(m_name,m_type) VALUES (@m_name,@m_type)".
            strSql.Append(string.Join(",", columnList.ToArray()));
            strSql.Append(") VALUES (");
            // Emits "@column," for each listed column, in the same order as the column list.
            foreach (string column in columnList)
            {
                strSql.Append('@');
                strSql.Append(column);
                strSql.Append(",");
            }
            // Strips the comma after the last placeholder. For example, "(@m_name,@m_type,"
            // becomes "(@m_name,@m_type" before ")" is appended.
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(')');
            int result = 0;
            // A supplied transaction makes the insert part of the caller's unit of work. Otherwise
            // it runs and completes on its own connection.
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

            // Success means the database reported at least one affected row.
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据SQL更新
        /// </summary>
        /// <param name="model">SOLLAZO_Meal_Model</param>
        /// <param name="tran">SqlTransaction</param>
        /// <returns>bool</returns>
        public bool Update(SOLLAZO_Meal_Model model, SqlTransaction tran)
        {

            // m_id is never placed in the SET list, because it identifies the row in the WHERE
            // clause.
            List<SqlParameter> param = new List<SqlParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("Update {0} Set ", TableName));            
            // Each assigned property adds "col = @col," and its parameter. A DBNull flag turns the
            // value into NULL.
            if (model.IsAssignment_m_name)
            {
                strSql.Append(string.Format("{0} = @{0},", m_name));
                param.Add(m_nameParam(model.DBNull_m_name ? Convert.DBNull : model.m_name));
            }
            if (model.IsAssignment_m_type)
            {
                strSql.Append(string.Format("{0} = @{0},", m_type));
                param.Add(m_typeParam(model.DBNull_m_type ? Convert.DBNull : model.m_type));
            }
            if (model.IsAssignment_m_state)
            {
                strSql.Append(string.Format("{0} = @{0},", m_state));
                param.Add(m_stateParam(model.DBNull_m_state ? Convert.DBNull : model.m_state));
            }
            if (model.IsAssignment_m_cdate)
            {
                strSql.Append(string.Format("{0} = @{0},", m_cdate));
                param.Add(m_cdateParam(model.DBNull_m_cdate ? Convert.DBNull : model.m_cdate));
            }
            if (model.IsAssignment_m_udate)
            {
                strSql.Append(string.Format("{0} = @{0},", m_udate));
                param.Add(m_udateParam(model.DBNull_m_udate ? Convert.DBNull : model.m_udate));
            }
            // When no property is assigned, there is nothing to set. The method returns false
            // without a database call.
            if (param.Count == 0) return false;
            // Removes the comma after the last SET item. The builder always holds the "Update ...
            // Set " prefix, so the length test is always true.
            strSql = strSql.Length > 0 ? strSql.Remove(strSql.Length - 1, 1) : strSql;
            // Matches the row by m_id, taken from the model whatever its assignment or DBNull
            // flags.
            strSql.Append(" Where m_id=@m_id  "); 
            // Added after the SET parameters. Text-command parameters are bound by name, so their
            // position does not matter.
            param.Add(m_idParam(model.m_id));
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

            // Also false when no row carries the given m_id.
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
            // Reads the GetAllColumn list for the single row whose m_id equals key.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select ");
            strSql.Append(GetAllColumn());
            strSql.Append(string.Format(" From {0} ", TableName));
            strSql.Append(string.Format(" Where {0}=@{0} ",m_id));
            DataTable dt = null;
            if (tran == null)
            {
                dt = SQLServerHelper.DataTable(WebConnection.ConnectionString,
                                                       CommandType.Text,
                                                       strSql.ToString(), m_idParam(key));
            }
            else
            {
                dt = SQLServerHelper.DataTable(tran,
                                                      CommandType.Text,
                                                      strSql.ToString(), m_idParam(key));
            }
            // Only the first row is returned, and null means no match, so callers must check
            // before reading columns.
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
            // Column text used by GetModelData. Keep it in step with the column constants when the
            // table changes.
            return "m_id, m_name, m_type, m_state, m_index, m_cdate, m_udate";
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
            // No transaction argument, so it always runs on a new connection. The page data and
            // the pageCount and recoredcount values come from the base class's CursorPageInfo.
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
            // Counts matching rows first, so an empty result avoids the paged query. Table and
            // condition come from From and Where rather than TableName.
            count = RowNumberPageingCount(WebConnection.ConnectionString, Where, From, param);
            if (count == 0)
            {
                // A count of 0 yields a DataTable with no columns and no rows.
                return new DataTable();
            }
            // pageStart and pageEnd pass through unchanged to the base RowNumberPaging.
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
            // An empty where omits the WHERE keyword, so the test asks whether the table has any
            // row. With where "m_state=@m_state" the text is "Select 1 Where Exists (Select 1 From
            // SOLLAZO_Meal WHERE m_state=@m_state )".
            string strSql = string.Format("Select 1 Where Exists (Select 1 From {0} {1} {2} )", TableName, (where != string.Empty ? "WHERE" : string.Empty), where);
            // No row from the outer SELECT means no match, and a null scalar is read as false.
            // This check never joins a transaction.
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
            // With an empty where the DELETE has no condition, and every row in SOLLAZO_Meal is
            // removed.
            string strSql = string.Format("Delete From {0} {1} {2} ", TableName, (where != string.Empty ? "Where" : string.Empty), where);
            int rev =0;
            if(tran!=null){
               rev = SQLServerHelper.ExecuteNonQuery(tran,CommandType.Text, strSql, param);
           }else{
              rev = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, strSql, param);
            }
            // Returns the affected row count, which Delete turns into a bool.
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
            // True when one or more rows were deleted. A where that matches nothing returns false
            // rather than raising an error.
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
            // column goes into the SELECT as written, so it can be an expression as well as a
            // column name. The value returned is the first column of the first row.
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
            // Where and Order receive their keywords only when non-empty. For example, Column
            // "m_id, m_name", From "SOLLAZO_Meal", Where "m_state=1" and an empty Order give a
            // SELECT with that WHERE clause and no ORDER BY.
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
        /// Returns m_id and m_name for meals with m_state 1 whose m_type contains type, ordered by
        /// m_index from highest to lowest. It always runs on a new connection.
        /// </summary>
        public DataTable GetMeal(string type)
        {
            // The pattern is built on the server around the parameter, so % or _ inside type still
            // act as wildcards. Rows whose m_type is NULL never satisfy the LIKE.
            string strSql = "select m_id,m_name from SOLLAZO_Meal where m_type like '%' + @m_type + '%' and m_state=1 order by m_index desc ";
            // A null type becomes an empty string, giving the pattern '%%', so every m_state 1 row
            // with a non-NULL m_type is returned.
            return SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, strSql, m_typeParam(type ?? string.Empty));
        }
        #endregion
        #endregion
    }
}
