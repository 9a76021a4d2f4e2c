/*
 * Handles the admin sign-in page. The first load shows the system name and signs the user out when
 * an e query value is present. The login button first checks the licence online, and only then
 * verifies the credentials and redirects to the main page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PS_BLL;
using SoltaRix;
using Train_Common;
using Train_DBUtility;
using regsiter;

public partial class sys_Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SOLLAZO_Config_BLL c_Bll = new SOLLAZO_Config_BLL();
            SOLLAZO_Config_Model cm = c_Bll.GetKeyModel(1);
            this.litSysName.Text = cm.c_value;

            if (!string.IsNullOrEmpty(Request["e"]))
                SOLLAZO_SystemAdmin_BLL.Exit(false);
        }
    }
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        string error = "";

        // A failed licence check shows the returned error text and stops before any credentials
        // are looked at.
        RegisterClient reg = new RegisterClient("A002-1");
        //检查许可权限，不通过终止程序
        if (!reg.CheckKeyOnline(out error))
        {
            MessageBox.Show(this, error);
            return;
        }
        string user = txtUser.Text;
        string pass = txtPass.Text;
        LoginUser(user, pass);
    }

    private void LoginUser(string user, string pass)
    {
        SOLLAZO_SystemAdmin_BLL sysBll = new SOLLAZO_SystemAdmin_BLL();
        if (sysBll.Login(user, pass))
        {
            // Passing true ends the current response at the redirect, so nothing after this call
            // runs for a successful login.
            Response.Redirect("/sys/Main.aspx", true);
        }
        else
        {
            MessageBox.Show(this, "用户名或密码错误登录失败！");
        }
    }
}
