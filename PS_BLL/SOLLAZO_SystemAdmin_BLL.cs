/*
 * Business layer for admin accounts, plus the static login helpers for the pages behind
 * /sys/Login.aspx. Data access forwards to one SOLLAZO_SystemAdmin_DAL instance, and rows become
 * SOLLAZO_SystemAdmin_Model objects through DataRowToModel. Login hashes the password with
 * EncryptPass, looks up the account, and stores its encrypted id and the day's date in two
 * cookies. IsLogin later accepts a request only while the Admin cookie is present and the stored
 * date still equals today's. Exit expires the Admin cookie, and GetLoginKey reads the id back once
 * IsLogin has passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using SoltaRix;
using PS_DAL;
using Train_Common;
using Train_DBUtility;

namespace PS_BLL
{
    /// <summary>
    /// 巡查组(管理员表)
    /// </summary>
    public class SOLLAZO_SystemAdmin_BLL
    {
        /// <summary>
        /// Single DAL object behind every query of this class.
        /// </summary>
        private SOLLAZO_SystemAdmin_DAL service = new SOLLAZO_SystemAdmin_DAL();

        #region 公开服务

        /// <summary>
        /// 分页语句
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }

        /// <summary>
        /// 添加SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public bool Add(SOLLAZO_SystemAdmin_Model model)
        {
            return service.Add(model, null);
        }

        /// <summary>
        /// 添加SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public bool Add(SOLLAZO_SystemAdmin_Model model, SqlTransaction tran)
        {
            return service.Add(model, tran);
        }

        /// <summary>
        /// 更新SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public bool Update(SOLLAZO_SystemAdmin_Model model)
        {
            return service.Update(model, null);
        }

        /// <summary>
        /// 更新SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public bool Update(SOLLAZO_SystemAdmin_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }


        /// <summary>
        /// 删除SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public int Delete(params string[] keys)
        {
            // Keys arrive as text. One key runs without a transaction, several run in one that
            // always commits, and the number of successful deletes is returned (0 for an empty
            // array).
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
        /// 删除SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public bool Delete(Guid key, SqlTransaction tran)
        {
            // sa_idParam binds the Guid to the @ placeholder built from the key column name, so
            // the value stays out of the SQL text.
            return service.Delete(string.Format("{0}=@{0}", SOLLAZO_SystemAdmin_DAL.sa_idColumn.ColumnName),
                tran,
                service.sa_idParam(key));
        }
        /// <summary>
        /// 删除SOLLAZO_SystemAdmin_Model对象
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
            // Guards the concatenated column name: only identifier-shaped names reach the DAL, and
            // anything else, null included, gives false.
            if (columnName == null || !Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return false;
            return service.isExist(columnName + " = " + "@" + columnName,
                new SqlParameter(columnName, value));
        }

        /// <summary>
        /// 根据主键返回SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public SOLLAZO_SystemAdmin_Model GetModel(Guid key)
        {
            return DataRowToModel(service.GetModelData(key, null));
        }

        /// <summary>
        /// 根据主键返回SOLLAZO_SystemAdmin_Model对象
        /// </summary>
        public SOLLAZO_SystemAdmin_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }


        /// <summary>
        /// NULL columns keep the default and set DBNull_. sa_index and sa_main are parsed as int
        /// from their text, dates are parsed back from ToString, and strings are cast directly.
        /// </summary>
        public SOLLAZO_SystemAdmin_Model DataRowToModel(DataRow row)
        {
            if (row != null)
            {
                SOLLAZO_SystemAdmin_Model model = new SOLLAZO_SystemAdmin_Model();
                #region Load Column
                if (row[SOLLAZO_SystemAdmin_DAL.sa_idColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_id = new Guid(row[SOLLAZO_SystemAdmin_DAL.sa_idColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_sa_id = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_indexColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_index = int.Parse(row[SOLLAZO_SystemAdmin_DAL.sa_indexColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_sa_index = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_mainColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_main = int.Parse(row[SOLLAZO_SystemAdmin_DAL.sa_mainColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_sa_main = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_userColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_user = (string)row[SOLLAZO_SystemAdmin_DAL.sa_userColumn.ColumnName];
                }
                else
                {
                    model.DBNull_sa_user = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_passColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_pass = (string)row[SOLLAZO_SystemAdmin_DAL.sa_passColumn.ColumnName];
                }
                else
                {
                    model.DBNull_sa_pass = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_nameColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_name = (string)row[SOLLAZO_SystemAdmin_DAL.sa_nameColumn.ColumnName];
                }
                else
                {
                    model.DBNull_sa_name = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_noteColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_note = (string)row[SOLLAZO_SystemAdmin_DAL.sa_noteColumn.ColumnName];
                }
                else
                {
                    model.DBNull_sa_note = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_questionColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_question = (string)row[SOLLAZO_SystemAdmin_DAL.sa_questionColumn.ColumnName];
                }
                else
                {
                    model.DBNull_sa_question = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_answerColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_answer = (string)row[SOLLAZO_SystemAdmin_DAL.sa_answerColumn.ColumnName];
                }
                else
                {
                    model.DBNull_sa_answer = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_phoneColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_phone = (string)row[SOLLAZO_SystemAdmin_DAL.sa_phoneColumn.ColumnName];
                }
                else
                {
                    model.DBNull_sa_phone = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_cdateColumn.ColumnName] != Convert.DBNull)
                {
                    model.sa_cdate = DateTime.Parse(row[SOLLAZO_SystemAdmin_DAL.sa_cdateColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_sa_cdate = true;
                }

                if (row[SOLLAZO_SystemAdmin_DAL.sa_udateColumn.ColumnName] != Convert.DBNull)
                {
                    // The date round trip keeps only whole seconds.
                    model.sa_udate = DateTime.Parse(row[SOLLAZO_SystemAdmin_DAL.sa_udateColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_sa_udate = true;
                }

                #endregion
                return model;
            }
            else return null;
        }

        public List<SOLLAZO_SystemAdmin_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_SystemAdmin_Model> itemList = new List<SOLLAZO_SystemAdmin_Model>();
            // An empty table returns an empty, non-null list, and every row maps to a non-null
            // model.
            if (dt.Rows.Count == 0)
                return itemList;

            foreach (DataRow row in dt.Rows)
            {
                itemList.Add(DataRowToModel(row));
            }
            return itemList;
        }
        #endregion

        #region 管理员登录

        /// <summary>
        /// Salt fed to PBKDF2 in EncryptPass. It is fixed so that the same password yields the same
        /// stored hash on every call; altering it would stop every existing password from matching.
        /// </summary>
        public static readonly byte[] defaultKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

        /// <summary>
        /// 密码的单向散列（PBKDF2，盐为defaultKey byte[24]），不能还原
        /// </summary>
        public static string EncryptPass(string pass)
        {
            // 10000 iterations and 24 output bytes, Base64-encoded to a 32-character string.
            using (System.Security.Cryptography.Rfc2898DeriveBytes hash = new System.Security.Cryptography.Rfc2898DeriveBytes(pass, defaultKey, 10000))
                return Convert.ToBase64String(hash.GetBytes(24));
        }

        /// <summary>
        /// Admin names the cookie holding the encrypted admin id, and dateID the one holding the
        /// login date. Both names differ from the censor cookies, so the two logins do not
        /// overwrite each other's cookies.
        /// </summary>
        public static string Admin = "sysadmin";
        public static string dateID = "dateID";
        /// <summary>
        /// Only month, year and day appear in this pattern, so the formatted text changes once per
        /// calendar day, and IsLogin compares at that granularity.
        /// </summary>
        public static string dateIDFormat = "&MM^yyyy^dd|!";
        public static string LoginUrl = "/sys/Login.aspx";

        public static void NotLoginBack()
        {
            // Every branch of the confirm dialog sends the top window to LoginUrl; Response.End
            // then stops the rest of the page.
            if (IsLogin() == false)
            {
                string returnstr = string.Format("<Script Language='JavaScript'>if ( window.confirm('登陆超时，请重新登陆！')) {{ top.location.href='{0}' }}else{{ top.location.href='{0}' }} </script>", LoginUrl);
                HttpContext.Current.Response.Write(returnstr);
                HttpContext.Current.Response.End();
            }
        }

        public static Guid GetLoginKey()
        {
            // Parses the decrypted Admin cookie as a Guid. Text that is not a Guid throws, so call
            // it only after IsLogin returns true.
            return new Guid(CookieEncrypt.GetEncryptedCookieValue(Admin));
        }
        public static bool IsLogin()
        {
            //判断登录
            HttpCookie ck = CookieEncrypt.GetCookie(Admin);
            // Only cookies are checked here; the admin row is not loaded.
            if (ck == null || ck.Value == string.Empty)
                return false;
            // A login from an earlier day fails. For example, a cookie written at 23:59 no longer
            // equals the string dateIDFormat produces a minute later on the next day.
            if (CookieEncrypt.GetEncryptedCookieValue(dateID) != DateTime.Now.ToString(dateIDFormat))
                return false;
            return true;
        }

        public static void Exit()
        {
            // Only the Admin cookie is expired (one year back) and emptied. dateID is left in
            // place, but IsLogin already fails on the empty Admin cookie.
            HttpContext.Current.Response.Cookies[Admin].Expires = DateTime.Now.AddYears(-1);
            HttpContext.Current.Response.Cookies[Admin].Value = string.Empty;

            string returnstr = string.Format("<Script Language='JavaScript'> top.location.href='{0}'  </script>", LoginUrl);

            HttpContext.Current.Response.Write(returnstr);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// With isback false, the Admin cookie is cleared without writing the redirect or ending
        /// the response.
        /// </summary>
        public static void Exit(bool isback)
        {
            HttpContext.Current.Response.Cookies[Admin].Expires = DateTime.Now.AddYears(-1);
            HttpContext.Current.Response.Cookies[Admin].Value = string.Empty;

            if (isback)
            {
                string returnstr = string.Format("<Script Language='JavaScript'> top.location.href='{0}'  </script>", LoginUrl);
                HttpContext.Current.Response.Write(returnstr);
                HttpContext.Current.Response.End();
            }
        }

        public SOLLAZO_SystemAdmin_Model LoginModel(string user, string pass)
        {
            // Login passes the EncryptPass hash here. If the DAL returns null, the result is null.
            return DataRowToModel(service.LoginModel(user, pass));
        }

        #endregion
        /// <summary>
        /// 返回空表示修改成功
        /// </summary>
        public string UpdatePass(SOLLAZO_SystemAdmin_Model model)
        {
            using (SqlConnection conn = new SqlConnection(WebConnection.ConnectionString))
            {
                conn.Open();
                // There is no user-name check here. The single Update runs in a RepeatableRead
                // transaction; it rolls back and returns a message on failure, and an empty string
                // means it was saved.
                SqlTransaction tran = conn.BeginTransaction(IsolationLevel.RepeatableRead);
                if (this.Update(model, tran) == false)
                {
                    tran.Rollback();
                    return "保存失败";
                }

                tran.Commit();
                return string.Empty;
            }

        }

        /// <summary>
        /// 登录判断 true登录成功 false登录失败
        /// </summary>
        public bool Login(string user, string pass)
        {
            // The typed password is hashed before the lookup. No match returns false, and no
            // cookie is written.
            SOLLAZO_SystemAdmin_Model model = LoginModel(user, SOLLAZO_SystemAdmin_BLL.EncryptPass(pass));
            if (model == null)
                return false;

            // Cookies are set without an expiry argument. dateID records today's date in
            // dateIDFormat for IsLogin to compare.
            CookieEncrypt.SetEncryptedCookie(Admin, model.sa_id.ToString());
            CookieEncrypt.SetEncryptedCookie(dateID, DateTime.Now.ToString(dateIDFormat));
            return true;
        }

        public bool isExistUser(string user)
        {
            // Takes only the name, unlike the censor overload that also passes a key.
            return service.isExistUser(user);
        }

        public bool isExistPhone(string telePhone)
        {
            // Phone lookup is done entirely in the DAL; this only forwards the text.
            return service.isExistPhone(telePhone);
        }

        public SOLLAZO_SystemAdmin_Model GetPhoneModel(string phone)
        {
            // If the DAL returns null for the phone, DataRowToModel returns null too.
            return this.DataRowToModel(service.GetPhoneModel(phone));
        }
    }
}
