/*
 * Forwards school-year paging, writes, deletes, existence checks and option lookups to the
 * school-year data-access object. It maps returned rows into school-year models, with a DBNull_
 * flag for each null column. Multi-key deletes share one connection and transaction, passed to the
 * tran-taking Delete, and commit once at the end.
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
    /// SOLLAZO_SchoolYear_BLL 的摘要描述
    ///</summary>
    public class SOLLAZO_SchoolYear_BLL
    {
        /// <summary>
        /// Shared by every method of this class.
        /// </summary>
        SOLLAZO_SchoolYear_DAL service = new SOLLAZO_SchoolYear_DAL();

        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }

        //增加一个信息
        public bool Add(SOLLAZO_SchoolYear_Model model)
        {

            return service.Add(model);
        }
        public bool Add(SOLLAZO_SchoolYear_Model model, SqlTransaction tran)
        {
            return service.Add(model, tran);
        }
        //修改信息
        public bool Update(SOLLAZO_SchoolYear_Model model)
        {
            return service.Update(model);
        }
        public bool Update(SOLLAZO_SchoolYear_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }

        /// <summary>
        /// Returns the number of keys whose delete reported true. A single key runs without a
        /// transaction, and an empty array gives 0. Keys must parse as GUIDs, or new Guid throws
        /// before anything is committed. Example: keys A, B and C all reporting true return 3.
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
                    SqlTransaction tran = conn.BeginTransaction();

                    foreach (string id in keys)
                    {
                        if (Delete(new Guid(id), tran))
                        {
                            count++;
                        }
                    }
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
            // Filters on the school-year id column as column=@column, using the parameter from
            // y_idParam. The tran argument may be null.
            return service.Delete(string.Format("{0}=@{0}", SOLLAZO_SchoolYear_DBConstant.y_id), tran, service.y_idParam(key));
        }
        public bool Delete(Guid key)
        {
            return Delete(key, null);
        }

        public bool isExist(string columnName, object value)
        {
            return service.isExist(string.Format("{0} = @{0}", columnName), new SqlParameter(columnName, value));
        }

        #region 获取实体
        public SOLLAZO_SchoolYear_Model GetModel(Guid key)
        {
            DataRow row = service.GetModelData(key);
            return DataRowToModel(row);
        }
        public SOLLAZO_SchoolYear_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }
        #endregion

        #region DataRow,DataTable转换为实体,实体列表
        //DataRow转化为实体
        public SOLLAZO_SchoolYear_Model DataRowToModel(DataRow row)
        {

            // A null row gives null. Otherwise each column either fills its property or sets its
            // DBNull_ flag.
            if (row != null)
            {
                SOLLAZO_SchoolYear_Model model = new SOLLAZO_SchoolYear_Model();
                if (row[SOLLAZO_SchoolYear_DBConstant.y_id] != Convert.DBNull)
                {
                    model.y_id = new Guid(row[SOLLAZO_SchoolYear_DBConstant.y_id].ToString());
                }
                else
                {
                    model.DBNull_y_id = true;
                }
                if (row[SOLLAZO_SchoolYear_DBConstant.y_index] != Convert.DBNull)
                {
                    model.y_index = int.Parse(row[SOLLAZO_SchoolYear_DBConstant.y_index].ToString());
                }
                else
                {
                    model.DBNull_y_index = true;
                }
                if (row[SOLLAZO_SchoolYear_DBConstant.y_name] != Convert.DBNull)
                {
                    // A direct cast, so a non-string column throws InvalidCastException.
                    model.y_name = (string)row[SOLLAZO_SchoolYear_DBConstant.y_name];
                }
                else
                {
                    model.DBNull_y_name = true;
                }
                if (row[SOLLAZO_SchoolYear_DBConstant.y_cdate] != Convert.DBNull)
                {
                    model.y_cdate = DateTime.Parse(row[SOLLAZO_SchoolYear_DBConstant.y_cdate].ToString());
                }
                else
                {
                    model.DBNull_y_cdate = true;
                }
                if (row[SOLLAZO_SchoolYear_DBConstant.y_udate] != Convert.DBNull)
                {
                    model.y_udate = DateTime.Parse(row[SOLLAZO_SchoolYear_DBConstant.y_udate].ToString());
                }
                else
                {
                    model.DBNull_y_udate = true;
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        //DataTable转化为实体列表
        public List<SOLLAZO_SchoolYear_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_SchoolYear_Model> list = new List<SOLLAZO_SchoolYear_Model>();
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
        /// Returns whatever table the data layer's GetOption builds.
        /// </summary>
        public DataTable GetOption()
        {
            return service.GetOption();
        }
    }

}
