/*
 * Business-layer wrapper around the meal-order table. Besides the usual paging, insert, update and
 * delete pass-throughs, it bulk-imports a teacher's orders and cancels orders whose deadline is
 * still ahead. TeacherOrderMeal reads the teacher's existing orders and bulk-copies only the
 * imported rows that do not clash with them, all in one transaction. CancelOrderMeal loads the
 * requested orders, asks SOLLAZO_Config_BLL.CanOrder about each meal's deadline, deletes only the
 * ones that pass in one transaction and returns their ids. The remaining methods hand report and
 * paging queries straight to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using System.Data;

using System.Data.SqlClient;

namespace PS_BLL
{
	/// <summary>
	/// SOLLAZO_OrderMeal
	/// </summary>
	public class SOLLAZO_OrderMeal_BLL
	{
		/// <summary>
		/// One data-access instance per business object, shared by every method below.
		/// </summary>
		private readonly PS_DAL.SOLLAZO_OrderMeal_DAL service = new PS_DAL.SOLLAZO_OrderMeal_DAL();
		public SOLLAZO_OrderMeal_BLL()
		{ }
		#region  BasicMethod
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
		{
            // Pure pass-through; count is filled by the data layer.
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(SoltaRix.SOLLAZO_OrderMeal_Model model)
		{
		    // A null transaction lets the insert run alone; the next overload joins a caller's
		    // transaction.
		    return service.Add(model, null);
		}
		public bool Add(SoltaRix.SOLLAZO_OrderMeal_Model model, SqlTransaction tran)
		{
			return service.Add(model,tran);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(SoltaRix.SOLLAZO_OrderMeal_Model model)
		{
		    // Null means no surrounding transaction, as with Add.
		    return service.Update(model, null);
		}
		public bool Update(SoltaRix.SOLLAZO_OrderMeal_Model model, SqlTransaction tran)
		{
			return service.Update(model,tran);
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(params string[] keys)
        {
            // Two or more keys are deleted in one shared transaction and the result counts the
            // successful deletes. Every key must parse as a GUID or new Guid throws; a null array
            // fails on Length.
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
            	// One key runs without a transaction: where text om_id=@om_id, filled by the
            	// parameter from om_idParam, and the result is 1 or 0.
            	string where= string.Format("{0}=@{0}", "om_id");
                return service.Delete(where, null, service.om_idParam(new Guid(keys[0]))) ? 1 : 0;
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
			string where= string.Format("{0}=@{0}", "om_id");
			return service.Delete(where,tran, service.om_idParam(key));
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid key)
        {
            string where = string.Format("{0}=@{0}", "om_id");
            return service.Delete(where, null, service.om_idParam(key));
        }
		/// <summary>
		/// 是否已存在该记录
		/// </summary>
		public bool isExist(string columnName, object value)
        {
            // The column name is written into the SQL text, so only word characters pass;
            // otherwise false comes back without a query. The value is sent as a parameter named
            // after the column.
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
        public SoltaRix.SOLLAZO_OrderMeal_Model GetModel(Guid key)
        {
            // A missing row comes back as null through DataRowToModel.
            return DataRowToModel(service.GetModelData(key, null));
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SoltaRix.SOLLAZO_OrderMeal_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }
        /// <summary>
        /// 得到一个对象实体，从DataRow
        /// </summary>
        public SoltaRix.SOLLAZO_OrderMeal_Model DataRowToModel(DataRow row)
        {
            // A null row gives null. All eight om_ columns are read by name; a DBNull value leaves
            // the property at its default and sets the matching DBNull_ flag.
            if (row != null)
            {

                SoltaRix.SOLLAZO_OrderMeal_Model model = new SoltaRix.SOLLAZO_OrderMeal_Model();
                if (row["om_id"] != DBNull.Value)
                {
                    // om_id and om_tid are parsed as GUIDs and the numbers and dates from their
                    // string form, so unparsable text throws.
                    model.om_id = new Guid(row["om_id"].ToString());
                }
                else
                {
                    model.DBNull_om_id = true;
                }
                if (row["om_index"] != DBNull.Value)
                {
                    model.om_index = int.Parse(row["om_index"].ToString());
                }
                else
                {
                    model.DBNull_om_index = true;
                }
                if (row["om_tid"] != DBNull.Value)
                {
                    model.om_tid = new Guid(row["om_tid"].ToString());
                }
                else
                {
                    model.DBNull_om_tid = true;
                }
                if (row["om_mclass"] != DBNull.Value)
                {
                    model.om_mclass = int.Parse(row["om_mclass"].ToString());
                }
                else
                {
                    model.DBNull_om_mclass = true;
                }
                if (row["om_remark"] != DBNull.Value)
                {
                    // om_remark is cast directly and must already be a string.
                    model.om_remark = (string)row["om_remark"];
                }
                else
                {
                    model.DBNull_om_remark = true;
                }
                if (row["om_mdate"] != DBNull.Value)
                {
                    model.om_mdate = DateTime.Parse(row["om_mdate"].ToString());
                }
                else
                {
                    model.DBNull_om_mdate = true;
                }
                if (row["om_cdate"] != DBNull.Value)
                {
                    model.om_cdate = DateTime.Parse(row["om_cdate"].ToString());
                }
                else
                {
                    model.DBNull_om_cdate = true;
                }
                if (row["om_udate"] != DBNull.Value)
                {
                    model.om_udate = DateTime.Parse(row["om_udate"].ToString());
                }
                else
                {
                    model.DBNull_om_udate = true;
                }
                return model;
            }
            return null;
        }
        /// <summary>
        /// 得到对象实体列表，从DataTable
        /// </summary>
        public List<SoltaRix.SOLLAZO_OrderMeal_Model> DataTableToList(DataTable dt)
        {
            List<SoltaRix.SOLLAZO_OrderMeal_Model> models = new List<SoltaRix.SOLLAZO_OrderMeal_Model>();
            // An empty table gives an empty list; a null table throws.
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
        /// Bulk-inserts a teacher's imported orders for the date range, leaving out any meal class
        /// and date the teacher already has an order for; importData is changed in place.
        /// </summary>
        public void TeacherOrderMeal(DateTime dateStart, DateTime dateEnd, Guid teacher, DataTable importData)
        {

            // Reading existing orders, removing clashes and the bulk copy share one connection and
            // transaction, so the rows removed are judged against the same data the copy commits
            // into.
            using (SqlConnection conn = new SqlConnection(Train_DBUtility.WebConnection.ConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();


                // The bulk copy is bound to the transaction. With Default options and no column
                // mappings it matches columns by position, so importData's columns must follow the
                // table's column order.
                using (SqlBulkCopy bcp = new SqlBulkCopy(conn, SqlBulkCopyOptions.Default, tran))
                {
                    // Existing orders for this teacher and range, read inside the same
                    // transaction.
                    var rows = GetOrderMeal(dateStart, dateEnd, teacher, tran);
                    foreach (DataRow row in rows.Rows)
                    {
                        // Each existing order drops every imported row with the same meal class
                        // and day; the filter compares om_mdate to the day as yyyy-MM-dd text, so
                        // an existing class 2 order removes all imported class 2 rows for that
                        // day. Select returns an array, so removing rows inside this loop does not
                        // disturb the enumeration.
                        foreach (DataRow orderrow in importData.Select(" om_mclass=" + row["om_mclass"] + " AND om_mdate='" + ((DateTime)row["om_mdate"]).ToString("yyyy-MM-dd") + "' "))
                        {
                            importData.Rows.Remove(orderrow);
                        }

                    }


                    try
                    {
                        bcp.DestinationTableName = "SOLLAZO_OrderMeal";
                        // The batch size is the count left after the clash removal, so all
                        // remaining rows go in one batch.
                        bcp.BatchSize = importData.Rows.Count;
                        // An empty import writes nothing but still commits.
                        if (importData != null && importData.Rows.Count != 0)
                            bcp.WriteToServer(importData);
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A failure in the copy or the commit rolls everything back and is
                        // rethrown to the caller.
                        tran.Rollback();
                        throw ex;
                    }
                }

            }
        }
        /// <summary>
        /// Takes a transaction so TeacherOrderMeal can read inside its own.
        /// </summary>
        public DataTable GetOrderMeal(DateTime dateStart, DateTime dateEnd, Guid teacher, SqlTransaction tran)
        {
            return service.GetOrderMeal(dateStart, dateEnd, teacher, tran);
        }

        /// <summary>
        /// 分页获取未下单数目
        /// </summary>
        public DataTable GetPagingOrderMeal(int pagesize, Guid teacher, DateTime startDate, int startClass)
        {
            // Pass-through; the arguments go to the data layer unchanged.
            return service.GetPagingOrderMeal(pagesize, teacher, startDate, startClass);
        }

        /// <summary>
        /// 取消订餐
        /// </summary>
        /// <param name="dlist"></param>
        /// <returns>无可取消=null，否则=已取消的订单号</returns>
        public List<string> CancelOrderMeal(string[] dlist)
        {
            // Supplies the deadline rule through CanOrder.
            SOLLAZO_Config_BLL config = new SOLLAZO_Config_BLL();

            // An empty id list returns null, the same answer as when nothing can be cancelled; a
            // null array throws on Length.
            if (dlist.Length == 0) { return null; }

            using(SqlConnection conn=new SqlConnection(Train_DBUtility.WebConnection.ConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();

                // Only orders the data layer finds are considered, so ids with no matching row
                // never appear in the result.
                DataTable cancelList = GetOrderMealList(dlist, tran);
                List<string> returnId = new List<string>();
                foreach(DataRow row in cancelList.Rows)
                {
                    // om_mclass is unboxed straight to int and om_mdate to DateTime, so the
                    // columns must come back with exactly those types or the cast throws.
                    int type = (int)row["om_mclass"];
                    DateTime odate = (DateTime)row["om_mdate"];

                    // Classes 1, 2 and 3 each pass their own type to CanOrder with before false,
                    // so the deadline check always runs; rows of any other class are never
                    // cancelled. Example: a lunch order for today checked at 10:30 with the
                    // default 3 hours is before the 11:00 cutoff, so its id is collected.
                    if (type == 1)
                    {
                        if (config.CanOrder(false, 1, odate, DateTime.Now))
                        {
                            returnId.Add(row["om_id"].ToString());
                        }
                    }
                    else if (type == 2)
                    {
                        if (config.CanOrder(false, 2, odate, DateTime.Now))
                        {
                            returnId.Add(row["om_id"].ToString());
                        }
                    }
                    else if (type == 3)
                    {
                        if (config.CanOrder(false, 3, odate, DateTime.Now))
                        {
                            returnId.Add(row["om_id"].ToString());
                        }
                    }
                }
                // When nothing qualifies, the method returns before any delete or commit.
                if(returnId.Count==0)
                {
                    return null;
                }

                // Deletes exactly the collected ids in the same transaction, then commits and
                // returns them as strings.
                service.DeleteOrderMeal(returnId, tran);
                tran.Commit();
                return returnId;
            }
        }

        /// <summary>
        /// 查询现存订单
        /// </summary>
        public DataTable GetOrderMealList(string[] dlist, SqlTransaction tran)
        {
            // Takes the caller's transaction so the lookup in CancelOrderMeal shares it.
            return service.GetOrderMealList(dlist, tran);
        }

        public DataTable GetOrderMeal(DateTime now,int mclass)
        {
            // Pass-through to the data layer's query for the given day and meal class.
            return service.GetOrderMeal(now, mclass);
        }
        public DataTable GetExcelOrderMeal(DateTime sDate,int mclass)
        {
            // Pass-through; the rows come from the data layer's query for the date and meal class.
            return service.GetExcelOrderMeal(sDate, mclass);
        }
        public DataTable GetExcelNotOrderMeal(DateTime emDate,int mclass)
        {
            // Pass-through; the rows come from the data layer's query for the date and meal class.
            return service.GetExcelNotOrderMeal(emDate, mclass);
        }


        #endregion  ExtensionMethod
    }
}
