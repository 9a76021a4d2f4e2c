/*
 * Lets a logged-in teacher book breakfast, lunch or dinner over a date range, for today only, or
 * for one chosen date. Each of the three button handlers turns its inputs into a whole-day range
 * and meal flags and passes them to SaveOrderMeal. SaveOrderMeal walks the days, uses CanOrder to
 * drop meals whose booking deadline has passed, and hands the remaining rows to TeacherOrderMeal.
 * It then reports the counts to OrderMealComplete.aspx in the query string. Page_Load also builds
 * the JSON meal lists and uses CanOrder to find the earliest date each meal can still be booked.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PS_BLL;
using SoltaRix;
using PS_DAL;

public partial class phone_OrderMeal : System.Web.UI.Page
{
    /// <summary>
    /// JSON arrays of {id, value} items for meal classes 1, 2 and 3, rebuilt by GetMeal on every
    /// load.
    /// </summary>
    public string jsonMeal1 = "";
    public string jsonMeal2 = "";
    public string jsonMeal3 = "";

    #region 订餐时间页面默认值
    /// <summary>
    /// Earliest bookable date, as yyyy-MM-dd, for each meal class; set in Page_Load.
    /// </summary>
    public string time1 = "";
    public string time2 = "";
    public string time3 = "";
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_Teacher_BLL.NotLoginBack();
        //餐标的下拉列表
        jsonMeal1 = GetMeal(1);
        jsonMeal2 = GetMeal(2);
        jsonMeal3 = GetMeal(3);

        #region 根据订餐时间，计算页面默认值
        DateTime now = DateTime.Now;

        // Each loop starts at today and steps one day at a time until CanOrder accepts; CanOrder
        // uses only the date part of timeTemp. Example with the default config at 20:00 on day D:
        // breakfast for D+1 closed at 19:00 on D, so time1 becomes D+2, while lunch and dinner for
        // D closed at 11:00 and 18:00, so time2 and time3 become D+1.
        DateTime timeTemp = now;
        while (true)
        {
            if (CanOrder(false, 1, timeTemp, DateTime.Now))
            {
                time1 = timeTemp.ToString("yyyy-MM-dd");
                break;
            }
            timeTemp = timeTemp.AddDays(1);
        }

        timeTemp = now;
        while (true)
        {
            if (CanOrder(false, 2, timeTemp, DateTime.Now))
            {
                time2 = timeTemp.ToString("yyyy-MM-dd");
                break;
            }
            timeTemp = timeTemp.AddDays(1);
        }

        timeTemp = now;
        while (true)
        {
            if (CanOrder(false, 3, timeTemp, DateTime.Now))
            {
                time3 = timeTemp.ToString("yyyy-MM-dd");
                break;
            }
            timeTemp = timeTemp.AddDays(1);
        }
        #endregion

        #region 订餐页面文字显示
        //订餐时间设置
        SOLLAZO_Config_BLL configBLL = new SOLLAZO_Config_BLL();
        SOLLAZO_Config_Model oTimeM = configBLL.GetKeyModel(2),
            tTimeM = configBLL.GetKeyModel(3),
            nTimeM = configBLL.GetKeyModel(4);

        string msg = "错过预订时间无法预订。如果不能按时就餐，请在订餐截止时间内取消预订";

        // All three meal panels show the same notice.
        this.LitText1.Text = msg;
        this.LitText2.Text = msg;
        this.LitText3.Text = msg;
        #endregion
    }

    /// <summary>
    /// 返回指定类型的餐标列表
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private string GetMeal(int type)
    {
        SOLLAZO_Meal_BLL mBLL = new SOLLAZO_Meal_BLL();

        System.Data.DataTable mealDT = mBLL.GetMeal(type);
        Jayrock.Json.JsonArray JMeal = new Jayrock.Json.JsonArray();
        // Each row of the meal table becomes {id: m_id, value: m_name}; an empty table gives an
        // empty array.
        for (int i = 0; i < mealDT.Rows.Count; i++)
        {
            Jayrock.Json.JsonObject jo = new Jayrock.Json.JsonObject();
            jo.Accumulate("id", mealDT.Rows[i]["m_id"]);
            jo.Accumulate("value", mealDT.Rows[i]["m_name"]);

            JMeal.Add(jo);
        }

        return JMeal.ToString();
    }

    /// <summary>
    /// 快速预订一周餐点
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        DateTime sTime = DateTime.MinValue;
        DateTime eTime = DateTime.MinValue;
        bool zc = this.cbzc.Checked;
        bool zwc = this.cbzwc.Checked;
        bool wc = this.cbwc.Checked;
        // When xql is false SaveOrderMeal skips Saturdays; xqt does the same for Sundays.
        bool xql = this.cbxql.Checked;
        bool xqt = this.cbxqt.Checked;

        if (!DateTime.TryParse(this.txtStart.Text, out sTime))
        {
            Train_Common.MessageBox.Show(this, "无效的起始日期！");
            return;
        }

        if (!DateTime.TryParse(this.txtEnd.Text, out eTime))
        {
            Train_Common.MessageBox.Show(this, "无效的截至日期！");
            return;
        }

        // Dropping the time of day makes the range cover whole days, so a start date of today
        // passes the today check in SaveOrderMeal.
        sTime = new DateTime(sTime.Year, sTime.Month, sTime.Day);
        eTime = new DateTime(eTime.Year, eTime.Month, eTime.Day);
        SaveOrderMeal(sTime, eTime, xql, xqt, zc, zwc, wc);
    }

    /// <summary>
    /// 快速预订当天的餐点
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnCurrentOrder_Click(object sender, EventArgs e)
    {
        DateTime sTime = DateTime.MinValue;
        DateTime eTime = DateTime.MinValue;
        DateTime now = DateTime.Now;
        bool zc = this.cb_jrzc.Checked;
        bool zwc = this.cb_jrzwc.Checked;
        bool wc = this.cb_jrwc.Checked;
        // Both weekend flags are forced on so that today is booked whatever weekday it is.
        bool xql = true;
        bool xqt = true;

        // Start and end are both today's date, which gives a one-day range.
        sTime = new DateTime(now.Year, now.Month, now.Day);
        eTime = sTime;

        SaveOrderMeal(sTime, eTime, xql, xqt, zc, zwc, wc);
    }

    /// <summary>
    /// 快速预订单日餐点
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSingleSubmit_Click(object sender, EventArgs e)
    {
        DateTime sTime = DateTime.MinValue;
        DateTime eTime = DateTime.MinValue;
        bool zc = this.cb_single_zc.Checked;
        bool zwc = this.cb_single_zwc.Checked;
        bool wc = this.cb_single_wc.Checked;
        bool xql = true;
        bool xqt = true;

        if (!DateTime.TryParse(this.txtSingleStart.Text, out sTime))
        {
            Train_Common.MessageBox.Show(this, "无效的起始日期！");
            return;
        }
        // The end date is parsed from the same single field, so start and end are the same day.
        if (!DateTime.TryParse(this.txtSingleStart.Text, out eTime))
        {
            Train_Common.MessageBox.Show(this, "无效的截至日期！");
            return;
        }
        sTime = new DateTime(sTime.Year, sTime.Month, sTime.Day);
        eTime = new DateTime(eTime.Year, eTime.Month, eTime.Day);
        SaveOrderMeal(sTime, eTime, xql, xqt, zc, zwc, wc);
    }

    /// <summary>
    /// Validates the range and builds an in-memory table of candidate orders, then passes that
    /// table to TeacherOrderMeal. Afterwards it redirects with gq (meals past their deadline), cf
    /// (rows TeacherOrderMeal removed from the table) and cg (rows left). Invalid input shows a
    /// message box and returns before any redirect.
    /// </summary>
    public void SaveOrderMeal(DateTime startDate, DateTime endDate, bool xql, bool xqt, bool zc, bool zwc, bool wc)
    {
        //检查起始日期
        DateTime now = DateTime.Now;

        // The start must be today or later; startDate has no time part, so today's date itself
        // passes.
        if (!(startDate >= new DateTime(now.Year, now.Month, now.Day)))
        {
            Train_Common.MessageBox.Show(this, "选择日期不能小于当天！");
            return;
        }

        //检查时间区间
        if (startDate.AddMonths(6).CompareTo(endDate) < 0)
        {
            // Reached when endDate is later than startDate plus six calendar months. An end
            // exactly six months on is still allowed: a start on the 10th of a month allows an end
            // up to the 10th six months later.
            Train_Common.MessageBox.Show(this, "订餐失败：最长订餐期限不能为6个月！");
            return;
        }

        if (startDate.CompareTo(endDate) > 0)
        {
            Train_Common.MessageBox.Show(this, "截至日期不能小于起始日期！");
            return;
        }

        //存放预定数据的table
        System.Data.DataTable orderMealDT = new System.Data.DataTable();

        // Rows below are filled by column index, so this order matters: 0 is om_id, 3 is
        // om_mclass, 5 is om_mdate, and 6 and 7 are the creation and update times.
        System.Data.DataColumnCollection columns = orderMealDT.Columns;
        columns.Add(new System.Data.DataColumn("om_id", typeof(System.Guid)));
        columns.Add(new System.Data.DataColumn("om_index", typeof(int)));
        columns.Add(new System.Data.DataColumn("om_tid", typeof(System.Guid)));
        columns.Add(new System.Data.DataColumn("om_mclass", typeof(int)));
        columns.Add(new System.Data.DataColumn("om_remark", typeof(string)));
        columns.Add(new System.Data.DataColumn("om_mdate", typeof(DateTime)));
        columns.Add(new System.Data.DataColumn("om_cdate", typeof(DateTime)));
        columns.Add(new System.Data.DataColumn("om_udate", typeof(DateTime)));

        DateTime tempDate = startDate;
        Guid tid = SOLLAZO_Teacher_BLL.GetLoginKey();
        SOLLAZO_OrderMeal_BLL omBLL = new SOLLAZO_OrderMeal_BLL();

        #region 早中晚餐是否已有可预订的日期
        // Once one date of a meal class passes CanOrder, later dates of that class are accepted
        // without another check. Dates only increase in the loop, so their deadlines are later
        // too.
        bool zcHasOrder = false;
        bool zwcHasOrder = false;
        bool wcHasOrder = false;
        #endregion

        #region 计算界面中能预定的所有可能条目，如果可以预定则添加到datatable中
        // Counts each selected meal slot refused because its deadline has passed; it is sent on as
        // gq.
        int guoqiCount = 0;
        SOLLAZO_Config_BLL configBLL = new SOLLAZO_Config_BLL();
        
        // The loop includes endDate itself.
        while (tempDate.CompareTo(endDate) <= 0)
        {
            DayOfWeek day = tempDate.DayOfWeek;

            // Weekend days whose flag is off are skipped entirely and count toward nothing.
            if (day == DayOfWeek.Saturday && !xql)
            {
                tempDate = tempDate.AddDays(1);
                continue;
            }
            else if (day == DayOfWeek.Sunday && !xqt)
            {
                tempDate = tempDate.AddDays(1);
                continue;
            }

            #region 预定早餐
            if (zc)
            {
                if (CanOrder(zcHasOrder, 1, tempDate, now))
                {
                    zcHasOrder = true;

                    // om_index is left as DBNull, the remark is empty, and the creation and update
                    // times are both this request's now.
                    System.Data.DataRow dr = orderMealDT.NewRow();
                    dr[0] = Guid.NewGuid();
                    dr[1] = DBNull.Value;
                    dr[2] = tid;
                    dr[3] = 1;
                    dr[4] = "";
                    dr[5] = tempDate;
                    dr[6] = now;
                    dr[7] = now;
                    orderMealDT.Rows.Add(dr);
                }
                else
                    guoqiCount++;
            }
            #endregion

            #region 预定中餐
            if (zwc)
            {
                if (CanOrder(zwcHasOrder, 2, tempDate, now))
                {
                    zwcHasOrder = true;

                    System.Data.DataRow dr = orderMealDT.NewRow();
                    dr[0] = Guid.NewGuid();
                    dr[1] = DBNull.Value;
                    dr[2] = tid;
                    dr[3] = 2;
                    dr[4] = "";
                    dr[5] = tempDate;
                    dr[6] = now;
                    dr[7] = now;
                    orderMealDT.Rows.Add(dr);
                }
                else
                    guoqiCount++;
            }
            #endregion

            #region 预定晚餐
            if (wc)
            {
                if (CanOrder(wcHasOrder, 3, tempDate, now))
                {
                    wcHasOrder = true;

                    System.Data.DataRow dr = orderMealDT.NewRow();
                    dr[0] = Guid.NewGuid();
                    dr[1] = DBNull.Value;
                    dr[2] = tid;
                    dr[3] = 3;
                    dr[4] = "";
                    dr[5] = tempDate;
                    dr[6] = now;
                    dr[7] = now;
                    orderMealDT.Rows.Add(dr);
                }
                else
                    guoqiCount++;
            }
            #endregion

            tempDate = tempDate.AddDays(1);
        }
        #endregion

        #region 添加数据库中已存在的预定
        // TeacherOrderMeal may remove rows from the table. The drop in row count is reported as cf
        // and the rows that remain as cg.
        int beforeCount = orderMealDT.Rows.Count;

        omBLL.TeacherOrderMeal(startDate, endDate, tid, orderMealDT);

        int chongfuCount = beforeCount - orderMealDT.Rows.Count;
        #endregion

        // Passing true to Redirect ends the current response.
        Response.Redirect(string.Format("OrderMealComplete.aspx?gq={0}&cf={1}&cg={2}", guoqiCount, chongfuCount, orderMealDT.Rows.Count), true);
    }

    /// <summary>
    /// 计算当前餐是否可以预定
    /// </summary>
    /// <param name="before">当前list里已经预定了</param>
    /// <param name="type">餐类别1,2,3</param>
    /// <param name="orderTime">预定时间</param>
    /// <param name="now">当前时间</param>
    /// <returns></returns>
    private bool CanOrder(bool before, int type, DateTime orderTime, DateTime now)
    {
        // Once earlier dates of this class have been accepted, no deadline check is made.
        if (before)
        {
            return true;
        }

        // If type is not 1, 2 or 3, temp stays MinValue, now < temp is false, and the meal is
        // refused.
        DateTime temp = DateTime.MinValue;

        #region 计算当前餐之前的预定时间
        SOLLAZO_Config_BLL configBLL = new SOLLAZO_Config_BLL();
        // The deadline is the meal's fixed hour on orderTime's date minus an advance in hours read
        // from config keys 2, 3 and 4, with defaults of 14, 3 and 2. Example: breakfast at 9:00
        // minus 14 hours is 19:00 the evening before; lunch at 14:00 minus 3 is 11:00; dinner at
        // 20:00 minus 2 is 18:00.
        if (type == 1)
        {
            SOLLAZO_Config_Model ohModel = configBLL.GetKeyModel(2);
            // int.Parse throws if the configured c_value is not an integer.
            int ohour = ohModel == null ? 14 : int.Parse(ohModel.c_value);

            temp = new DateTime(orderTime.Year, orderTime.Month, orderTime.Day, 9, 00, 00).AddHours(-ohour);
        }
        else if (type == 2)
        {
            SOLLAZO_Config_Model ohModel = configBLL.GetKeyModel(3);
            int ohour = ohModel == null ? 3 : int.Parse(ohModel.c_value);

            temp = new DateTime(orderTime.Year, orderTime.Month, orderTime.Day, 14, 00, 00).AddHours(-ohour);
        }
        else if (type == 3)
        {
            SOLLAZO_Config_Model ohModel = configBLL.GetKeyModel(4);
            int ohour = ohModel == null ? 2 : int.Parse(ohModel.c_value);

            temp = new DateTime(orderTime.Year, orderTime.Month, orderTime.Day, 20, 00, 00).AddHours(-ohour);
        }
        #endregion

        // Booking must happen strictly before the deadline; exactly at the deadline it is refused.
        if (now < temp) return true;

        return false;
    }
}
