/*
 * Registers a new local account and this installation through registerclient. On first load,
 * CheckDefault asks the client for its state and either shows an error or jumps to
 * RegisterComplete. On submit, the page checks that the user name and phone are unused, saves the
 * local account, then calls RegisterServer with the MAC data, the request host and the contact
 * fields. If that call fails, the local account is deleted again, so no account is left without a
 * matching registration.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Train_Common;

namespace Project25175
{
    public class Register : System.Web.UI.Page
    {
        protected regsiter_RHead RHead;
        protected RequiredFieldValidator rfvCustName;
        protected TextBox TxtCustName;
        protected RequiredFieldValidator rfvTxtContacts;
        protected TextBox TxtContacts;
        protected RequiredFieldValidator rfvQQ;
        protected TextBox TxtQQ;
        protected RequiredFieldValidator rfvTxtTelePhone;
        protected TextBox TxtTelePhone;
        protected RequiredFieldValidator rfvTxtEmail;
        protected TextBox TxtEmail;
        protected RequiredFieldValidator rfvt_user;
        protected RegularExpressionValidator revtxtu_user;
        protected TextBox txtt_user;
        protected RequiredFieldValidator rfvt_pass;
        protected TextBox txtt_pass;
        protected CompareValidator cbpass;
        protected TextBox txtt_pass2;
        protected TextBox txtNewQuestion;
        protected RequiredFieldValidator rfvNewQuestion;
        protected TextBox txtNewAnswer;
        protected RequiredFieldValidator rfvNewAnswer;
        protected Button btnSubmit;
        protected HtmlForm from1;
        protected regsiter_RFooter RFooter;

        /// <summary>
        /// Supplies the GetMAC string. The code reads it as '|'-separated parts, with strMac first
        /// and hexMac second.
        /// </summary>
        private regsiter.ClientFunction sf = new regsiter.ClientFunction();
        /// <summary>
        /// A single client per page instance, shared by CheckDefault and btnSubmit_Click.
        /// </summary>
        regsiter.RegisterClient registerclient = new regsiter.RegisterClient("A002-1");

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                this.CheckDefault();
            }
        }

        /// <summary>
        /// 检查当前客户端是否登陆
        /// </summary>
        protected void CheckDefault()
        {
            string errmsg = string.Empty;
            string macmsg = sf.GetMAC();
            string[] software = macmsg.Split('|');

            
            // State 2 shows the returned error text and stays on the page. State 3 transfers to
            // RegisterComplete. Any other value leaves the form open.
            int ReplyState = registerclient.CheckState(out errmsg);
            if (ReplyState == 2)
            {

                MessageBox.Show(this, errmsg);
                return;
            }            
            else
            {
                if (ReplyState == 3)
                    Server.Transfer("RegisterComplete.aspx", true);
            }


        }
       
        
        protected void btnSubmit_Click(object sender, EventArgs e)
        {        
            string okOnKey = "";//获取返回写入信息
            
            

            // When CheckKeyOnline returns true, the handler stops without saving anything or
            // showing a message.
            if (registerclient.CheckKeyOnline(out okOnKey))//检测在线密码
            {
               
                return;
            }
            bool bln = true;

            string macmsg = sf.GetMAC();
            // An empty GetMAC result means there is no machine data to send, so the user sees an
            // error and nothing is saved.
            if (string.IsNullOrEmpty(macmsg))
            {
                MessageBox.Show(this, "无法申请授权！");
                return ;
            }
            // The request's host name is sent to RegisterServer as the customer's base URL.
            string url = Request.Url.Host.ToString();

            string [] mac = macmsg.Split('|');
            string hexMac =mac[1];
            string strMac = mac[0];
            string custname = TxtCustName.Text.ToString(); //客户名称
            string baseUrl = url;//客户网址
            string contacts = TxtContacts.Text.ToString();//联系人
            string qq = TxtQQ.Text.ToString();
            string telephone = TxtTelePhone.Text.ToString();
            string email = TxtEmail.Text.ToString();
			
			
			string okText = "";
			
			
			
			// Answer and question are trimmed and passed through InputText with 100, the user name
			// with 50 and the password with 100, before the password goes through EncryptPass.
			string answer = PageValidate.InputText(txtNewAnswer.Text.Trim(), 100);
            string question = PageValidate.InputText(txtNewQuestion.Text.Trim(), 100);
            string sa_user = PageValidate.InputText(txtt_user.Text.Trim(), 50);
            string sa_pass = PageValidate.InputText(txtt_pass.Text.Trim(), 100);
            PS_BLL.SOLLAZO_SystemAdmin_BLL bll = new PS_BLL.SOLLAZO_SystemAdmin_BLL();
	        // The user name is checked in its trimmed, InputText-processed form, while the phone
	        // is checked exactly as typed.
	        if (bll.isExistUser(sa_user))
            {
                MessageBox.Show(this, "用户名已存在，请重新填写！");
                return;
            }
            if (bll.isExistPhone(telephone))
            {
                MessageBox.Show(this, "该手机号码已存在，请重新填写！");
                return;
            }

            SoltaRix.SOLLAZO_SystemAdmin_Model m_Model = new SoltaRix.SOLLAZO_SystemAdmin_Model();
            m_Model.sa_id = Guid.NewGuid();
            m_Model.sa_name = custname;
            m_Model.sa_user = sa_user;
            m_Model.sa_pass = PS_BLL.SOLLAZO_SystemAdmin_BLL.EncryptPass(sa_pass);
            m_Model.sa_answer = answer;
            m_Model.sa_question = question;
            m_Model.sa_phone = telephone;
            // Contacts, QQ and email go only to RegisterServer. The local record keeps the name,
            // login, question, answer and phone.
            m_Model.sa_note = string.Empty;
            m_Model.sa_cdate = DateTime.Now;
            m_Model.sa_udate = DateTime.Now;
            if (!bll.Add(m_Model))
            {
                MessageBox.Show(this, "保存账号失败！");
                return;
            }
			
			// The account row already exists at this point, so a failed registration must undo it
			// with Delete below. okText carries the message shown in that case.
			if (registerclient.RegisterServer(hexMac, strMac, custname, baseUrl, contacts, qq, telephone, email, out okText) == true)
            {
                Server.Transfer("RegisterComplete.aspx", true);
            }
            else
            {
                bll.Delete(m_Model.sa_id);
                MessageBox.Show(this, okText);              
            }

        }
    }
}
