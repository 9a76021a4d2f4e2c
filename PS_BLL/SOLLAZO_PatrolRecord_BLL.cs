/*
 * Passes patrol-record paging, writes, deletes and existence checks to the patrol-record
 * data-access object, and maps its DataRows into patrol-record models. Each null column is marked
 * with a DBNull_ flag instead of a value. Multi-key deletes open one connection and transaction,
 * send each delete through the tran-taking overload and commit once after the loop.
 * CurrentDayPatrolRecord and PageingTeacherPatrolRecord forward their date, id and page arguments
 * unchanged and return the table the data layer builds.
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
    /// SOLLAZO_PatrolRecord_BLL 的摘要描述
    ///</summary>
    public class SOLLAZO_PatrolRecord_BLL
    {
        /// <summary>
        /// The single data-access instance behind every call in this class.
        /// </summary>
        SOLLAZO_PatrolRecord_DAL service = new SOLLAZO_PatrolRecord_DAL();

        /// <summary>
        /// Fragments and parameters are forwarded as given; the total count is returned through
        /// count.
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }

        //增加一个信息
        public bool Add(SOLLAZO_PatrolRecord_Model model)
        {

            return service.Add(model);
        }
        /// <summary>
        /// Joins the caller's transaction so the insert stands or falls with the caller's other
        /// writes.
        /// </summary>
        public bool Add(SOLLAZO_PatrolRecord_Model model, SqlTransaction tran)
        {
            return service.Add(model, tran);
        }
        //修改信息
        public bool Update(SOLLAZO_PatrolRecord_Model model)
        {
            return service.Update(model);
        }
        public bool Update(SOLLAZO_PatrolRecord_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }

        /// <summary>
        /// Counts successful deletes. One key uses the non-transactional path, several keys share a
        /// transaction, and an empty array returns 0 without touching the database. Any key that is
        /// not a GUID string makes new Guid throw FormatException. Example: keys A and B where only
        /// A's delete reports true return 1.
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
                    // Handed to each delete below so all deletes belong to one transaction.
                    SqlTransaction tran = conn.BeginTransaction();

                    foreach (string id in keys)
                    {
                        if (Delete(new Guid(id), tran))
                        {
                            count++;
                        }
                    }
                    // Reached only after every key has been tried.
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
            // The filter is column=@column built from the record id constant, with the parameter
            // from pr_idParam. A null tran means no transaction.
            return service.Delete(string.Format("{0}=@{0}", SOLLAZO_PatrolRecord_DBConstant.pr_id), tran, service.pr_idParam(key));
        }
        public bool Delete(Guid key)
        {
            return Delete(key, null);
        }

        /// <summary>
        /// The column name is written into the SQL text and also used as the parameter name, so it
        /// has to be a valid column identifier.
        /// </summary>
        public bool isExist(string columnName, object value)
        {
            return service.isExist(string.Format("{0} = @{0}", columnName), new SqlParameter(columnName, value));
        }

        #region 获取实体
        public SOLLAZO_PatrolRecord_Model GetModel(Guid key)
        {
            DataRow row = service.GetModelData(key);
            return DataRowToModel(row);
        }
        /// <summary>
        /// Reads through the caller's transaction, so that transaction's pending writes are seen.
        /// </summary>
        public SOLLAZO_PatrolRecord_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }
        #endregion

        #region DataRow,DataTable转换为实体,实体列表
        //DataRow转化为实体
        public SOLLAZO_PatrolRecord_Model DataRowToModel(DataRow row)
        {

            // Builds a model only for a non-null row. A DBNull column sets the matching DBNull_
            // flag and leaves that property unassigned.
            if (row != null)
            {
                SOLLAZO_PatrolRecord_Model model = new SOLLAZO_PatrolRecord_Model();
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_id] != Convert.DBNull)
                {
                    // The GUID is parsed from text, so a malformed value throws FormatException.
                    model.pr_id = new Guid(row[SOLLAZO_PatrolRecord_DBConstant.pr_id].ToString());
                }
                else
                {
                    model.DBNull_pr_id = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_index] != Convert.DBNull)
                {
                    model.pr_index = int.Parse(row[SOLLAZO_PatrolRecord_DBConstant.pr_index].ToString());
                }
                else
                {
                    model.DBNull_pr_index = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_censor] != Convert.DBNull)
                {
                    model.pr_censor = new Guid(row[SOLLAZO_PatrolRecord_DBConstant.pr_censor].ToString());
                }
                else
                {
                    model.DBNull_pr_censor = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_tState] != Convert.DBNull)
                {
                    // State and cause columns go through ToString and int.Parse, so any column
                    // type whose text is a whole number works.
                    model.pr_tState = int.Parse(row[SOLLAZO_PatrolRecord_DBConstant.pr_tState].ToString());
                }
                else
                {
                    model.DBNull_pr_tState = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_truancyCauses] != Convert.DBNull)
                {
                    model.pr_truancyCauses = int.Parse(row[SOLLAZO_PatrolRecord_DBConstant.pr_truancyCauses].ToString());
                }
                else
                {
                    model.DBNull_pr_truancyCauses = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_tNote] != Convert.DBNull)
                {
                    model.pr_tNote = (string)row[SOLLAZO_PatrolRecord_DBConstant.pr_tNote];
                }
                else
                {
                    model.DBNull_pr_tNote = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_sState] != Convert.DBNull)
                {
                    // The flag columns are unboxed straight to bool, so they must hold bool
                    // values. An int 0 or 1 here throws InvalidCastException instead of
                    // converting.
                    model.pr_sState = (bool)row[SOLLAZO_PatrolRecord_DBConstant.pr_sState];
                }
                else
                {
                    model.DBNull_pr_sState = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_wsj] != Convert.DBNull)
                {
                    model.pr_wsj = (bool)row[SOLLAZO_PatrolRecord_DBConstant.pr_wsj];
                }
                else
                {
                    model.DBNull_pr_wsj = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_sj] != Convert.DBNull)
                {
                    model.pr_sj = (bool)row[SOLLAZO_PatrolRecord_DBConstant.pr_sj];
                }
                else
                {
                    model.DBNull_pr_sj = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_cdx] != Convert.DBNull)
                {
                    model.pr_cdx = (bool)row[SOLLAZO_PatrolRecord_DBConstant.pr_cdx];
                }
                else
                {
                    model.DBNull_pr_cdx = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_cnsh] != Convert.DBNull)
                {
                    model.pr_cnsh = (bool)row[SOLLAZO_PatrolRecord_DBConstant.pr_cnsh];
                }
                else
                {
                    model.DBNull_pr_cnsh = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_qt] != Convert.DBNull)
                {
                    model.pr_qt = (bool)row[SOLLAZO_PatrolRecord_DBConstant.pr_qt];
                }
                else
                {
                    model.DBNull_pr_qt = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_qtnote] != Convert.DBNull)
                {
                    model.pr_qtnote = (string)row[SOLLAZO_PatrolRecord_DBConstant.pr_qtnote];
                }
                else
                {
                    model.DBNull_pr_qtnote = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_attendance] != Convert.DBNull)
                {
                    model.pr_attendance = int.Parse(row[SOLLAZO_PatrolRecord_DBConstant.pr_attendance].ToString());
                }
                else
                {
                    model.DBNull_pr_attendance = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_prDate] != Convert.DBNull)
                {
                    // Dates are rebuilt from their string form with the current culture.
                    model.pr_prDate = DateTime.Parse(row[SOLLAZO_PatrolRecord_DBConstant.pr_prDate].ToString());
                }
                else
                {
                    model.DBNull_pr_prDate = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_cdate] != Convert.DBNull)
                {
                    model.pr_cdate = DateTime.Parse(row[SOLLAZO_PatrolRecord_DBConstant.pr_cdate].ToString());
                }
                else
                {
                    model.DBNull_pr_cdate = true;
                }
                if (row[SOLLAZO_PatrolRecord_DBConstant.pr_udate] != Convert.DBNull)
                {
                    model.pr_udate = DateTime.Parse(row[SOLLAZO_PatrolRecord_DBConstant.pr_udate].ToString());
                }
                else
                {
                    model.DBNull_pr_udate = true;
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        //DataTable转化为实体列表
        public List<SOLLAZO_PatrolRecord_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_PatrolRecord_Model> list = new List<SOLLAZO_PatrolRecord_Model>();
            // An empty table gives an empty list, never null.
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
        /// Takes a date and an id, and returns the data layer's table for that pair.
        /// </summary>
        public DataTable CurrentDayPatrolRecord(DateTime now, Guid rpid)
        {
            return service.CurrentDayPatrolRecord(now, rpid);
        }

        /// <summary>
        /// The page bounds, term, censor and date range go through unchanged; the total row count
        /// comes back through count.
        /// </summary>
        public DataTable PageingTeacherPatrolRecord(int PageStart, int PageEnd, Guid term, Guid censor, DateTime start, DateTime end, out int count)
        {
            return service.PageingTeacherPatrolRecord(PageStart, PageEnd, term, censor, start, end, out count);
        }
    }

}
