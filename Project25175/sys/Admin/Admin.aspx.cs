/*
 * Lists sub-administrator accounts twenty to a page and deletes one on request, for the main
 * administrator only. Page_Load first checks that the logged-in account has sa_main equal to 1;
 * any other caller gets a message and the response ends. A request with did goes to DeleteAdmin,
 * which writes a JSON state and ends the response. Otherwise the filtered page of accounts is
 * bound and page links are written to litPage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Train_Common;
using Train_DBUtility;

public class sys_Admin_Admin : Page
{
    protected sys_MyHeader MyHeader;
    protected Repeater rptData;
    protected Literal litPage;
    protected sys_MyFooter MyFooter;

    private void DeleteAdmin()
    {
        Jayrock.Json.JsonObject json = new Jayrock.Json.JsonObject();
        try
        {
            string did = Request["did"];
            // did goes to Delete as a single-element array. Any exception is reported as state -1,
            // with a fixed failure text and the exception detail.
            new PS_BLL.SOLLAZO_SystemAdmin_BLL().Delete(new string[] { did });                
            json.Accumulate("state", 1);
        }
        catch (Exception exception)
        {
            json.Accumulate("state", -1);
            json.Accumulate("data", "删除失败");
            json.Accumulate("message", exception.ToString());
        }
        Response.Write(json);
        Response.End();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        Guid sa_id = PS_BLL.SOLLAZO_SystemAdmin_BLL.GetLoginKey();
        PS_BLL.SOLLAZO_SystemAdmin_BLL bll = new PS_BLL.SOLLAZO_SystemAdmin_BLL();
        SoltaRix.SOLLAZO_SystemAdmin_Model model = bll.GetModel(sa_id);
        // A null model covers a login key that matches no account.
        if (model == null || model.sa_main != 1)
        {
            Response.Write("总管理员才能设置");
            Response.End();
        }
        if (Request["did"] != null)
        {
            this.DeleteAdmin();
        }
        int index = 1;
        int size = 20;
        if (!string.IsNullOrEmpty(Request["page"]))
        {
            index = int.Parse(Request["page"]);
        }
        // Here the start index is 0-based: page 1 gives 0 to 19, and page 3 gives 40 to 59.
        int startIndex = (index - 1) * size;//开始索引
        int endIndex = (startIndex + size) - 1;//结束索引
        SqlWhere w = new SqlWhere();
        // Only accounts with sa_main 0 are listed, so accounts that pass the sa_main 1 gate never
        // appear. A name value adds an LK match on sa_name.
        w.Add("sa_main", 0, OperType.EQ);//条件查询
        if (!string.IsNullOrEmpty(Request["name"]))
            w.Add("sa_name", Request["name"], OperType.LK);
        SqlOrder order = new SqlOrder();
        order.Add("sa_index", true);//排序
        int recordCount = 0;
        DataTable table = bll.Pageing("*", PS_DAL.SOLLAZO_SystemAdmin_DAL.TableName, w.ToWhere(), order.ToOrder(), w.ToParameter(), startIndex, endIndex, out recordCount); //执行语句获取结果集
        this.rptData.DataSource = table;//定义数据源
        this.rptData.DataBind();//绑定数据源
        Train_Common.StaticOper.markPageNav(this,litPage, recordCount, index, size, 2, 2);//页控制功能
    }
}
