// Controls of the markup that the code-behind uses.

public partial class sys_Login
{
    protected global::System.Web.UI.WebControls.Literal litSysName;
    protected global::System.Web.UI.WebControls.TextBox txtPass;
    protected global::System.Web.UI.WebControls.TextBox txtUser;
}
