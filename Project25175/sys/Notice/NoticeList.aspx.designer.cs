// Controls of the markup that the code-behind uses.

public partial class sys_Notice_NoticeList
{
    protected global::System.Web.UI.WebControls.Literal litPage;
    protected global::System.Web.UI.WebControls.Repeater rptData;
}
