/*
 * Business layer for censor records, plus the static login helpers for the censor pages. Data
 * calls go to one SOLLAZO_Censor_DAL instance, and the DataRow or DataTable results become
 * SOLLAZO_Censor_Model objects through DataRowToModel. Batch deletes and password changes open
 * their own connection and run in a single transaction. Login state lives only in three browser
 * cookies. Login hashes the typed password with EncryptPass, finds the censor and writes the
 * cookies. IsLogin and GetLoginKey read the cookies back on later requests, and Exit expires them.
 * IsLogin checks that the Admin cookie is present before it calls GetLoginKey, because GetLoginKey
 * assumes the cookie holds a Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using SoltaRix;
using PS_DAL;
using Train_Common;
using Train_DBUtility;
using System.Web;

namespace PS_BLL
{
    /// <summary>
    /// 巡查员(巡查员表)
    /// </summary>
    public class SOLLAZO_Censor_BLL
    {
        /// <summary>
        /// Every query in this class goes through this one DAL object, including the overloads that
        /// take a transaction.
        /// </summary>
        private SOLLAZO_Censor_DAL service = new SOLLAZO_Censor_DAL();

        #region 公开服务

        /// <summary>
        /// 分页语句
        /// </summary>
        public DataTable Pageing(string column, string from, string where, string order, SqlParameter[] param, int pageStart, int pageEnd, out int count)
        {
            // The column, from, where and order fragments and the paging bounds are handed to the
            // DAL unchanged, and count is filled in by the DAL.
            return service.Pageing(column, from, where, order, param, pageStart, pageEnd, out count);
        }

        /// <summary>
        /// 添加SOLLAZO_Censor_Model对象
        /// </summary>
        public bool Add(SOLLAZO_Censor_Model model)
        {
            // Passes null for the transaction. The overload below forwards a caller's open
            // transaction, so the insert commits or rolls back together with other work.
            return service.Add(model, null);
        }

        /// <summary>
        /// 添加SOLLAZO_Censor_Model对象
        /// </summary>
        public bool Add(SOLLAZO_Censor_Model model, SqlTransaction tran)
        {
            return service.Add(model, tran);
        }

        /// <summary>
        /// 更新SOLLAZO_Censor_Model对象
        /// </summary>
        public bool Update(SOLLAZO_Censor_Model model)
        {
            // Same split as Add: null here, and the caller's transaction in the two-argument form.
            return service.Update(model, null);
        }

        /// <summary>
        /// 更新SOLLAZO_Censor_Model对象
        /// </summary>
        public bool Update(SOLLAZO_Censor_Model model, SqlTransaction tran)
        {
            return service.Update(model, tran);
        }


        /// <summary>
        /// 删除SOLLAZO_Censor_Model对象
        /// </summary>
        public int Delete(params string[] keys)
        {
            // One key is deleted without a transaction and returns 1 or 0. Two or more keys share
            // one transaction, and an empty array returns 0. Each key must be Guid text, because
            // new Guid throws FormatException otherwise.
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
                    // Commits even when some deletes returned false, so the result counts only
                    // successful deletes. For example, three keys where one matches nothing commit
                    // the other two and return 2. A FormatException in the loop skips this Commit,
                    // so the batch is never committed.
                    tran.Commit();
                    return result;
                }
            }
            else return 0;
        }

        /// <summary>
        /// 删除SOLLAZO_Censor_Model对象
        /// </summary>
        public bool Delete(Guid key, SqlTransaction tran)
        {
            // Builds the where clause from the key column's name: for a column named cr_id it
            // reads cr_id=@cr_id. The Guid comes in as the parameter from cr_idParam, never as SQL
            // text.
            return service.Delete(string.Format("{0}=@{0}", SOLLAZO_Censor_DAL.cr_idColumn.ColumnName),
                tran,
                service.cr_idParam(key));
        }
        /// <summary>
        /// 删除SOLLAZO_Censor_Model对象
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
            // The column name is concatenated into the SQL, so it must look like a plain
            // identifier. cr_user passes and gives cr_user = @cr_user. A null name, or one with a
            // space, bracket or dot, returns false without a query. The value is always sent as a
            // parameter.
            if (columnName == null || !Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return false;
            return service.isExist(columnName + " = " + "@" + columnName,
                new SqlParameter(columnName, value));
        }

        /// <summary>
        /// 根据主键返回SOLLAZO_Censor_Model对象
        /// </summary>
        public SOLLAZO_Censor_Model GetModel(Guid key)
        {
            // If GetModelData returns null, DataRowToModel turns it into a null model.
            return DataRowToModel(service.GetModelData(key, null));
        }

        /// <summary>
        /// 根据主键返回SOLLAZO_Censor_Model对象
        /// </summary>
        public SOLLAZO_Censor_Model GetModel(Guid key, SqlTransaction tran)
        {
            return DataRowToModel(service.GetModelData(key, tran));
        }


        /// <summary>
        /// Maps the row column by column. A DBNull value leaves the property at its default and
        /// sets the matching DBNull_ flag, which tells a stored NULL apart from a real zero, false
        /// or empty value. Every column named here must exist in the row, or the indexer throws.
        /// </summary>
        public SOLLAZO_Censor_Model DataRowToModel(DataRow row)
        {
            if (row != null)
            {
                SOLLAZO_Censor_Model model = new SOLLAZO_Censor_Model();
                #region Load Column
                if (row[SOLLAZO_Censor_DAL.cr_idColumn.ColumnName] != Convert.DBNull)
                {
                    // Guid, int and DateTime columns are read through their text and parsed.
                    // String and bool columns are cast directly, so a column of another type
                    // throws InvalidCastException.
                    model.cr_id = new Guid(row[SOLLAZO_Censor_DAL.cr_idColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_cr_id = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_indexColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_index = int.Parse(row[SOLLAZO_Censor_DAL.cr_indexColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_cr_index = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_nameColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_name = (string)row[SOLLAZO_Censor_DAL.cr_nameColumn.ColumnName];
                }
                else
                {
                    model.DBNull_cr_name = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_phoneColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_phone = (string)row[SOLLAZO_Censor_DAL.cr_phoneColumn.ColumnName];
                }
                else
                {
                    model.DBNull_cr_phone = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_userColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_user = (string)row[SOLLAZO_Censor_DAL.cr_userColumn.ColumnName];
                }
                else
                {
                    model.DBNull_cr_user = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_passColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_pass = (string)row[SOLLAZO_Censor_DAL.cr_passColumn.ColumnName];
                }
                else
                {
                    model.DBNull_cr_pass = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_noteColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_note = (string)row[SOLLAZO_Censor_DAL.cr_noteColumn.ColumnName];
                }
                else
                {
                    model.DBNull_cr_note = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_cancelColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_cancel = (bool)row[SOLLAZO_Censor_DAL.cr_cancelColumn.ColumnName];
                }
                else
                {
                    model.DBNull_cr_cancel = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_cdateColumn.ColumnName] != Convert.DBNull)
                {
                    // DateTime.Parse of the default ToString text keeps whole seconds only, so
                    // 12:00:00.750 comes back as 12:00:00.
                    model.cr_cdate = DateTime.Parse(row[SOLLAZO_Censor_DAL.cr_cdateColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_cr_cdate = true;
                }

                if (row[SOLLAZO_Censor_DAL.cr_udateColumn.ColumnName] != Convert.DBNull)
                {
                    model.cr_udate = DateTime.Parse(row[SOLLAZO_Censor_DAL.cr_udateColumn.ColumnName].ToString());
                }
                else
                {
                    model.DBNull_cr_udate = true;
                }

                #endregion
                return model;
            }
            else return null;
        }

        public List<SOLLAZO_Censor_Model> DataTableToList(DataTable dt)
        {
            List<SOLLAZO_Censor_Model> itemList = new List<SOLLAZO_Censor_Model>();
            // An empty table gives an empty list, never null. A null table throws on dt.Rows.
            if (dt.Rows.Count == 0)
                return itemList;

            foreach (DataRow row in dt.Rows)
            {
                // Rows taken from a table are never null, so every entry added is a model.
                itemList.Add(DataRowToModel(row));
            }
            return itemList;
        }

        /// <summary>
        /// 巡查员选项
        /// </summary>
        public DataTable GetOption()
        {
            return service.GetOption();
        }
        #endregion

        #region 管理员登录

        /// <summary>
        /// Fixed salt shared by every EncryptPass call, so the same password always hashes to the
        /// same text. That is what lets the stored value be matched at login. Changing these bytes
        /// would stop every stored hash from matching.
        /// </summary>
        public static readonly byte[] defaultKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

        /// <summary>
        /// 密码的单向散列（PBKDF2，盐为defaultKey byte[24]），不能还原
        /// </summary>
        public static string EncryptPass(string pass)
        {
            // PBKDF2 with 10000 iterations. The 24 derived bytes encode to exactly 32 Base64
            // characters with no padding, since 24 is a multiple of 3.
            using (System.Security.Cryptography.Rfc2898DeriveBytes hash = new System.Security.Cryptography.Rfc2898DeriveBytes(pass, defaultKey, 10000))
                return Convert.ToBase64String(hash.GetBytes(24));
        }

        /// <summary>
        /// Cookie names used by Login, IsLogin and Exit. Admin holds the encrypted censor id, and
        /// dateID holds the login date written with dateIDFormat.
        /// </summary>
        public static string AutoLogin = "autoLogin";
        public static string Admin = "censor@xcxt";
        public static string dateID = "scdateID";
        public static string dateIDFormat = "MM&^yyyy^|dd!";
        /// <summary>
        /// Target of the redirect scripts written by NotLoginBack and Exit.
        /// </summary>
        public static string LoginUrl = "/phone/Login.aspx";

        public static void NotLoginBack()
        {
            // Both confirm branches send the top window to LoginUrl, so the dialog only delays the
            // redirect. The doubled braces are string.Format escapes for the script's own braces.
            if (IsLogin() == false)
            {
                string returnstr = string.Format("<Script Language='JavaScript'>if ( window.confirm('登陆超时，请重新登陆！')) {{ top.location.href='{0}' }}else{{ top.location.href='{0}' }} </script>", LoginUrl);
                HttpContext.Current.Response.Write(returnstr);
                // Response.End stops the page here, so nothing after a failed NotLoginBack call
                // runs.
                HttpContext.Current.Response.End();
            }
        }

        public static Guid GetLoginKey()
        {
            // Decrypts the Admin cookie and parses it as a Guid; text that is not a Guid throws.
            return new Guid(CookieEncrypt.GetEncryptedCookieValue(Admin).ToString());
        }
        public static bool IsLogin()
        {
            //判断登录
            HttpCookie ck = CookieEncrypt.GetCookie(Admin);
            // A missing or empty Admin cookie fails without touching the database. Otherwise every
            // call loads the censor row.
            if (ck == null || ck.Value == string.Empty)
                return false;
            SOLLAZO_Censor_Model model = new SOLLAZO_Censor_BLL().GetModel(SOLLAZO_Censor_BLL.GetLoginKey());
            // If the id has no row, or the censor has cr_cancel set, the cookies are cleared
            // through Exit(false). That writes no redirect script and leaves the response open for
            // the caller.
            if (model == null || model.cr_cancel == true)
            {
                Exit(false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 注销界面（直接返回登录界面）
        /// </summary>
        public static void Exit()
        {

            Exit(true);

        }
        /// <summary>
        /// 注销界面（直接返回登录界面）
        /// </summary>
        /// <param name="isback">false时只清除登录信息，不返回登录界面</param>
        public static void Exit(bool isback)
        {
            // Setting Expires 20 years back and emptying the value makes the browser drop each of
            // the three cookies. Response.Cookies[name] creates the outgoing cookie if it is
            // absent.
            HttpContext.Current.Response.Cookies[Admin].Expires = DateTime.Now.AddYears(-20);
            HttpContext.Current.Response.Cookies[Admin].Value = string.Empty;

            HttpContext.Current.Response.Cookies[AutoLogin].Expires = DateTime.Now.AddYears(-20);
            HttpContext.Current.Response.Cookies[AutoLogin].Value = string.Empty;

            HttpContext.Current.Response.Cookies[dateID].Expires = DateTime.Now.AddYears(-20);
            HttpContext.Current.Response.Cookies[dateID].Value = string.Empty;

            if (isback)
            {
                string returnstr = string.Format("<Script Language='JavaScript'> top.location.href='{0}'  </script>", LoginUrl);
                HttpContext.Current.Response.Write(returnstr);
                HttpContext.Current.Response.End();
            }
        }

        /// <summary>
        /// Login passes the EncryptPass output here, not the typed password.
        /// </summary>
        public SOLLAZO_Censor_Model LoginModel(string user, string pass)
        {
            return DataRowToModel(service.LoginModel(user, pass));
        }

        /// <summary>
        /// 返回空表示修改成功
        /// </summary>
        public string UpdatePass(SOLLAZO_Censor_Model model)
        {
            using (SqlConnection conn = new SqlConnection(WebConnection.ConnectionString))
            {
                conn.Open();
                // The name check and the update run on one connection in one RepeatableRead
                // transaction, so rows read by the check stay locked until Commit or Rollback.
                SqlTransaction tran = conn.BeginTransaction(IsolationLevel.RepeatableRead);
                // A taken user name commits without having written anything and returns the
                // message. cr_id is passed along with the name.
                if (isExistUser(model.cr_user, model.cr_id, tran))
                {
                    tran.Commit();
                    return "用户名已存在请重新填写！";
                }
                // A failed update rolls back and returns a message; an empty string means success.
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
        /// Transaction-bound form of the name check, used by UpdatePass.
        /// </summary>
        private bool isExistUser(string cr_user, Guid cr_id, SqlTransaction tran)
        {
            return service.isExistUser(cr_user, cr_id, tran);
        }

        /// <summary>
        /// 登录判断 返回空表示登录成功，否则返回失败原因
        /// </summary>
        public string Login(string user, string pass, bool alogin)
        {
            // The typed password is hashed with EncryptPass before the lookup.
            SOLLAZO_Censor_Model model = LoginModel(user, SOLLAZO_Censor_BLL.EncryptPass(pass));
            if (model == null)
                return "用户名或密码错误登录失败！";
            // A cancelled censor with the right password still fails, before any cookie is
            // written.
            if (model.cr_cancel == true)
                return "登录失败！该巡查员已注销！";
            if (alogin)
            {
                // With alogin, the three cookies get an expiry ten years ahead; without it they
                // are set with no expiry argument. In both cases dateID holds the current date
                // formatted with dateIDFormat.
                CookieEncrypt.SetCookie(AutoLogin, "true", DateTime.Now.AddYears(10));
                CookieEncrypt.SetEncryptedCookie(Admin, model.cr_id.ToString(), DateTime.Now.AddYears(10));
                CookieEncrypt.SetEncryptedCookie(dateID, DateTime.Now.ToString(dateIDFormat), DateTime.Now.AddYears(10));
            }
            else
            {
                CookieEncrypt.SetCookie(AutoLogin, "false");
                CookieEncrypt.SetEncryptedCookie(Admin, model.cr_id.ToString());
                CookieEncrypt.SetEncryptedCookie(dateID, DateTime.Now.ToString(dateIDFormat));
            }
            return string.Empty;
        }

        /// <summary>
        /// Check with no transaction. The key is passed through along with the name.
        /// </summary>
        public bool isExistUser(string sa_user, Guid key)
        {
            return service.isExistUser(sa_user, key);
        }

        #endregion
    }
}
