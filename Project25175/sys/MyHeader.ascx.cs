/*
 * Builds the shared header of the admin pages. After the login check it hides the admin-add
 * element unless the signed-in admin's sa_main is 1, writes the system name into two literals, and
 * fills a product list from a remote service. InitProduct posts an empty request and reads a JSON
 * object whose data member holds a list of SysType items. It renders each item as a link plus a
 * download button, and any failure leaves the list unset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Jayrock.Json;
using PS_BLL;
using SoltaRix;
using Train_Common;

public partial class sys_MyHeader : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SOLLAZO_SystemAdmin_BLL.NotLoginBack();
        Guid key = SOLLAZO_SystemAdmin_BLL.GetLoginKey();

        SOLLAZO_SystemAdmin_BLL sa_Bll = new SOLLAZO_SystemAdmin_BLL();
        SOLLAZO_SystemAdmin_Model model = sa_Bll.GetModel(key);
        // A missing admin record is treated the same as an admin whose sa_main is not 1.
        if (model == null || model.sa_main != 1)
        {
            this.adminadd.Style.Add("display", "none");
        }

        SOLLAZO_Config_BLL c_Bll = new SOLLAZO_Config_BLL();
        SOLLAZO_Config_Model cm = c_Bll.GetKeyModel(1);

        this.litTitle.Text = cm.c_value;
        this.litTitle2.Text = cm.c_value;

        InitProduct();
    }

    private void InitProduct()
    {
        try
        {
            var httprequest = (HttpWebRequest)WebRequest.Create("http://reg.vendor.example/SysType.ashx");
            httprequest.Method = "POST";
            httprequest.ContentType = "application/x-www-form-urlencoded";
            httprequest.Accept = "*/*";
            // The timeout is 10000 ms, and a redirect reply is returned as it is rather than
            // followed.
            httprequest.Timeout = 10000;
            httprequest.AllowAutoRedirect = false;
            httprequest.ContentLength = 0;
            WebResponse httpresponse = null;
            string receivestring = null;
            httpresponse = httprequest.GetResponse();
            //获取返回结果
            if (httpresponse != null)
            {

                var sr = new StreamReader(httpresponse.GetResponseStream(), Encoding.UTF8);
                receivestring = sr.ReadToEnd();
                sr.Close();
            }

            var reader = new JsonTextReader(new StringReader(receivestring));
            var o = new JsonObject();
            o.Import(reader);

            // Jayrock reads the outer reply only to pull out the data member, whose text
            // JavaScriptSerializer then parses again into the typed list.
            string data = o["data"].ToString();
            //实例化一个指定类型的序列化器
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            //进行集合对象的json格式反序列换操作
            List<SysType> result = serializer.Deserialize<List<SysType>>(data);

            string items = "";
            for (int i = 0; i < result.Count(); i++)
            {
                // Link and button are concatenated into raw HTML; &quot; is used inside the
                // single-quoted onclick so the download address can sit in double quotes.
                items += "<li><a href='" + result[i].SysLink + "' target='_blank' style='float:left;width:210px'>" + result[i].SysTypeName + "</a>" +
                    "<button onclick='location.href=&quot;http://reg.vendor.example/Admin/DownLoad.ashx?SysID=" + result[i].ID +
                    "&quot;' style='float:left;width:40px;margin-top:8px' class='btn btn-info btn-xs'>下载</button></li>";
            }
            Lit_Product.Text = items;

        }
        catch (Exception)
        {

        }
    }
}
