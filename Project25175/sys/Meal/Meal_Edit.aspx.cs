/*
 * Admin dialog for editing a dish. First load requires an "id" query value, loads that dish and
 * fills the name, the state radio and the meal-type checkboxes. It ends the response with a
 * message when the id is missing or the dish is gone. The id is kept in ViewState so Save can
 * update the same record, and on success the script calls window.parent.reload.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PS_BLL;

public partial class sys_Meal_Meal_Edit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {


            if (Request["id"] != null)
            {
                ViewState["key"] = Request["id"].ToString();

                SOLLAZO_Meal_BLL ea = new SOLLAZO_Meal_BLL();
                // new Guid throws a FormatException when the id is not a valid GUID.
                SoltaRix.SOLLAZO_Meal_Model em = ea.GetModel(new Guid(ViewState["key"].ToString()));
                if (em == null)
                {
                    Response.Write("信息已不存在！");
                    // Response.End stops the request here, so a null em is never dereferenced
                    // below.
                    Response.End();
                }


                this.txtt_name.Text = em.DBNull_m_name ? string.Empty : em.m_name;
                // A DB-null state clears the radio selection, which Save then rejects until a
                // state is chosen.
                this.rbt_state.SelectedValue = em.DBNull_m_state ? string.Empty : em.m_state.ToString();
                // Without a stored type, every checkbox keeps its markup default.
                if (string.IsNullOrEmpty(em.m_type)) return;
                for (int i = 0; i < chk_type.Items.Count; i++)
                    if (em.m_type.Contains(chk_type.Items[i].Value))
                        chk_type.Items[i].Selected = true;
                return;
            }

            Response.Write("无效参数！");
            // Reached only when no id was supplied; a successful load returns before this point.
            Response.End();


        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        int status = Save();
        if (status == 1) Train_Common.MessageBox.WriterScript(this, "window.parent.reload();");
        else if (status == 2) Train_Common.MessageBox.Show(this, "错误！保存失败");

    }

    /// <summary>
    /// Returns 1 on success, 2 when the update fails and 3 after a validation message.
    /// </summary>
    private int Save()
    {


        if (this.txtt_name.Text.Length > 50)
        {
            Train_Common.MessageBox.Show(this.Page, "菜品名最多只能填写50个字符！当前" + this.txtt_name.Text.Length + "字符");
            return 3;
        }
        int state = 0;
        // An unselected radio gives an empty value, which fails this parse.
        if (!int.TryParse(this.rbt_state.SelectedValue, out state))
        {
            Train_Common.MessageBox.Show(this.Page, "错误！1提供0停止提供无效的数值格式！");
            return 3;
        }
        string m_name = Train_Common.PageValidate.InputText(this.txtt_name.Text, 50);

        string m_type = "";
        // Checked values are joined with commas in list order; with nothing checked the type is an
        // empty string.
        for (int i = 0; i < chk_type.Items.Count; i++)
        {
            if (chk_type.Items[i].Selected)
            {
                if (!string.IsNullOrEmpty(m_type)) m_type += ",";
                m_type += chk_type.Items[i].Value;
            }
        }
        // This repeats the conversion already validated by TryParse above, so it cannot fail here.
        int m_state = Convert.ToInt32(this.rbt_state.SelectedValue.Trim());
        DateTime m_udate = DateTime.Now;

        SoltaRix.SOLLAZO_Meal_Model model = new SoltaRix.SOLLAZO_Meal_Model();
        SOLLAZO_Meal_BLL ea = new SOLLAZO_Meal_BLL();
        // The key stored in ViewState on first load survives the postback, tying the update to the
        // dish that was loaded.
        model.m_id = new Guid(ViewState["key"].ToString());
        model.m_name = m_name;
        model.m_type = m_type;
        model.m_state = m_state;
        model.m_udate = m_udate;


        if (!ea.Update(model)) return 2;

        return 1;


    }


}
