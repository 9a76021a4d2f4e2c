/*
 * Shows the meal orders for one date and one meal (1 breakfast, 2 lunch, 3 dinner). When
 * requested, it exports those orders, or the list of teachers without an order, to an Excel file.
 * The date and meal come from the query string, falling back to now and to a meal picked by the
 * current hour. For the chosen meal it reads a configured number of hours from keys 2 to 4 and
 * subtracts it from the meal time to get the public OrderEndDate.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PS_BLL;
using SoltaRix;
using Train_Common;

public partial class sys_Main : System.Web.UI.Page
{
    #region 变量列表
    public int mclass = 1;
    public DateTime OrderEndDate = DateTime.Now;
    /// <summary>
    /// MinValue marks that no date was given; Page_Load replaces it before use.
    /// </summary>
    public DateTime sDate = DateTime.MinValue;
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        if (!string.IsNullOrEmpty(Request["excel"]) && !string.IsNullOrEmpty(Request["mclass"]) && !string.IsNullOrEmpty(Request["date"]))
        {
            #region excel下载
            // This local shadows the mclass field, so the export block does not change the field.
            int mclass = -1;
            int.TryParse(Request["mclass"], out mclass);
            DateTime date = DateTime.MinValue;
            DateTime.TryParse(Request["date"], out date);
            DataTable data = null;
            // A failed date parse leaves MinValue and exports an empty table; otherwise the
            // presence of wdc selects the not-ordered list instead of the order list. The file
            // name joins the date as yyyy-MM-dd, the meal name from GetMClassName and, for the
            // not-ordered export only, an extra suffix, then .xls.
            if (date != DateTime.MinValue && mclass != -1)
            {
                if (string.IsNullOrEmpty(Request["wdc"]))
                {
                    SOLLAZO_OrderMeal_BLL order_Bll = new SOLLAZO_OrderMeal_BLL();
                    data = order_Bll.GetExcelOrderMeal(date, mclass);
                }
                else
                {
                    SOLLAZO_OrderMeal_BLL order_Bll = new SOLLAZO_OrderMeal_BLL();
                    data = order_Bll.GetExcelNotOrderMeal(date, mclass);
                }
            }
            else
            {
                data = new DataTable();
            }
            //EXCEL下载
            Train_Common.NewNPOI.ExportDataTableToExcel(data, string.Format("{0}{1}{2}.xls", date.ToString("yyyy-MM-dd"),
                GetMClassName(mclass), string.IsNullOrEmpty(Request["wdc"]) ? string.Empty : "_未订餐教师"), "sheet");
            #endregion

        }

        #region 事件

        DateTime dtNow = DateTime.Now;
        //日期
        if (!string.IsNullOrEmpty(Request["date"]))
            DateTime.TryParse(Request["date"], out sDate);
        // TryParse writes MinValue on failure, so a missing or unparsable date falls back to now,
        // including its time of day.
        if (sDate == DateTime.MinValue)
            sDate = DateTime.Now;

        //用餐类型
        if (!string.IsNullOrEmpty(Request["mclass"]))
        {
            int.TryParse(Request["mclass"], out mclass);
            // A non-numeric value also ends here, because TryParse leaves 0; for example mclass=7
            // and mclass=abc both become 1.
            if (mclass < 1 || mclass > 3)
                mclass = 1;
        }
        else
        {
            // The three hour ranges cover every hour: before 9 gives 1, 9 through 12 gives 2, and
            // 13 onward gives 3.
            if (dtNow.Hour < 9)
                mclass = 1;
            if (dtNow.Hour >= 9 && dtNow.Hour < 13)
                mclass = 2;
            if (dtNow.Hour >= 13)
                mclass = 3;
        }

        SOLLAZO_Config_BLL config_BLL = new SOLLAZO_Config_BLL();

        if (mclass == 1)
        {
            SOLLAZO_Config_Model cm = config_BLL.GetKeyModel(2);
            // The config value is used as a number of hours, and only the year, month and day of
            // sDate count. With no entry the default is 14, so breakfast at 6:00 closes at 16:00
            // the previous day. int.Parse throws if the stored text is not an integer.
            int Day = cm == null ? 14 : int.Parse(cm.c_value);
            OrderEndDate = new DateTime(sDate.Year, sDate.Month, sDate.Day, 6, 0, 0).AddHours(-Day);
        }
        else if (mclass == 2)
        {
            SOLLAZO_Config_Model cm = config_BLL.GetKeyModel(3);
            int Day = cm == null ? 3 : int.Parse(cm.c_value);
            // With the default of 3 hours, the 12:00 meal closes at 9:00 the same day.
            OrderEndDate = new DateTime(sDate.Year, sDate.Month, sDate.Day, 12, 0, 0).AddHours(-Day);
        }
        else if (mclass == 3)
        {
            SOLLAZO_Config_Model cm = config_BLL.GetKeyModel(4);
            int Day = cm == null ? 2 : int.Parse(cm.c_value);
            // With the default of 2 hours, the 18:00 meal closes at 16:00.
            OrderEndDate = new DateTime(sDate.Year, sDate.Month, sDate.Day, 18, 0, 0).AddHours(-Day);
        }

        SOLLAZO_OrderMeal_BLL order_Bll2 = new SOLLAZO_OrderMeal_BLL();
        //取得订餐列表
        DataTable data2 = order_Bll2.GetOrderMeal(sDate, mclass);
        rptData.DataSource = data2;
        rptData.DataBind();

        // The count shown is the number of rows returned for this date and meal.
        litCount.Text = data2.Rows.Count.ToString();
        // ddd puts the current culture's abbreviated weekday name before the date.
        litSDate.Text = sDate.ToString("ddd yyyy年MM月dd日");
        #endregion

    }

    /// <summary>
    /// Maps 1, 2 and 3 to the Chinese names for breakfast, lunch and dinner, and any other value to
    /// an empty string; the export file name uses the result.
    /// </summary>
    public string GetMClassName(int type)
    {
        string mclass = string.Empty;
        switch (type)
        {
            case 1:
                mclass = "早餐";
                break;
            case 2:
                mclass = "中餐";
                break;
            case 3:
                mclass = "晚餐";
                break;
        }
        return mclass;
    }
}
