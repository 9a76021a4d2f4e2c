/*
 * Changes the signed-in admin's user name and password after checking the current ones again. Save
 * first requires the OpenUpdatePass app setting to be true. It then looks up the account by the
 * old user name and encrypted old password and checks the new values' lengths. Finally it updates
 * that account with the new name, the encrypted password and the update time.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PS_BLL;
using SoltaRix;
using Train_Common;

public partial class sys_UpdatePass : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        if (!IsPostBack)
        { }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {

        int code = Save();
        if (code == 1)
        {
            MessageBox.Show(this, "已保存修改密码！");
        }
        else if (code == 2)
        {
            MessageBox.Show(this, "错误！保存失败");
        }
    }
    /// <summary>
    /// 保存信息表
    /// </summary>
    private int Save()
    {
        // The comparison is trimmed and case-insensitive, so True or TRUE also enables it; the
        // setting must be present, since Trim is called on it directly.
        int mode = System.Configuration.ConfigurationManager.AppSettings["OpenUpdatePass"].Trim().ToLower() == "true" ? 1 : 0;
        if (mode == 0)
        {
            MessageBox.Show(this, "演示程序禁止修改！");
            return 3;
        }

        SOLLAZO_SystemAdmin_BLL sa_Bll = new SOLLAZO_SystemAdmin_BLL();
        string oldUser = txtsa_user.Text.Trim();
        string oldPass = txtsa_pass.Text.Trim();
        // The old password goes through EncryptPass before the lookup, the same way the new
        // password is stored below.
        SOLLAZO_SystemAdmin_Model loginModel = sa_Bll.LoginModel(oldUser, SOLLAZO_SystemAdmin_BLL.EncryptPass(oldPass));
        if (loginModel == null)
        {
            MessageBox.Show(this.Page, "原用户名或密码不正确，请重新填写！"); return 3;
        }
        if (txtNewUser.Text.Length > 255)
        {
            MessageBox.Show(this.Page, "用户名最多只能填写255个字符！当前" + txtNewUser.Text.Length + "字符"); return 3;
        }
        // Only the second new-password box is checked and saved.
        if (txtNewPass2.Text.Length > 255)
        {
            MessageBox.Show(this.Page, "密码最多只能填写255个字符！当前" + txtNewPass2.Text.Length + "字符"); return 3;
        }
        //防止SQL
        string newUser = PageValidate.InputText(txtNewUser.Text, 255);
        string newPass = PageValidate.InputText(txtNewPass2.Text, 255);

        DateTime dt = DateTime.Now;


        SOLLAZO_SystemAdmin_Model model = new SOLLAZO_SystemAdmin_Model();
        // The account id comes from the looked-up record, so the change applies to the account
        // that matched the old credentials.
        model.sa_id = loginModel.sa_id;
        model.sa_user = newUser;
        model.sa_pass = SOLLAZO_SystemAdmin_BLL.EncryptPass(newPass);
        model.sa_udate = dt;

        if (!sa_Bll.Update(model))
        {
            return 2;
        }

        return 1;
    }
}
