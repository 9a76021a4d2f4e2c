/*
 * Adds a dish record. Save checks the name length and the state value, joins the selected types
 * and inserts a new record. The click handler turns Save's result code into a reload of the parent
 * window or an error message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PS_BLL;
using SoltaRix;
using Train_Common;

public partial class sys_Meal_Meal_Add : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {

        // Codes: 1 saved, 2 insert failed, 3 validation failed. For code 3, Save has already shown
        // its message, so nothing more is done here.
        int code = Save();
        if (code == 1)
        {
            MessageBox.WriterScript(this, "window.parent.reload();");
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
        // The 50-character check runs on the raw text before InputText, so an overlong name is
        // rejected here.
        if (txtt_name.Text.Length > 50)
        {
            MessageBox.Show(this.Page, "菜品名最多只能填写50个字符！当前" + txtt_name.Text.Length + "字符"); return 3;
        }
        int tmp = 0;
        if (!int.TryParse(this.rbt_state.SelectedValue, out tmp))
        {
            MessageBox.Show(this.Page, "错误！1提供0停止提供无效的数值格式！"); return 3;
        }

        //防止SQL
        string name = PageValidate.InputText(txtt_name.Text, 50);
        string type = "";

        // Selected item values are joined with commas in list order; for example, selecting values
        // 1 and 3 gives 1,3, and no selection stores an empty string.
        for (int i = 0; i < this.chk_type.Items.Count; i++)
        {
            if (chk_type.Items[i].Selected)
            {
                if (!string.IsNullOrEmpty(type))
                    type += ",";

                type += chk_type.Items[i].Value;
            }
        }

        // TryParse above already accepted this value, and int parsing allows surrounding spaces,
        // so this conversion does not hit a bad format.
        int state = Convert.ToInt32(rbt_state.SelectedValue.Trim());

        DateTime cdate = DateTime.Now;
        DateTime udate = DateTime.Now;

        SOLLAZO_Meal_Model model = new SOLLAZO_Meal_Model();
        SOLLAZO_Meal_BLL m_Bll = new SOLLAZO_Meal_BLL();
        model.m_id = Guid.NewGuid();
        model.m_name = name;
        model.m_type = type;
        model.m_state = state;
        model.m_cdate = cdate;
        model.m_udate = udate;

        if (!m_Bll.Add(model))
            return 2;
        
        return 1;
    }
}
