/*
 * Admin page that lists teachers with paging, name search and sorting, and deletes one or many
 * teachers. Page_Load first checks for did and dlist; each Delete writes JSON and ends the
 * response, so GetPageInfo runs only when neither is present. GetPageInfo assembles the query
 * parts from BuilderColumn, BuilderFrom, BuilderWhere and BuilderOrder. It passes them to Pageing
 * with a 1-based row window, then binds the repeater and the page navigation.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Jayrock.Json;
using Train_Common;
using PS_BLL;
using SoltaRix;
using Train_DBUtility;
using PS_DAL;

public partial class sys_Teacher_Teacher : System.Web.UI.Page
{
    /// <summary>
    /// 允许排序的列
    /// </summary>
    private static readonly string[] sortColumns = new string[]
    {
        "id", "t_id", "t_phone", "t_sex", "t_dept", "t_index", "t_name",
        "t_jobNumber", "t_note", "t_login", "t_cdate", "t_udate"
    };

    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        #region 删除操作_单个
        if (Request["did"] != null && Request["did"].ToString() != string.Empty)
        {
            Delete(Request["did"].ToString());
        }
        #endregion
        #region 删除操作_多选
        if (Request["dlist"] != null && Request["dlist"].ToString() != string.Empty)
        {
            // The ids are passed on unparsed, and the count returned by Delete is what gets
            // reported.
            string[] list = Request["dlist"].ToString().Split(new char[] { ',' });
            Delete(list);
        }
        #endregion

        GetPageInfo();
    }

    /// <summary>
    /// 删除操作
    /// </summary>
    /// <param name="did">要删除的ID</param>
    private void Delete(string did)
    {
        SOLLAZO_Teacher_BLL bll = new SOLLAZO_Teacher_BLL();
        JsonObject json = new JsonObject();


        // new Guid throws on a malformed id. That error and any exception from the delete itself
        // land in the catch and are reported as state -1.
        try
        {
            if (bll.Delete(new Guid(did)))
            {
                json.Accumulate("state", 1);
                json.Accumulate("data", "已成功删除该项！");
            }
            else
            {
                json.Accumulate("state", -1);
                json.Accumulate("data", "失败！删除操作失败，该项可能已被删除，请刷新！");
            }
        }
        catch (Exception)
        {
            json.Accumulate("state", -1);
            json.Accumulate("data", "删除失败！是否存在关联信息");
        }

        Response.Write(json);
        Response.End();
    }

    /// <summary>
    /// 删除操作_多选
    /// </summary>
    /// <param name="list">要删除ID列表</param>
    private void Delete(string[] list)
    {
        SOLLAZO_Teacher_BLL bll = new SOLLAZO_Teacher_BLL();
        JsonObject json = new JsonObject();
        // Always reports state 1 with the number deleted, even when that number is 0.
        int result = bll.Delete(list);

        json.Accumulate("state", 1);
        json.Accumulate("data", string.Format("共删除{0}项！", result));

        Response.Write(json);
        Response.End();
    }

    /// <summary>
    /// 获取分页数据
    /// </summary>
    private void GetPageInfo()
    {
        // Defaults are page 1 and 14 rows, used when page or rows is absent.
        int pageindex = 1, pagesize = 14;

        #region Request param
        if (Request["page"] != null)
            int.TryParse(Request["page"], out pageindex);

        if (Request["rows"] != null)
            int.TryParse(Request["rows"], out pagesize);
        #endregion

        SOLLAZO_Teacher_BLL bll = new SOLLAZO_Teacher_BLL();
        SqlColumn column = BuilderColumn();
        SqlFrom from = BuilderFrom();
        SqlWhere where = BuilderWhere();
        SqlOrder order = BuilderOrder();

        int totalResults = 0;
        // Inclusive 1-based row window: page 3 with 14 rows gives startIndex 29 and endIndex 42,
        // and page 1 gives 1 to 14.
        int startIndex = (pageindex == 1) ? 1 : ((pageindex - 1) * pagesize + 1);
        int endIndex = (startIndex == 1) ? pagesize : (startIndex + pagesize - 1);

        // totalResults comes back through the out parameter and drives the navigation bar below.
        System.Data.DataTable result = bll.Pageing(
            column.ToColumn(), from.ToFrom(), where.ToWhere(), order.ToOrder(), where.ToParameter(),
            startIndex, endIndex, out totalResults);

        rptData.DataSource = result;
        rptData.DataBind();

        /// 设置分页导航栏
        StaticOper.markPageNav(this.Page, litPage, totalResults, pageindex, pagesize, 4, 5);
    }

    /// <summary>
    /// 生成查询结果列
    /// </summary>
    /// <returns>结果列集合</returns>
    private SqlColumn BuilderColumn()
    {
        // t_id is aliased as id, matching the id entry in sortColumns; the other columns keep
        // their own names.
        SqlColumn column = new SqlColumn();
        //ID
        column.Add("t_id", "id");
        //手机号 userID登录帐号
        column.Add("t_phone");
        //性别
        column.Add("t_sex");
        //部门
        column.Add("t_dept");
        //排序
        column.Add("t_index");
        //老师姓名
        column.Add("t_name");
        //工号或者学号
        column.Add("t_jobNumber");
        //说明备注
        column.Add("t_note");
        //是否允许登录pc
        column.Add("t_login");
        //创建时间
        column.Add("t_cdate");        
        //修改时间
        column.Add("t_udate");

        return column;
    }
    /// <summary>
    /// 生成表名
    /// </summary>
    /// <returns>表名</returns>
    private SqlFrom BuilderFrom()
    {
        return new SqlFrom(SOLLAZO_Teacher_DAL.TableName);
    }
    /// <summary>
    /// 生成查询条件
    /// </summary>
    /// <returns></returns>
    private SqlWhere BuilderWhere()
    {
        // Adds a Like condition on t_name only when the name parameter is not blank.
        SqlWhere where = new SqlWhere();
        //按教师姓名模糊查询
        if (NotEmptyAndNull(Request["name"]))
        {
            where.Add("t_name", Request["name"].ToString(), OperType.Like, false);
        }

        return where;
    }
    private bool NotEmptyAndNull(object value)
    {
        // A value that is only whitespace counts as empty.
        if (value != null)
            return value.ToString().Trim() != string.Empty;

        return false;
    }
    /// <summary>
    /// 生成查询结果排序
    /// </summary>
    /// <remarks>默认按排序码倒序排序</remarks>
    /// <returns>排序对象</returns>
    private SqlOrder BuilderOrder()
    {
        // With no valid sort request, the list is ordered by t_index with the descending flag set.
        SqlOrder order = new SqlOrder();
        // The requested column must be one of sortColumns, compared case-insensitively, so only
        // listed names reach SqlOrder.
        if (Request["sort"] != null && Request["order"] != null && Request["sort"].ToString() != string.Empty
            && sortColumns.Contains(Request["sort"].ToString(), StringComparer.OrdinalIgnoreCase))
        {
            string name = Request["sort"].ToString();
            // Any order value other than desc, in any letter case, sorts ascending.
            bool desc = Request["order"].ToString().ToLower() == "desc" ? true : false;

            order.Add(name, desc);
            // Rows that tie on the chosen column are then ordered by t_index ascending.
            order.Add("t_index", false); //再按表中的排序码升序排序
        }
        else
            order.Add("t_index", true);

        return order;
    }
}
