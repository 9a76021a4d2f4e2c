/*
 * Business-layer wrapper around the notice table: paging, inserts, updates, deletes and existence
 * checks go to one data-access object, and returned rows become notice models. DataRowToModel
 * reads the eight n_ columns and records each null one in a DBNull_ flag, and DataTableToList
 * applies it to every row of a table.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using System.Data;

using System.Data.SqlClient;

namespace PS_BLL
{
	/// <summary>
	/// SOLLAZO_Notice
	/// </summary>
	public class SOLLAZO_Notice_BLL
	{
		/// <summary>
		/// One data-access instance per business object, shared by every method below.
		/// </summary>
		private readonly PS_DAL.SOLLAZO_Notice_DAL service = new PS_DAL.SOLLAZO_Notice_DAL();
		public SOLLAZO_Notice_BLL()
		{ }
		#region  BasicMethod
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
		{
            // Pure pass-through; the texts reach the data layer unchanged and count is set by it.
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(SoltaRix.SOLLAZO_Notice_Model model)
		{
		    // A null transaction lets the insert run alone; the next overload joins a caller's
		    // transaction.
		    return service.Add(model, null);
		}
		public bool Add(SoltaRix.SOLLAZO_Notice_Model model, SqlTransaction tran)
		{
			return service.Add(model,tran);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(SoltaRix.SOLLAZO_Notice_Model model)
		{
		    // Null here again means no surrounding transaction.
		    return service.Update(model, null);
		}
		public bool Update(SoltaRix.SOLLAZO_Notice_Model model, SqlTransaction tran)
		{
			return service.Update(model,tran);
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(params string[] keys)
        {
            // Two or more keys are deleted in one shared transaction, and the result counts only
            // deletes that reported success. Each key must parse as a GUID, or new Guid throws; a
            // null array fails on Length.
            if (keys.Length > 1)
            {
                int result = 0;
                using (SqlConnection conn = new SqlConnection(Train_DBUtility.WebConnection.ConnectionString))
                {
                    conn.Open();
                    SqlTransaction tran = conn.BeginTransaction();
                    foreach (string k in keys)
                    {
                        if (this.Delete(new Guid(k), tran))
                        result += 1;
                    }
                    tran.Commit();
                }
                return result;
            }
            else if (keys.Length == 1)
            {
            	// One key runs without a transaction: the where text becomes n_id=@n_id, filled by
            	// the parameter from n_idParam, with 1 for success and 0 otherwise.
            	string where= string.Format("{0}=@{0}", "n_id");
                return service.Delete(where, null, service.n_idParam(new Guid(keys[0]))) ? 1 : 0;
            }
            else
            {
                // An empty key list deletes nothing.
                return 0;
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(Guid key,SqlTransaction tran)
		{
			// Lets the batch delete put every row into its single transaction.
			string where= string.Format("{0}=@{0}", "n_id");
			return service.Delete(where,tran, service.n_idParam(key));
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid key)
        {
            string where = string.Format("{0}=@{0}", "n_id");
            return service.Delete(where, null, service.n_idParam(key));
        }
		/// <summary>
		/// 是否已存在该记录
		/// </summary>
		public bool isExist(string columnName, object value)
        {
            // The column name becomes part of the SQL text, so anything beyond letters, digits and
            // underscores answers false without a query. For "n_title" the where text reads
            // "n_title = @n_title" and value is sent as a parameter.
            if (string.IsNullOrEmpty(columnName) || !Regex.IsMatch(columnName, @"^\w+$"))
            {
                return false;
            }
            string where = $"{columnName} = @{columnName}";
            return service.isExist(where, new SqlParameter(columnName, value));
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SoltaRix.SOLLAZO_Notice_Model GetModel(Guid key)
        {
            // A missing row reaches DataRowToModel as null and comes back as null.
            return DataRowToModel(service.GetModelData(key, null));
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SoltaRix.SOLLAZO_Notice_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }
        /// <summary>
        /// 得到一个对象实体，从DataRow
        /// </summary>
        public SoltaRix.SOLLAZO_Notice_Model DataRowToModel(DataRow row)
        {
            // A null row gives null. Each of the eight columns is read by name; DBNull leaves the
            // property at its default and sets the matching DBNull_ flag, so a stored null is not
            // mistaken for an empty value.
            if (row != null)
            {

                SoltaRix.SOLLAZO_Notice_Model model = new SoltaRix.SOLLAZO_Notice_Model();
                if (row["n_id"] != DBNull.Value)
                {
                    // The id, the index and the dates are parsed from their string form, so
                    // unparsable text makes the parse throw.
                    model.n_id = new Guid(row["n_id"].ToString());
                }
                else
                {
                    model.DBNull_n_id = true;
                }
                if (row["n_title"] != DBNull.Value)
                {
                    // n_title, n_introd and n_content are cast directly and must already be
                    // strings.
                    model.n_title = (string)row["n_title"];
                }
                else
                {
                    model.DBNull_n_title = true;
                }
                if (row["n_introd"] != DBNull.Value)
                {
                    model.n_introd = (string)row["n_introd"];
                }
                else
                {
                    model.DBNull_n_introd = true;
                }
                if (row["n_content"] != DBNull.Value)
                {
                    model.n_content = (string)row["n_content"];
                }
                else
                {
                    model.DBNull_n_content = true;
                }
                if (row["n_date"] != DBNull.Value)
                {
                    model.n_date = DateTime.Parse(row["n_date"].ToString());
                }
                else
                {
                    model.DBNull_n_date = true;
                }
                if (row["n_index"] != DBNull.Value)
                {
                    model.n_index = int.Parse(row["n_index"].ToString());
                }
                else
                {
                    model.DBNull_n_index = true;
                }
                if (row["n_cdate"] != DBNull.Value)
                {
                    model.n_cdate = DateTime.Parse(row["n_cdate"].ToString());
                }
                else
                {
                    model.DBNull_n_cdate = true;
                }
                if (row["n_udate"] != DBNull.Value)
                {
                    model.n_udate = DateTime.Parse(row["n_udate"].ToString());
                }
                else
                {
                    model.DBNull_n_udate = true;
                }
                return model;
            }
            return null;
        }
        /// <summary>
        /// 得到对象实体列表，从DataTable
        /// </summary>
        public List<SoltaRix.SOLLAZO_Notice_Model> DataTableToList(DataTable dt)
        {
            List<SoltaRix.SOLLAZO_Notice_Model> models = new List<SoltaRix.SOLLAZO_Notice_Model>();
            // An empty table gives an empty list; a null table throws on dt.Rows.
            if (dt.Rows.Count == 0)
            {
                return models;
            }
            foreach (DataRow row in dt.Rows)
            {
             	models.Add(this.DataRowToModel(row));
			}
            return models;
        }

        #endregion  ExtensionMethod
    }
}
