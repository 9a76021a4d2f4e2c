/*
 * First step of password recovery. It finds the account registered to the entered phone number and
 * transfers to RPReply with that account's id, or shows a message when no account matches.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Train_Common;

public class RetrievePass_RPUser : Page
{
    protected regsiter_RHead RHead;
    protected RequiredFieldValidator rfvCustName;
    protected TextBox txtPhone;
    protected Button btnSubmit;
    protected HtmlForm from1;
    protected regsiter_RFooter RFooter;

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // The phone text is trimmed and passed through PageValidate.InputText with 50 before the
        // lookup.
        string phone = PageValidate.InputText(txtPhone.Text.Trim(), 50);
        PS_BLL.SOLLAZO_SystemAdmin_BLL l_bll = new PS_BLL.SOLLAZO_SystemAdmin_BLL();
        SoltaRix.SOLLAZO_SystemAdmin_Model phoneModel = l_bll.GetPhoneModel(phone);
        if (phoneModel != null)
        {
            // preserveForm true keeps the posted form values available to RPReply after the
            // transfer.
            Server.Transfer(string.Format("RPReply.aspx?id={0}", phoneModel.sa_id), true);
        }
        else
        {
            MessageBox.Show(this, "手机号码没有对应的账号！");
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
