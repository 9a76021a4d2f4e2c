using System.Web;
using System.Web.UI;

namespace Train_Common
{
    /// <summary>
    /// Scripts that a page runs in the browser once it has loaded.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// Shows msg in an alert box.
        /// </summary>
        public static void Show(Page page, string msg)
        {
            WriterScript(page, "alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
        }

        /// <summary>
        /// Runs script after the page has loaded.
        /// </summary>
        public static void WriterScript(Page page, string script)
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "message" + script.GetHashCode(), script, true);
        }
    }
}
