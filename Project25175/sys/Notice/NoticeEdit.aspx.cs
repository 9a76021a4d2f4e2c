/*
 * Admin dialog for editing a notice, following the add page. First load needs an "id" query value
 * and loads the notice into the title, content and date boxes. It ends with a message when the id
 * is missing or the notice is gone. Save repeats the add page's checks and updates the record
 * whose id was kept in ViewState, setting the update time but not the creation time.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PS_BLL;

public partial class sys_Notice_NoticeEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {


            if (Request["id"] != null)
            {
                ViewState["key"] = Request["id"].ToString();

                SOLLAZO_Notice_BLL en = new SOLLAZO_Notice_BLL();
                // A malformed id makes new Guid throw before any lookup.
                SoltaRix.SOLLAZO_Notice_Model em = en.GetModel(new Guid(ViewState["key"].ToString()));
                if (em == null)
                {
                    Response.Write("信息已不存在！");
                    // Response.End stops the request here, so a null em is not read below.
                    Response.End();
                }


                this.txtn_title.Text = em.DBNull_n_title ? string.Empty : em.n_title;
                this.txtn_content.Text = em.DBNull_n_content ? string.Empty : em.n_content;
                // The yyyy-MM-dd form is one that DateTime.TryParse in Save reads back.
                this.txtn_date.Text = em.DBNull_n_date ? string.Empty : em.n_date.ToString("yyyy-MM-dd");
                return;
            }

            Response.Write("无效参数！");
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
    /// Returns 1 when updated, 2 when the update fails and 3 after a validation message.
    /// </summary>
    private int Save()
    {


        if (this.txtn_title.Text.Length > 50)
        {
            Train_Common.MessageBox.Show(this.Page, "标题最多只能填写50个字符！当前" + this.txtn_title.Text.Length + "字符");
            return 3;
        }

        string n_title = Train_Common.PageValidate.InputText(this.txtn_title.Text, 50);
        string n_introd = "";
        string n_content = this.txtn_content.Text;
        DateTime n_date;
        if (!DateTime.TryParse(this.txtn_date.Text, out n_date))
        {
            Train_Common.MessageBox.Show(this, "无效的日期！");
            return 3;
        }

        DateTime n_udate = DateTime.Now;

        SoltaRix.SOLLAZO_Notice_Model model = new SoltaRix.SOLLAZO_Notice_Model();
        SOLLAZO_Notice_BLL ea = new SOLLAZO_Notice_BLL();
        // The id comes from ViewState, set on first load, and not from the query string on
        // postback.
        model.n_id = new Guid(ViewState["key"].ToString());
        model.n_title = n_title;
        model.n_introd = n_introd;
        model.n_content = n_content;
        model.n_date = n_date;
        model.n_udate = n_udate;


        if (!ea.Update(model)) return 2;

        return 1;


    }
}
