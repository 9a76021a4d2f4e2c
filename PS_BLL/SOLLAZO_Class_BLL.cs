/*
 * Business layer for class records. Each call forwards to one SOLLAZO_Class_DAL instance, and
 * returned rows are mapped into SOLLAZO_Class_Model objects by DataRowToModel, which
 * DataTableToList applies row by row. Batch work, either deleting several keys or adding a list,
 * opens its own connection and one transaction so the rows share a single commit. GetMaping turns
 * a list of class names into a dictionary from name to id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using SoltaRix;
using PS_DAL;
using Train_DBUtility;

namespace PS_BLL
{
    /// <summary>
    /// 班级(班级信息表)
    /// </summary>
    public class SOLLAZO_Class_BLL
    {
        /// <summary>
        /// Shared by every method. The transaction overloads only forward the caller's
        /// SqlTransaction to it.
        /// </summary>
        private SOLLAZO_Class_DAL service = new SOLLAZO_Class_DAL();

        #region 公开服务

        /// <summary>
        /// 分页语句
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }

        /// <summary>
        /// 添加SOLLAZO_Class_Model对象
        /// </summary>
        public bool Add(SOLLAZO_Class_Model model)
        {
            return service.Add(model, null);
        }

        /// <summary>
        /// 添加SOLLAZO_Class_Model对象
        /// </summary>
        public bool Add(SOLLAZO_Class_Model model, SqlTransaction tran)
        {
            return service.Add(model, tran);
        }

        /// <summary>
        /// 更新SOLLAZO_Class_Model对象
        /// </summary>
        public bool Update(SOLLAZO_Class_Model model)
        {
            return service.Update(model, null);
        }

        /// <summary>
        /// 更新SOLLAZO_Class_Model对象
        /// </summary>
        public bool Update(SOLLAZO_Class_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }


        /// <summary>
        /// 删除SOLLAZO_Class_Model对象
        /// </summary>
        public int Delete(params string[] keys)
        {
            // A single key is deleted on its own. Two or more keys share a transaction that is
            // committed whatever each delete returns, and the result is how many deletes reported
            // success.
            if (keys.Length == 1)
            {
                return Delete(new Guid(keys[0])) == false ? 0 : 1;
            }
            else if (keys.Length > 1)
            {
                using (SqlConnection conn = new SqlConnection(WebConnection.ConnectionString))
                {
                    conn.Open();
                    SqlTransaction tran = conn.BeginTransaction();
                    int result = 0;
                    foreach (string str in keys)
                    {
                        if (this.Delete(new Guid(str), tran))
                        {
                            result++;
                        }
                    }
                    tran.Commit();
                    return result;
                }
            }
            else return 0;
        }

        /// <summary>
        /// 删除SOLLAZO_Class_Model对象
        /// </summary>
        public bool Delete(Guid key, SqlTransaction tran)
        {
            // The key column name appears twice in the clause, once as the column and once as the
            // @ placeholder filled by c_idParam; for a column named c_id it reads c_id=@c_id.
            return service.Delete(string.Format("{0}=@{0}", SOLLAZO_Class_DAL.c_idColumn.ColumnName),
                tran,
                service.c_idParam(key));
        }
        /// <summary>
        /// 删除SOLLAZO_Class_Model对象
        /// </summary>
        public bool Delete(Guid key)
        {
            return Delete(key, null);
        }
        /// <summary>
        /// 是否存在指定列值的数据
        /// </summary>
        public bool isExist(string columnName, object value)
        {
            // The name is spliced into the SQL text, so it must start with a letter or underscore
            // and hold only letters, digits and underscores. 2020year, for instance, returns false
            // without a query.
            if (columnName == null || !Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return false;
            return service.isExist(columnName + " = " + "@" + columnName,
                new SqlParameter(columnName, value));
        }

        /// <summary>
        /// 根据主键返回SOLLAZO_Class_Model对象
        /// </summary>
        public SOLLAZO_Class_Model GetModel(Guid key)
        {
            return DataRowToModel(service.GetModelData(key, null));
        }

        /// <summary>
        /// 根据主键返回SOLLAZO_Class_Model对象
        /// </summary>
        public SOLLAZO_Class_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }


        /// <summary>
        /// NULL columns set the DBNull_ flag instead of a value. c_index and c_year go through
        /// int.Parse of their text, so a column holding 3.5 would throw FormatException.
        /// </summary>
        public SOLLAZO_Class_Model DataRowToModel(DataRow row)
        {
            if (row != null)
            {
                SOLLAZO_Class_Model model = new SOLLAZO_Class_Model();
                #region Load Column
                if (row[SOLLAZO_Class_DAL.c_idColumn.ColumnName] != Convert.DBNull)
                {
                    model.c_id = new Guid(row[SOLLAZO_Class_DAL.c_idColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_c_id = true;
                }

                if (row[SOLLAZO_Class_DAL.c_indexColumn.ColumnName] != Convert.DBNull)
                {
                    model.c_index = int.Parse(row[SOLLAZO_Class_DAL.c_indexColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_c_index = true;
                }

                if (row[SOLLAZO_Class_DAL.c_yearColumn.ColumnName] != Convert.DBNull)
                {
                    model.c_year = int.Parse(row[SOLLAZO_Class_DAL.c_yearColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_c_year = true;
                }

                if (row[SOLLAZO_Class_DAL.c_nameColumn.ColumnName] != Convert.DBNull)
                {
                    model.c_name = (string)row[SOLLAZO_Class_DAL.c_nameColumn.ColumnName];
                }
                else
                {
                    model.DBNull_c_name = true;
                }

                if (row[SOLLAZO_Class_DAL.c_cdateColumn.ColumnName] != Convert.DBNull)
                {
                    // Dates round-trip through text and lose any fraction of a second.
                    model.c_cdate = DateTime.Parse(row[SOLLAZO_Class_DAL.c_cdateColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_c_cdate = true;
                }

                if (row[SOLLAZO_Class_DAL.c_udateColumn.ColumnName] != Convert.DBNull)
                {
                    model.c_udate = DateTime.Parse(row[SOLLAZO_Class_DAL.c_udateColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_c_udate = true;
                }

                #endregion
                return model;
            }
            else return null;
        }

        public List<SOLLAZO_Class_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_Class_Model> itemList = new List<SOLLAZO_Class_Model>();
            // An empty table gives an empty list rather than null.
            if (dt.Rows.Count == 0)
                return itemList;

            foreach (DataRow row in dt.Rows)
            {
                itemList.Add(DataRowToModel(row));
            }
            return itemList;
        }

        /// <summary>
        /// All adds share one transaction, and the first Add that returns false rolls back every
        /// earlier insert. For example, in a list of three where the second fails, the first insert
        /// is undone and the third is never tried. An empty list commits nothing and returns true.
        /// </summary>
        public bool AddList(List<SOLLAZO_Class_Model> cmList)
        {
            using (SqlConnection conn = new SqlConnection(WebConnection.ConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                foreach (SOLLAZO_Class_Model model in cmList)
                {
                    if (this.Add(model, tran) == false)
                    {
                        tran.Rollback();
                        return false;
                    }
                }
                tran.Commit();
                return true;
            }
        }

        public Dictionary<string, Guid> GetMaping(List<string> classList)
        {
            // The loop below relies only on column 0 of the returned table being a Guid and column
            // 1 a string.
            DataTable dt = service.GetMapingData(classList);
            Dictionary<string, Guid> maping = new Dictionary<string, Guid>();
            foreach (DataRow dr in dt.Rows)
            {
                // The name is the key and the id the value. Two rows with the same name make
                // Dictionary.Add throw ArgumentException, and a NULL in either column fails the
                // cast. Names with no row are simply absent, so reading them with the indexer
                // throws KeyNotFoundException.
                maping.Add((string)dr[1], (Guid)dr[0]);
            }
            return maping;
        }

        /// <summary>
        /// 班级选项
        /// </summary>
        public DataTable GetOption()
        {
            return service.GetOption();
        }
        #endregion
    }
}
