/*
 * Shows one notice's title and content, chosen by the id query value, after
 * PS_BLL.SOLLAZO_Teacher_BLL.NotLoginBack has run. If id is missing, the response ends with a
 * short message. If no notice has that id, both literals stay empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class phone_Notice_NoticeDetail : System.Web.UI.Page
{
    protected phone_MyHeader MyHeader;
    protected Literal LitTitle;
    protected Literal LitContent;

    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_Teacher_BLL.NotLoginBack();
        if (Request["id"] != null)
        {
            PS_BLL.SOLLAZO_Notice_BLL l_bll = new PS_BLL.SOLLAZO_Notice_BLL();
            // new Guid throws FormatException when id is not a valid GUID string, so a malformed
            // id fails here instead of reaching the null check.
            SoltaRix.SOLLAZO_Notice_Model m_Model = l_bll.GetModel(new Guid(Request["id"]));
            if (m_Model == null)
            {
                return;
            }
            this.LitTitle.Text = m_Model.n_title;
            this.LitContent.Text = m_Model.n_content;
        }
        else
        {
            Response.Write("缺少参数");
            Response.End();
        }
    }
}
