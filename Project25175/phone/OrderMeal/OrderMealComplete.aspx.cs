/*
 * Shows the booking counts sent by OrderMeal.aspx: cg, gq and cf, each HTML-encoded before
 * display. If any of the three is missing or empty, the user is sent back to OrderMeal.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class phone_OrderMealComplete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PS_BLL.SOLLAZO_Teacher_BLL.NotLoginBack();

        if (!string.IsNullOrEmpty(Request["gq"]) && !string.IsNullOrEmpty(Request["cf"]) && !string.IsNullOrEmpty(Request["cg"]))
        {
            this.litCount.Text = Server.HtmlEncode(Request["cg"].ToString());
            this.litGQ.Text = Server.HtmlEncode(Request["gq"].ToString());
            this.litCF.Text = Server.HtmlEncode(Request["cf"].ToString());
        }
        else
        {
            Response.Redirect("OrderMeal.aspx", true);
        }
    }
}
