/*
 * Business-layer wrapper around the configuration table, whose rows pair an integer c_key with a
 * string c_value. Paging, inserts, updates, deletes and existence checks are handed to one
 * data-access object, and returned rows become models through DataRowToModel, which records null
 * columns in DBNull_ flags. CanOrder reads the hour offsets stored under keys 2, 3 and 4 through
 * GetKeyModel and turns them into an ordering deadline for a meal type. The order-meal layer calls
 * CanOrder when deciding which orders may still be cancelled.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using System.Data;

using System.Data.SqlClient;

namespace PS_BLL
{
	/// <summary>
	/// SOLLAZO_Config
	/// </summary>
	public class SOLLAZO_Config_BLL
	{
		/// <summary>
		/// One data-access instance per business object; every method below routes its SQL work
		/// through it.
		/// </summary>
		private readonly PS_DAL.SOLLAZO_Config_DAL service = new PS_DAL.SOLLAZO_Config_DAL();
		public SOLLAZO_Config_BLL()
		{ }
		#region  BasicMethod
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
		{
            // Pure pass-through: the column, from, where and order texts go to the data layer as
            // given, and count is filled by it.
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(SoltaRix.SOLLAZO_Config_Model model)
		{
		    // A null transaction lets the data layer run the insert on its own; the overload below
		    // joins a caller's transaction instead.
		    return service.Add(model, null);
		}
		public bool Add(SoltaRix.SOLLAZO_Config_Model model, SqlTransaction tran)
		{
			return service.Add(model,tran);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(SoltaRix.SOLLAZO_Config_Model model)
		{
		    // Same pattern as Add: null means no surrounding transaction.
		    return service.Update(model, null);
		}
		public bool Update(SoltaRix.SOLLAZO_Config_Model model, SqlTransaction tran)
		{
			return service.Update(model,tran);
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(params string[] keys)
        {
            // Two or more keys share one connection and transaction so they are deleted together,
            // and the result counts only the deletes that reported success. Each key must be a
            // GUID string, because new Guid throws FormatException otherwise; a null array fails
            // on Length.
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
            	// A single key skips the transaction: the where text becomes c_id=@c_id, the
            	// parameter from c_idParam carries the value, and success maps to 1, failure to 0.
            	string where= string.Format("{0}=@{0}", "c_id");
                return service.Delete(where, null, service.c_idParam(new Guid(keys[0]))) ? 1 : 0;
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
			// Joins the caller's transaction, which is how the batch delete above commits every
			// key at once.
			string where= string.Format("{0}=@{0}", "c_id");
			return service.Delete(where,tran, service.c_idParam(key));
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid key)
        {
            string where = string.Format("{0}=@{0}", "c_id");
            return service.Delete(where, null, service.c_idParam(key));
        }
		/// <summary>
		/// 是否已存在该记录
		/// </summary>
		public bool isExist(string columnName, object value)
        {
            // The column name is pasted into the SQL text, so only names made of letters, digits
            // and underscores pass; an empty name or one such as "c key" answers false without a
            // query. For "c_key" the where text is "c_key = @c_key", and value travels as a
            // parameter.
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
        public SoltaRix.SOLLAZO_Config_Model GetModel(Guid key)
        {
            // If the data layer yields no row, DataRowToModel turns it into null.
            return DataRowToModel(service.GetModelData(key, null));
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SoltaRix.SOLLAZO_Config_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }
        /// <summary>
        /// 得到一个对象实体，从DataRow
        /// </summary>
        public SoltaRix.SOLLAZO_Config_Model DataRowToModel(DataRow row)
        {
            // A null row gives null. Each column is read by name, so the row must carry all six; a
            // DBNull value leaves the property at its default and sets the matching DBNull_ flag,
            // so callers can tell a stored null from a zero or empty value.
            if (row != null)
            {

                SoltaRix.SOLLAZO_Config_Model model = new SoltaRix.SOLLAZO_Config_Model();
                if (row["c_id"] != DBNull.Value)
                {
                    // Non-null values are converted through their string form, so c_index and
                    // c_key must hold text int.Parse accepts and the dates text DateTime.Parse can
                    // read in the current culture.
                    model.c_id = new Guid(row["c_id"].ToString());
                }
                else
                {
                    model.DBNull_c_id = true;
                }
                if (row["c_index"] != DBNull.Value)
                {
                    model.c_index = int.Parse(row["c_index"].ToString());
                }
                else
                {
                    model.DBNull_c_index = true;
                }
                if (row["c_key"] != DBNull.Value)
                {
                    model.c_key = int.Parse(row["c_key"].ToString());
                }
                else
                {
                    model.DBNull_c_key = true;
                }
                if (row["c_value"] != DBNull.Value)
                {
                    // c_value is cast directly, so the column must already hold a string.
                    model.c_value = (string)row["c_value"];
                }
                else
                {
                    model.DBNull_c_value = true;
                }
                if (row["c_cdate"] != DBNull.Value)
                {
                    model.c_cdate = DateTime.Parse(row["c_cdate"].ToString());
                }
                else
                {
                    model.DBNull_c_cdate = true;
                }
                if (row["c_udate"] != DBNull.Value)
                {
                    model.c_udate = DateTime.Parse(row["c_udate"].ToString());
                }
                else
                {
                    model.DBNull_c_udate = true;
                }
                return model;
            }
            return null;
        }
        /// <summary>
        /// 得到对象实体列表，从DataTable
        /// </summary>
        public List<SoltaRix.SOLLAZO_Config_Model> DataTableToList(DataTable dt)
        {
            List<SoltaRix.SOLLAZO_Config_Model> models = new List<SoltaRix.SOLLAZO_Config_Model>();
            // An empty table gives an empty list rather than null; a null table throws on dt.Rows.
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

        /// <summary>
        /// 通过键值获取单个配置
        /// </summary>
        public SoltaRix.SOLLAZO_Config_Model GetKeyModel(int v)
        {
            // Looks the setting up by its integer key rather than by c_id; null comes back when no
            // row is found.
            return DataRowToModel(service.GetKeyModel(v));
        }

        /// <summary>
        /// 通过key更新value
        /// </summary>
        public bool UpdateValue(int key, string value)
        {
            // Writes by c_key; the bool is the data layer's report of success.
            return service.UpdateValue(key, value);
        }

        /// <summary>
        /// 判断是否允许下单
        /// </summary>
        /// <param name="type">1：早餐判断 2：午餐判断 3：晚餐判断</param>
        /// <param name="ordertime">需要下单的时间 </param>
        /// <param name="now">现在的时间</param>
        public bool CanOrder(bool before,int type,DateTime ordertime,DateTime now)
        {
            // before set to true skips every check and allows the order.
            if (before) { return true; }
            // MinValue stays in place for any type other than 1, 2 or 3, so the final comparison
            // is then false and the order is refused.
            DateTime retTime = DateTime.MinValue;
            SOLLAZO_Config_BLL bll = new SOLLAZO_Config_BLL();

            if (type == 1)
            {
                // Breakfast: the deadline is 09:00 on the order day minus the hours in config key
                // 2, or 14 when that key is missing; with 14 it falls at 19:00 the evening before.
                // A stored value that is not an integer makes int.Parse throw.
                var m_index = bll.GetKeyModel(2);
                var time = m_index == null ? 14 : int.Parse(m_index.c_value);
                retTime = new DateTime(ordertime.Year, ordertime.Month, ordertime.Day, 9, 0, 0).AddHours(-time);
            }
            else if(type==2)
            {
                // Lunch: 14:00 minus the hours in key 3, default 3, giving 11:00 on the order day.
                var m_index = bll.GetKeyModel(3);
                var time = m_index == null ? 3 : int.Parse(m_index.c_value);
                retTime = new DateTime(ordertime.Year, ordertime.Month, ordertime.Day, 14, 0, 0).AddHours(-time);
            }
            else if(type==3)
            {
                // Dinner: 20:00 minus the hours in key 4, default 2, giving 18:00 on the order
                // day.
                var m_index = bll.GetKeyModel(4);
                var time = m_index == null ? 2 : int.Parse(m_index.c_value);
                retTime = new DateTime(ordertime.Year, ordertime.Month, ordertime.Day, 20, 0, 0).AddHours(-time);
            }

            // Ordering is allowed only strictly before the deadline; at exactly 11:00 a default
            // lunch answers false.
            return now < retTime ? true : false;
        }

        #endregion  ExtensionMethod
    }
}
