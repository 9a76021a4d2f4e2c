/*
 * Admin list of dishes. After the admin login guard, a request with "did" deletes that dish and
 * answers with a JSON status instead of the page. Otherwise it builds a filter from "type" (1
 * breakfast, 2 lunch, anything else dinner) and an ordering by state, then index. It fetches one
 * 20-row page through the paging call and binds it to the repeater with page navigation.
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
using Train_Common;
using Train_DBUtility;
using PS_DAL;
using Jayrock.Json;

public partial class sys_Meal_Meal : System.Web.UI.Page
{
    /// <summary>
    /// Holds the raw "type" query value, and stays empty when none is given.
    /// </summary>
    public String mclass = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        // DeleteMeal ends the response, so the list code below does not run for a delete request.
        if (Request["did"] != null) DeleteMeal();

        int pageNumber = 1;
        int pageSize = 20;
        // int.Parse throws for a non-numeric page value; a missing or empty value keeps page 1.
        if (!string.IsNullOrEmpty(Request["page"])) pageNumber = int.Parse(Request["page"]);
        // Row numbers are 1-based and inclusive: page 3 gives rows 41 through 60.
        int minRowNumber = ((pageNumber - 1) * pageSize) + 1;
        int maxRowNumber = minRowNumber + pageSize - 1;
        int allRowsCount = 0;

        SqlWhere sw = new SqlWhere();

        if (Request["type"] != null)
        {
            mclass = Request["type"];
            // Each choice is a like match on the meal type text, so a dish whose type lists
            // several meals matches each of them.
            if (Request["type"].Equals("1")) { sw.Add("m_type", "早餐", OperType.like); }
            else if (Request["type"].Equals("2")) { sw.Add("m_type", "午餐", OperType.like); }
            else { sw.Add("m_type", "晚餐", OperType.like); }
        }

        SqlOrder so = new SqlOrder();
        so.Add("m_state", true);
        so.Add("m_index", true);


        SOLLAZO_Meal_BLL bll = new SOLLAZO_Meal_BLL();
        DataTable dt = bll.Pageing("*", SOLLAZO_Meal_DAL.TableName, sw.ToWhere(), so.ToOrder(), sw.ToParameter(), minRowNumber, maxRowNumber, out allRowsCount);
        rptData.DataSource = dt;
        rptData.DataBind();
        // The navigation uses the total row count returned by the paging call to work out the page
        // links.
        Train_Common.StaticOper.markPageNav(this, litPage, allRowsCount, pageNumber, pageSize, 2, 2);


    }
    #region//删除菜品============

    /// <summary>
    /// Writes {"state":1} on success or {"state":-1} with a message, then ends the response.
    /// </summary>
    private void DeleteMeal()
    {
        JsonObject result = new JsonObject();
        try
        {
            SOLLAZO_Meal_BLL bll = new SOLLAZO_Meal_BLL();
            string did = Request["did"];
            bll.Delete(new string[] { did });
            result.Accumulate("state", 1);
        }
        catch (Exception)
        {
            result.Accumulate("state", -1);
            // Every exception is reported as the related-orders message, whatever its actual
            // cause.
            result.Accumulate("message", "已有关联的订餐，不能删除");
        }
        Response.Write(result);
        Response.End();
    }

    #endregion

}
