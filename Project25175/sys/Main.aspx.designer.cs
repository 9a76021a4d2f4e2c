// Controls of the markup that the code-behind uses.

public partial class sys_Main
{
    protected global::System.Web.UI.WebControls.Literal litCount;
    protected global::System.Web.UI.WebControls.Literal litSDate;
    protected global::System.Web.UI.WebControls.Repeater rptData;
}
