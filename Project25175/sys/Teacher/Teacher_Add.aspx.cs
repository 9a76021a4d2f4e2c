/*
 * Admin form that creates a teacher. On first load the department dropdown is filled from config
 * key 5, a comma-separated list, with a blank first entry. On submit Save validates the input,
 * checks that the phone is not taken and adds the record. btnSubmit_Click then turns Save's result
 * code into a parent-window reload or an error message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Train_DBUtility;
using PS_BLL;
using SoltaRix;
using Train_Common;
using PS_DAL;

public partial class sys_Teacher_Teacher_Add : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_SystemAdmin_BLL.NotLoginBack();

        if (!IsPostBack)
        {
            SOLLAZO_Config_BLL configBLL = new SOLLAZO_Config_BLL();
            SOLLAZO_Config_Model model = configBLL.GetKeyModel(5);

            // Missing config yields an empty string, and Split then returns one empty entry, so
            // the list holds two blank items. Entries are not trimmed.
            string deptlist = model == null ? "" : model.c_value;
            string[] deptArr = deptlist.Split(',');

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("text");
            System.Data.DataRow addRow = dt.NewRow();
            addRow["text"] = "";
            dt.Rows.Add(addRow);
            for (int i = 0; i < deptArr.Length; i++)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr["text"] = deptArr[i];
                dt.Rows.Add(dr);
            }

            ddlDept.DataTextField = "text";
            ddlDept.DataValueField = "text";
            ddlDept.DataSource = dt;
            ddlDept.DataBind();
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Save returns 1 on success and 2 when Add fails. It returns 3 after showing its own
        // validation message, so 3 needs no further action here.
        int result = Save();
        if (result == 1)
        {
            MessageBox.WriterScript(this, "window.parent.reload();");
        }
        else if (result == 2)
            MessageBox.Show(this, "错误！保存失败");
    }

    private int Save()
    {
        // The length is checked on the untrimmed text, before InputText is applied with its own
        // limit of 50.
        if (txtt_name.Text.Length > 50)
        {
            MessageBox.Show(this.Page, "姓名最多只能填写50个字符！当前" + txtt_name.Text.Length + "字符");
            return 3;
        }

        string name = PageValidate.InputText(txtt_name.Text.Trim(), 50);
        string user = PageValidate.InputText(txtt_phone.Text.Trim(), 50);
        // The phone number serves as both login name and phone, and the initial password is
        // EncryptPass of that number.
        string phone = user;
        string pass = SOLLAZO_Teacher_BLL.EncryptPass(phone);
        string jobNumber = "";
        string note = "";
        string dept = PageValidate.InputText(ddlDept.SelectedValue, 50);
        DateTime cdate = DateTime.Now;
        DateTime udate = DateTime.Now;

        SOLLAZO_Teacher_Model model = new SOLLAZO_Teacher_Model();
        SOLLAZO_Teacher_BLL bll = new SOLLAZO_Teacher_BLL();

        // A phone number that is already in use is refused, and nothing is added.
        if (bll.isExistUser(user))
        {
            MessageBox.Show(this, "手机号已存在，请重新填写！");
            return 3;
        }

        model.t_id = Guid.NewGuid();
        model.t_name = name;
        model.t_user = user;
        model.t_pass = pass;
        model.t_jobNumber = jobNumber;
        model.t_phone = phone;
        model.t_note = note;
        model.t_dept = dept;
        model.t_sex = ddlsex.SelectedValue;
        model.t_cdate = cdate;
        model.t_udate = udate;
        model.t_login = chkt_login.Checked;

        if (bll.Add(model))
        {
            return 1;
        }
        else
        {
            return 2;
        }
    }
}
