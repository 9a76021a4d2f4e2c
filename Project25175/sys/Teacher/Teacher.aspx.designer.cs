// Controls of the markup that the code-behind uses.

public partial class sys_Teacher_Teacher
{
    protected global::System.Web.UI.WebControls.Literal litPage;
    protected global::System.Web.UI.WebControls.Repeater rptData;
}
