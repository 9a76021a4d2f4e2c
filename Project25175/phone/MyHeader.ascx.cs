/*
 * Header control that shows the logged-in user's name from a cookie and, only when that name is
 * present, fetches a product list from a remote service. The POST response is parsed as JSON, and
 * its "data" member is deserialized into SysType items. Each item is rendered into Lit_Product as
 * a list entry with a link and a download button. Any exception in the fetch or the parse is
 * swallowed, which leaves the product list empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

using Train_Common;
using PS_BLL;
using PS_DAL;
using Jayrock.Json;

public partial class phone_MyHeader : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string user_name = Train_Common.CookieEncrypt.GetCookieValue(SOLLAZO_Teacher_BLL.UserName);
        if (!string.IsNullOrEmpty(user_name))
        {
            litName.Text = user_name;
            InitProduct();
        }
    
    }
    /// <summary>
    /// Builds the product list HTML; a network, timeout or JSON failure ends in the empty catch
    /// without touching Lit_Product.
    /// </summary>
    private void  InitProduct()
    {
        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://reg.vendor.example/SysType.ashx");

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Accept = "*/*";
            // Timeout is in milliseconds, so the request waits at most ten seconds before
            // throwing.
            request.Timeout = 10000;
            request.AllowAutoRedirect = false;
            // No body is sent, so the length is zero and GetResponse is called without opening a
            // request stream.
            request.ContentLength = 0;

            WebResponse response = null;
            string responseStr = null;
            response = request.GetResponse();

            if (response != null)
            {
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                responseStr = reader.ReadToEnd();
                reader.Close();
            }

            JsonReader jr = new JsonTextReader(new StringReader(responseStr));

            JsonObject jo = new JsonObject();
            jo.Import(jr);

             // A response that is not JSON, or one that lacks a data member, throws here or in the
             // import and lands in the empty catch.
             string data = jo["data"].ToString();

             JavaScriptSerializer serializer = new JavaScriptSerializer();
             List<SysType> lst = serializer.Deserialize<List<SysType>>(data);
             string strProduct = "";
             for (int i = 0; i < lst.Count(); i++)
             {
                 // Items are appended in list order, each as a link opening in a new tab plus a
                 // button whose onclick uses &quot; entities so the quoted URL survives inside the
                 // single-quoted attribute; for an item with ID 7 the button navigates to
                 // DownLoad.ashx?SysID=7.
                 strProduct = strProduct + "<li><a href='" + lst[i].SysLink + "' target='_blank' style='float:left;width:210px'>" + lst[i].SysTypeName + "</a><button onclick='location.href=&quot;http://reg.vendor.example/Admin/DownLoad.ashx?SysID=" + lst[i].ID + "&quot;' style='float:left;width:40px;margin-top:8px' class='btn btn-info btn-xs'>下载</button></li>";
                 
             }
             this.Lit_Product.Text = strProduct;
            
        }
        catch(Exception )
        {

        }
    }

}
