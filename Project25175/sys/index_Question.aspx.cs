/*
 * Lets the signed-in admin change the security question, its answer and the phone number. The
 * first load shows the phone and the current question and keeps the login key in ViewState. On
 * submit, OpenUpdatePass must be true. The typed old answer must also equal the stored one before
 * the record with the ViewState key is updated.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PS_BLL;
using SoltaRix;
using Train_Common;

public partial class sys_index_Question : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        if (!IsPostBack)
        {
            SOLLAZO_SystemAdmin_BLL sa_bll = new SOLLAZO_SystemAdmin_BLL();
            SOLLAZO_SystemAdmin_Model sa_model = sa_bll.GetModel(SOLLAZO_SystemAdmin_BLL.GetLoginKey());
            this.txt_phone.Text = sa_model.sa_phone;
            this.litOldQuestion.Text = sa_model.sa_question;
            // The key is kept in ViewState so the update on postback targets the account loaded
            // here.
            this.ViewState["key"] = SOLLAZO_SystemAdmin_BLL.GetLoginKey();
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Same gate as the password page: a missing setting fails at Trim, and anything other than
        // true, ignoring case and spaces, blocks the change.
        int mode = System.Configuration.ConfigurationManager.AppSettings["OpenUpdatePass"].Trim().ToLower() == "true" ? 1 : 0;
        if (mode == 0)
        {
            MessageBox.Show(this, "演示程序禁止修改！");
            return;
        }

        SOLLAZO_SystemAdmin_BLL sa_Bll = new SOLLAZO_SystemAdmin_BLL();
        SOLLAZO_SystemAdmin_Model model = sa_Bll.GetModel(SOLLAZO_SystemAdmin_BLL.GetLoginKey());

        string oldAnswer = this.txtOldAnswer.Text.Trim();
        string newQuest = this.txtNewQuestion.Text.Trim();
        string newAnswer = this.txtNewAnswer.Text.Trim();

        // This is an exact, case-sensitive match against the trimmed input; the stored answer is
        // not trimmed.
        if (model.sa_answer == oldAnswer)
        {
            SOLLAZO_SystemAdmin_Model mm = new SOLLAZO_SystemAdmin_Model();
            mm.sa_id = new Guid(this.ViewState["key"].ToString());
            mm.sa_question = newQuest;
            mm.sa_answer = newAnswer;
            mm.sa_phone = this.txt_phone.Text;
            if (!sa_Bll.Update(mm))
            {
                MessageBox.Show(this, "修改失败！");
            }
            else
            {
                // Only the new-answer box is cleared; the old-answer and new-question boxes keep
                // their text.
                this.litOldQuestion.Text = mm.sa_question;
                this.txtNewAnswer.Text = string.Empty;
                MessageBox.Show(this, "已成功修改，找回密码提问与回答！");
            }
        }
        else
        {
            MessageBox.Show(this, "修改失败，旧提问回答错误！");
        }
    }
}
