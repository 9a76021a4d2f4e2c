/*
 * Lets the main administrator add a sub-administrator account. Page_Load repeats the sa_main 1
 * gate used by the admin list and ends the response for anyone else. On submit, Save checks field
 * lengths and phone uniqueness, builds the model with sa_main 0 and an encrypted password, and
 * inserts it. On success the page runs a script that calls window.parent.reload(); otherwise it
 * shows an error, or relies on the message Save already gave.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class sys_Admin_AdminAdd : System.Web.UI.Page
{
    protected TextBox txtsa_user;
    protected RequiredFieldValidator rfvsa_user;
    protected TextBox txtsa_pass;
    protected RequiredFieldValidator rfvsa_pass;
    protected TextBox txtsa_name;
    protected RequiredFieldValidator rfvsa_name;
    protected TextBox txt_phone;
    protected RequiredFieldValidator rfvphone;
    protected TextBox txtsa_question;
    protected RequiredFieldValidator rfvsa_question;
    protected TextBox txtsa_answer;
    protected RequiredFieldValidator rfvsa_answer;
    protected Button btnSubmit;
    protected HtmlForm from1;

    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        Guid sa_id = PS_BLL.SOLLAZO_SystemAdmin_BLL.GetLoginKey();
        PS_BLL.SOLLAZO_SystemAdmin_BLL bll = new PS_BLL.SOLLAZO_SystemAdmin_BLL();
        SoltaRix.SOLLAZO_SystemAdmin_Model model = bll.GetModel(sa_id);
        // NotLoginBack runs first, then the login key is resolved to a model. A null model or a
        // non-main account stops here.
        if (model == null || model.sa_main != 1)
        {
            Response.Write("总管理员才能设置");
            Response.End();
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Save returns 1 on insert, 2 when Add fails, and 3 when it has already shown its own
        // message.
        int status = Save();
        if (status == 1)
        {
            Train_Common.MessageBox.WriterScript(this, "window.parent.reload();");
        }
        else if (status == 2) Train_Common.MessageBox.Show(this, "错误！保存失败");
    }

    private int Save()
    {
        // The checks use raw text lengths and return 3 at the first field over its limit. For
        // example, a 51-character user name stops the save before the later fields are checked.
        if (txtsa_user.Text.Length > 50) { Train_Common.MessageBox.Show(this.Page, "用户名最多只能填写50个字符！当前" + txtsa_user.Text.Length + "字符"); return 3; }
        if (txtsa_pass.Text.Length > 50) { Train_Common.MessageBox.Show(this.Page, "密码最多只能填写50个字符！当前" + txtsa_pass.Text.Length + "字符"); return 3; }
        if (txtsa_name.Text.Length > 50) { Train_Common.MessageBox.Show(this.Page, "姓名最多只能填写50个字符！当前" + txtsa_name.Text.Length + "字符"); return 3; }
        if (txtsa_question.Text.Length > 100) { Train_Common.MessageBox.Show(this.Page, "问题最多只能填写100个字符！当前" + txtsa_question.Text.Length + "字符"); return 3; }
        if (txt_phone.Text.Length > 50) { Train_Common.MessageBox.Show(this.Page, "手机号最多只能填写50个字符！当前" + txt_phone.Text.Length + "字符"); return 3; }
        if (txtsa_answer.Text.Length > 100) { Train_Common.MessageBox.Show(this.Page, "sa_answer最多只能填写100个字符！当前" + txtsa_answer.Text.Length + "字符"); return 3; }
                    
        DateTime cdate = DateTime.Now;
        DateTime udate = DateTime.Now;
        // Values pass through InputText with the same limits as the checks above, while the phone
        // is stored and checked as typed.
        string sa_user = Train_Common.PageValidate.InputText(txtsa_user.Text, 50);
        string sa_pass = Train_Common.PageValidate.InputText(txtsa_pass.Text, 50);
        string sa_name = Train_Common.PageValidate.InputText(txtsa_name.Text, 50);
        string sa_note = "";
        string sa_question = Train_Common.PageValidate.InputText(txtsa_question.Text, 100);
        string sa_answer = Train_Common.PageValidate.InputText(txtsa_answer.Text, 100);

        SoltaRix.SOLLAZO_SystemAdmin_Model m_Model = new SoltaRix.SOLLAZO_SystemAdmin_Model();
        PS_BLL.SOLLAZO_SystemAdmin_BLL l_bll = new PS_BLL.SOLLAZO_SystemAdmin_BLL();

        m_Model.sa_id = System.Guid.NewGuid();
        // A phone already present in the sa_phone column returns 3, and nothing is stored.
        if (l_bll.isExist("sa_phone", txt_phone.Text))
        {
            Train_Common.MessageBox.Show(this, "手机号已存在");
            return 3;
        }
        m_Model.sa_cdate = cdate;
        m_Model.sa_udate = udate;
        // sa_main 0 puts the account in the admin list's filter and keeps it from passing the
        // sa_main 1 gate on these pages.
        m_Model.sa_main = 0;
        m_Model.sa_user = sa_user;
        // Only the EncryptPass form of the password is stored in the model.
        m_Model.sa_pass = PS_BLL.SOLLAZO_SystemAdmin_BLL.EncryptPass(sa_pass);
        m_Model.sa_name = sa_name;
        m_Model.sa_note = sa_note;
        m_Model.sa_question = sa_question;
        m_Model.sa_answer = sa_answer;
        m_Model.sa_phone = txt_phone.Text;
        if (!l_bll.Add(m_Model))
        {
            return 2;
        }

        return 1;
    }
}
