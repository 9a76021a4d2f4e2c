/*
 * Admin list of notices. After the admin guard, a "did" query value deletes that notice and
 * answers with JSON. Otherwise a "name" value filters titles with a like match, rows are ordered
 * by date and then index, and one 20-row page is bound to the repeater with navigation links. A
 * failed delete returns the full exception text as its message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PS_BLL;
using PS_DAL;
using Train_Common;
using Train_DBUtility;
using Jayrock.Json;

public partial class sys_Notice_NoticeList : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
        SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        // DeleteNotice ends the response, so paging does not run for a delete request.
        if (Request["did"] != null) DeleteNotice();

        int pageNumber = 1;
        int pageSize = 20;
        if (!string.IsNullOrEmpty(Request["page"])) pageNumber = int.Parse(Request["page"]);
        // Page 1 covers rows 1 to 20 and page 2 covers rows 21 to 40; a non-numeric page value
        // makes int.Parse throw.
        int minRowNumber = ((pageNumber - 1) * pageSize) + 1;
        int maxRowNumber = minRowNumber + pageSize - 1;
        int allRowsCount = 0;

        SOLLAZO_Notice_BLL bll = new SOLLAZO_Notice_BLL();
        SqlWhere sw = new SqlWhere();

        SqlOrder so = new SqlOrder();
        so.Add("n_date", true);
        so.Add("n_index", true);

        // With no name value there is no filter and every notice is paged.
        if (Request["name"] != null) sw.Add("n_title", Request["name"].ToString(), OperType.like);
        DataTable dt = bll.Pageing("*", SOLLAZO_Notice_DAL.TableName, sw.ToWhere(), so.ToOrder(), sw.ToParameter(), minRowNumber, maxRowNumber, out allRowsCount);
        rptData.DataSource = dt;
        rptData.DataBind();
        Train_Common.StaticOper.markPageNav(this, litPage, allRowsCount, pageNumber, pageSize, 2, 2);
	}

    #region 删除通知==============

    /// <summary>
    /// 删除通知历史记录
    /// </summary>
    public void DeleteNotice()
    {
        JsonObject result = new JsonObject();
        try
        {
            string did = Request["did"];
            SOLLAZO_Notice_BLL bll = new SOLLAZO_Notice_BLL();
            bll.Delete(new string[] { did });
            result.Accumulate("state", 1);
        }
        catch (Exception exception)
        {
            result.Accumulate("state", -1);
            // exception.ToString includes the exception type, message and stack trace in the JSON
            // sent back.
            result.Accumulate("message", exception.ToString());
        }
        Response.Write(result);
        // Ending here keeps the page markup out of the JSON response.
        Response.End();
    }

    #endregion
}
