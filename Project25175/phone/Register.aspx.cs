/*
 * Self-registration page for phone users. First load fills the department drop-down from the
 * comma-separated value of config key 5, with a leading blank entry. Submitting checks the name
 * length and rejects a phone number already used as a login. It then adds a teacher record whose
 * user name is the phone and whose password is the encrypted phone, with login disabled until an
 * administrator enables it. Save returns 1 on success, 2 when the add fails and 3 after showing a
 * validation message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using PS_BLL;
using SoltaRix;

public partial class phone_Register : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SOLLAZO_Config_BLL cbll = new SOLLAZO_Config_BLL();
            SOLLAZO_Config_Model cm = cbll.GetKeyModel(5);
            // A missing config row gives an empty string, which Split turns into one empty item,
            // so the list then holds two blank entries.
            string cvalue = cm == null ? "" : cm.c_value;
            string[] vs = cvalue.Split(',');
            DataTable tb = new DataTable();
            tb.Columns.Add("text");
            DataRow row0 = tb.NewRow(); row0["text"] = "";
            tb.Rows.Add(row0);
            // For a config value of "Sales,IT" the rows are "", "Sales" and "IT"; text and value
            // are the same string.
            for (int i = 0; i < vs.Length; i++) { DataRow dr = tb.NewRow(); dr["text"] = vs[i]; tb.Rows.Add(dr); }
            ddlDept.DataTextField = "text";
            ddlDept.DataValueField = "text";
            ddlDept.DataSource = tb;
            ddlDept.DataBind();
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Status 3 needs no handling here because Save has already shown its own message.
        int status = Save();
        if (status == 1)
        {
            Train_Common.MessageBox.WriterScript(this, "alert('注册成功,请等待管理员设置才可允许登录');location.href='/Default.aspx';");
        }
        else if (status == 2) Train_Common.MessageBox.Show(this, "错误！保存失败");
    }

    private int Save()
    {

        // The length is checked before trimming, so leading and trailing spaces count toward the
        // 50 characters.
        if (this.txtt_name.Text.Length > 50)
        {
            Train_Common.MessageBox.Show(this.Page, "姓名最多只能填写50个字符！当前" + this.txtt_name.Text.Length + "字符");
            return 3;
        }


        string t_name = Train_Common.PageValidate.InputText(this.txtt_name.Text.Trim(), 50);
        string t_phone = Train_Common.PageValidate.InputText(this.txtt_phone.Text.Trim(), 50);
        // The phone number doubles as the login name, so the duplicate check below is a check on
        // the phone.
        string t_user = t_phone;
        // The initial password is the encrypted phone number, so a new user's password equals
        // their phone.
        string t_pass = SOLLAZO_Teacher_BLL.EncryptPass(t_phone);
        string t_jobNumber = "";
        string t_note = "";

        string t_dept = Train_Common.PageValidate.InputText(this.ddlDept.SelectedValue, 50); ;


        DateTime t_cdate = DateTime.Now;
        DateTime t_udate = DateTime.Now;

        SoltaRix.SOLLAZO_Teacher_Model model = new SoltaRix.SOLLAZO_Teacher_Model();
        SOLLAZO_Teacher_BLL ea = new SOLLAZO_Teacher_BLL();

        //检查是否重名
        if (ea.isExistUser(t_user))
        {
            Train_Common.MessageBox.Show(this, "手机号已存在，请重新填写！");
            return 3;
        }
        model.t_id = Guid.NewGuid();
        model.t_name = t_name;
        model.t_user = t_user;
        model.t_pass = t_pass;
        model.t_jobNumber = t_jobNumber;
        model.t_phone = t_phone;
        model.t_dept = t_dept;
        model.t_sex = this.ddlsex.SelectedValue;
        model.t_note = t_note;
        model.t_cdate = t_cdate;
        model.t_udate = t_udate;
        // New accounts start with login disabled, which matches the success alert telling the user
        // to wait for an administrator.
        model.t_login = false;    //默认不允许登陆

        // The record is only saved after both validation returns have been passed.
        if (!ea.Add(model)) return 2;

        return 1;


    }
}
