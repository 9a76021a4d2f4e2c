using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Train_Common
{
    public static class StaticOper
    {
        /// <summary>
        /// Writes the page links of a paged list into lit: first, previous, up to before pages in
        /// front of the current one and after pages behind it, next and last. Each link is the
        /// current address with its page parameter changed.
        /// </summary>
        public static void markPageNav(Page page, Literal lit, int recordCount, int pageIndex, int pageSize, int before, int after)
        {
            int pageCount = pageSize > 0 ? (recordCount + pageSize - 1) / pageSize : 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<span class=\"pagecount\">共{0}条 {1}/{2}页</span>", recordCount, pageCount == 0 ? 0 : pageIndex, pageCount);
            if (pageCount > 1)
            {
                if (pageIndex > 1)
                {
                    sb.Append(Link(page, 1, "首页")).Append(Link(page, pageIndex - 1, "上一页"));
                }
                for (int i = System.Math.Max(1, pageIndex - before); i <= System.Math.Min(pageCount, pageIndex + after); i++)
                {
                    sb.Append(i == pageIndex ? "<span class=\"current\">" + i + "</span>" : Link(page, i, i.ToString()));
                }
                if (pageIndex < pageCount)
                {
                    sb.Append(Link(page, pageIndex + 1, "下一页")).Append(Link(page, pageCount, "末页"));
                }
            }
            lit.Text = sb.ToString();
        }

        private static string Link(Page page, int index, string text)
        {
            var query = HttpUtility.ParseQueryString(page.Request.Url.Query);
            query["page"] = index.ToString();
            return string.Format("<a href=\"{0}?{1}\">{2}</a>", page.Request.Url.AbsolutePath, HttpUtility.HtmlAttributeEncode(query.ToString()), text);
        }
    }
}
