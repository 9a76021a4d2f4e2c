/*
 * Reads and writes the SOLLAZO_Teacher table through SQL text built at run time and run by
 * SQLServerHelper. Column-name constants feed the parameter factories. Add and Update rely on each
 * parameter being named @ plus its column, so the placeholders they generate line up with the
 * parameters. Several methods take an optional SqlTransaction: when it is non-null the statement
 * runs on it, otherwise it runs against WebConnection.ConnectionString. Paging goes through the
 * inherited SqlPagingHandler methods, while caller-supplied column, from, where and order strings
 * go into the SQL text as given, with their values passed as parameters.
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
    /// tableName：SOLLAZO_Teacher
    /// 
    /// descreption:教师表数据访问类
    /// </summary>
    public class SOLLAZO_Teacher_DAL : SqlPagingHandler {
        
        /// <summary>
        /// 当前数据库表
        /// </summary>
        public static string TableName = "SOLLAZO_Teacher";
        
        /// <summary>
        /// Each constant is both a column name and, with an @ in front, a parameter name. Add and
        /// Update build placeholders as @ plus these strings, so renaming a constant without its
        /// factory breaks the generated SQL.
        /// </summary>
        public const string t_id = "t_id";
        
        public const string t_index = "t_index";
        
        public const string t_name = "t_name";
        
        public const string t_sex = "t_sex";
        
        public const string t_jobNumber = "t_jobNumber";
        
        public const string t_phone = "t_phone";
        
        public const string t_dept = "t_dept";
        
        public const string t_user = "t_user";
        
        public const string t_pass = "t_pass";
        
        public const string t_note = "t_note";
        
        public const string t_login = "t_login";
        
        public const string t_need = "t_need";
        
        public const string t_cdate = "t_cdate";
        
        public const string t_udate = "t_udate";
        
        /// <summary>
        /// Every factory below sets SourceColumn to the matching column and takes an untyped value,
        /// so callers may pass Convert.DBNull to write SQL NULL. The NVarChar factories give no
        /// size, so ADO.NET infers it from each value.
        /// </summary>
        public SqlParameter t_idParam(object value) {
            return new SqlParameter("@t_id", SqlDbType.UniqueIdentifier) { SourceColumn = t_id, Value = value };
        }
        
        public SqlParameter t_indexParam(object value) {
            return new SqlParameter("@t_index", SqlDbType.Int) { SourceColumn = t_index, Value = value };
        }
        
        public SqlParameter t_nameParam(object value) {
            return new SqlParameter("@t_name", SqlDbType.NVarChar) { SourceColumn = t_name, Value = value };
        }
        
        public SqlParameter t_sexParam(object value) {
            return new SqlParameter("@t_sex", SqlDbType.NVarChar) { SourceColumn = t_sex, Value = value };
        }
        
        public SqlParameter t_jobNumberParam(object value) {
            return new SqlParameter("@t_jobNumber", SqlDbType.NVarChar) { SourceColumn = t_jobNumber, Value = value };
        }
        
        public SqlParameter t_phoneParam(object value) {
            return new SqlParameter("@t_phone", SqlDbType.NVarChar) { SourceColumn = t_phone, Value = value };
        }
        
        public SqlParameter t_deptParam(object value) {
            return new SqlParameter("@t_dept", SqlDbType.NVarChar) { SourceColumn = t_dept, Value = value };
        }
        
        public SqlParameter t_userParam(object value) {
            return new SqlParameter("@t_user", SqlDbType.NVarChar) { SourceColumn = t_user, Value = value };
        }
        
        public SqlParameter t_passParam(object value) {
            return new SqlParameter("@t_pass", SqlDbType.NVarChar) { SourceColumn = t_pass, Value = value };
        }
        
        public SqlParameter t_noteParam(object value) {
            return new SqlParameter("@t_note", SqlDbType.NVarChar) { SourceColumn = t_note, Value = value };
        }
        
        public SqlParameter t_loginParam(object value) {
            return new SqlParameter("@t_login", SqlDbType.Bit) { SourceColumn = t_login, Value = value };
        }
        
        public SqlParameter t_needParam(object value) {
            return new SqlParameter("@t_need", SqlDbType.Bit) { SourceColumn = t_need, Value = value };
        }
        
        public SqlParameter t_cdateParam(object value) {
            // The creation and update stamps are bound as DateTime. Add and Update send them only
            // when the model marks them assigned, so neither method fills them in by itself.
            return new SqlParameter("@t_cdate", SqlDbType.DateTime) { SourceColumn = t_cdate, Value = value };
        }
        
        public SqlParameter t_udateParam(object value) {
            return new SqlParameter("@t_udate", SqlDbType.DateTime) { SourceColumn = t_udate, Value = value };
        }
        
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        public bool Add(SOLLAZO_Teacher_Model model, SqlTransaction tran) {
            // Columns and parameters are collected in the same order, which keeps the column list
            // and the VALUES list aligned. There is no branch for t_index, so Add never supplies
            // it.
            List<SqlParameter> paramList = new List<SqlParameter>();
            List<string> columnList = new List<string>();
            // IsAssignment_* decides whether a column takes part in the statement at all. DBNull_*
            // swaps the model value for Convert.DBNull, so the column is written as SQL NULL
            // instead of being left out.
            if (model.IsAssignment_t_id) {
                columnList.Add(t_id);
                paramList.Add(t_idParam((model.DBNull_t_id ? Convert.DBNull : model.t_id)));
            }
            if (model.IsAssignment_t_name) {
                columnList.Add(t_name);
                paramList.Add(t_nameParam((model.DBNull_t_name ? Convert.DBNull : model.t_name)));
            }
            if (model.IsAssignment_t_sex) {
                columnList.Add(t_sex);
                paramList.Add(t_sexParam((model.DBNull_t_sex ? Convert.DBNull : model.t_sex)));
            }
            if (model.IsAssignment_t_jobNumber) {
                columnList.Add(t_jobNumber);
                paramList.Add(t_jobNumberParam((model.DBNull_t_jobNumber ? Convert.DBNull : model.t_jobNumber)));
            }
            if (model.IsAssignment_t_phone) {
                columnList.Add(t_phone);
                paramList.Add(t_phoneParam((model.DBNull_t_phone ? Convert.DBNull : model.t_phone)));
            }
            if (model.IsAssignment_t_dept) {
                columnList.Add(t_dept);
                paramList.Add(t_deptParam((model.DBNull_t_dept ? Convert.DBNull : model.t_dept)));
            }
            if (model.IsAssignment_t_user) {
                columnList.Add(t_user);
                paramList.Add(t_userParam((model.DBNull_t_user ? Convert.DBNull : model.t_user)));
            }
            if (model.IsAssignment_t_pass) {
                columnList.Add(t_pass);
                paramList.Add(t_passParam((model.DBNull_t_pass ? Convert.DBNull : model.t_pass)));
            }
            if (model.IsAssignment_t_note) {
                columnList.Add(t_note);
                paramList.Add(t_noteParam((model.DBNull_t_note ? Convert.DBNull : model.t_note)));
            }
            if (model.IsAssignment_t_login) {
                columnList.Add(t_login);
                paramList.Add(t_loginParam((model.DBNull_t_login ? Convert.DBNull : model.t_login)));
            }
            if (model.IsAssignment_t_need) {
                columnList.Add(t_need);
                paramList.Add(t_needParam((model.DBNull_t_need ? Convert.DBNull : model.t_need)));
            }
            if (model.IsAssignment_t_cdate) {
                columnList.Add(t_cdate);
                paramList.Add(t_cdateParam((model.DBNull_t_cdate ? Convert.DBNull : model.t_cdate)));
            }
            if (model.IsAssignment_t_udate) {
                columnList.Add(t_udate);
                paramList.Add(t_udateParam((model.DBNull_t_udate ? Convert.DBNull : model.t_udate)));
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO ");
            sb.Append(TableName);
            sb.Append('(');
            sb.Append(string.Join(",", columnList.ToArray()));
            sb.Append(") VALUES (");
            // Example: with only t_id and t_name assigned, this produces INSERT INTO
            // SOLLAZO_Teacher(t_id,t_name) VALUES (@t_id,@t_name). The loop's trailing comma is
            // removed before the closing parenthesis is added.
            foreach (string item in columnList) {
                sb.Append('@');
                sb.Append(item);
                sb.Append(",");
            }
            sb.Remove((sb.Length - 1), 1);
            sb.Append(')');
            int count = 0;
            // A non-null transaction makes the insert part of the caller's unit of work, so its
            // commit or rollback is up to the caller. Without one, the helper runs the insert on
            // its own connection.
            if ((tran != null)) {
                count = SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), paramList.ToArray());
            }
            else {
                count = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, sb.ToString(), paramList.ToArray());
            }
            // Success is judged only by the affected-row count being positive.
            if ((count > 0)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        public bool Update(SOLLAZO_Teacher_Model model, SqlTransaction tran) {
            // Unlike Add, this method never puts t_id in the Set list; the key is used only in the
            // Where clause, so Update cannot change a teacher's key. t_index is never updated
            // either.
            List<SqlParameter> paramList = new List<SqlParameter>();
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("Update {0} Set ", TableName));
            // Each assigned field appends col = @col, together with its parameter, and DBNull_*
            // again turns the value into SQL NULL.
            if (model.IsAssignment_t_name) {
                sb.Append(string.Format("{0} = @{0},", t_name));
                paramList.Add(t_nameParam((model.DBNull_t_name ? Convert.DBNull : model.t_name)));
            }
            if (model.IsAssignment_t_sex) {
                sb.Append(string.Format("{0} = @{0},", t_sex));
                paramList.Add(t_sexParam((model.DBNull_t_sex ? Convert.DBNull : model.t_sex)));
            }
            if (model.IsAssignment_t_jobNumber) {
                sb.Append(string.Format("{0} = @{0},", t_jobNumber));
                paramList.Add(t_jobNumberParam((model.DBNull_t_jobNumber ? Convert.DBNull : model.t_jobNumber)));
            }
            if (model.IsAssignment_t_phone) {
                sb.Append(string.Format("{0} = @{0},", t_phone));
                paramList.Add(t_phoneParam((model.DBNull_t_phone ? Convert.DBNull : model.t_phone)));
            }
            if (model.IsAssignment_t_dept) {
                sb.Append(string.Format("{0} = @{0},", t_dept));
                paramList.Add(t_deptParam((model.DBNull_t_dept ? Convert.DBNull : model.t_dept)));
            }
            if (model.IsAssignment_t_user) {
                sb.Append(string.Format("{0} = @{0},", t_user));
                paramList.Add(t_userParam((model.DBNull_t_user ? Convert.DBNull : model.t_user)));
            }
            if (model.IsAssignment_t_pass) {
                sb.Append(string.Format("{0} = @{0},", t_pass));
                paramList.Add(t_passParam((model.DBNull_t_pass ? Convert.DBNull : model.t_pass)));
            }
            if (model.IsAssignment_t_note) {
                sb.Append(string.Format("{0} = @{0},", t_note));
                paramList.Add(t_noteParam((model.DBNull_t_note ? Convert.DBNull : model.t_note)));
            }
            if (model.IsAssignment_t_login) {
                sb.Append(string.Format("{0} = @{0},", t_login));
                paramList.Add(t_loginParam((model.DBNull_t_login ? Convert.DBNull : model.t_login)));
            }
            if (model.IsAssignment_t_need) {
                sb.Append(string.Format("{0} = @{0},", t_need));
                paramList.Add(t_needParam((model.DBNull_t_need ? Convert.DBNull : model.t_need)));
            }
            if (model.IsAssignment_t_cdate) {
                sb.Append(string.Format("{0} = @{0},", t_cdate));
                paramList.Add(t_cdateParam((model.DBNull_t_cdate ? Convert.DBNull : model.t_cdate)));
            }
            if (model.IsAssignment_t_udate) {
                sb.Append(string.Format("{0} = @{0},", t_udate));
                paramList.Add(t_udateParam((model.DBNull_t_udate ? Convert.DBNull : model.t_udate)));
            }
            // With no assigned fields there is nothing to set, so the method returns false without
            // touching the database.
            if (paramList.Count == 0) return false;
            // At this point the builder always holds at least the Update ... Set prefix, so this
            // removes the trailing comma of the last assignment. Example: with t_name and t_phone
            // assigned, the result is Update SOLLAZO_Teacher Set t_name = @t_name,t_phone =
            // @t_phone Where t_id=@t_id.
            sb = ((sb.Length > 0)
                        ? sb.Remove((sb.Length - 1), 1)
                        : sb);
            sb.Append(" Where t_id=@t_id  ");
            // The key parameter is added last and takes model.t_id as it is, without the DBNull
            // substitution used for the Set fields.
            paramList.Add(t_idParam(model.t_id));
            int count = 0;
            if ((tran != null)) {
                count = SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), paramList.ToArray());
            }
            else {
                count = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, sb.ToString(), paramList.ToArray());
            }
            // A false result also covers an id that matches no row, because the affected count is
            // then zero.
            if ((count > 0)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// 根据主键获取数据行
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        public DataRow GetModelData(Guid key, SqlTransaction tran) {
            // Builds Select <all columns> From SOLLAZO_Teacher Where t_id=@t_id, using
            // GetAllColumn so the row carries every column, including t_index.
            StringBuilder sb = new StringBuilder();
            sb.Append("Select ");
            sb.Append(this.GetAllColumn());
            sb.Append(string.Format(" From {0} ", TableName));
            sb.Append(string.Format(" Where {0}=@{0} ", t_id));
            DataTable dt = null;
            if ((tran == null)) {
                dt = SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sb.ToString(), t_idParam(key));
            }
            else {
                dt = SQLServerHelper.DataTable(tran, CommandType.Text, sb.ToString(), t_idParam(key));
            }
            // Only the first row is returned. When no row matches the key, the caller gets null
            // rather than an empty row.
            if ((dt.Rows.Count > 0)) {
                return dt.Rows[0];
            }
            return null;
        }
        
        /// <summary>
        /// 获取所有的column
        /// </summary>
        /// <returns></returns>
        public string GetAllColumn() {
            // This list is fixed text and must be kept in step with the column constants above;
            // GetModelData and LoginModel both select through it.
            return "t_id, t_index, t_name, t_sex, t_jobNumber, t_phone, t_dept, t_user, t_pass, t_note, t_login, t_need, t_cdate, t_udate";
        }
        
        /// <summary>
        /// 游标分页
        /// </summary>
        /// <param name="execSql"></param>
        /// <param name="pageindex"></param>
        /// <param name="pagesize"></param>
        /// <param name="pageCount"></param>
        /// <param name="recoredcount"></param>
        /// <returns></returns>
        public DataTable CursorPageingQuery(string execSql, int pageindex, int pagesize, out int pageCount, out int recoredcount) {
            // Runs the inherited cursor paging on the default connection string with no
            // transaction. execSql is handed over as written, and the page and record counts come
            // back through the out parameters.
            return this.CursorPageInfo(WebConnection.ConnectionString, execSql, pageindex, pagesize, out pageCount, out recoredcount);
        }
        
        /// <summary>
        /// 根据条件分页查询表数据
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="From"></param>
        /// <param name="Where"></param>
        /// <param name="Order"></param>
        /// <param name="param"></param>
        /// <param name="pageStart"></param>
        /// <param name="pageEnd"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public DataTable Pageing(string Column, string From, string Where, string Order, SqlParameter[] param, int pageStart, int pageEnd, out int count) {
            // The total count is read first. When it is zero, the method returns a new DataTable
            // with no columns and skips the page query, so an empty result carries no column
            // schema.
            count = this.RowNumberPageingCount(WebConnection.ConnectionString, Where, From, param);
            if ((count == 0)) {
                return new DataTable();
            }
            return this.RowNumberPaging(WebConnection.ConnectionString, Column, From, Where, Order, param, pageStart, pageEnd);
        }
        
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <returns></returns>
        public bool isExist(string where, params SqlParameter[] param) {
            // Wrapping the query in Select 1 Where Exists yields a row holding 1 only when a
            // matching row exists, and a null scalar is read as no match. An empty where string
            // drops the WHERE keyword, so the check then tests whether the table has any rows at
            // all.
            string sql = string.Format("Select 1 Where Exists (Select 1 From {0} {1} {2} )", TableName, ((where != string.Empty)
                        ? "WHERE"
                        : string.Empty), where);
            if ((SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, sql, param) != null)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 按条件删除
        /// </summary>
        /// <param name="tran"></param>
        /// <returns></returns>
        public int DeleteWhere(string where, SqlTransaction tran, params SqlParameter[] param) {
            // The where text is inserted as given, with its values passed through param. An empty
            // string drops the Where keyword, and the statement then deletes every row of the
            // table.
            string sql = string.Format("Delete From {0} {1} {2} ", TableName, ((where != string.Empty)
                        ? "Where"
                        : string.Empty), where);
            int count = 0;
            if ((tran != null)) {
                count = SQLServerHelper.ExecuteNonQuery(tran, CommandType.Text, sql, param);
            }
            else {
                count = SQLServerHelper.ExecuteNonQuery(WebConnection.ConnectionString, CommandType.Text, sql, param);
            }
            // Returns the raw affected-row count, so callers can tell how many teachers were
            // removed; Delete reduces it to a bool.
            return count;
        }
        
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="where"></param>
        /// <param name="tran"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool Delete(string where, SqlTransaction tran, params SqlParameter[] param) {
            // True when at least one row was deleted; zero matching rows gives false with no
            // error.
            if ((this.DeleteWhere(where, tran, param) > 0)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 获取查询到的第1行第1列数据
        /// </summary>
        /// <param name="column"></param>
        /// <param name="where"></param>
        /// <param name="tran"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public object GetScalar(string column, string where, SqlTransaction tran, params SqlParameter[] param) {
            // Builds Select <column> From SOLLAZO_Teacher [WHERE where]. column may be any
            // expression, and the first column of the first row comes back unconverted, so the
            // caller must cast it and handle an empty result.
            string sql = string.Format("Select {0} From {1} {2} {3} ", column, TableName, ((where != string.Empty)
                        ? "WHERE"
                        : string.Empty), where);
            object obj = null;
            if ((tran != null)) {
                obj = SQLServerHelper.ExecuteScalar(tran, CommandType.Text, sql, param);
            }
            else {
                obj = SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, sql, param);
            }
            return obj;
        }
        
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="From"></param>
        /// <param name="Where"></param>
        /// <param name="Order"></param>
        /// <param name="param"></param>
        /// <param name="tran"></param>
        ///<returns></returns>
        public DataTable GetData(string Column, string From, string Where, string Order, SqlTransaction tran, params SqlParameter[] param) {
            // From is taken from the caller instead of TableName, so this method can read joins or
            // other tables. Example: Column t_id,t_name, From SOLLAZO_Teacher, Where t_dept=@d and
            // Order t_name give Select t_id,t_name From SOLLAZO_Teacher WHERE t_dept=@d ORDER BY
            // t_name. An empty Where or Order drops its keyword.
            string sql = string.Format("Select {0} From {1} {2} {3} {4} {5}  ", Column, From, ((Where != string.Empty)
                            ? "WHERE "
                            : string.Empty), Where, ((Order != string.Empty)
                            ? "ORDER BY "
                            : string.Empty), Order);
            DataTable dt = null;
            if ((tran != null)) {
                dt = SQLServerHelper.DataTable(tran, CommandType.Text, sql, param);
            }
            else {
                dt = SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sql, param);
            }
            return dt;
        }

        /// <summary>
        /// 获取映射待生成excel的数据
        /// </summary>
        /// <param name="teacherList"></param>
        /// <returns></returns>
        public DataTable GetMapingData(List<string> teacherList) {
            // Builds one numbered parameter per name, so the IN list holds placeholders and not
            // the names themselves.
            StringBuilder sb = new StringBuilder();
            List<SqlParameter> paramList = new List<SqlParameter>();
            foreach (var item in teacherList) {
                // The current list size is used as the suffix, giving @t_name0, @t_name1 and so
                // on. For the list A, B the SQL ends with in(@t_name0,@t_name1).
                string paramName = "@t_name" + paramList.Count;
                sb.Append(paramName);
                sb.Append(',');
                // A null entry is sent as an empty string, so it can only match a teacher whose
                // t_name is empty.
                paramList.Add(new SqlParameter(paramName, SqlDbType.NVarChar) { Value = item ?? string.Empty });
            }
            // An empty input list leaves the builder empty, and the method then returns null
            // instead of an empty table, so callers must check for null.
            var tmp = sb.Length > 0 ? sb.Remove(sb.Length - 1, 1).ToString() : string.Empty;
            if (tmp == string.Empty) {
                return null;
            }
            // The table name is written literally here and not through TableName. A name with no
            // teacher yields no row, and a name shared by several teachers yields one row per
            // teacher, so the result can be shorter or longer than the input list.
            string sql = string.Format("Select t_id,t_name From SOLLAZO_Teacher Where t_name in({0})", tmp);
            return SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sql, paramList.ToArray());
        }

        /// <summary>
        /// 获取教师督课进行时统计工作台
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public DataTable GetTeacherOngoingStatistics(DateTime start, DateTime end) {
            // Joins each teacher to their lessons through l_teacher, and each lesson to the patrol
            // record whose pr_id equals l_id. It keeps records with pr_tState 0 and lessons dated
            // from start to end, both bounds included. Rows are counted per teacher and
            // pr_truancyCauses into the zg column, so a teacher with several causes appears on
            // several rows, and a teacher with no matching record does not appear.
            string sql = @"SELECT t_index,t_id,t_name, pr_truancyCauses ,Count(*) as 'zg' FROM  
                        (SOLLAZO_Teacher INNER JOIN SOLLAZO_Lesson ON t_id = l_teacher)
                        INNER JOIN SOLLAZO_PatrolRecord ON l_id = pr_id
                        WHERE pr_tState = 0 AND l_sectionDate >= @start AND l_sectionDate <= @end
                        GROUP BY t_index,t_id,t_name,pr_truancyCauses";
            SqlParameter parm1 = new SqlParameter("@start", SqlDbType.DateTime);
            parm1.Value = start; ;
            SqlParameter parm2 = new SqlParameter("@end", SqlDbType.DateTime);
            parm2.Value = end;
            return SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sql, parm1, parm2);
        }

        /// <summary>
        /// 获取下拉列表教师名字、Id
        /// </summary>
        public DataTable GetOption() {
            // Returns every teacher's id and name sorted by name, with no paging, for filling a
            // selection list.
            string sql = "Select t_id,t_name From SOLLAZO_Teacher Order by t_name  ";
            return SQLServerHelper.DataTable(WebConnection.ConnectionString, CommandType.Text, sql);
        }

        /// <summary>
        /// 判断username是否已经存在
        /// </summary>
        /// <param name="sa_user"></param>
        /// <returns></returns>
        public bool isExistUser(string sa_user) {
            // Any teacher row with this t_user makes the query return 1, and a null scalar is read
            // as the name being free.
            string sql = "Select 1 From SOLLAZO_Teacher Where t_user=@t_user";
            SqlParameter param = new SqlParameter("@t_user", SqlDbType.NVarChar);
            param.Value = sa_user;
            if (SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, sql, param) == null) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 修改教师时判断username是否已经存在
        /// </summary>
        /// <param name="sa_user"></param>
        /// <param name="key"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        public bool isExistUser(string sa_user,Guid key,SqlTransaction tran) {
            // The t_id<>@t_id condition leaves out the teacher being edited. Keeping one's own
            // user name therefore does not count as a clash, while another teacher holding the
            // same name does.
            string sql = "Select 1 From SOLLAZO_Teacher Where t_user=@t_user AND t_id<>@t_id";
            SqlParameter param = new SqlParameter("@t_user", SqlDbType.NVarChar);
            param.Value = sa_user;
            SqlParameter param2 = new SqlParameter("@t_id", SqlDbType.UniqueIdentifier);
            param2.Value = key;
            object scalar = null;
            // The optional transaction lets the check run in the same unit of work as a following
            // Update.
            if (tran == null) {
                scalar = SQLServerHelper.ExecuteScalar(WebConnection.ConnectionString, CommandType.Text, sql, param, param2);
            }
            else {
                scalar = SQLServerHelper.ExecuteScalar(tran, CommandType.Text, sql, param, param2);
            }
            if (scalar == null) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断登录是否成功
        /// </summary>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <returns></returns>
        public DataRow LoginModel(string user, string pass) {
            // The query compares both the user name and the stored t_pass with the given values,
            // so the password is matched as the given text. The row, holding every column from
            // GetAllColumn, comes back through the helper's DataRow call.
            string sql = string.Format("Select {0} From SOLLAZO_Teacher Where t_user=@t_user AND t_pass=@t_pass", GetAllColumn());
            SqlParameter paramUser = new SqlParameter("@t_user", SqlDbType.NVarChar);
            paramUser.Value = user;
            SqlParameter paramPass = new SqlParameter("@t_pass", SqlDbType.NVarChar);
            paramPass.Value = pass;
            return SQLServerHelper.DataRow(WebConnection.ConnectionString, CommandType.Text, sql, paramUser, paramPass);
        }
    }
}
