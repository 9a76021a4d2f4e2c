/*
 * Page whose only logic is calling SOLLAZO_Teacher_BLL.NotLoginBack on every load, postbacks
 * included, before any content renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PS_BLL;

public partial class phone_CensorSubmit_SubmitComplete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_Teacher_BLL.NotLoginBack();
    }
}
