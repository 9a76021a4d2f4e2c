/*
 * Admin form that edits an existing teacher named by the id query parameter. On first load it
 * stores the id in ViewState, fills the fields from GetModel, and builds the department list from
 * config key 5 as the add page does. It then selects the teacher's department when the list
 * contains it. On submit Save rebuilds a full model and calls Update, using the same 1, 2 and 3
 * result codes as the add page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Train_DBUtility;
using PS_BLL;
using SoltaRix;
using Train_Common;
using PS_DAL;

public partial class sys_Teacher_Teacher_Edit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_SystemAdmin_BLL.NotLoginBack();

        if (!IsPostBack)
        {
            if (Request["id"] != null)
            {
                // Kept in ViewState so that Save can read the id again on postback.
                ViewState["key"] = Request["id"].ToString();

                SOLLAZO_Teacher_BLL bll = new SOLLAZO_Teacher_BLL();
                // new Guid throws if the id is not a valid Guid.
                SOLLAZO_Teacher_Model model = bll.GetModel(new Guid(ViewState["key"].ToString()));
                // A column flagged as DBNull is shown as empty text.
                txtt_name.Text = model.DBNull_t_name ? string.Empty : model.t_name;
                txtt_phone.Text = model.DBNull_t_phone ? string.Empty : model.t_phone;
                chkt_login.Checked = model.t_login;
                ddlsex.SelectedValue = model.t_sex;

                #region
                SOLLAZO_Config_BLL configBLL = new SOLLAZO_Config_BLL();
                SOLLAZO_Config_Model configModel = configBLL.GetKeyModel(5);

                string deptlist = configModel == null ? "" : configModel.c_value;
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

                string teacherDept = model.DBNull_t_dept ? "" : model.t_dept;
                // ListItem equality compares both text and value, so the department must match a
                // list entry exactly. Otherwise the blank first entry is selected.
                if (ddlDept.Items.Contains(new ListItem(teacherDept,teacherDept)))
                    ddlDept.SelectedValue = teacherDept;
                else 
                    ddlDept.SelectedValue = "";
                #endregion
            }
            else
            {
                // Without an id the page writes only a plain-text notice and ends.
                Response.Write("无效参数！");
                Response.End();
            }
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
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
        if (txtt_name.Text.Length > 50)
        {
            MessageBox.Show(this.Page, "姓名最多只能填写50个字符！当前" + txtt_name.Text.Length + "字符");
            return 3;
        }
        Guid id = new Guid(ViewState["key"].ToString());

        string name = PageValidate.InputText(txtt_name.Text.Trim(), 50);
        string jobNumber = "";
        string note = "";
        string user = PageValidate.InputText(txtt_phone.Text.Trim(), 50);
        string phone = user;
        string dept = PageValidate.InputText(ddlDept.SelectedValue, 50);
        DateTime cdate = DateTime.Now;
        DateTime udate = DateTime.Now;

        SOLLAZO_Teacher_Model model = new SOLLAZO_Teacher_Model();
        SOLLAZO_Teacher_BLL bll = new SOLLAZO_Teacher_BLL();

        // The edited id is passed along with the phone, so the duplicate check takes this
        // teacher's own record into account.
        if (bll.isExistUser(user, id))
        {
            MessageBox.Show(this, "手机号已存在，请重新填写！");
            return 3;
        }

        model.t_id = id;
        model.t_name = name;
        model.t_jobNumber = jobNumber;
        model.t_user = user;
        model.t_phone = phone;
        model.t_dept = dept;
        // Every save resets the password to EncryptPass of the phone number, as on the add page.
        model.t_pass = SOLLAZO_Teacher_BLL.EncryptPass(phone);
        model.t_note = note;
        model.t_sex = ddlsex.SelectedValue;
        // Both cdate and udate are set to the current time.
        model.t_cdate = cdate;
        model.t_udate = udate;
        model.t_login = chkt_login.Checked;

        if (bll.Update(model))
        {
            return 1;
        }
        else
        {
            return 2;
        }
    }
}
