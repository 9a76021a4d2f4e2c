/*
 * Reads the configuration entry stored under key 1 on every request, including postbacks, and
 * writes its value into the page's system-name literal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SoltaRix;
using PS_BLL;

public partial class _Default : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_Config_BLL c_Bll = new SOLLAZO_Config_BLL();
        SOLLAZO_Config_Model cm = c_Bll.GetKeyModel(1);
        this.litSysName.Text = cm.c_value;
    }
}
