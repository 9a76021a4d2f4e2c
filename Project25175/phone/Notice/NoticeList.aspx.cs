using Jayrock.Json;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Train_DBUtility;

public class phone_Notice_NoticeList : Page
{
    protected phone_MyHeader MyHeader;
    protected Repeater rptData;

    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_Teacher_BLL.NotLoginBack();
        if (Request["index"] != null)
        {
            this.GetMoreNotice();
        }
        int index = 1;
        if (!string.IsNullOrEmpty(base.Request["page"]))
        {
            index = int.Parse(base.Request["page"]);
        }
        int size = 15;
        int startIndex = ((index - 1) * size) + 1;
        int endIndex = (startIndex + size) - 1;
        int num4 = 0;
        SqlWhere w = new SqlWhere();
        SqlOrder oder = new SqlOrder();
        oder.Add("n_date", true);
        oder.Add("n_index", true);
        PS_BLL.SOLLAZO_Notice_BLL l_bll = new PS_BLL.SOLLAZO_Notice_BLL();
        DataTable table = l_bll.Pageing("*", PS_DAL.SOLLAZO_Notice_DAL.TableName, w.ToWhere(), oder.ToOrder(), w.ToParameter(), startIndex, endIndex, out num4);
        this.rptData.DataSource = table;
        this.rptData.DataBind();
    }

    private void GetMoreNotice()
    {
        JsonObject obj2 = new JsonObject();
        try
        {
            int index = 1;
            if (!string.IsNullOrEmpty(base.Request["index"]))
            {
                index = int.Parse(base.Request["index"]);
            }
            index--;
            int size = 15;
            if (!string.IsNullOrEmpty(base.Request["size"]))
            {
                size = int.Parse(base.Request["size"]);
            }
            int num2 = ((((index - 1) * size) + 1) + 15) + 0;
            int num3 = (num2 + size) - 1;
            int num4 = 0;
            SqlWhere w = new SqlWhere();
            SqlOrder oder = new SqlOrder();
            oder.Add("n_date", true);
            oder.Add("n_index", true);
            PS_BLL.SOLLAZO_Notice_BLL l_bll = new PS_BLL.SOLLAZO_Notice_BLL();
            DataTable table = l_bll.Pageing("*", PS_DAL.SOLLAZO_Notice_DAL.TableName, w.ToWhere(), oder.ToOrder(), w.ToParameter(), num2, num3, out num4);
            JsonArray array = new JsonArray();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                JsonObject obj3 = new JsonObject();
                obj3.Accumulate("id", row["n_id"]);
                obj3.Accumulate("title", row["n_title"]);
                obj3.Accumulate("date", DateTime.Parse(row["n_date"].ToString()).ToString("yyyy-MM-dd"));
                array.Add(obj3);
            }
            obj2.Accumulate("list", array);
            if (num3 >= num4)
            {
                obj2.Accumulate("canload", -1);
            }
            else
            {
                obj2.Accumulate("canload", 1);
            }
        }
        catch (Exception exception)
        {
            obj2.Accumulate("message", exception.ToString() ?? "");
        }
        base.Response.Write(obj2);
        base.Response.End();
    }
}
