/*
 * Page that RetrievePass transfers to after a successful password save. It only hosts the shared
 * header and footer controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class regsiter_RPComplete : Page
{
    protected regsiter_RHead RHead;
    protected regsiter_RFooter RFooter;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
