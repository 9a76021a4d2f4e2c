// Controls of the markup that the code-behind uses.

public partial class sys_Config
{
    protected global::System.Web.UI.WebControls.TextBox txt_dept;
    protected global::System.Web.UI.WebControls.TextBox txt_time1;
    protected global::System.Web.UI.WebControls.TextBox txt_time2;
    protected global::System.Web.UI.WebControls.TextBox txt_time3;
    protected global::System.Web.UI.WebControls.TextBox txtt_name;
}
