/*
 * Lists the logged-in teacher's meal orders and also answers two JSON requests on the same page. A
 * request carrying dlist cancels orders, but only ids found among the teacher's own orders, which
 * GetLoginOrderMealIds collects by paging through GetPagingOrderMeal. A request carrying date and
 * mc returns the next page of orders. Both requests write JSON and end the response, so the
 * repeater binding at the bottom runs only on a plain first load. Paging moves forward from the
 * last row's date and meal class, which sDate and sMc hand to the next request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PS_BLL;
using SoltaRix;
using PS_DAL;
using Train_DBUtility;
using Train_Common;
using Jayrock.Json;

public partial class phone_OrderMeal_CurrentOrderMeal : System.Web.UI.Page
{
    /// <summary>
    /// Position for the next page: the last row's date as yyyy-MM-dd and its meal class. They stay
    /// empty and 0 when the page was not full, which tells the client there is nothing more to
    /// load.
    /// </summary>
    public string sDate=string.Empty;
    public int sMc = 0;

    /// <summary>
    /// 分页大小
    /// </summary>
    private int pagesize = 100;

    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_Teacher_BLL.NotLoginBack();

        if (!IsPostBack)
        {
            SOLLAZO_OrderMeal_BLL omBLL = new SOLLAZO_OrderMeal_BLL();

            #region 批量删除预订的餐
            if (!string.IsNullOrEmpty(Request["dlist"]))
            {
                // Each posted id is trimmed and parsed, and it is kept only if it is one of the
                // teacher's own orders. A posted list can therefore cancel only that teacher's
                // orders, and malformed entries are dropped.
                HashSet<Guid> ownIds = GetLoginOrderMealIds(omBLL);
                string[] dlist = Request["dlist"].Split(new char[] { ',' })
                    .Where(d =>
                    {
                        Guid g;
                        return Guid.TryParse(d.Trim(), out g) && ownIds.Contains(g);
                    })
                    .ToArray();

                JsonObject jo = new JsonObject();
                // A null result is reported as state -1; otherwise state is 1 and data holds the
                // returned strings joined by commas.
                List<string> result = omBLL.CancelOrderMeal(dlist);
                if (result == null)
                    jo.Accumulate("state", -1);
                else
                {
                    jo.Accumulate("state", 1);
                    jo.Accumulate("data", string.Join(",", result));
                }
                Response.Write(jo);
                // Ends the request here so the page's HTML is not appended after the JSON.
                Response.End();
            }
            #endregion

            #region 翻页返回数据
            if (!string.IsNullOrEmpty(Request["date"]) && !string.IsNullOrEmpty(Request["mc"]))
            {
                DateTime date = DateTime.Now;
                // If parsing fails, TryParse sets date to DateTime.MinValue and overwrites the
                // DateTime.Now default. A bad mc likewise becomes 0.
                DateTime.TryParse(Request["date"], out date);
                int mc = 0;
                Int32.TryParse(Request["mc"], out mc);

                System.Data.DataTable pageMealDT = omBLL.GetPagingOrderMeal(pagesize, SOLLAZO_Teacher_BLL.GetLoginKey(), date, mc);
                JsonObject json = new JsonObject();
                JsonArray jsonArr = new JsonArray();

                foreach (System.Data.DataRow dr in pageMealDT.Rows)
                {
                    JsonObject jo = new JsonObject();
                    jo.Accumulate("id", dr["om_id"]);
                    jo.Accumulate("class", GetMClassName((int)dr["om_mclass"]));
                    // ddd gives the abbreviated weekday name in the current culture, followed by
                    // year, month and day with Chinese unit characters.
                    jo.Accumulate("date", ((DateTime)dr["om_mdate"]).ToString("ddd yyyy年MM月dd日"));
                    jsonArr.Add(jo);
                }
                // Only a full page of exactly pagesize (100) rows sets the next-page position; a
                // shorter page means the end has been reached.
                if(pageMealDT.Rows.Count > 0
                    && pageMealDT.Rows.Count == pagesize)
                {
                    System.Data.DataRow dr = pageMealDT.Rows[pageMealDT.Rows.Count - 1];
                    sDate = ((DateTime)dr["om_mdate"]).ToString("yyyy-MM-dd");
                    sMc = (int)dr["om_mclass"];
                }
                json.Accumulate("mdate", sDate);
                json.Accumulate("mc", sMc);
                json.Accumulate("list", jsonArr);
                Response.Write(json);

                Response.End();
            }
            #endregion

            //加载最近已点过的餐
            System.Data.DataTable orderMealDT = omBLL.GetPagingOrderMeal(pagesize, SOLLAZO_Teacher_BLL.GetLoginKey(), DateTime.Now, 0);
            // The first page starts from the current time with class 0 and uses the same next-page
            // rule as the paging request.
            if (orderMealDT.Rows.Count > 0
                && orderMealDT.Rows.Count == pagesize)
            {
                System.Data.DataRow dr = orderMealDT.Rows[orderMealDT.Rows.Count - 1];
                sDate = ((DateTime)dr["om_mdate"]).ToString("yyyy-MM-dd");
                sMc = (int)dr["om_mclass"];
            }

            this.rptData.DataSource = orderMealDT;
            this.rptData.DataBind();
        }
    }

    /// <summary>
    /// Collects the ids of every order GetPagingOrderMeal returns for the teacher from the current
    /// time onward, moving the start to the last row of each page. Example: 250 orders come back as
    /// pages of 100, 100 and 50, and the short third page ends the loop. The loop also stops when a
    /// page adds no new id, so a page that repeats cannot make it loop forever.
    /// </summary>
    private HashSet<Guid> GetLoginOrderMealIds(SOLLAZO_OrderMeal_BLL omBLL)
    {
        HashSet<Guid> ids = new HashSet<Guid>();
        Guid tid = SOLLAZO_Teacher_BLL.GetLoginKey();
        DateTime date = DateTime.Now;
        int mc = 0;
        while (true)
        {
            System.Data.DataTable dt = omBLL.GetPagingOrderMeal(pagesize, tid, date, mc);
            int added = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                if (ids.Add((Guid)dr["om_id"]))
                    added++;
            }
            if (dt.Rows.Count < pagesize || added == 0)
                break;
            System.Data.DataRow last = dt.Rows[dt.Rows.Count - 1];
            date = (DateTime)last["om_mdate"];
            mc = (int)last["om_mclass"];
        }
        return ids;
    }

    /// <summary>
    /// Maps meal class 1, 2 and 3 to the breakfast, lunch and dinner labels; any other value gives
    /// an empty string.
    /// </summary>
    public string GetMClassName(int type)
    {
        string rValue = string.Empty;
        switch (type)
        {
            case 1:
                rValue = "早餐";

                break;
            case 2:
                rValue = "中餐";
                break;
            case 3:
                rValue = "晚餐";
                break;
            default:
                break;
        }
        return rValue;
    }

}
