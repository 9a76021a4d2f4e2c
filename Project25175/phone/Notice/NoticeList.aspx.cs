/*
 * Lists notices fifteen to a page, and also returns further rows to a phone client as JSON. A
 * normal request binds one page of rows to rptData. A request carrying index is answered by
 * GetMoreNotice, which writes JSON and ends the response before the repeater code runs. Both paths
 * use the same empty filter and the same n_date, n_index ordering, so their row positions line up.
 */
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
        // GetMoreNotice ends with Response.End, so when index is present the rest of Page_Load
        // never runs.
        if (Request["index"] != null)
        {
            this.GetMoreNotice();
        }
        int index = 1;
        if (!string.IsNullOrEmpty(Request["page"]))
        {
            index = int.Parse(Request["page"]);
        }
        int size = 15;
        // Row positions here are 1-based and inclusive: page 1 gives rows 1 to 15, and page 3
        // gives rows 31 to 45.
        int startIndex = ((index - 1) * size) + 1;
        int endIndex = startIndex + size - 1;
        int recordCount = 0;
        SqlWhere w = new SqlWhere();
        SqlOrder order = new SqlOrder();
        order.Add("n_date", true);
        order.Add("n_index", true);
        PS_BLL.SOLLAZO_Notice_BLL l_bll = new PS_BLL.SOLLAZO_Notice_BLL();
        DataTable table = l_bll.Pageing("*", PS_DAL.SOLLAZO_Notice_DAL.TableName, w.ToWhere(), order.ToOrder(), w.ToParameter(), startIndex, endIndex, out recordCount);
        this.rptData.DataSource = table;
        this.rptData.DataBind();
    }

    private void GetMoreNotice()
    {
        JsonObject json = new JsonObject();
        try
        {
            int index = 1;
            if (!string.IsNullOrEmpty(Request["index"]))
            {
                index = int.Parse(Request["index"]);
            }
            index--;
            int size = 15;
            if (!string.IsNullOrEmpty(Request["size"]))
            {
                size = int.Parse(Request["size"]);
            }
            // With the decrement and the fixed +15, index 2 with size 15 gives rows 16 to 30, and
            // index 3 gives rows 31 to 45. These are the rows after the first 15 that Page_Load
            // renders. With size 10, index 2 gives rows 16 to 25.
            int startIndex = (index - 1) * size + 1 + 15;
            int endIndex = startIndex + size - 1;
            int recordCount = 0;
            SqlWhere w = new SqlWhere();
            SqlOrder order = new SqlOrder();
            order.Add("n_date", true);
            order.Add("n_index", true);
            PS_BLL.SOLLAZO_Notice_BLL l_bll = new PS_BLL.SOLLAZO_Notice_BLL();
            DataTable table = l_bll.Pageing("*", PS_DAL.SOLLAZO_Notice_DAL.TableName, w.ToWhere(), order.ToOrder(), w.ToParameter(), startIndex, endIndex, out recordCount);
            JsonArray array = new JsonArray();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                JsonObject item = new JsonObject();
                item.Accumulate("id", row["n_id"]);
                item.Accumulate("title", row["n_title"]);
                item.Accumulate("date", DateTime.Parse(row["n_date"].ToString()).ToString("yyyy-MM-dd"));
                array.Add(item);
            }
            json.Accumulate("list", array);
            // canload tells the client whether more rows remain. With 40 records, index 2 ends at
            // row 30 and yields 1, while index 3 ends at row 45 and yields -1.
            if (endIndex >= recordCount)
            {
                json.Accumulate("canload", -1);
            }
            else
            {
                json.Accumulate("canload", 1);
            }
        }
        catch (Exception exception)
        {
            // On any failure, such as a non-numeric index or size, the JSON carries only message
            // with the exception text and no list.
            json.Accumulate("message", exception.ToString());
        }
        Response.Write(json);
        Response.End();
    }
}
