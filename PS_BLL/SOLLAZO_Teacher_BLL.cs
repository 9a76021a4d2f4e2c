/*
 * Passes teacher paging, writes, deletes, existence checks and statistics queries to the teacher
 * data-access object, and maps its rows into teacher models with DBNull_ flags for null columns.
 * The multi-key Delete and addList each open one connection and transaction and pass it to every
 * write. addList stops and rolls back at the first insert that fails. GetMaping turns the data
 * layer's rows into a lookup from a string column to a GUID column, reading both by position.
 */
using PS_DAL;
using SoltaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Train_DBUtility;
using Train_Common;
using System.Web;
using SOLLAZO_Teacher_DBConstant = PS_DAL.SOLLAZO_Teacher_DAL;

namespace PS_BLL
{
    ///<summary>
    /// SOLLAZO_Teacher_BLL 的摘要描述
    ///</summary>
    public class SOLLAZO_Teacher_BLL
    {
        /// <summary>
        /// The data-access instance used by every method here.
        /// </summary>
        SOLLAZO_Teacher_DAL service = new SOLLAZO_Teacher_DAL();

        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }

        //增加一个信息
        public bool Add(SOLLAZO_Teacher_Model model)
        {

            return service.Add(model, null);
        }
        /// <summary>
        /// Lets the insert join a transaction opened elsewhere, as addList does.
        /// </summary>
        public bool Add(SOLLAZO_Teacher_Model model, SqlTransaction tran)
        {
            return service.Add(model,tran);
        }
        //修改信息
        public bool Update(SOLLAZO_Teacher_Model model)
        {
            return service.Update(model, null);
        }
        public bool Update(SOLLAZO_Teacher_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }

        /// <summary>
        /// Counts deletes that report true. One key skips the transaction, several keys share one
        /// that is committed after the loop, and no keys return 0. A non-GUID key throws
        /// FormatException from new Guid.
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
            // The filter is column=@column on the teacher id constant, with the parameter from
            // t_idParam. A null tran means no transaction.
            return service.Delete(string.Format("{0}=@{0}", SOLLAZO_Teacher_DBConstant.t_id), tran, service.t_idParam(key));
        }
        public bool Delete(Guid key)
        {
            return Delete(key, null);
        }

        /// <summary>
        /// The column name is formatted into the SQL text, so it must be a real column identifier.
        /// </summary>
        public bool isExist(string columnName, object value)
        {
            return service.isExist(string.Format("{0} = @{0}", columnName), new SqlParameter(columnName, value));
        }

        #region 获取实体
        public SOLLAZO_Teacher_Model GetModel(Guid key)
        {
            DataRow row = service.GetModelData(key, null);
            return DataRowToModel(row);
        }
        public SOLLAZO_Teacher_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }
        #endregion

        #region DataRow,DataTable转换为实体,实体列表
        //DataRow转化为实体
        public SOLLAZO_Teacher_Model DataRowToModel(DataRow row)
        {

            // For a non-null row, each column fills its property or sets its DBNull_ flag; a null
            // row returns null.
            if (row != null)
            {
                SOLLAZO_Teacher_Model model = new SOLLAZO_Teacher_Model();
                if (row[SOLLAZO_Teacher_DBConstant.t_id] != Convert.DBNull)
                {
                    model.t_id = new Guid(row[SOLLAZO_Teacher_DBConstant.t_id].ToString());
                }
                else
                {
                    model.DBNull_t_id = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_index] != Convert.DBNull)
                {
                    model.t_index = int.Parse(row[SOLLAZO_Teacher_DBConstant.t_index].ToString());
                }
                else
                {
                    model.DBNull_t_index = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_name] != Convert.DBNull)
                {
                    // The text columns are cast directly, so a non-string value throws
                    // InvalidCastException.
                    model.t_name = (string)row[SOLLAZO_Teacher_DBConstant.t_name];
                }
                else
                {
                    model.DBNull_t_name = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_phone] != Convert.DBNull)
                {
                    model.t_phone = (string)row[SOLLAZO_Teacher_DBConstant.t_phone];
                }
                else
                {
                    model.DBNull_t_phone = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_sex] != Convert.DBNull)
                {
                    model.t_sex = (string)row[SOLLAZO_Teacher_DBConstant.t_sex];
                }
                else
                {
                    model.DBNull_t_sex = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_jobNumber] != Convert.DBNull)
                {
                    model.t_jobNumber = (string)row[SOLLAZO_Teacher_DBConstant.t_jobNumber];
                }
                else
                {
                    model.DBNull_t_jobNumber = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_dept] != Convert.DBNull)
                {
                    model.t_dept = (string)row[SOLLAZO_Teacher_DBConstant.t_dept];
                }
                else
                {
                    model.DBNull_t_dept = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_user] != Convert.DBNull)
                {
                    model.t_user = (string)row[SOLLAZO_Teacher_DBConstant.t_user];
                }
                else
                {
                    model.DBNull_t_user = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_pass] != Convert.DBNull)
                {
                    model.t_pass = (string)row[SOLLAZO_Teacher_DBConstant.t_pass];
                }
                else
                {
                    model.DBNull_t_pass = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_login] != Convert.DBNull)
                {
                    model.t_login = Convert.ToBoolean(row[SOLLAZO_Teacher_DBConstant.t_login]);
                }
                else
                {
                    model.DBNull_t_login = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_need] != Convert.DBNull)
                {
                    model.t_need = Convert.ToBoolean(row[SOLLAZO_Teacher_DBConstant.t_need]);
                }
                else
                {
                    model.DBNull_t_need = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_note] != Convert.DBNull)
                {
                    model.t_note = (string)row[SOLLAZO_Teacher_DBConstant.t_note];
                }
                else
                {
                    model.DBNull_t_note = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_cdate] != Convert.DBNull)
                {
                    model.t_cdate = DateTime.Parse(row[SOLLAZO_Teacher_DBConstant.t_cdate].ToString());
                }
                else
                {
                    model.DBNull_t_cdate = true;
                }
                if (row[SOLLAZO_Teacher_DBConstant.t_udate] != Convert.DBNull)
                {
                    model.t_udate = DateTime.Parse(row[SOLLAZO_Teacher_DBConstant.t_udate].ToString());
                }
                else
                {
                    model.DBNull_t_udate = true;
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        //DataTable转化为实体列表
        public List<SOLLAZO_Teacher_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_Teacher_Model> list = new List<SOLLAZO_Teacher_Model>();
            // An empty table returns an empty list.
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
        /// Adds every teacher in the list on one transaction. The first Add that returns false
        /// rolls back the inserts made earlier in this call and returns false. Otherwise everything
        /// commits and the result is true. An empty list commits nothing and returns true.
        /// </summary>
        public bool addList(List<SOLLAZO_Teacher_Model> tlist)
        {
            using (SqlConnection conn=new SqlConnection(WebConnection.ConnectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                foreach (SOLLAZO_Teacher_Model item in tlist)
                {
                    if (!Add(item,tran))
                    {
                        // Undoes the earlier inserts of this call, so no part of the list is kept.
                        tran.Rollback();
                        return false;
                    }
                }
                tran.Commit();
                return true;
            }
        }

        /// <summary>
        /// Builds a lookup keyed by the second column of each row, read as a string, with the first
        /// column, read as a Guid, as the value. Columns are read by position, not by name.
        /// Example: a row holding G and "X" gives dic["X"] = G.
        /// </summary>
        public Dictionary<string,Guid> GetMaping(List<string> teacherList)
        {
            DataTable dt=service.GetMapingData(teacherList);
            Dictionary<string, Guid> dic = new Dictionary<string, Guid>();
            foreach (DataRow row in dt.Rows)
            {
                // Dictionary.Add throws ArgumentException if two rows share the same string. A
                // DBNull in either column fails its cast.
                dic.Add((string)row[1], (Guid)row[0]);
            }
            return dic;
        }
        /// <summary>
        /// 获取指定时段教师课程统计
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public DataTable GetTeacherOngoingStatistics(DateTime start,DateTime end)
        {
            // Forwards the start and end of the period to the data layer and returns its table as
            // is.
            return service.GetTeacherOngoingStatistics(start,end);
        }

        /// <summary>
        /// Returns the data layer's GetOption table unchanged.
        /// </summary>
        public DataTable GetOption()
        {
            return service.GetOption();
        }
    
        #region 教师登录

        public static readonly byte[] defaultKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

        /// <summary>
        /// 密码的单向散列（PBKDF2，盐为defaultKey byte[24]），不能还原
        /// </summary>
        public static string EncryptPass(string pass)
        {
            using (System.Security.Cryptography.Rfc2898DeriveBytes hash = new System.Security.Cryptography.Rfc2898DeriveBytes(pass, defaultKey, 10000))
                return Convert.ToBase64String(hash.GetBytes(24));
        }

        public static string Teacher = "teacher";
        public static string UserName = "teacherName";
        public static string AutoLogin = "teacherAutoLogin";
        public static string LoginUrl = "/phone/Login.aspx";
        /// <summary>
        /// 自动登录保存天数
        /// </summary>
        public static int AutoLoginDays = 30;

        public static void NotLoginBack()
        {
            if (IsLogin() == false)
            {
                string returnstr = string.Format("<Script Language='JavaScript'>if ( window.confirm('登陆超时，请重新登陆！')) {{ top.location.href='{0}' }}else{{ top.location.href='{0}' }} </script>", LoginUrl);
                HttpContext.Current.Response.Write(returnstr);
                HttpContext.Current.Response.End();
            }
        }

        public static Guid GetLoginKey()
        {
            return new Guid(CookieEncrypt.GetEncryptedCookieValue(Teacher));
        }

        public static bool IsLogin()
        {
            return CookieEncrypt.GetEncryptedCookieValue(Teacher) != string.Empty;
        }

        public static void Exit(bool isback)
        {
            foreach (string name in new string[] { Teacher, UserName, AutoLogin })
            {
                HttpContext.Current.Response.Cookies[name].Expires = DateTime.Now.AddYears(-1);
                HttpContext.Current.Response.Cookies[name].Value = string.Empty;
            }

            if (isback)
            {
                string returnstr = string.Format("<Script Language='JavaScript'> top.location.href='{0}'  </script>", LoginUrl);
                HttpContext.Current.Response.Write(returnstr);
                HttpContext.Current.Response.End();
            }
        }

        public SOLLAZO_Teacher_Model LoginModel(string user, string pass)
        {
            return DataRowToModel(service.LoginModel(user, pass));
        }

        /// <summary>
        /// 登录，返回空表示登录成功，否则为错误信息
        /// </summary>
        public string Login(string user, string pass, bool autoLogin)
        {
            SOLLAZO_Teacher_Model model = LoginModel(user, EncryptPass(pass));
            if (model == null)
                return "用户名或密码错误登录失败！";
            if (!model.t_login)
                return "该账号还未允许登录，请等待管理员设置！";

            int days = autoLogin ? AutoLoginDays : 0;
            CookieEncrypt.SetEncryptedCookie(Teacher, model.t_id.ToString(), days);
            CookieEncrypt.SetCookie(UserName, model.t_name, days);
            CookieEncrypt.SetCookie(AutoLogin, autoLogin.ToString(), days);
            return string.Empty;
        }

        public bool isExistUser(string user)
        {
            return service.isExistUser(user);
        }

        /// <summary>
        /// 除key外是否已有该用户名
        /// </summary>
        public bool isExistUser(string user, Guid key)
        {
            return service.isExistUser(user, key, null);
        }

        #endregion
    }
}
