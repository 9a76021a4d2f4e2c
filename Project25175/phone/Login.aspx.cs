/*
 * Phone login page. On first load it shows the system name from config key 1. It then either logs
 * the user out when an "e" query value is present, or skips the form and redirects to the meal
 * ordering page when the auto-login cookie holds true. Clicking login passes the typed user and
 * password to the teacher business layer, which signals success by returning an empty string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PS_BLL;
using Train_Common;

public partial class phone_Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SOLLAZO_Config_BLL cbll = new SOLLAZO_Config_BLL();
            SoltaRix.SOLLAZO_Config_Model cm = cbll.GetKeyModel(1);
            this.litSysName.Text = cm.c_value;

            if (!string.IsNullOrEmpty(Request["e"]))
            {
                SOLLAZO_Teacher_BLL.Exit(false);
            }
            else
            {
                //验证自动登录
                HttpCookie AutoLogin = Train_Common.CookieEncrypt.GetCookie(SOLLAZO_Teacher_BLL.AutoLogin);
                // A missing cookie and an empty value both fall through to showing the login form.
                if (AutoLogin !=null && AutoLogin.Value != string.Empty)
                {
                    // Convert.ToBoolean accepts only "true" or "false" text, in any case, and
                    // throws a FormatException for anything else in the cookie.
                    if (Convert.ToBoolean(AutoLogin.Value))
                        Response.Redirect("/phone/OrderMeal/OrderMeal.aspx", true);
                }
            }
        }
    
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        string user = this.txtUser.Text;
        string pass = this.txtPass.Text;
        LoginUser(user, pass);
    }

    /// <summary>
    /// The second parameter, named phone, receives the password box text from btnLogin_Click.
    /// </summary>
    private void LoginUser(string user, string phone)
    {
        SOLLAZO_Teacher_BLL tbll = new SOLLAZO_Teacher_BLL();
        //是否自动登录
        bool lastAutoLogin = cbAutoLogin.Checked;
        string err = tbll.Login(user, phone, lastAutoLogin);
        // Passing true ends the response, so nothing after the redirect runs; any non-empty error
        // text is shown as a message box instead.
        if (err == string.Empty) { Response.Redirect("/phone/OrderMeal/OrderMeal.aspx", true); }
        else {  MessageBox.Show(this, err); }
    }
}
