/*
 * Passes period inserts, updates, deletes, lookups and paged queries through to one data-access
 * object, and maps the rows it returns onto period models. Single-record methods come in pairs,
 * and the form without a transaction hands null to the same data-layer call. Deleting several keys
 * opens its own connection and transaction, runs each single-key delete inside it and commits once
 * at the end. Rows read back go through DataRowToModel, which both GetModel overloads and
 * DataTableToList reuse.
 */
using PS_DAL;
using SoltaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Train_DBUtility;

namespace PS_BLL
{
    /// <summary>
    /// 测评时段BLL
    /// </summary>
    public class SOLLAZO_Term_BLL
    {
        /// <summary>
        /// Every method delegates to this one data-access instance, which is created along with the
        /// business object.
        /// </summary>
        SOLLAZO_Term_DAL service = new SOLLAZO_Term_DAL();

        /// <summary>
        /// 根据条件返回分页数据
        /// </summary>
        /// <param name="where">条件</param>
        /// <param name="order">排序</param>
        /// <param name="param">参数</param>
        /// <param name="pageStart">起始页</param>
        /// <param name="pageEnd">结束页</param>
        /// <param name="count">输出符合条件的总数量</param>
        /// <returns></returns>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            // This is a pure pass-through: the column, source, condition and ordering text reach
            // the data layer as given, values travel in param, and count receives the total of
            // matching rows rather than the number of rows returned.
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">Model</param>
        public bool Add(SOLLAZO_Term_Model model)
        {
            return service.Add(model, null);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">Model</param>
        /// <param name="tran">指定的事务</param>
        public bool Add(SOLLAZO_Term_Model model, SqlTransaction tran)
        {
            return service.Add(model, tran);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">Model</param>
        public bool Update(SOLLAZO_Term_Model model)
        {
            return service.Update(model, null);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">Model</param>
        /// <param name="tran">指定的事务</param>
        public bool Update(SOLLAZO_Term_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }

        #region 删除数据（单一主键/多主键）

        /// <summary>
        /// 根据【单一主键】属性删除数据
        /// </summary>
        public int Delete(params string[] keys)
        {
            // One key is deleted outside any transaction and returns 1 or 0. Several keys share
            // one transaction. An empty array returns 0 without touching the database.
            if (keys.Length == 1)
            {
                if (Delete(new Guid(keys[0])))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {//多个主键循环删除
                if (keys.Length > 1)
                {
                    using (SqlConnection conn = new SqlConnection(WebConnection.ConnectionString))
                    {
                        conn.Open();
                        // All deletes below run in this transaction. If a key is not a valid Guid,
                        // the Guid constructor throws before Commit, and disposing the connection
                        // leaves none of this batch's deletes committed.
                        var tran = conn.BeginTransaction();
                        int x = 0;
                        foreach (var item in keys)
                        {
                            if (Delete(new Guid(item), tran))
                                x++;
                        }
                        tran.Commit();
                        // The count covers only deletes that returned true, so for three keys
                        // where one delete reports false, the result is 2.
                        return x;
                    }
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 根据主键数据删除
        /// </summary>
        /// <param name="key">主键的值</param>
        /// <param name="tran">指定的事务</param>
        public bool Delete(Guid key, SqlTransaction tran)
        {
            // Builds the condition "tr_id=@tr_id" and pairs it with the key parameter made by the
            // data layer, so the key value itself never enters the SQL text.
            return service.Delete(
                string.Format("{0}=@{0}", "tr_id"),tran,
                service.tr_idParam(key)
                );
        }
        /// <summary>
        /// 根据主键数据删除
        /// </summary>
        /// <param name="key">主键的值</param>
        public bool Delete(Guid key)
        {
            return Delete(key, null);
        }

        #endregion 删除数据（单一主键/多主键）

        /// <summary>
        /// 根据某列的值获取符合条件的总数量是否大于零,用于判断是否存在重复
        /// </summary>
        public bool isExist(string columnName, object value)
        {
            // The column name is formatted into the condition text, so only names made of letters,
            // digits and underscores and not starting with a digit go on to a query. "tr_name" is
            // checked, while "1x" or "tr name" return false at once.
            if (string.IsNullOrEmpty(columnName) || !Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return false;
            }
            return service.isExist(
                string.Format("{0} = @{0}", columnName),
                new SqlParameter(columnName, value)
                );
        }
        /// <summary>
        /// 根据单一主键查询数据
        /// </summary>
        public SOLLAZO_Term_Model GetModel(Guid key)
        {
            // If the data layer returns null, DataRowToModel passes that null straight through to
            // the caller.
            return this.DataRowToModel(service.GetModelData(key,null));
        }

        /// <summary>
        /// 根据单一主键查询数据
        /// </summary>
        public SOLLAZO_Term_Model GetModel(Guid key, SqlTransaction tran)
        {
            return this.DataRowToModel(service.GetModelData(key,tran));
        }
        /// <summary>
        /// 将行转换为Model
        /// </summary>
        public SOLLAZO_Term_Model DataRowToModel(DataRow row)
        {
            if (row != null)
            {
                SOLLAZO_Term_Model model = new SOLLAZO_Term_Model();
                
			    #region ==转换==========================================

			    // Every column follows the same rule: a database null leaves the property at its
			    // default and sets the matching DBNull_ flag, so callers can tell a stored null
			    // from a real value such as Guid.Empty or 0.
			    if(row["tr_id"] != Convert.DBNull)
			    {
				    //测评时段编号[主键]
				    model.tr_id = new Guid(row["tr_id"].ToString());
			    }
			    else
			    {
				    model.DBNull_tr_id = true;
			    }
			    // The index is read through its string form, so a stored 3 becomes "3" and then 3.
			    if(row["tr_index"] != Convert.DBNull)
			    {
				    //测评学期
				    model.tr_index = int.Parse(row["tr_index"].ToString());
			    }
			    else
			    {
				    model.DBNull_tr_index = true;
			    }
			    if(row["tr_year"] != Convert.DBNull)
			    {
				    //测评年度编号
				    model.tr_year = new Guid(row["tr_year"].ToString());
			    }
			    else
			    {
				    model.DBNull_tr_year = true;
			    }
			    if(row["tr_name"] != Convert.DBNull)
			    {
				    //测评周期名称
				    model.tr_name = (string)row["tr_name"];
			    }
			    else
			    {
				    model.DBNull_tr_name = true;
			    }
			    // Both dates round-trip through ToString and DateTime.Parse under the current
			    // culture.
			    if(row["tr_cdate"] != Convert.DBNull)
			    {
				    //创建时间
				    model.tr_cdate = DateTime.Parse(row["tr_cdate"].ToString());
			    }
			    else
			    {
				    model.DBNull_tr_cdate = true;
			    }
			    if(row["tr_udate"] != Convert.DBNull)
			    {
				    //修改日期
				    model.tr_udate = DateTime.Parse(row["tr_udate"].ToString());
			    }
			    else
			    {
				    model.DBNull_tr_udate = true;
			    }
			    #endregion

			    return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// DataTable转换为List
        /// </summary>
        public List<SOLLAZO_Term_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_Term_Model> modelList = new List<SOLLAZO_Term_Model>();
            // An empty table returns the new empty list at once, which is the same result the loop
            // would give.
            if (dt.Rows.Count == 0)
            {
                return modelList;
            }
            foreach (DataRow dr in dt.Rows)
            {
                modelList.Add(DataRowToModel(dr));
            }
            return modelList;
        }

        /// <summary>
        /// 获取选项数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetOption()
        {
            // Returns the data layer's option table unchanged.
            return service.GetOption();
        }
    }
}
