/*
 * Reads and writes administrator rows in SOLLAZO_SystemAdmin using parameterized SQL. Add and
 * Update build their column lists from the model's assigned fields. AssignedColumns and Column
 * take each column's name from the static DataColumn fields. Writes go through Execute, which
 * joins the caller's transaction when one is given. Reads cover lookup by key, by user name with
 * password, and by phone. The existence checks all go through isExist, and paged lists go through
 * the base class's row-number methods.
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
    /// tableName：SOLLAZO_SystemAdmin
    /// 
    /// descreption:管理员表数据访问类
    /// </summary>
    public class SOLLAZO_SystemAdmin_DAL : SqlPagingHandler {
        
        /// <summary>
        /// 当前数据库表
        /// </summary>
        public static string TableName = "SOLLAZO_SystemAdmin";
        
        /// <summary>
        /// These descriptors are read only for ColumnName here, to name parameters and set
        /// SourceColumn. The SQL strings in GetAllColumn and the WHERE clauses spell the same names
        /// literally, so the two must stay in step.
        /// </summary>
        public static readonly DataColumn sa_idColumn = new DataColumn("sa_id", typeof(Guid));
        
        public static readonly DataColumn sa_indexColumn = new DataColumn("sa_index", typeof(int));
        
        public static readonly DataColumn sa_mainColumn = new DataColumn("sa_main", typeof(int));
        
        public static readonly DataColumn sa_userColumn = new DataColumn("sa_user", typeof(string));
        
        public static readonly DataColumn sa_passColumn = new DataColumn("sa_pass", typeof(string));
        
        public static readonly DataColumn sa_nameColumn = new DataColumn("sa_name", typeof(string));
        
        public static readonly DataColumn sa_noteColumn = new DataColumn("sa_note", typeof(string));
        
        public static readonly DataColumn sa_questionColumn = new DataColumn("sa_question", typeof(string));
        
        public static readonly DataColumn sa_answerColumn = new DataColumn("sa_answer", typeof(string));
        
        public static readonly DataColumn sa_phoneColumn = new DataColumn("sa_phone", typeof(string));
        
        public static readonly DataColumn sa_cdateColumn = new DataColumn("sa_cdate", typeof(DateTime));
        
        public static readonly DataColumn sa_udateColumn = new DataColumn("sa_udate", typeof(DateTime));
        
        public SqlParameter sa_idParam(object value) {
            return new SqlParameter("@sa_id", SqlDbType.UniqueIdentifier) { SourceColumn = sa_idColumn.ColumnName, Value = value };
        }
        
        /// <summary>
        /// 有赋值的列(列名,参数)，sa_index由数据库生成
        /// </summary>
        private static List<KeyValuePair<string, SqlParameter>> AssignedColumns(SOLLAZO_SystemAdmin_Model model, bool withKey) {
            // A column is added only when its IsAssignment_ flag is set, and a set DBNull_ flag
            // sends Convert.DBNull, which writes SQL NULL. Unassigned fields are thus absent from
            // INSERT and keep their stored value on UPDATE. List order fixes column order in the
            // SQL.
            List<KeyValuePair<string, SqlParameter>> list = new List<KeyValuePair<string, SqlParameter>>();
            // Update passes false, so sa_id serves only as the WHERE key and is never rewritten.
            if (withKey && model.IsAssignment_sa_id) {
                list.Add(Column(sa_idColumn, SqlDbType.UniqueIdentifier, model.DBNull_sa_id ? Convert.DBNull : model.sa_id));
            }
            if (model.IsAssignment_sa_main) {
                list.Add(Column(sa_mainColumn, SqlDbType.Int, model.DBNull_sa_main ? Convert.DBNull : model.sa_main));
            }
            if (model.IsAssignment_sa_user) {
                list.Add(Column(sa_userColumn, SqlDbType.NVarChar, model.DBNull_sa_user ? Convert.DBNull : model.sa_user));
            }
            if (model.IsAssignment_sa_pass) {
                list.Add(Column(sa_passColumn, SqlDbType.NVarChar, model.DBNull_sa_pass ? Convert.DBNull : model.sa_pass));
            }
            if (model.IsAssignment_sa_name) {
                list.Add(Column(sa_nameColumn, SqlDbType.NVarChar, model.DBNull_sa_name ? Convert.DBNull : model.sa_name));
            }
            if (model.IsAssignment_sa_note) {
                list.Add(Column(sa_noteColumn, SqlDbType.NVarChar, model.DBNull_sa_note ? Convert.DBNull : model.sa_note));
            }
            if (model.IsAssignment_sa_question) {
                list.Add(Column(sa_questionColumn, SqlDbType.NVarChar, model.DBNull_sa_question ? Convert.DBNull : model.sa_question));
            }
            if (model.IsAssignment_sa_answer) {
                list.Add(Column(sa_answerColumn, SqlDbType.NVarChar, model.DBNull_sa_answer ? Convert.DBNull : model.sa_answer));
            }
            if (model.IsAssignment_sa_phone) {
                list.Add(Column(sa_phoneColumn, SqlDbType.NVarChar, model.DBNull_sa_phone ? Convert.DBNull : model.sa_phone));
            }
            if (model.IsAssignment_sa_cdate) {
                list.Add(Column(sa_cdateColumn, SqlDbType.DateTime, model.DBNull_sa_cdate ? Convert.DBNull : model.sa_cdate));
            }
            if (model.IsAssignment_sa_udate) {
                list.Add(Column(sa_udateColumn, SqlDbType.DateTime, model.DBNull_sa_udate ? Convert.DBNull : model.sa_udate));
            }
            return list;
        }
        
        /// <summary>
        /// The parameter name is "@" plus the column's ColumnName, which is what Add and Update
        /// write into the SQL text.
        /// </summary>
        private static KeyValuePair<string, SqlParameter> Column(DataColumn column, SqlDbType type, object value) {
            return new KeyValuePair<string, SqlParameter>(column.ColumnName,
                new SqlParameter("@" + column.ColumnName, type) { SourceColumn = column.ColumnName, Value = value });
        }
        
        /// <summary>
        /// 添加数据
        /// </summary>
        public bool Add(SOLLAZO_SystemAdmin_Model model, SqlTransaction tran) {
            // Example: with sa_user, sa_pass and sa_name assigned the SQL is INSERT INTO
            // SOLLAZO_SystemAdmin(sa_user,sa_pass,sa_name) VALUES (@sa_user,@sa_pass,@sa_name). If
            // sa_id is not assigned, no value for it is sent.
            List<KeyValuePair<string, SqlParameter>> columns = AssignedColumns(model, true);
            List<string> names = columns.ConvertAll(c => c.Key);
            string sql = string.Format("INSERT INTO {0}({1}) VALUES (@{2})", TableName,
                string.Join(",", names.ToArray()), string.Join(",@", names.ToArray()));
            return Execute(tran, sql, columns.ConvertAll(c => c.Value).ToArray()) > 0;
        }
        
        /// <summary>
        /// 更新数据
        /// </summary>
        public bool Update(SOLLAZO_SystemAdmin_Model model, SqlTransaction tran) {
            List<KeyValuePair<string, SqlParameter>> columns = AssignedColumns(model, false);
            // With no field assigned, no statement is run and false is returned.
            if (columns.Count == 0) return false;
            List<SqlParameter> paramList = columns.ConvertAll(c => c.Value);
            // Example: with sa_pass and sa_udate assigned this gives Update SOLLAZO_SystemAdmin
            // Set sa_pass = @sa_pass,sa_udate = @sa_udate Where sa_id=@sa_id.
            string sql = string.Format("Update {0} Set {1} Where sa_id=@sa_id", TableName,
                string.Join(",", columns.ConvertAll(c => string.Format("{0} = @{0}", c.Key)).ToArray()));
            // The key is taken from model.sa_id even when its IsAssignment_ flag is unset. The
            // method returns false when no row has that id.
            paramList.Add(sa_idParam(model.sa_id));
            return Execute(tran, sql, paramList.ToArray()) > 0;
        }
        
        /// <summary>
        /// Takes a plain array, so Delete's params array and the lists built by Add and Update pass
        /// straight through. A transaction ties the statement to the caller's commit or rollback;
        /// null runs it alone on WebConnection.ConnectionString.
        /// </summary>
        private static int Execute(SqlTransaction tran, string sql, SqlParameter[] param) {
            if ((tran != null)) {
                return SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, sql, param);
            }
            return SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, sql, param);
        }
        
        /// <summary>
        /// 获取所有的column
        /// </summary>
        public string GetAllColumn() {
            return "sa_id, sa_index, sa_main, sa_user, sa_pass, sa_name, sa_note, sa_question, sa_answer, sa_phone, sa_cdate, sa_udate";
        }
        
        /// <summary>
        /// 根据主键获取数据行
        /// </summary>
        public DataRow GetModelData(Guid key, SqlTransaction tran) {
            string sql = string.Format("Select {0} From {1} Where sa_id=@sa_id ", GetAllColumn(), TableName);
            // Reads through the transaction when one is given, so a row written earlier in the
            // same transaction is visible.
            DataTable dt = (tran == null)
                ? SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sql, sa_idParam(key))
                : SQLServerHelper.DataTable(tran, CommandType.Text, sql, sa_idParam(key));
            // Returns null when no row has the key, otherwise the first row.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
        
        /// <summary>
        /// 根据条件分页查询表数据
        /// </summary>
        public DataTable Pageing(string Column, string From, string Where, string Order, SqlParameter[] param, int pageStart, int pageEnd, out int count) {
            // The count runs first. When it is 0, an empty DataTable with no columns is returned
            // and the page query is skipped. Both calls use the default connection.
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
            // The where text goes in verbatim after WHERE, so its values must be bound through
            // param. An empty where asks whether the table has any row. A non-null scalar means
            // the inner query matched. isExistUser and isExistPhone are built on this.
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
        
        /// <summary>
        /// 判断登录是否成功
        /// </summary>
        public DataRow LoginModel(string user, string pass) {
            // Both values must equal the stored sa_user and sa_pass exactly. pass is compared as
            // given, so callers must pass it in the same form that Add or Update stored.
            string sql = string.Format("Select {0} From {1} Where sa_user=@sa_user AND sa_pass=@sa_pass", GetAllColumn(), TableName);
            return SQLServerHelper.DataRow(WebConnection.ConnectionString, CommandType.Text, sql,
                new SqlParameter("@sa_user", SqlDbType.NVarChar) { Value = user },
                new SqlParameter("@sa_pass", SqlDbType.NVarChar) { Value = pass });
        }
        
        /// <summary>
        /// 判断用户名是否已经存在
        /// </summary>
        public bool isExistUser(string sa_user) {
            // The parameter name must match the "@sa_user" written in the condition text.
            return isExist("sa_user=@sa_user", new SqlParameter("@sa_user", SqlDbType.NVarChar) { Value = sa_user });
        }
        
        /// <summary>
        /// 判断手机号是否已经存在
        /// </summary>
        public bool isExistPhone(string sa_phone) {
            // Same pattern as isExistUser, on sa_phone. The condition text and the parameter name
            // must agree.
            return isExist("sa_phone=@sa_phone", new SqlParameter("@sa_phone", SqlDbType.NVarChar) { Value = sa_phone });
        }
        
        /// <summary>
        /// 根据手机号获取数据行
        /// </summary>
        public DataRow GetPhoneModel(string sa_phone) {
            // Exact match on sa_phone. isExistPhone can be called first to learn whether any such
            // row exists.
            string sql = string.Format("Select {0} From {1} Where sa_phone=@sa_phone", GetAllColumn(), TableName);
            return SQLServerHelper.DataRow(WebConnection.ConnectionString, CommandType.Text, sql,
                new SqlParameter("@sa_phone", SqlDbType.NVarChar) { Value = sa_phone });
        }
    }
}
