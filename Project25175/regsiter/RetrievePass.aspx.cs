/*
 * Last step of password recovery, where the user sets a new user name and password for the account
 * RPReply approved. The first load accepts the request only when the id query value parses as a
 * GUID and equals Context.Items["RetrievePassId"], which RPReply sets just before its
 * Server.Transfer. Otherwise the page transfers to RPUser. The accepted id is kept in
 * ViewState["id"] for the saving postback, and a successful save moves on to RPComplete.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Train_Common;

public class regsiter_RetrievePass : System.Web.UI.Page
{
    protected regsiter_RHead RHead;
    protected TextBox txtt_user;
    protected RequiredFieldValidator rfvt_user;
    protected RegularExpressionValidator revtxtu_user;
    protected TextBox txtt_pass;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtt_pass2;
    protected CompareValidator cbpass;
    protected Button btnUpdate;
    protected HtmlForm from1;
    protected regsiter_RFooter RFooter;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Context.Items lives for one request only, so a direct request to this URL has no
            // RetrievePassId item and goes back to RPUser.
            if (!string.IsNullOrEmpty(Request["id"]) && Context.Items["RetrievePassId"] != null)
            {
                PS_BLL.SOLLAZO_SystemAdmin_BLL _bll = new PS_BLL.SOLLAZO_SystemAdmin_BLL();
                Guid id;
                if (!Guid.TryParse(Request["id"], out id))
                    Server.Transfer("RPUser.aspx", true);
                // Both sides are GUID strings built by ToString, so any id other than the one
                // RPReply verified fails this comparison.
                if (id.ToString() != Context.Items["RetrievePassId"].ToString())
                {
                    Server.Transfer("RPUser.aspx", true);
                }
                ViewState["id"] = id.ToString();       
            }
            else
            {
                Server.Transfer("RPUser.aspx", true);
            }
        }
    }

    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        // Status 3 means Save has already shown a message, so only 1 and 2 need handling here.
        int status = Save();
        if (status == 1)
        {
            Server.Transfer("RPComplete.aspx", true);
        }
        else if (status == 2) MessageBox.Show(this, "错误！保存失败");
    }

    private int Save()
    {
        if (txtt_user.Text.Length > 50) { MessageBox.Show(this.Page, "用户名最多只能填写50个字符！当前" + txtt_user.Text.Length + "字符"); return 3; }
        if (txtt_pass.Text.Length > 100) { MessageBox.Show(this.Page, "密码最多只能填写100个字符！当前" + txtt_pass.Text.Length + "字符"); return 3; }

        DateTime time = DateTime.Now;
        string sa_user = PageValidate.InputText(txtt_user.Text, 50);
        string sa_pass = PageValidate.InputText(txtt_pass.Text, 100);


        SoltaRix.SOLLAZO_SystemAdmin_Model m_Model = new SoltaRix.SOLLAZO_SystemAdmin_Model();
        PS_BLL.SOLLAZO_SystemAdmin_BLL l_bll = new PS_BLL.SOLLAZO_SystemAdmin_BLL();

        // ViewState["id"] was set on the first load, so the update targets only the approved
        // account.
        m_Model.sa_id = new Guid(this.ViewState["id"].ToString());
        m_Model.sa_udate = time;
        m_Model.sa_user = sa_user;
        // The model passed to UpdatePass carries only the id, the update time, the new user name
        // and the EncryptPass result.
        m_Model.sa_pass = PS_BLL.SOLLAZO_SystemAdmin_BLL.EncryptPass(sa_pass);
        string str = l_bll.UpdatePass(m_Model);
        if (str != string.Empty)
        {
            MessageBox.Show(this.Page, str);
            return 3;
        }
        if (str != string.Empty) return 2;

        return 1;
    }
}
