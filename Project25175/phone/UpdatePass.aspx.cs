/*
 * Page where a logged-in teacher changes their name and phone number. Save checks both lengths,
 * then uses the phone text as the login name and, after encryption, as the password. It rejects a
 * phone reported as existing and updates the record keyed by the logged-in teacher's id. On
 * success the page redirects to a completion page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PS_BLL;
using SoltaRix;

public partial class phone_UpdatePass : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_Teacher_BLL.NotLoginBack();
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        int status = Save();
        if (status == 1) Response.Redirect("UpdatePassComplete.aspx",true);
        else if (status == 2) Train_Common.MessageBox.Show(this, "错误！保存失败");

    }

    /// <summary>
    /// Returns 1 on success, 2 when the update fails and 3 after a validation message.
    /// </summary>
    private int Save()
    {
        if (this.txtNewUser.Text.Length > 50)
        {
            Train_Common.MessageBox.Show(this.Page, "姓名最多只能填写50个字符！当前" + this.txtNewUser.Text.Length + "字符");
            return 3;
        }
        if (this.txt_Phone.Text.Length > 50)
        {
            Train_Common.MessageBox.Show(this.Page, "手机号最多只能填写50个字符！当前" + this.txt_Phone.Text.Length + "字符");
            return 3;
        }

        // The id comes from the login state and is also passed to the duplicate check together
        // with the phone.
        Guid tid = SOLLAZO_Teacher_BLL.GetLoginKey();
        string user = Train_Common.PageValidate.InputText(this.txt_Phone.Text, 255);
        // Both user and phone are read from the phone box, with a limit of 255, even though its
        // length was already capped at 50 above.
        string phone = Train_Common.PageValidate.InputText(this.txt_Phone.Text, 255);

        SOLLAZO_Teacher_BLL tbll = new SOLLAZO_Teacher_BLL();

        //检查是否重名


        if (tbll.isExistUser(user, tid))
        {
            Train_Common.MessageBox.Show(this.Page, string.Format("手机号【{0}】已存在请重新填写一个手机号!", user));
            return 3;
        }
        DateTime t_udate = DateTime.Now;

        SOLLAZO_Teacher_Model tm = new SOLLAZO_Teacher_Model();
        tm.t_id = tid;
        tm.t_user = user;
        // As at registration, the password is reset to the encrypted phone number.
        tm.t_pass = SOLLAZO_Teacher_BLL.EncryptPass(phone);
        tm.t_name = this.txtNewUser.Text;
        // The stored phone is the raw box text, while the login name went through InputText.
        tm.t_phone = this.txt_Phone.Text;
        tm.t_udate = t_udate;

        if (!tbll.Update(tm)) return 2;

        return 1;


    }

}
