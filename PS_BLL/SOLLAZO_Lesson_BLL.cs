/*
 * Passes lesson paging, writes, deletes, existence checks and date-range queries to the lesson
 * data-access object, and turns the rows it returns into lesson models. Multi-key deletes and
 * CascadeUpdate open their own connection and start one SqlTransaction. They pass that transaction
 * to the tran-taking overloads so the writes commit together. ImportLesson sends a ready-made
 * DataTable straight into the SOLLAZO_Lesson table with SqlBulkCopy. CascadeUpdate reads the stored
 * lesson before overwriting it, so the data layer gets both the old and the new key values.
 */
using PS_DAL;
using SoltaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Train_DBUtility;

namespace PS_BLL
{
    ///<summary>
    /// SOLLAZO_Lesson_BLL 的摘要描述
    ///</summary>
    public class SOLLAZO_Lesson_BLL
    {
        /// <summary>
        /// The one data-access instance that every method here delegates to; each BLL object
        /// creates its own.
        /// </summary>
        SOLLAZO_Lesson_DAL service = new SOLLAZO_Lesson_DAL();

        /// <summary>
        /// The column, from, where and order fragments and the parameter array go to the data layer
        /// unchanged, and count comes back through the out parameter.
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }

        //增加一个信息
        public bool Add(SOLLAZO_Lesson_Model model)
        {

            return service.Add(model);
        }
        /// <summary>
        /// Runs the insert on the caller's transaction, so it commits or rolls back with the
        /// caller's other writes.
        /// </summary>
        public bool Add(SOLLAZO_Lesson_Model model, SqlTransaction tran)
        {
            return service.Add(model, tran);
        }
        //修改信息
        public bool Update(SOLLAZO_Lesson_Model model)
        {
            return service.Update(model);
        }
        public bool Update(SOLLAZO_Lesson_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }

        /// <summary>
        /// Returns how many keys were deleted. One key uses the standalone Delete. Two or more keys
        /// share one connection and transaction, and a key counts only when its delete reports
        /// true. An empty array returns 0 without opening a connection. Each key must be a GUID
        /// string, because new Guid throws FormatException on any other text. Example: three keys
        /// where the second delete reports false return 2.
        /// </summary>
        public int Delete(params string[] keys)
        {
            if (keys.Length == 1)
            {
                if (Delete(new Guid(keys[0])))
                    return 1;
                else
                    return 0;
            }
            else if (keys.Length > 1)
            {
                int count = 0;
                using (SqlConnection conn = new SqlConnection(WebConnection.ConnectionString))
                {
                    conn.Open();
                    // Every delete in the loop below receives this transaction, so the batch is
                    // committed as one unit.
                    SqlTransaction tran = conn.BeginTransaction();

                    foreach (string id in keys)
                    {
                        if (Delete(new Guid(id), tran))
                        {
                            count++;
                        }
                    }
                    // Committed once, after all keys have been tried.
                    tran.Commit();

                    return count;
                }
            }
            else
            {
                return 0;
            }
        }

        public bool Delete(Guid key, SqlTransaction tran)
        {
            return service.Delete(string.Format("{0}=@{0}", SOLLAZO_Lesson_DBConstant.l_id), tran, service.l_idParam(key));
        }
        /// <summary>
        /// Uses the same path as the transactional overload, with a null transaction.
        /// </summary>
        public bool Delete(Guid key)
        {
            return Delete(key, null);
        }

        public bool isExist(string columnName, object value)
        {
            return service.isExist(string.Format("{0} = @{0}", columnName), new SqlParameter(columnName, value));
        }

        #region 获取实体
        /// <summary>
        /// If the data layer hands back a null row, the result is null.
        /// </summary>
        public SOLLAZO_Lesson_Model GetModel(Guid key)
        {
            DataRow row = service.GetModelData(key);
            return DataRowToModel(row);
        }
        /// <summary>
        /// Reads through the caller's transaction, so an uncommitted change made earlier on that
        /// transaction is visible.
        /// </summary>
        public SOLLAZO_Lesson_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }
        #endregion

        #region DataRow,DataTable转换为实体,实体列表
        //DataRow转化为实体
        public SOLLAZO_Lesson_Model DataRowToModel(DataRow row)
        {

            // Maps each column to its property. A DBNull column skips the property and sets its
            // DBNull_ flag instead, so callers can tell a stored null from a real value.
            if (row != null)
            {
                SOLLAZO_Lesson_Model model = new SOLLAZO_Lesson_Model();
                if (row[SOLLAZO_Lesson_DBConstant.l_id] != Convert.DBNull)
                {
                    // GUID columns are parsed from their string form; text that is not a GUID
                    // throws FormatException.
                    model.l_id = new Guid(row[SOLLAZO_Lesson_DBConstant.l_id].ToString());
                }
                else
                {
                    model.DBNull_l_id = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_index] != Convert.DBNull)
                {
                    // Numbers and dates go through ToString and then Parse, and both parse with
                    // the current culture.
                    model.l_index = int.Parse(row[SOLLAZO_Lesson_DBConstant.l_index].ToString());
                }
                else
                {
                    model.DBNull_l_index = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_term] != Convert.DBNull)
                {
                    model.l_term = new Guid(row[SOLLAZO_Lesson_DBConstant.l_term].ToString());
                }
                else
                {
                    model.DBNull_l_term = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_class] != Convert.DBNull)
                {
                    model.l_class = new Guid(row[SOLLAZO_Lesson_DBConstant.l_class].ToString());
                }
                else
                {
                    model.DBNull_l_class = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_teacher] != Convert.DBNull)
                {
                    model.l_teacher = new Guid(row[SOLLAZO_Lesson_DBConstant.l_teacher].ToString());
                }
                else
                {
                    model.DBNull_l_teacher = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_timeSlot] != Convert.DBNull)
                {
                    // A direct cast, so the column must hold a string or InvalidCastException is
                    // thrown.
                    model.l_timeSlot = (string)row[SOLLAZO_Lesson_DBConstant.l_timeSlot];
                }
                else
                {
                    model.DBNull_l_timeSlot = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_section] != Convert.DBNull)
                {
                    model.l_section = int.Parse(row[SOLLAZO_Lesson_DBConstant.l_section].ToString());
                }
                else
                {
                    model.DBNull_l_section = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_course] != Convert.DBNull)
                {
                    model.l_course = new Guid(row[SOLLAZO_Lesson_DBConstant.l_course].ToString());
                }
                else
                {
                    model.DBNull_l_course = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_classroom] != Convert.DBNull)
                {
                    model.l_classroom = (string)row[SOLLAZO_Lesson_DBConstant.l_classroom];
                }
                else
                {
                    model.DBNull_l_classroom = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_sectionDate] != Convert.DBNull)
                {
                    model.l_sectionDate = DateTime.Parse(row[SOLLAZO_Lesson_DBConstant.l_sectionDate].ToString());
                }
                else
                {
                    model.DBNull_l_sectionDate = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_cdate] != Convert.DBNull)
                {
                    model.l_cdate = DateTime.Parse(row[SOLLAZO_Lesson_DBConstant.l_cdate].ToString());
                }
                else
                {
                    model.DBNull_l_cdate = true;
                }
                if (row[SOLLAZO_Lesson_DBConstant.l_udate] != Convert.DBNull)
                {
                    model.l_udate = DateTime.Parse(row[SOLLAZO_Lesson_DBConstant.l_udate].ToString());
                }
                else
                {
                    model.DBNull_l_udate = true;
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        //DataTable转化为实体列表
        public List<SOLLAZO_Lesson_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_Lesson_Model> list = new List<SOLLAZO_Lesson_Model>();
            // An empty table gives an empty list rather than null. Otherwise rows map through
            // DataRowToModel in table order.
            if (dt.Rows.Count == 0)
            {
                return list;
            }
            foreach (DataRow row in dt.Rows)
            {
                list.Add(DataRowToModel(row));
            }
            return list;
        }
        #endregion
        /// <summary>
        /// Bulk-copies all rows of lessonImprotData into SOLLAZO_Lesson on a new connection. No
        /// column mappings are added, so columns match by position and the DataTable's column order
        /// must follow the table's. BatchSize equals the row count, so the rows are sent as one
        /// batch.
        /// </summary>
        public void ImportLesson(DataTable lessonImprotData)
        {
            using (SqlConnection sqlconnection = new SqlConnection(WebConnection.ConnectionString))
            {
                sqlconnection.Open();

                using (SqlBulkCopy bulkcopy = new SqlBulkCopy(sqlconnection))
                {
                    try
                    {
                        //批量复制
                        bulkcopy.DestinationTableName = "SOLLAZO_Lesson";
                        //数据的批大小。每BatchSize一行发送到服务器上的一批。零意味着操作的所有行是作为发送到服务器的单个批处理。
                        bulkcopy.BatchSize = lessonImprotData.Rows.Count;
                        //写入DataTable数据
                        if (lessonImprotData != null && lessonImprotData.Rows.Count != 0)
                        {
                            // A table with no rows writes nothing.
                            bulkcopy.WriteToServer(lessonImprotData);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }
        /// <summary>
        /// 指定日期区间查询上课信息
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public DataTable GetDateLesson(DateTime start, DateTime end)
        {
            return service.GetDateLesson(start,end);
        }
        /// <summary>
        /// 指定日期查询班级
        /// </summary>
        /// <param name="now"></param>
        /// <returns></returns>
        public DataTable GetDateClass(DateTime now)
        {
            return service.GetDataClass(now);
        }
        /// <summary>
        /// 获取指定日期班级课程
        /// </summary>
        /// <param name="now"></param>
        /// <param name="ckey"></param>
        /// <returns></returns>
        public DataTable GetDateClassLesson(DateTime now,Guid ckey)
        {
            return service.GetDateClassLesson(now,ckey);
        }
        /// <summary>
        /// 查看指定时间段的课程信息
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public bool IsExistLesson(DateTime startDate,DateTime endDate)
        {
            return service.IsExistLesson(startDate,endDate);
        }
        /// <summary>
        /// Paged absence query for one teacher over the range. The page arguments pass through, and
        /// count comes back from the data layer.
        /// </summary>
        public DataTable GetAbsence(Guid teacher, DateTime startDate, DateTime endDate,int pageindex,int pagesize,out int count)
        {
            return service.GetAbsence(teacher, startDate, endDate,pageindex,pagesize, out count);
        }

        /// <summary>
        /// Takes the same teacher and date arguments as GetAbsence, with no paging or count.
        /// </summary>
        public DataTable GetAbsenceExcel(Guid teacher, DateTime startDate, DateTime endDate)
        {
            return service.GetAbsenceExcel(teacher, startDate, endDate);
        }
        /// <summary>
        /// Paged like GetAbsence, but over the date range only, with no teacher argument.
        /// </summary>
        public DataTable GetStudentAttendanceIllegal(DateTime startDate, DateTime endDate,  int pageindex, int pagesize, out int count)
        {
            return service.GetStudentAttendanceIllegal(startDate, endDate,  pageindex, pagesize, out count);
        }

        public DataTable GetStudentClassDiscipline(DateTime startDate, DateTime endDate, int pageindex, int pagesize, out int count)
        {
            return service.GetStudentClassDiscipline(startDate, endDate, pageindex, pagesize, out count);
        }
        public DataTable GetStudentClassDisciplineExcel(DateTime startDate, DateTime endDate)
        {
            return service.GetStudentClassDisciplineExcel(startDate, endDate);
        }
        public DataTable GetStudentAttendanceIllegalExcel(DateTime startDate, DateTime endDate)
        {
            return service.GetStudentAttendanceIllegalExcel(startDate, endDate);
        }


        /// <summary>
        /// 级联更新
        /// 条件更新：课程修改之后的课程进行修改、当天不修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool CascadeUpdate(SOLLAZO_Lesson_Model model)
        {
            using (SqlConnection conn = new SqlConnection(WebConnection.ConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                // Read inside the transaction and before the update, because the cascade call
                // needs the lesson's old term, class, teacher, time slot, section and course.
                SOLLAZO_Lesson_Model oldLesson = GetModel(model.l_id, tran);
                // If the row update fails, the transaction is rolled back and no cascade runs.
                if (!Update(model, tran))
                {
                    tran.Rollback();
                    return false;
                }
                // Passes the old key values first, then the new ones plus the new classroom, with
                // a cutoff of DateTime.Now.AddDays(1). A call made at 15:30 on a Monday gives a
                // cutoff of 15:30 on Tuesday.
                service.CascadeUpdate(DateTime.Now.AddDays(1), oldLesson.l_term, oldLesson.l_class, oldLesson.l_teacher, oldLesson.l_timeSlot, oldLesson.l_section, oldLesson.l_course, model.l_term, model.l_class, model.l_teacher, model.l_timeSlot, model.l_section, model.l_course,model.l_classroom,tran);
                // The commit covers both the single-row update and the cascade.
                tran.Commit();
                return true;
            }
        }
    }

}
