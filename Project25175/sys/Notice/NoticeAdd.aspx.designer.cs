// Controls of the markup that the code-behind uses.

public partial class sys_Notice_NoticeAdd
{
    protected global::System.Web.UI.WebControls.TextBox txtn_content;
    protected global::System.Web.UI.WebControls.TextBox txtn_date;
    protected global::System.Web.UI.WebControls.TextBox txtn_title;
}
