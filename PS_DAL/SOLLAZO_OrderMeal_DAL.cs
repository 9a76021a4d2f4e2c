/*
 * Stores and reads teachers' meal orders in SOLLAZO_OrderMeal using parameterized SQL. Add and
 * Update build their column lists from the model's assigned fields through AssignedColumns and
 * Column. Every statement goes through Execute or Query, which join the caller's transaction when
 * one is given. The day and meal queries treat a day as the half-open span from its midnight to
 * the next midnight. They join SOLLAZO_Teacher when teacher names, departments and phones are
 * needed. InList turns id strings into one numbered GUID parameter each, for the IN clauses used
 * by the bulk read and delete.
 */
namespace PS_DAL {
    using System;
    using System.Collections.Generic;
    using Train_DBUtility;
    using System.Data;
    using SoltaRix;
    using System.Text;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// tableName：SOLLAZO_OrderMeal
    /// 
    /// descreption:教师订餐表数据访问类，om_mclass 1早餐 2中餐 3晚餐，om_mdate 用餐日期(当日0点)
    /// </summary>
    public class SOLLAZO_OrderMeal_DAL : SqlPagingHandler {
        
        /// <summary>
        /// 当前数据库表
        /// </summary>
        public static string TableName = "SOLLAZO_OrderMeal";
        
        public SqlParameter om_idParam(object value) {
            return new SqlParameter("@om_id", SqlDbType.UniqueIdentifier) { SourceColumn = "om_id", Value = value };
        }
        
        /// <summary>
        /// 有赋值的列(列名,参数)，om_index由数据库生成
        /// </summary>
        private List<KeyValuePair<string, SqlParameter>> AssignedColumns(SOLLAZO_OrderMeal_Model model, bool withKey) {
            // A column is added only when its IsAssignment_ flag is set, so unassigned fields are
            // left out of both INSERT and UPDATE. A set DBNull_ flag sends Convert.DBNull, which
            // writes SQL NULL. The order of this list fixes the column order in the generated SQL.
            List<KeyValuePair<string, SqlParameter>> list = new List<KeyValuePair<string, SqlParameter>>();
            // withKey is false for Update, where om_id is the WHERE key and not a SET target.
            if (withKey && model.IsAssignment_om_id) {
                list.Add(Column("om_id", SqlDbType.UniqueIdentifier, model.DBNull_om_id ? Convert.DBNull : model.om_id));
            }
            if (model.IsAssignment_om_tid) {
                list.Add(Column("om_tid", SqlDbType.UniqueIdentifier, model.DBNull_om_tid ? Convert.DBNull : model.om_tid));
            }
            if (model.IsAssignment_om_mclass) {
                list.Add(Column("om_mclass", SqlDbType.Int, model.DBNull_om_mclass ? Convert.DBNull : model.om_mclass));
            }
            if (model.IsAssignment_om_remark) {
                list.Add(Column("om_remark", SqlDbType.NVarChar, model.DBNull_om_remark ? Convert.DBNull : model.om_remark));
            }
            if (model.IsAssignment_om_mdate) {
                list.Add(Column("om_mdate", SqlDbType.DateTime, model.DBNull_om_mdate ? Convert.DBNull : model.om_mdate));
            }
            if (model.IsAssignment_om_cdate) {
                list.Add(Column("om_cdate", SqlDbType.DateTime, model.DBNull_om_cdate ? Convert.DBNull : model.om_cdate));
            }
            if (model.IsAssignment_om_udate) {
                list.Add(Column("om_udate", SqlDbType.DateTime, model.DBNull_om_udate ? Convert.DBNull : model.om_udate));
            }
            return list;
        }
        
        private static KeyValuePair<string, SqlParameter> Column(string column, SqlDbType type, object value) {
            return new KeyValuePair<string, SqlParameter>(column, new SqlParameter("@" + column, type) { SourceColumn = column, Value = value });
        }
        
        /// <summary>
        /// 添加数据
        /// </summary>
        public bool Add(SOLLAZO_OrderMeal_Model model, SqlTransaction tran) {
            // Example: with om_id, om_tid and om_mclass assigned, names is [om_id, om_tid,
            // om_mclass] and the SQL becomes INSERT INTO SOLLAZO_OrderMeal(om_id,om_tid,om_mclass)
            // VALUES (@om_id,@om_tid,@om_mclass). The "@" in the format and the ",@" separator
            // together prefix every name.
            List<KeyValuePair<string, SqlParameter>> columns = AssignedColumns(model, true);
            List<string> names = columns.ConvertAll(c => c.Key);
            string sql = string.Format("INSERT INTO {0}({1}) VALUES (@{2})", TableName,
                string.Join(",", names.ToArray()), string.Join(",@", names.ToArray()));
            // True only when at least one row was affected.
            return Execute(tran, sql, columns.ConvertAll(c => c.Value).ToArray()) > 0;
        }
        
        /// <summary>
        /// 更新数据
        /// </summary>
        public bool Update(SOLLAZO_OrderMeal_Model model, SqlTransaction tran) {
            List<KeyValuePair<string, SqlParameter>> columns = AssignedColumns(model, false);
            // With no field assigned, no statement is run and false is returned.
            if (columns.Count == 0) return false;
            List<SqlParameter> paramList = columns.ConvertAll(c => c.Value);
            // Example: with om_remark and om_udate assigned this gives Update SOLLAZO_OrderMeal
            // Set om_remark = @om_remark,om_udate = @om_udate Where om_id=@om_id.
            string sql = string.Format("Update {0} Set {1} Where om_id=@om_id", TableName,
                string.Join(",", columns.ConvertAll(c => string.Format("{0} = @{0}", c.Key)).ToArray()));
            // The key is always taken from model.om_id, whether or not its IsAssignment_ flag is
            // set. The method returns false when no row has that id.
            paramList.Add(om_idParam(model.om_id));
            return Execute(tran, sql, paramList.ToArray()) > 0;
        }
        
        /// <summary>
        /// With a transaction the statement runs on it, so it commits or rolls back together with
        /// the caller's other steps. With null it runs on its own against
        /// WebConnection.ConnectionString.
        /// </summary>
        private static int Execute(SqlTransaction tran, string sql, params SqlParameter[] param) {
            if ((tran != null)) {
                return SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, sql, param);
            }
            return SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, sql, param);
        }
        
        /// <summary>
        /// Same routing as Execute, for statements that return a DataTable.
        /// </summary>
        private static DataTable Query(SqlTransaction tran, string sql, params SqlParameter[] param) {
            if ((tran != null)) {
                return SQLServerHelper.DataTable(tran, CommandType.Text, sql, param);
            }
            return SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sql, param);
        }
        
        /// <summary>
        /// 获取所有的column
        /// </summary>
        public string GetAllColumn() {
            // Column list shared by the single-table SELECTs here, so GetModelData, GetOrderMeal
            // by teacher, GetPagingOrderMeal and GetOrderMealList return rows of the same shape.
            return "om_id, om_index, om_tid, om_mclass, om_remark, om_mdate, om_cdate, om_udate";
        }
        
        /// <summary>
        /// 根据主键获取数据行
        /// </summary>
        public DataRow GetModelData(Guid key, SqlTransaction tran) {
            DataTable dt = Query(tran, string.Format("Select {0} From {1} Where om_id=@om_id ", GetAllColumn(), TableName), om_idParam(key));
            // Returns null when no row has the key, otherwise the first row.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
        
        /// <summary>
        /// 根据条件分页查询表数据
        /// </summary>
        public DataTable Pageing(string Column, string From, string Where, string Order, SqlParameter[] param, int pageStart, int pageEnd, out int count) {
            // The count runs first. When it is 0, an empty DataTable with no columns is returned
            // and the page query is skipped. Both calls use the default connection, never a
            // transaction.
            count = this.RowNumberPageingCount(WebConnection.ConnectionString, Where, From, param);
            if ((count == 0)) {
                return new DataTable();
            }
            return this.RowNumberPaging(WebConnection.ConnectionString, Column, From, Where, Order, param, pageStart, pageEnd);
        }
        
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        public bool isExist(string where, params SqlParameter[] param) {
            // The where text goes in verbatim after WHERE, so any values in it must be bound
            // through param. An empty where checks whether the table has any row at all. The outer
            // Select yields a row only when the inner one matches, so a non-null scalar means
            // true.
            string sql = string.Format("Select 1 Where Exists (Select 1 From {0} {1} {2} )", TableName, ((where != string.Empty)
                        ? "WHERE"
                        : string.Empty), where);
            return SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, sql, param) != null;
        }
        
        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(string where, SqlTransaction tran, params SqlParameter[] param) {
            // An empty where drops the Where keyword and deletes every row in the table. Returns
            // true when at least one row was removed.
            string sql = string.Format("Delete From {0} {1} {2} ", TableName, ((where != string.Empty)
                        ? "Where"
                        : string.Empty), where);
            return Execute(tran, sql, param) > 0;
        }
        
        private static SqlParameter DateParam(string name, DateTime value) {
            return new SqlParameter(name, SqlDbType.DateTime) { Value = value };
        }
        
        /// <summary>
        /// 教师在日期区间(含首尾日)内的订餐
        /// </summary>
        public DataTable GetOrderMeal(DateTime dateStart, DateTime dateEnd, Guid teacher, SqlTransaction tran) {
            // The range is half-open over whole days. A start of day 3 at 14:00 and an end of day
            // 5 at 09:00 become @start = day 3 00:00 and @end = day 6 00:00, so meals dated days
            // 3, 4 and 5 are returned whatever the time parts of the arguments.
            string sql = string.Format("Select {0} From {1} Where om_tid=@om_tid AND om_mdate>=@start AND om_mdate<@end", GetAllColumn(), TableName);
            return Query(tran, sql, new SqlParameter("@om_tid", SqlDbType.UniqueIdentifier) { Value = teacher },
                DateParam("@start", dateStart.Date), DateParam("@end", dateEnd.Date.AddDays(1)));
        }
        
        /// <summary>
        /// 教师从(startDate当日, startClass)之后的订餐，按日期、餐类排序，最多pagesize条
        /// </summary>
        public DataTable GetPagingOrderMeal(int pagesize, Guid teacher, DateTime startDate, int startClass) {
            // Keyset paging: a page starts strictly after the given (date, meal class) pair. With
            // startDate day 10 and startClass 2 it returns day 10 class 3 and then everything
            // after day 10, ordered by date then class, at most pagesize rows. For the next page,
            // pass the om_mdate and om_mclass of the last row returned. The om_mdate=@date test
            // matches only dates stored at midnight.
            string sql = string.Format(@"Select TOP (@size) {0} From {1} Where om_tid=@om_tid
                        AND (om_mdate>@date OR (om_mdate=@date AND om_mclass>@mclass))
                        Order by om_mdate, om_mclass", GetAllColumn(), TableName);
            // Always runs outside any transaction.
            return Query(null, sql, new SqlParameter("@size", SqlDbType.Int) { Value = pagesize },
                new SqlParameter("@om_tid", SqlDbType.UniqueIdentifier) { Value = teacher },
                DateParam("@date", startDate.Date), new SqlParameter("@mclass", SqlDbType.Int) { Value = startClass });
        }
        
        private static string InList(IEnumerable<string> ids, List<SqlParameter> paramList) {
            StringBuilder sb = new StringBuilder();
            foreach (string id in ids) {
                string name = "@om_id" + paramList.Count;
                sb.Append(sb.Length > 0 ? "," : string.Empty).Append(name);
                paramList.Add(new SqlParameter(name, SqlDbType.UniqueIdentifier) { Value = new Guid(id) });
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// 按订单号获取订餐
        /// </summary>
        public DataTable GetOrderMealList(string[] dlist, SqlTransaction tran) {
            List<SqlParameter> paramList = new List<SqlParameter>();
            string sql = string.Format("Select {0} From {1} Where om_id in ({2})", GetAllColumn(), TableName, InList(dlist, paramList));
            return Query(tran, sql, paramList.ToArray());
        }
        
        /// <summary>
        /// 按订单号删除订餐
        /// </summary>
        public int DeleteOrderMeal(List<string> ids, SqlTransaction tran) {
            List<SqlParameter> paramList = new List<SqlParameter>();
            string sql = string.Format("Delete From {0} Where om_id in ({1})", TableName, InList(ids, paramList));
            // Returns the number of rows deleted. Ids that match no row add nothing to the count.
            return Execute(tran, sql, paramList.ToArray());
        }
        
        private const string dayWhere = " om_mclass=@mclass AND om_mdate>=@day AND om_mdate<@nextDay ";
        
        /// <summary>
        /// The names here must match dayWhere. Any time part of day is dropped, so 15:30 on a day
        /// covers that whole day.
        /// </summary>
        private static SqlParameter[] DayParams(DateTime day, int mclass) {
            return new SqlParameter[] { new SqlParameter("@mclass", SqlDbType.Int) { Value = mclass },
                DateParam("@day", day.Date), DateParam("@nextDay", day.Date.AddDays(1)) };
        }
        
        /// <summary>
        /// 某日某餐的订餐教师列表
        /// </summary>
        public DataTable GetOrderMeal(DateTime now, int mclass) {
            // The INNER JOIN drops orders whose om_tid has no teacher row. Results are sorted by
            // department, then name.
            string sql = @"Select om_id, om_mclass, om_mdate, om_cdate, om_remark, t_name, t_dept, t_phone
                        From SOLLAZO_OrderMeal INNER JOIN SOLLAZO_Teacher ON om_tid = t_id
                        Where" + dayWhere + "Order by t_dept, t_name";
            return Query(null, sql, DayParams(now, mclass));
        }
        
        /// <summary>
        /// 导出某日某餐已订餐的教师
        /// </summary>
        public DataTable GetExcelOrderMeal(DateTime sDate, int mclass) {
            // Same filter and order as GetOrderMeal(now, mclass), but without the order id and
            // with the headers aliased for export.
            string sql = @"Select t_name AS [姓名], t_dept AS [部门], t_phone AS [手机号], om_cdate AS [订餐时间]
                        From SOLLAZO_OrderMeal INNER JOIN SOLLAZO_Teacher ON om_tid = t_id
                        Where" + dayWhere + "Order by t_dept, t_name";
            return Query(null, sql, DayParams(sDate, mclass));
        }
        
        /// <summary>
        /// 导出某日某餐未订餐的教师
        /// </summary>
        public DataTable GetExcelNotOrderMeal(DateTime emDate, int mclass) {
            // Correlated NOT EXISTS: a teacher is listed when none of their orders has this meal
            // class on this day. A teacher who ordered a different meal that day still appears.
            string sql = @"Select t_name AS [姓名], t_dept AS [部门], t_phone AS [手机号] From SOLLAZO_Teacher
                        Where NOT EXISTS (Select 1 From SOLLAZO_OrderMeal Where om_tid = t_id AND" + dayWhere + @")
                        Order by t_dept, t_name";
            return Query(null, sql, DayParams(emDate, mclass));
        }
    }
}
